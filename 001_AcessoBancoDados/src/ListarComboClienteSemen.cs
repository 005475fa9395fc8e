/*
 * Builds Cliente lists of clients flagged CompradorSemen and Ativo, filling TSI, ScreenCode and
 * ClassGranja as well as the id and name. listar returns these clients for every user, while
 * listarFixo narrows the same query to one IdUsuario. Both sort by ClienteFornecedor and follow
 * the same open, read and close steps, each on its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboClienteSemen
    {
        public List<Cliente> listar()
        {
            // The loop reads TSI, ScreenCode and ClassGranja as well as the id and name, so all of
            // those columns must be present in this result.
            string query = "SELECT * FROM TblCliente Where CompradorSemen = 'true' and Ativo = 'true'  Order by ClienteFornecedor Asc";

            List<Cliente> lser = new List<Cliente>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Cliente t = new Cliente();


                    t.IdCliente = int.Parse(dr["IdCliente"].ToString());
                    t.ClienteFornecedor = dr["ClienteFornecedor"].ToString();
                    // TSI is turned into text and parsed back with Convert.ToDecimal, using the
                    // current culture for both steps. A NULL TSI gives an empty string, which
                    // makes the conversion throw FormatException.
                    t.TSI = Convert.ToDecimal(dr["TSI"].ToString());
                    t.ScreenCode = dr["ScreenCode"].ToString();
                    t.ClassGranja = dr["ClassGranja"].ToString();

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

        public List<Cliente> listarFixo(int IdUsuario)
        {
            string query = "SELECT * FROM TblCliente Where CompradorSemen = 'true' and Ativo = 'true' and IdUsuario = @IdUsuario  Order by ClienteFornecedor Asc";

            List<Cliente> lser = new List<Cliente>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);
            // This is the same query as listar plus an IdUsuario filter passed as a parameter. A
            // user with no matching clients gets an empty list.
            cmd.Parameters.AddWithValue("@IdUsuario", IdUsuario);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Cliente t = new Cliente();
                   
                    t.IdCliente = int.Parse(dr["IdCliente"].ToString());
                    t.ClienteFornecedor = dr["ClienteFornecedor"].ToString();
                    t.TSI = Convert.ToDecimal(dr["TSI"].ToString());
                    t.ScreenCode = dr["ScreenCode"].ToString();
                    t.ClassGranja = dr["ClassGranja"].ToString();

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
