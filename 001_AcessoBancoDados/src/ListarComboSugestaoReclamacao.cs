/*
 * Returns up to 50 sale rows for one user's clients, pairing each TblVendaDoses sale with a
 * TblPedidos order of the same client whose DataProducao equals the sale date. Doses are summed
 * per group, and rows come highest IdColeta first. Each row is mapped into a Pedidos object with
 * lot, order id, sale id, date, Tattoo, Linhagem, Tipo and Doses.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Objeto_Transferencia;

namespace AcessoBancoDados
{
    public class ListarComboSugestaoReclamacao
    {
        public List<Pedidos> listar(int IdUsuario)
        {
            // The grouping includes Idvendas and IdPedido, so each output row is one sale matched
            // with one order. A sale whose client has two orders on that DataProducao therefore
            // appears twice, and TOP(50) counts both rows. Linhagem comes from the client's
            // IdRaca, not from the reproducer's.
            string query = "SELECT TOP(50)vd.IdColeta as Lote,pd.IdPedido,vd.Idvendas,vd.DataVenda,rp.Tatuagem as Tattoo,rc.Nome as Linhagem,vd.Tipo,SUM(vd.Doses) as Doses FROM TblVendaDoses as vd INNER JOIN TblCliente as cl on vd.IdCliente = cl.IdCliente INNER JOIN TblEntradaReprodutor as rp on vd.IdReprodutor = rp.IdReprodutor INNER JOIN TblRacas as rc on cl.IdRaca = rc.IdRaca INNER JOIN TblPedidos as pd on cl.IdCliente = pd.IdCliente where cl.IdUsuario = @IdUsuario and vd.DataVenda = pd.DataProducao group by vd.IdColeta,pd.IdPedido,vd.DataVenda,vd.Idvendas,rp.Tatuagem,rc.Nome,vd.Tipo order by vd.IdColeta desc";

            List<Pedidos> lser = new List<Pedidos>();

            SqlConnection conn = AcessoDadosSqlServer.getConexao();
            conn.Open();
            SqlCommand cmd = new SqlCommand(query, conn);
            cmd.Parameters.AddWithValue("@IdUsuario", IdUsuario);

            try
            {
                SqlDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    Pedidos t = new Pedidos();

                    t.IdVenda = int.Parse(dr["Idvendas"].ToString());
                    // Lote is the alias for vd.IdColeta and Tattoo the alias for rp.Tatuagem, so
                    // these reader names must match the aliases in the query text.
                    t.Lote = int.Parse(dr["Lote"].ToString());
                    t.IdPedido = int.Parse(dr["IdPedido"].ToString());
                    t.Datavenda = Convert.ToDateTime(dr["DataVenda"].ToString());
                    t.Tattoo = dr["Tattoo"].ToString();
                    t.Linhagem = dr["Linhagem"].ToString();
                    t.Tipo = dr["Tipo"].ToString();
                    // Doses is the SUM from the query, parsed from its current-culture text. If
                    // every summed value is NULL, the sum is NULL, and the conversion throws.
                    t.Doses = Convert.ToDecimal(dr["Doses"].ToString());
                    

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
