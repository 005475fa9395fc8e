/*
 * Reads every row of TblBloqueioCausas into a list of BloqueioCausas objects, each holding the id
 * and the text of a cause. It gets a fresh connection from AcessoDadosSqlServer and closes it once
 * reading ends.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboCausa
    {
        public List<BloqueioCausas> listar()
        {
            string query = "SELECT * FROM TblBloqueioCausas";

            List<BloqueioCausas> lser = new List<BloqueioCausas>();

            // Open is called before the try block, so a failed open goes straight to the caller
            // with nothing to close. Once the connection is open, the finally block closes it
            // whether reading succeeds or throws.
            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    BloqueioCausas t = new BloqueioCausas();

                    // Columns are read by name and converted through their string form, so a NULL
                    // IdCausas becomes an empty string and int.Parse throws FormatException,
                    // ending the whole read.
                    t.IdCausas = int.Parse(dr["IdCausas"].ToString());
                    t.Causas = dr["Causas"].ToString();
                    
                   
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
