/*
 * Loads a narrower set of TblVinculacao rows into Vinculacao objects that carry the id and Nome,
 * sorted by name. It opens a connection from AcessoDadosSqlServer.getConexao, reads the rows
 * forward, and closes the connection in finally. The method is spelled Listar with a capital L,
 * unlike the other list readers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboVinculacaoDois
    {
        public List<Vinculacao> Listar()
        {
            // A row is returned only when all four conditions hold at once: Ativo = 1, Vinculacao2
            // = 1, Agente = 0 and Comissao = 0. A row that fails any one of them is left out.
            string sql = "SELECT * FROM TblVinculacao Where Ativo = 1 and Vinculacao2 = 1 and Agente = 0 and Comissao = 0 Order by Nome asc";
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
                    // The id is parsed from text, so a NULL value throws FormatException.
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
