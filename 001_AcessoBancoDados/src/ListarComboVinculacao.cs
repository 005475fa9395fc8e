/*
 * Loads the active rows of TblVinculacao into Vinculacao objects that carry the id and Nome, in
 * the order the server returns. It opens a connection from AcessoDadosSqlServer.getConexao, reads
 * the rows forward, and closes the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboVinculacao
    {
        public List<Vinculacao> listar()
        {
            // The Ativo = 1 filter drops inactive rows. There is no ORDER BY, so the list order is
            // not fixed.
            string sql = "SELECT * FROM TblVinculacao Where Ativo = 1";
            List<Vinculacao> lista = new List<Vinculacao>();

            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand comando = new SqlCommand(sql, conexao);
            try
            {
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    Vinculacao obj = new Vinculacao();
                    // A NULL IdVinculacao becomes an empty string, and Int32.Parse throws
                    // FormatException on it.
                    obj.IdVinculacao = Int32.Parse(dr["IdVinculacao"].ToString());
                    obj.Nome = dr["Nome"].ToString();

                    lista.Add(obj);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conexao.Close();
            }
            return lista;
        }
    }
}
