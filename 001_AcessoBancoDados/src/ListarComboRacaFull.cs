/*
 * Lists every TblRacas row, active or not, sorted by Nome, as Raca objects with id and name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboRacaFull
    {
    public List<Raca> listar()
        {
            // Unlike ListarComboRacas, this query has no Ativo filter, so inactive entries appear
            // too.
            string query = "SELECT * FROM TblRacas  order by Nome Asc";

            List<Raca> lser = new List<Raca>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Raca t = new Raca();

                    // A NULL IdRaca becomes an empty string and int.Parse throws, while a NULL
                    // Nome simply becomes an empty string.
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
