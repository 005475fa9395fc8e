/*
 * Loads every row of TblTipoRacao into a list of TipoRacao objects that carry only the id and the
 * name, for filling a selection list. It takes a connection from AcessoDadosSqlServer.getConexao,
 * reads the rows forward with a data reader, and closes the connection in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboTipoRacoes
    {
        public List<TipoRacao> listar()
        {
            string sql = "SELECT * FROM TblTipoRacao";
            List<TipoRacao> lista = new List<TipoRacao>();

            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand comando = new SqlCommand(sql, conexao);
            try
            {
                SqlDataReader dr = comando.ExecuteReader();
                // Read moves forward one row at a time. An empty table leaves the loop at once, so
                // the method returns an empty list rather than null.
                while (dr.Read())
                {
                    TipoRacao obj = new TipoRacao();
                    obj.IdTipoRacao = Int32.Parse(dr["IdTipoRacao"].ToString());
                    obj.NomeRacao = dr["NomeRacao"].ToString();

                    lista.Add(obj);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block closes the connection after a normal read and also after an
                // exception from the reader or the parsing.
                conexao.Close();
            }
            return lista;
        }
    }
}
