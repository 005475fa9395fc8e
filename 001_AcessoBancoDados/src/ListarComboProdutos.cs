/*
 * Lists the active rows of TblProdutos as Produto objects with id, name and price. The query has
 * no ORDER BY, so rows come in whatever order the database returns them.
 */
using Objeto_Transferencia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AcessoBancoDados
{
    public class ListarComboProdutos
    {
        public List<Produto> listar()
        {
            string query = "SELECT * FROM TblProdutos Where Ativo = 1";

            List<Produto> lser = new List<Produto>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Produto t = new Produto();

                    t.IdProduto = int.Parse(dr["IdProduto"].ToString());
                    // The column is named Produto while the property is NomeProduto, so a rename
                    // on either side must keep this mapping.
                    t.NomeProduto = dr["Produto"].ToString();
                    // Preco is parsed from its current-culture text. A NULL price becomes an empty
                    // string, and decimal.Parse throws.
                    t.Preco = decimal.Parse(dr["Preco"].ToString());
                  
                    lser.Add(t);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }

            return lser;
        }
    }
}
