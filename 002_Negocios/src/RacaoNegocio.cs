/*
 * Writes, changes, removes and searches records that tie a date, a client id and a feed-type id to
 * a price per kg, a quantity and an invoice value, each through one stored procedure. All methods
 * share one data-access instance and clear its parameters first. Writes return the procedure's
 * result as text or the exception message. The name search maps each row to a Racao, including the
 * display names ClienteFornecedor and NomeRacao, which the writes never send. Nothing here
 * computes one money value from the others.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class RacaoNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        /// <summary>
        /// Sends the six fields of a new record and returns the procedure's result as text, or the
        /// exception message on failure.
        /// </summary>
        public string Inserir(Racao racao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", racao.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", racao.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdTipoRacao", racao.IdTipoRacao);
                acessoDadosSqlServer.AdicionarParametros("@ValorPorKg", racao.ValorPorKg);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", racao.Quantidade);
                // The invoice value is sent exactly as held. This code does not derive it from
                // ValorPorKg times Quantidade, so 2.50 per kg and 100 kg can sit next to any
                // ValorNotaFiscal.
                acessoDadosSqlServer.AdicionarParametros("@ValorNotaFiscal", racao.ValorNotaFiscal);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaoInserir");

                return novoId.ToString();

            }
            catch (Exception ex)
            {


                // A failure returns the message text rather than throwing, the same way the other
                // write methods do.
                return ex.Message;
            }
        }
        public string Alterar(Racao racao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // The key comes first, followed by the same six fields Inserir sends.
                acessoDadosSqlServer.AdicionarParametros("@IdRacao", racao.IdRacao);
                acessoDadosSqlServer.AdicionarParametros("@Data", racao.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", racao.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdTipoRacao", racao.IdTipoRacao);
                acessoDadosSqlServer.AdicionarParametros("@ValorPorKg", racao.ValorPorKg);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", racao.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@ValorNotaFiscal", racao.ValorNotaFiscal);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaoAlterar");

                return retorno.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }

        }
        public string Excluir(Racao racao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Deleting needs only IdRacao; the rest of the passed Racao is not read.
                acessoDadosSqlServer.AdicionarParametros("@IdRacao", racao.IdRacao);

                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaoExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public RacaoColecao ConsultarPorNome(string Nome)
        {

            try
            {
                RacaoColecao racoes = new RacaoColecao();
                acessoDadosSqlServer.LimparParametros();
                // The filter is passed through as @Nome; which name it is compared with is decided
                // by the procedure.
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblRacaoConsultarPorNome");
                foreach (DataRow item in dataTable.Rows)
                {
                    Racao racao  = new Racao();
                    racao.IdRacao = Convert.ToInt32(item["IdRacao"]);
                    racao.Data = Convert.ToDateTime(item["Data"]);
                    racao.IdCliente = Convert.ToInt32(item["IdCliente"]);
                    // Display text read from the result set alongside the ids; a NULL here becomes
                    // an empty string.
                    racao.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    racao.IdTipoRacao = Convert.ToInt32(item["IdTipoRacao"]);
                    racao.NomeRacao = Convert.ToString(item["NomeRacao"]);
                    racao.ValorPorKg = Convert.ToDecimal(item["ValorPorKg"]);
                    racao.Quantidade = Convert.ToDecimal(item["Quantidade"]);
                    // A NULL in this or any other decimal, Int32 or date column throws and ends
                    // the loop in the catch below.
                    racao.ValorNotaFiscal = Convert.ToDecimal(item["ValorNotaFiscal"]);
                    // Rows are appended in the order the procedure returns them; with no rows the
                    // empty collection is returned.
                    racoes.Add(racao);
                }
                return racoes;
            }
            catch (Exception ex)
            {
                // The new exception carries only the original message after a fixed prefix.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }

        }


    }
}
