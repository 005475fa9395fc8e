/*
 * Loads every row of TblTransportador, inactive ones included, into Transportador objects that
 * carry the id and CustoKm but no name. The connection is opened from
 * AcessoDadosSqlServer.getConexao, the rows are read forward, and the connection is closed in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboTransportadorCusto
    {
        public List<Transportador> listar()
        {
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
                    // decimal.Parse reads the text using the current thread culture, the same
                    // culture ToString used to write it. A NULL CustoKm becomes an empty string
                    // and throws FormatException.
                    obj.CustoKm = decimal.Parse(dr["CustoKm"].ToString());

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
