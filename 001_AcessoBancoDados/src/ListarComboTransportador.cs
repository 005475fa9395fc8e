/*
 * Reads active carriers from TblTransportador into Transportador objects that carry the id and the
 * name. listar limits the rows to one user through a bound parameter, while listarNovo returns the
 * active carriers of every user, sorted by name. Each method opens its own connection, reads the
 * rows with a data reader and closes the connection in finally. Neither method keeps any state, so
 * they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboTransportador
    {
        public List<Transportador> listar(int IdUsuario)
        {
            string sql = "SELECT * FROM TblTransportador Where Ativo = 1 and IdUsuario = @IdUsuario";
            List<Transportador> lista = new List<Transportador>();

            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand comando = new SqlCommand(sql, conexao);
            // The user id goes in as the @IdUsuario parameter instead of being joined into the SQL
            // text. An id with no active carriers gives an empty list.
            comando.Parameters.AddWithValue("@IdUsuario", IdUsuario);
            try
            {
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    Transportador obj = new Transportador();
                    // The id is read as text and then parsed. A NULL column gives an empty string,
                    // so Int32.Parse throws FormatException, and that exception goes to the caller
                    // after finally has closed the connection.
                    obj.IdTransporte = Int32.Parse(dr["IdTransporte"].ToString());
                    obj.NomeTransporte = dr["NomeTransporte"].ToString();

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
        public List<Transportador> listarNovo()
        {
            // This query has no user filter, so the carriers of all users appear. The ORDER BY
            // sets the order, which listar leaves to the server.
            string sql = "SELECT * FROM TblTransportador Where Ativo = 1 Order by NomeTransporte asc";
            List<Transportador> lista = new List<Transportador>();

            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand comando = new SqlCommand(sql, conexao);
            try
            {
                SqlDataReader dr = comando.ExecuteReader();
                while (dr.Read())
                {
                    Transportador obj = new Transportador();
                    obj.IdTransporte = Int32.Parse(dr["IdTransporte"].ToString());
                    obj.NomeTransporte = dr["NomeTransporte"].ToString();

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
