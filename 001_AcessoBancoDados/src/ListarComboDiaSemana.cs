/*
 * Serves two lookups. listar reads every TblDiaSemana row as a DiaSemana id and name, and
 * listarPermissao reads one user's per-weekday flags from TblClienteLiberacao into a single
 * Cliente. Each call opens its own connection and closes it in a finally block, so the two methods
 * share no state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboDiaSemana
    {
    public List<DiaSemana> listar()
        {
            string query = "SELECT * FROM TblDiaSemana";

            List<DiaSemana> lser = new List<DiaSemana>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    DiaSemana t = new DiaSemana();

                    t.IdDiaSemana = int.Parse(dr["IdDiaSemana"].ToString());
                    t.DiaNome = dr["DiaNome"].ToString();
                   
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

        /// <summary>
        /// A Cliente is returned even when nothing matches. With no rows, every property keeps the
        /// value a new Cliente starts with, and IdUsuario is not read from the database.
        /// </summary>
        public Cliente listarPermissao(int IdUsuario)
        {
            string query = "Select * from  TblClienteLiberacao  Where IdUsuario = @IdUsuario";

            Cliente la = new Cliente();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@IdUsuario", IdUsuario);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                // The loop overwrites the same object on each row, so if the user has several
                // TblClienteLiberacao rows, the last row read wins.
                while (dr.Read())
                {
                    la.IdUsuario = int.Parse(dr["IdUsuario"].ToString());
                    // Convert.ToBoolean accepts "True" or "False" in any casing, such as the
                    // string form of a bit value. A NULL flag gives an empty string, and the
                    // conversion throws FormatException.
                    la.Segunda = Convert.ToBoolean(dr["Segunda"].ToString());
                    la.Terca = Convert.ToBoolean(dr["Terca"].ToString());
                    la.Quarta = Convert.ToBoolean(dr["Quarta"].ToString());
                    la.Quinta = Convert.ToBoolean(dr["Quinta"].ToString());
                    la.Sexta = Convert.ToBoolean(dr["Sexta"].ToString());
                    la.Sabado = Convert.ToBoolean(dr["Sabado"].ToString());
                    la.Domingo = Convert.ToBoolean(dr["Domingo"].ToString());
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

            return la;
        }
    }
}
