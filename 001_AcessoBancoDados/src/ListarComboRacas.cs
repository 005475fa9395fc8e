/*
 * Lists only the TblRacas rows whose Ativo is true, sorted by Nome, as Raca objects holding the id
 * and name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboRacas
    {
    public List<Raca> listar()
        {
            // SQL Server converts the 'True' literal when comparing it with Ativo. A table with no
            // active rows gives an empty list.
            string query = "SELECT * FROM TblRacas where Ativo = 'True' order by Nome Asc";

            List<Raca> lser = new List<Raca>();

            // Open sits before the try block, so the finally block closes only a connection that
            // actually opened.
            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Raca t = new Raca();

                    t.IdRaca = int.Parse(dr["IdRaca"].ToString());
                    t.Nome = dr["Nome"].ToString();
                 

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
