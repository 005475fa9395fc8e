/*
 * Checks how the business classes behave while the database is down. Writes return an error
 * message instead of an id, and queries throw a plain Exception with a fixed message. One list
 * loader lets the SqlException through. The collection's BancoFixture stops the server before
 * these calls and restarts it afterwards.
 */
using System;
using System.Data.SqlClient;
using AcessoBancoDados;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>
    /// Sharing the "Banco" collection keeps xUnit from running the other database tests in parallel
    /// while the server is stopped.
    /// </summary>
    [Collection("Banco")]
    public class ErrosTests
    {
        private readonly BancoFixture banco;

        public ErrosTests(BancoFixture banco)
        {
            this.banco = banco;
        }

        /// <summary>
        /// Sem banco, as gravações de cada parte devolvem a mensagem do erro em vez de lançar, e as
        /// consultas lançam "Não foi possível consultar".
        /// </summary>
        [Fact]
        public void SemBancoGravacaoDevolveMensagemEConsultaLancaExcecao()
        {
            var hoje = DateTime.Today;
            banco.Parar();
            // The finally block restarts the server even when an assertion fails, so later tests
            // find it running.
            try
            {
                var gravacoes = new Func<string>[]
                {
                    () => new BloqueioNegocio().Inserir(new Bloqueio { Data = hoje }),
                    () => new ClienteNegocios().Inserir(new Cliente()),
                    () => new VendaNegocio().Inserir(new Venda { Data = hoje }),
                    () => new ColetaNegocio().Inserir(new Coleta { Data = hoje }),
                    () => new PedidosNegocio().Inserir(new Pedidos { Data = hoje, DataProducao = hoje }),
                    () => new ChatNegocio().Inserir(new Chat { Data = hoje }),
                };
                foreach (var gravar in gravacoes)
                {
                    // The result must be non-empty text that does not parse as an int, meaning it
                    // is not an id.
                    string resultado = gravar();
                    Assert.False(string.IsNullOrEmpty(resultado));
                    Assert.False(int.TryParse(resultado, out _));
                }

                var consultas = new Action[]
                {
                    () => new BloqueioNegocio().ConsultarPorNome(hoje, hoje, ""),
                    () => new UsuarioNegocios().ConsultarPorNome(""),
                    () => new EstoqueNegocio().ConsultarPorNome(""),
                    () => new MediaDoseNegocio().ConsultarPorNomeT(hoje, hoje),
                    () => new KanbanNegocio().ConsultarPorNome(hoje, hoje),
                    () => new OrionNegocio().ConsultarPorNome(hoje, hoje, 1),
                };
                foreach (var consultar in consultas)
                {
                    // Assert.Throws requires exactly Exception and not a subclass, so these
                    // queries must wrap the database error.
                    Assert.StartsWith("Não foi possível consultar", Assert.Throws<Exception>(consultar).Message);
                }
                // This loader, by contrast, lets the SqlException through unwrapped.
                Assert.Throws<SqlException>(() => new ListarComboTipoRacoes().listar());
            }
            finally
            {
                banco.Iniciar();
            }
        }
    }
}
