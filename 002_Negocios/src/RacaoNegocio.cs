using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class RacaoNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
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
                acessoDadosSqlServer.AdicionarParametros("@ValorNotaFiscal", racao.ValorNotaFiscal);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaoInserir");

                return novoId.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }
        }
        public string Alterar(Racao racoes)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdRacao", racoes.IdRacao);
                acessoDadosSqlServer.AdicionarParametros("@Data", racoes.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", racoes.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdTipoRacao", racoes.IdTipoRacao);
                acessoDadosSqlServer.AdicionarParametros("@ValorPorKg", racoes.ValorPorKg);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", racoes.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@ValorNotaFiscal", racoes.ValorNotaFiscal);
                var retono = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaoAlterar");

                return retono.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }

        }
        public string Excluir(Racao racaoo)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdRacao", racaoo.IdRacao);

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
                RacaoColecao racas = new RacaoColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblRacaoConsultarPorNome");
                foreach (DataRow item in dataTable.Rows)
                {
                    Racao raca  = new Racao();
                    raca.IdRacao = Convert.ToInt32(item["IdRacao"]);
                    raca.Data = Convert.ToDateTime(item["Data"]);
                    raca.IdCliente = Convert.ToInt32(item["IdCliente"]);
                    raca.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    raca.IdTipoRacao = Convert.ToInt32(item["IdTipoRacao"]);
                    raca.NomeRacao = Convert.ToString(item["NomeRacao"]);
                    raca.ValorPorKg = Convert.ToDecimal(item["ValorPorKg"]);
                    raca.Quantidade = Convert.ToDecimal(item["Quantidade"]);
                    raca.ValorNotaFiscal = Convert.ToDecimal(item["ValorNotaFiscal"]);
                    racas.Add(raca);
                }
                return racas;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }

        }


    }
}
