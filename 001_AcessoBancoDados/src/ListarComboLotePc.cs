/*
 * Lists View_EstoqueVenda rows with TipoDose 'Pc' and Estoque above '0', newest Data first and
 * then by Brinco. Each row becomes an Estoques object with IdColeta, Brinco, Estoque, Data and
 * TipoDose.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboLotePc
    {

        public List<Estoques> listar()
        {
            // Rows whose Estoque is not above '0' are filtered out in SQL, so the list holds only
            // lots that still have stock.
            string query = "SELECT * FROM View_EstoqueVenda Where TipoDose = 'Pc' and Estoque > '0' Order by Data Desc,Brinco Asc";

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
                    // Estoque and Data are turned into text and parsed back with the current
                    // culture. The default DateTime text drops fractions of a second, so Data
                    // loses them. A NULL in either column gives an empty string and the parse
                    // throws.
                    t.Estoque = decimal.Parse(dr["Estoque"].ToString());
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
