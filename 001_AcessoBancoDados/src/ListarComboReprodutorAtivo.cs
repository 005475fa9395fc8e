/*
 * Lists the TblEntradaReprodutor rows with Ativo true, joined with TblRacas and sorted by
 * Tatuagem. Each row becomes an EntradaReprodutor with id, Tatuagem, Brinco, the TblRacas Nome,
 * ScreenCode and TSI.
 */
using Objeto_Transferencia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AcessoBancoDados
{
    public class ListarComboReprodutorAtivo
    {
        public List<EntradaReprodutor> listar()
        {
            // Nome is selected as rac.Nome, so EntradaReprodutor.Nome receives the TblRacas name.
            // The inner join drops entries whose IdRaca has no match.
            string query = "SELECT entra.IdReprodutor,entra.Tatuagem,rac.Nome,entra.TSI,entra.ScreenCode,entra.Brinco FROM TblEntradaReprodutor as entra INNER JOIN TblRacas as rac on entra.IdRaca = rac.IdRaca   WHERE entra.Ativo = 'True'  order by entra.Tatuagem Asc";

            List<EntradaReprodutor> lser = new List<EntradaReprodutor>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    EntradaReprodutor t = new EntradaReprodutor();

                    t.IdReprodutor = int.Parse(dr["IdReprodutor"].ToString());
                    // Convert.ToString turns a NULL Tatuagem into an empty string. A NULL Brinco
                    // or TSI, however, still throws through int.Parse or Convert.ToDecimal.
                    t.Tatuagem = Convert.ToString(dr["Tatuagem"]);
                    t.Brinco = int.Parse(dr["Brinco"].ToString());
                    t.Nome = dr["Nome"].ToString();
                    t.ScreenCode = dr["ScreenCode"].ToString();
                    t.TSI = Convert.ToDecimal(dr["TSI"].ToString());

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
