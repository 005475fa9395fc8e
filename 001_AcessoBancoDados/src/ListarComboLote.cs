/*
 * Lists every TblColeta row joined to its TblEntradaReprodutor entry, highest IdColeta first. Each
 * row becomes an Estoques object carrying IdColeta, Brinco and IdReprodutor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using Objeto_Transferencia;


namespace AcessoBancoDados
{
    public class ListarComboLote
    {

    public List<Estoques> listar()
    {
            // Only the three selected columns exist in the reader, so reading any other column by
            // name here would throw IndexOutOfRangeException. Collections whose IdReprodutor has
            // no match are dropped by the inner join.
            string query = "select col.IdColeta,entra.Brinco,entra.IdReprodutor from TblColeta as col INNER JOIN TblEntradaReprodutor as entra on col.IdReprodutor = entra.IdReprodutor order by col.IdColeta Desc";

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

                    // Each value passes through ToString and int.Parse, so a NULL in any of the
                    // three columns throws FormatException.
                    t.IdColeta = int.Parse(dr["IdColeta"].ToString());
                    t.Brinco = int.Parse(dr["Brinco"].ToString());
                    t.IdReprodutor = int.Parse(dr["IdReprodutor"].ToString());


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
