/*
 * Loads every row of TblTransportador into Transportador objects that carry the id and the name,
 * with no Ativo filter and no sorting. The connection comes from AcessoDadosSqlServer.getConexao
 * and is closed in finally, whether the read succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboTransportadorFull
    {
        public List<Transportador> listar()
        {
            // Unlike the filtered carrier queries, this one includes inactive carriers, and the
            // rows come back in whatever order the server returns.
            string sql = "SELECT * FROM TblTransportador";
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
