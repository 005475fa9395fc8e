/*
 * Loads the active rows of TblVinculacao into Vinculacao objects that carry the id and Nome,
 * sorted by Nome. It opens a connection from AcessoDadosSqlServer.getConexao, reads the rows
 * forward, and closes the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboVinculacao2
    {
        public List<Vinculacao> listar()
        {
            // This query has the same filter as ListarComboVinculacao, but the ORDER BY Nome asc
            // puts the names in ascending order.
            string sql = "SELECT * FROM TblVinculacao Where Ativo = 1 Order by Nome asc";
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
                    // A NULL IdVinculacao makes Int32.Parse throw, and the exception reaches the
                    // caller.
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
