/*
 * Reads every TblDescarteCausas row into ODescarteCausas objects, each holding the id and the
 * CausasDescarte text.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboDescarteCausa
    {
        public List<ODescarteCausas> listar()
        {
            string query = "SELECT * FROM TblDescarteCausas";

            List<ODescarteCausas> lser = new List<ODescarteCausas>();

            // Open sits outside the try block, so only a connection that opened successfully
            // reaches the finally block that closes it.
            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    ODescarteCausas t = new ODescarteCausas();

                    // The source column is IdDescarteCausa (singular), while the property is
                    // IdDescarteCausas. A NULL id makes int.Parse throw FormatException.
                    t.IdDescarteCausas = int.Parse(dr["IdDescarteCausa"].ToString());
                    t.CausasDescarte = dr["CausasDescarte"].ToString();


                    lser.Add(t);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }

            return lser;
        }
    }
}
