using System;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    public class ErrosTests
    {
        [Fact]
        public void SemBancoGravacaoDevolveMensagemEConsultaLancaExcecao()
        {
            var negocio = new BloqueioNegocio();

            string resultado = negocio.Inserir(new Bloqueio { Data = DateTime.Today });
            Assert.False(string.IsNullOrEmpty(resultado));
            Assert.False(int.TryParse(resultado, out _));

            var erro = Assert.Throws<Exception>(() => negocio.ConsultarPorNome(DateTime.Today, DateTime.Today, ""));
            Assert.StartsWith("Não foi possível consultar", erro.Message);
        }
    }
}
