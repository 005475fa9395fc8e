/*
 * Lists the clients linked to one user id that are flagged both CompradorSemen and Ativo, sorted
 * by ClienteFornecedor, and returns only the id and name of each row.
 */
using Objeto_Transferencia;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AcessoBancoDados
{
    public class ListarComboClienteAPP
    {
        public List<Cliente> listar(int IdUsuario)
        {
            // The inner join with TblUsuarios keeps only clients whose IdUsuario exists in that
            // table. SQL Server converts the 'true' string literals when comparing them with the
            // flag columns.
            string query = "SELECT cli.IdCliente,cli.ClienteFornecedor FROM TblCliente as cli INNER JOIN TblUsuarios as usu on cli.IdUsuario = usu.IdUsuario Where cli.CompradorSemen = 'true' and cli.Ativo = 'true' and cli.IdUsuario = @IdUsuario order by ClienteFornecedor Asc";

            List<Cliente> lser = new List<Cliente>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);
            // The user id is passed as a parameter rather than concatenated into the SQL text. An
            // id with no matching clients yields an empty list.
            cmd.Parameters.AddWithValue("@IdUsuario", IdUsuario);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Cliente t = new Cliente();


                    t.IdCliente = int.Parse(dr["IdCliente"].ToString());
                    t.ClienteFornecedor = dr["ClienteFornecedor"].ToString();

                    lser.Add(t);
                }
            }
            catch (Exception)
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
