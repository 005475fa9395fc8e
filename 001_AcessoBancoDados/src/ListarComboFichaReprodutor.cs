/*
 * Lists TblEntradaReprodutor rows joined to TblRacas, keeping only rows that are Ativo with both
 * Iniciante and Quarentena cleared, sorted by Brinco. Each row becomes an EntradaReprodutor with
 * IdReprodutor, Brinco and Nome.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboFichaReprodutor
    {
        public List<EntradaReprodutor> listar()
        {
            // The inner join drops any row whose IdRaca has no match in TblRacas.
            string query = "SELECT * FROM TblEntradaReprodutor as repro Inner Join TblRacas as rac on repro.IdRaca = rac.IdRaca Where repro.Iniciante = 0 and repro.Quarentena = 0 and repro.Ativo = 1 order by Brinco asc";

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
                    t.Brinco = int.Parse(dr["Brinco"].ToString());
                    // Convert.ToString returns an empty string for a NULL Nome instead of
                    // throwing. A NULL Brinco, by contrast, still makes int.Parse throw.
                    t.Nome = Convert.ToString(dr["Nome"]);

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
