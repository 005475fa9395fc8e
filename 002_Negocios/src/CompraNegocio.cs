using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    /// <summary>
    /// Saves, changes, deletes and searches purchase records (Compras) through the uspTblCompra
    /// stored procedures. All four methods share one AcessoDadosSqlServer instance and clear its
    /// parameters before adding their own. The write methods return the command result as text, or
    /// the exception message instead of throwing. The search maps each returned row to a Compras in
    /// a ComprasColecao and rethrows failures wrapped in a new Exception.
    /// </summary>
    public class CompraNegocio
    {
        #region Instanciacao da classe AcessoDadosSqlServer
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        #endregion


        /// <summary>
        /// Sends Data, IdCliente, NumeroNota and ValorNota, with no IdCompra, to
        /// uspTblCompraInserir.
        /// </summary>
        public string Inserir(Compras compra)
        {
            try
            {
                
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", compra.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", compra.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@NumeroNota", compra.NumeroNota);
                acessoDadosSqlServer.AdicionarParametros("@ValorNota", compra.ValorNota);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblCompraInserir");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }


        public string Alterar(Compras compa)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCompra", compa.IdCompra);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", compa.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Data", compa.Data);
                acessoDadosSqlServer.AdicionarParametros("@NumeroNota", compa.NumeroNota);
                acessoDadosSqlServer.AdicionarParametros("@Causa", compa.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@ValorNota", compa.ValorNota);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblCompraAlterar");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Only IdCompra is used, so the other properties of comp have no effect on which row is
        /// deleted.
        /// </summary>
        public string Excluir(Compras comp)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCompra", comp.IdCompra);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblCompraExcluir");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }
        /// <summary>
        /// Takes one name filter. The result is a new ComprasColecao, empty when the procedure
        /// returns no rows.
        /// </summary>
        public ComprasColecao ConsultarPorNome(string Nome)
        {
            try
            {
                ComprasColecao comprasColecao = new ComprasColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTableCompra = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblCompraConsultarPorNome");
                foreach (DataRow linha in dataTableCompra.Rows)
                {
                    Compras compra = new Compras();
                    compra.IdCompra = Convert.ToInt32(linha["IdCompra"]);
                    compra.Data = Convert.ToDateTime(linha["Data"]);
                    // NumeroNota is read as a decimal, so a NULL in this or any other non-string
                    // column throws and the whole search fails.
                    compra.NumeroNota = Convert.ToDecimal(linha["NumeroNota"]);
                    compra.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    compra.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    compra.ValorNota = Convert.ToDecimal(linha["ValorNota"]);
                   


                    comprasColecao.Add(compra);

                }

                return comprasColecao;
            }
            catch (Exception ex)
            {
                // The caller receives a plain Exception with the fixed text plus "Detalhes:" and
                // the inner message. The original exception type is lost.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);

            }
        }
    }
}
