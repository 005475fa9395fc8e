/*
 * Loads every row of TblVinculacao, active or not, into Vinculacao objects that carry the id and
 * Nome. It opens a connection from AcessoDadosSqlServer.getConexao, reads the rows forward, and
 * closes the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboVinculado
    {
        public List<Vinculacao> listar()
        {
            // This query has no Ativo filter and no ORDER BY, so inactive rows are included and
            // the order is left to the server.
            string sql = "SELECT * FROM TblVinculacao";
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
                    obj.IdVinculacao = Int32.Parse(dr["IdVinculacao"].ToString());
                    // Nome is taken as text; a NULL value becomes an empty string.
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
