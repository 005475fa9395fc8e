/*
 * Lists View_EstoqueVenda rows with TipoDose 'T' and Estoque above '0', newest Data first and then
 * by Brinco, as Estoques objects with id, Brinco, stock, date and dose type. It differs from
 * ListarComboLotePc only in the TipoDose value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboLoteT
    {
        public List<Estoques> listar()
        {
            // Rows whose Estoque is not above '0' are filtered in SQL, so a lot with no stock left
            // drops out of this list.
            string query = "SELECT * FROM View_EstoqueVenda Where TipoDose = 'T' and Estoque > '0' Order by Data Desc,Brinco Asc";

            List<Estoques> lser = new List<Estoques>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Estoques t = new Estoques();

                    t.IdColeta = int.Parse(dr["IdColeta"].ToString());
                    t.Brinco = int.Parse(dr["Brinco"].ToString());
                    t.Estoque = decimal.Parse(dr["Estoque"].ToString());
                    // DateTime.Parse reads back the current-culture text of Data, which has no
                    // fractions of a second. A NULL date gives an empty string, and the parse
                    // throws.
                    t.Data = DateTime.Parse(dr["Data"].ToString());
                    t.TipoDose = Convert.ToString(dr["TipoDose"]);

                    lser.Add(t);
                }
            }
            catch (System.Exception e)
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
