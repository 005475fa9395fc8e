/*
 * Loads the active users from TblUsuarios into Usuario objects that carry the id and the name, for
 * a selection list. The connection is opened from AcessoDadosSqlServer.getConexao, the rows are
 * read forward, and the connection is closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboUsuario
    {
        public List<Usuario> listar()
        {
            // Only rows with Ativo = 1 come back. SELECT * fetches every column, but only
            // IdUsuario and NomeUsuario are read.
            string sql = "SELECT * FROM TblUsuarios Where Ativo = 1";
            List<Usuario> lista = new List<Usuario>();

            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand comando = new SqlCommand(sql, conexao);
            try
            {
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    Usuario obj = new Usuario();
                    // A NULL or non-numeric IdUsuario makes Int32.Parse throw, and the error goes
                    // to the caller.
                    obj.IdUsuario = Int32.Parse(dr["IdUsuario"].ToString());
                    obj.NomeUsuario = dr["NomeUsuario"].ToString();

                    lista.Add(obj);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conexao.Close();
            }
            return lista;
        }
    }
}
