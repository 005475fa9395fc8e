/*
 * Lists the active rows of TblTransportador, sorted by NomeTransporte, as Transportador objects
 * that hold the id and name.
 */
using Objeto_Transferencia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AcessoBancoDados
{
    public class ListarComboDespacharSemen
    {
        public List<Transportador> listar()
        {
            // Ativo = 1 keeps only active rows. A query with no matches returns an empty list, not
            // null.
            string query = "SELECT * FROM TblTransportador Where Ativo = 1 Order by NomeTransporte asc";

            List<Transportador> lser = new List<Transportador>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Transportador t = new Transportador();

                    // Both columns go through ToString, so a NULL id becomes an empty string and
                    // int.Parse throws. The exception then leaves the catch and reaches the caller
                    // after the finally block closes the connection.
                    t.IdTransporte = int.Parse(dr["IdTransporte"].ToString());
                    t.NomeTransporte = dr["NomeTransporte"].ToString();
                   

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
