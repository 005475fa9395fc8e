using System;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    [Collection("Banco")]
    public class ErrosTests
    {
        private readonly BancoFixture banco;

        public ErrosTests(BancoFixture banco)
        {
            this.banco = banco;
        }

        [Fact]
        public void SemBancoGravacaoDevolveMensagemEConsultaLancaExcecao()
        {
            banco.Parar();
            try
            {
                var negocio = new BloqueioNegocio();

                string resultado = negocio.Inserir(new Bloqueio { Data = DateTime.Today });
                Assert.False(string.IsNullOrEmpty(resultado));
                Assert.False(int.TryParse(resultado, out _));

                var erro = Assert.Throws<Exception>(() => negocio.ConsultarPorNome(DateTime.Today, DateTime.Today, ""));
                Assert.StartsWith("Não foi possível consultar", erro.Message);
            }
            finally
            {
                banco.Iniciar();
            }
        }
    }
}
