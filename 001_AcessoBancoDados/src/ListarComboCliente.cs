/*
 * Loads every TblCliente row, sorted ascending by ClienteFornecedor, into a list of Cliente
 * objects that carry just the id and that name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboCliente
    {
        public List<Cliente> listar()
        {
            string query = "SELECT * FROM TblCliente order by ClienteFornecedor Asc";

            List<Cliente> lser = new List<Cliente>();

            // The connection is opened before the try block, so the finally block only guarantees
            // the close once the open has succeeded.
            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Cliente t = new Cliente();


                    // A NULL IdCliente turns into an empty string here and int.Parse throws. The
                    // exception reaches the caller, so no list is returned at all.
                    t.IdCliente = int.Parse(dr["IdCliente"].ToString());
                    t.ClienteFornecedor = dr["ClienteFornecedor"].ToString();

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
