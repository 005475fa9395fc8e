/*
 * Lists TblCliente rows whose CompradorSemen flag is '0', sorted by ClienteFornecedor, as Cliente
 * objects holding only the id and name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboFornecedor
    {
        public List<Cliente> listar()
        {
            // This query has no Ativo filter, so inactive rows whose CompradorSemen is '0' are
            // listed too.
            string query = "SELECT * FROM TblCliente as cli Where CompradorSemen = '0' order by cli.ClienteFornecedor Asc ";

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

                    // A NULL id becomes an empty string and int.Parse throws, so the caller gets
                    // the exception and no list.
                    t.IdCliente = int.Parse(dr["IdCliente"].ToString());
                    t.ClienteFornecedor = dr["ClienteFornecedor"].ToString();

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
