/*
 * Integration tests for products, feed purchases, semen stock, purchases and sales through their
 * business classes. Each test inserts its own prefixed clients, races or products with
 * Banco.Inserir, then runs the insert, search, update and delete cycle. Every write must return
 * the row id as text. Searches by name prefix or by period must return only the expected rows.
 */
using System;
using System.Linq;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Produtos, ração, estoque, compras e vendas.</summary>
    [Collection("Banco")]
    public class ComercialTests
    {
        private readonly string p = Banco.Prefixo();

        /// <summary>
        /// Inserts a client or supplier whose name carries this test's prefix, and returns its id.
        /// </summary>
        private int Cliente(string nome)
        {
            return Banco.Inserir("TblCliente", new { ClienteFornecedor = p + nome });
        }

        [Fact]
        public void ProdutoInsereConsultaAlteraEExclui()
        {
            var negocio = new ProdutoNegocio();
            int id = int.Parse(negocio.Inserir(new Produto { NomeProduto = p + "Gel", Preco = 3.5m, Ativo = true }));
            var lido = negocio.ConsultarPorNome(p + "Gel").Single();
            Assert.Equal(new object[] { id, 3.5m, true }, new object[] { lido.IdProduto, lido.Preco, lido.Ativo });
            // The new name keeps the prefix p + "Gel", so the same search still finds the row and
            // shows the new name, the new price and the inactive flag.
            Assert.Equal(id.ToString(), negocio.Alterar(new Produto { IdProduto = id, NomeProduto = p + "Gel 2", Preco = 4, Ativo = false }));
            lido = negocio.ConsultarPorNome(p + "Gel").Single();
            Assert.Equal(new object[] { p + "Gel 2", 4m, false }, new object[] { lido.NomeProduto, lido.Preco, lido.Ativo });
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(p + "Gel"));
        }

        [Fact]
        public void RacaoInsereConsultaPeloFornecedorAlteraEExclui()
        {
            int fornecedor = Cliente("Rações Sul");
            int tipo = Banco.Inserir("TblTipoRacao", new { NomeRacao = p + "Gestação" });
            var negocio = new RacaoNegocio();
            int id = int.Parse(negocio.Inserir(new Racao { Data = new DateTime(2026, 5, 2), IdCliente = fornecedor, IdTipoRacao = tipo, ValorPorKg = 1.25m, Quantidade = 1000, ValorNotaFiscal = 1250 }));
            // The search is by supplier name, and the upper-case "RAÇÕES" is expected to find
            // "Rações Sul"; the row also carries the feed type name.
            var lida = negocio.ConsultarPorNome(p + "RAÇÕES").Single();
            Assert.Equal(new object[] { id, p + "Rações Sul", p + "Gestação", 1.25m, 1250m }, new object[] { lida.IdRacao, lida.ClienteFornecedor, lida.NomeRacao, lida.ValorPorKg, lida.ValorNotaFiscal });
            lida.Quantidade = 2000;
            lida.ValorNotaFiscal = 2500;
            Assert.Equal(id.ToString(), negocio.Alterar(lida));
            Assert.Equal(2500m, negocio.ConsultarPorNome(p + "Rações").Single().ValorNotaFiscal);
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(p + "Rações"));
        }

        [Fact]
        public void EstoqueInsereConsultaComESemDosesAlteraEExclui()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Duroc" });
            int reprodutor = Banco.Inserir("TblEntradaReprodutor", new { Brinco = 55, Tatuagem = p + "DU55", IdRaca = raca });
            var negocio = new EstoqueNegocio();
            // Stock rows are keyed by IdColeta. The lambda inserts a lot of 30 T doses with the
            // given remaining stock and returns the new id.
            Func<DateTime, decimal, int> inserir = (data, estoque) => int.Parse(negocio.Inserir(new Estoques { Data = data, IdReprodutor = reprodutor, TipoDose = "T", LoteT = 30, Estoque = estoque }));
            // An older row with no stock left and a newer one with all 30 doses.
            int antigo = inserir(new DateTime(2026, 4, 1), 0);
            int novo = inserir(new DateTime(2026, 4, 8), 30);

            // ConsultarPorNome lists every stock row, newest first.
            Assert.Equal(new[] { novo, antigo }, negocio.ConsultarPorNome(p + "DU").Select(e => e.IdColeta));
            // ConsultarPorNome2 returns only rows with stock left, so the empty older row is
            // absent.
            var disponivel = negocio.ConsultarPorNome2(p + "DU").Single();
            Assert.Equal(new object[] { novo, 55, "T", 30m, 30m }, new object[] { disponivel.IdColeta, disponivel.Brinco, disponivel.TipoDose, disponivel.LoteT, disponivel.Estoque });

            // Alterar receives only IdColeta and Estoque, and the stock must become 12.
            Assert.Equal(novo.ToString(), negocio.Alterar(new Estoques { IdColeta = novo, Estoque = 12 }));
            Assert.Equal(12m, negocio.ConsultarPorId(novo).Single().Estoque);
            Assert.Equal(antigo.ToString(), negocio.Excluir(new Estoques { IdColeta = antigo }));
            Assert.Empty(negocio.ConsultarPorId(antigo));
        }

        [Fact]
        public void CompraInsereConsultaPeloFornecedorAlteraEExclui()
        {
            int fornecedor = Cliente("Distribuidora");
            var negocio = new CompraNegocio();
            // An 18-digit invoice number, beyond the int range, must read back unchanged as a
            // decimal.
            int id = int.Parse(negocio.Inserir(new Compras { Data = new DateTime(2026, 6, 1), IdCliente = fornecedor, NumeroNota = 123456789012345678, ValorNota = 980.4m }));
            var lida = negocio.ConsultarPorNome(p + "Distrib").Single();
            Assert.Equal(new object[] { id, 123456789012345678m, p + "Distribuidora", 980.4m }, new object[] { lida.IdCompra, lida.NumeroNota, lida.ClienteFornecedor, lida.ValorNota });
            lida.ValorNota = 1000;
            Assert.Equal(id.ToString(), negocio.Alterar(lida));
            Assert.Equal(1000m, negocio.ConsultarPorNome(p + "Distrib").Single().ValorNota);
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(p + "Distrib"));
        }

        [Fact]
        public void VendaInsereConsultaNoPeriodoAlteraEExclui()
        {
            int cliente = Cliente("Granja");
            int produto = Banco.Inserir("TblProdutos", new { Produto = p + "Pipeta", Preco = 2 });
            var negocio = new VendaNegocio();
            var dia = new DateTime(2026, 7, 15);
            Func<DateTime, int> inserir = data => int.Parse(negocio.Inserir(new Venda { Data = data, IdProduto = produto, Preco = 2, IdCliente = cliente, Quantidade = 5, ValorTotal = 10 }));
            int id = inserir(dia);
            // A second sale one month later lies outside the searched window.
            inserir(dia.AddMonths(1));

            var lida = negocio.ConsultarPorNome(dia.AddDays(-1), dia.AddDays(1), p + "Granja").Single();
            Assert.Equal(new object[] { id, p + "Pipeta", p + "Granja", 10m }, new object[] { lida.IdVenda, lida.Produto, lida.ClienteFornecedor, lida.ValorTotal });
            // The client name filters as well: another client's name returns nothing in the same
            // period.
            Assert.Empty(negocio.ConsultarPorNome(dia.AddDays(-1), dia.AddDays(1), p + "Outra"));
            lida.Quantidade = 6;
            lida.ValorTotal = 12;
            Assert.Equal(id.ToString(), negocio.Alterar(lida));
            // The one-day period dia..dia must still include the sale made on dia.
            Assert.Equal(12m, negocio.ConsultarPorNome(dia, dia, p + "Granja").Single().ValorTotal);
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(dia, dia, p + "Granja"));
        }
    }
}
