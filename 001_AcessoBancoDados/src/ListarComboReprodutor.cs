/*
 * Copies every row of View_EntradaReprodutor into EntradaReprodutor objects with IdReprodutor,
 * Brinco and Nome. The query adds no filter or ordering, so both are whatever the view defines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboReprodutor
    {
        public List<EntradaReprodutor> listar()
        {
            string query = "SELECT * FROM View_EntradaReprodutor";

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

                    // A NULL IdReprodutor or Brinco makes int.Parse throw, while Convert.ToString
                    // turns a NULL Nome into an empty string.
                    t.IdReprodutor = int.Parse(dr["IdReprodutor"].ToString());
                    t.Brinco = int.Parse(dr["Brinco"].ToString());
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
