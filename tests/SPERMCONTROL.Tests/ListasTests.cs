/*
 * Tests each combo-list class from AcessoBancoDados against rows inserted with Banco.Inserir into
 * the database shared by the "Banco" collection. Every name a test writes starts with the prefix
 * p. Meus keeps only those names and cuts the prefix off, so rows that other tests left in the
 * same tables don't disturb the expected lists. Where a list has no prefixed name to match, the
 * test filters by id, brinco or race name instead. The helpers fill required columns with fixed
 * values, such as TSI 1.5 for clients and 2.5 for sires, and some assertions read these back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AcessoBancoDados;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Cada lista de combo lê as linhas gravadas nas suas tabelas, com o seu filtro e a sua ordem.</summary>
    [Collection("Banco")]
    public class ListasTests
    {
        /// <summary>
        /// Taken once per test instance. Names built from it mark this test's rows, and Meus
        /// matches on it.
        /// </summary>
        private readonly string p = Banco.Prefixo();

        /// <summary>
        /// Keeps list order, so an assertion on the result checks the order the list class
        /// returned.
        /// </summary>
        private List<string> Meus(IEnumerable<string> nomes)
        {
            // The null check comes first, because a list can carry rows with no name and
            // StartsWith would throw on them. Example: with p = "x_", the input {null, "x_A", "B"}
            // gives {"A"}.
            return nomes.Where(n => n != null && n.StartsWith(p)).Select(n => n.Substring(p.Length)).ToList();
        }

        /// <summary>
        /// Inserts an active user and returns the new row's id. Tests pass this id as IdUsuario to
        /// scope clients, transporters and releases.
        /// </summary>
        private int Usuario()
        {
            return Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario", Ativo = true });
        }

        /// <summary>
        /// The comprador and ativo flags are the two filters the client lists differ on. idRaca
        /// defaults to 0 when the test doesn't need a race link.
        /// </summary>
        private int Cliente(string nome, bool comprador, bool ativo, int idUsuario, int idRaca = 0)
        {
            return Banco.Inserir("TblCliente", new { ClienteFornecedor = p + nome, CompradorSemen = comprador, Ativo = ativo, IdUsuario = idUsuario, IdRaca = idRaca, TSI = 1.5m, ScreenCode = "SC", ClassGranja = "A" });
        }

        /// <summary>
        /// By default the sire is active, not a beginner and not in quarantine, so it passes every
        /// filter until a test flips one of these flags.
        /// </summary>
        private int Reprodutor(int brinco, string tatuagem, int idRaca, bool ativo = true, bool iniciante = false, bool quarentena = false)
        {
            return Banco.Inserir("TblEntradaReprodutor", new { Brinco = brinco, Tatuagem = p + tatuagem, IdRaca = idRaca, Ativo = ativo, Iniciante = iniciante, Quarentena = quarentena, TSI = 2.5m, ScreenCode = "X" });
        }

        /// <summary>
        /// Tests add up to 4 to this base for neighbouring sires, so the brincos stay consecutive
        /// and their order is known.
        /// </summary>
        private static int Brinco()
        {
            return Banco.Numero(100000, 900000);
        }

        [Fact]
        public void Causas()
        {
            Banco.Inserir("TblBloqueioCausas", new { Causas = p + "doente" });
            // One prefixed cause was inserted, so exactly one name remains after Meus.
            Assert.Equal(new[] { "doente" }, Meus(new ListarComboCausa().listar().Select(c => c.Causas)));
        }

        [Fact]
        public void CausasDeDescarte()
        {
            Banco.Inserir("TblDescarteCausas", new { CausasDescarte = p + "idade" });
            Assert.Equal(new[] { "idade" }, Meus(new ListarComboDescarteCausa().listar().Select(c => c.CausasDescarte)));
        }

        [Fact]
        public void ClientesTodosPorNome()
        {
            Cliente("B", false, false, 0);
            Cliente("A", true, true, 0);
            // B is inserted first and is an inactive supplier. Expecting A before B shows the full
            // list takes every client, with no flag filter, in name order.
            Assert.Equal(new[] { "A", "B" }, Meus(new ListarComboCliente().listar().Select(c => c.ClienteFornecedor)));
        }

        [Fact]
        public void ClientesDoAppSoCompradoresAtivosDoUsuario()
        {
            int usuario = Usuario();
            Cliente("B", true, true, usuario);
            Cliente("A", true, true, usuario);
            Cliente("inativo", true, false, usuario);
            Cliente("fornecedor", false, true, usuario);
            // usuario + 1000 stands for a different user. No such user row is inserted, because
            // only the IdUsuario value matters to the filter.
            Cliente("outro", true, true, usuario + 1000);
            // Of the five clients only A and B are active buyers of this user. They come back
            // sorted by name even though B was inserted first.
            Assert.Equal(new[] { "A", "B" }, Meus(new ListarComboClienteAPP().listar(usuario).Select(c => c.ClienteFornecedor)));
        }

        [Fact]
        public void ClientesDeSemenAtivosComTsiEFixoDoUsuario()
        {
            int usuario = Usuario();
            Cliente("B", true, true, usuario);
            Cliente("A", true, true, usuario + 1000);
            Cliente("inativo", true, false, usuario);
            Cliente("fornecedor", false, true, usuario);
            var todos = new ListarComboClienteSemen().listar();
            // A belongs to another user and still appears. This list drops inactive clients and
            // non-buyers but ignores the user.
            Assert.Equal(new[] { "A", "B" }, Meus(todos.Select(c => c.ClienteFornecedor)));
            // The 1.5 comes from the Cliente helper, which shows the list carries the TSI column.
            Assert.Equal(1.5m, todos.First(c => c.ClienteFornecedor == p + "A").TSI);
            // listarFixo adds the user filter, so only B, this user's active buyer, is left.
            Assert.Equal(new[] { "B" }, Meus(new ListarComboClienteSemen().listarFixo(usuario).Select(c => c.ClienteFornecedor)));
        }

        [Fact]
        public void FornecedoresSaoOsQueNaoCompramSemen()
        {
            Cliente("Moinho Sul", false, true, 0);
            Cliente("Água Boa", false, false, 0);
            Cliente("comprador", true, true, 0);
            // Both non-buyers are returned, active or not, sorted by name. The comprador row is
            // dropped.
            Assert.Equal(new[] { "Água Boa", "Moinho Sul" }, Meus(new ListarComboFornecedor().listar().Select(c => c.ClienteFornecedor)));
        }

        [Fact]
        public void DiasDaSemanaEPermissoesDoUsuario()
        {
            var dias = new ListarComboDiaSemana().listar();
            // The ids run from 1 to 7, and the first one, Domingo, is id 1.
            Assert.Equal(Enumerable.Range(1, 7), dias.Select(d => d.IdDiaSemana));
            Assert.Equal("Domingo", dias[0].DiaNome);

            int usuario = Usuario();
            // Only three day flags are set. The assertion below expects the others to read false.
            Banco.Inserir("TblClienteLiberacao", new { IdUsuario = usuario, Segunda = true, Quarta = true, Domingo = true });
            var permissao = new ListarComboDiaSemana().listarPermissao(usuario);
            // The array order is Monday to Sunday, so true, false, true matches Segunda and
            // Quarta, and the last true is Domingo.
            Assert.Equal(new[] { true, false, true, false, false, false, true },
                new[] { permissao.Segunda, permissao.Terca, permissao.Quarta, permissao.Quinta, permissao.Sexta, permissao.Sabado, permissao.Domingo });
        }

        [Fact]
        public void FichaSoReprodutoresAtivosForaDeQuarentenaENaoIniciantesPorBrinco()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Duroc", Ativo = true });
            int brinco = Brinco();
            Reprodutor(brinco + 1, "B", raca);
            Reprodutor(brinco, "A", raca);
            Reprodutor(brinco + 2, "iniciante", raca, iniciante: true);
            Reprodutor(brinco + 3, "quarentena", raca, quarentena: true);
            Reprodutor(brinco + 4, "inativo", raca, ativo: false);
            // Filtering on the unique race name isolates this test's sires from any others in the
            // list.
            var lista = new ListarComboFichaReprodutor().listar().Where(r => r.Nome == p + "Duroc").ToList();
            // Only A (brinco) and B (brinco + 1) pass. The beginner, the quarantined and the
            // inactive sire are each left out by one flag. A comes first because the order is by
            // brinco, not by insertion.
            Assert.Equal(new[] { brinco, brinco + 1 }, lista.Select(r => r.Brinco));
        }

        [Fact]
        public void LotesDaColetaMaisNovosPrimeiro()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Pietrain", Ativo = true });
            int brinco = Brinco();
            int reprodutor = Reprodutor(brinco, "A", raca);
            int primeira = Banco.Inserir("TblColeta", new { Data = DateTime.Today, IdReprodutor = reprodutor });
            int segunda = Banco.Inserir("TblColeta", new { Data = DateTime.Today, IdReprodutor = reprodutor });
            var lotes = new ListarComboLote().listar().Where(l => l.IdReprodutor == reprodutor).ToList();
            // Both collections have today's date, so the expected order, segunda before primeira,
            // rests on the newer collection coming first.
            Assert.Equal(new[] { segunda, primeira }, lotes.Select(l => l.IdColeta));
            // Each lot carries its sire's brinco, which the list takes through the sire's id.
            Assert.All(lotes, l => Assert.Equal(brinco, l.Brinco));
        }

        [Fact]
        public void LotesComEstoquePorTipoDataMaisNovaEBrinco()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Large White", Ativo = true });
            int brinco = Brinco();
            int a = Reprodutor(brinco, "A", raca);
            int b = Reprodutor(brinco + 1, "B", raca);
            // One date fifty years ahead is shared by all the stock rows of this test.
            var hoje = DateTime.Today.AddYears(50);
            int t1 = Banco.Inserir("TblEstoque", new { Data = hoje, IdReprodutor = b, TipoDose = "T", Estoque = 5.5m });
            int t2 = Banco.Inserir("TblEstoque", new { Data = hoje, IdReprodutor = a, TipoDose = "T", Estoque = 3 });
            int t3 = Banco.Inserir("TblEstoque", new { Data = hoje.AddDays(1), IdReprodutor = b, TipoDose = "T", Estoque = 1 });
            // A zero-stock row: its absence from the result shows these lists skip empty stock.
            Banco.Inserir("TblEstoque", new { Data = hoje, IdReprodutor = a, TipoDose = "T", Estoque = 0 });
            int pc = Banco.Inserir("TblEstoque", new { Data = hoje, IdReprodutor = a, TipoDose = "Pc", Estoque = 2 });

            var loteT = new ListarComboLoteT().listar().Where(l => l.Brinco == brinco || l.Brinco == brinco + 1).ToList();
            // The sort traced: t3 has the later date, so it is first. t2 and t1 share a date and
            // go by brinco, and a (brinco) comes before b (brinco + 1). The Pc row never appears
            // in the T list.
            Assert.Equal(new[] { t3, t2, t1 }, loteT.Select(l => l.IdColeta));
            // t1 is last and keeps its decimal 5.5, so Estoque is not rounded.
            Assert.Equal(5.5m, loteT[2].Estoque);
            Assert.Equal(hoje, loteT[1].Data);
            var lotePc = new ListarComboLotePc().listar().Where(l => l.Brinco == brinco).ToList();
            // The Pc list returns only the Pc row of sire a, with none of the T rows.
            Assert.Equal(new[] { pc }, lotePc.Select(l => l.IdColeta));
            Assert.Equal("Pc", lotePc[0].TipoDose);
        }

        [Fact]
        public void ProdutosAtivosComPreco()
        {
            Banco.Inserir("TblProdutos", new { Produto = p + "gel", Preco = 12.5m, Ativo = true });
            Banco.Inserir("TblProdutos", new { Produto = p + "velho", Preco = 1, Ativo = false });
            var produtos = new ListarComboProdutos().listar().Where(x => x.NomeProduto.StartsWith(p)).ToList();
            // The inactive product is dropped, even though it was inserted with the same prefix.
            Assert.Equal(new[] { p + "gel" }, produtos.Select(x => x.NomeProduto));
            Assert.Equal(12.5m, produtos[0].Preco);
        }

        [Fact]
        public void RacasTodasEAtivasPorNome()
        {
            Banco.Inserir("TblRacas", new { Nome = p + "B", Ativo = true });
            Banco.Inserir("TblRacas", new { Nome = p + "A", Ativo = false });
            // The full list takes both races, active or not, by name, so the inactive A comes
            // first.
            Assert.Equal(new[] { "A", "B" }, Meus(new ListarComboRacaFull().listar().Select(r => r.Nome)));
            // The active-only list drops A.
            Assert.Equal(new[] { "B" }, Meus(new ListarComboRacas().listar().Select(r => r.Nome)));
        }

        [Fact]
        public void ReprodutoresComARaca()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Hampshire", Ativo = true });
            int brinco = Brinco();
            int id = Reprodutor(brinco, "A", raca);
            // Single also checks that the new sire shows up exactly once, so the join to its race
            // doesn't duplicate it.
            var reprodutor = new ListarComboReprodutor().listar().Single(r => r.IdReprodutor == id);
            Assert.Equal(brinco, reprodutor.Brinco);
            Assert.Equal(p + "Hampshire", reprodutor.Nome);
        }

        [Fact]
        public void ReprodutoresAtivosPorTatuagem()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Landrace", Ativo = true });
            int brinco = Brinco();
            Reprodutor(brinco, "B", raca);
            Reprodutor(brinco + 1, "A", raca);
            Reprodutor(brinco + 2, "C", raca, ativo: false);
            var lista = new ListarComboReprodutorAtivo().listar().Where(r => r.Tatuagem.StartsWith(p)).ToList();
            // Active sires are sorted by tattoo, so A precedes B although B was inserted first.
            // The inactive C is excluded.
            Assert.Equal(new[] { "A", "B" }, Meus(lista.Select(r => r.Tatuagem)));
            // lista[0] is A, and its TSI 2.5 and race name come from the Reprodutor helper and the
            // race join.
            Assert.Equal(2.5m, lista[0].TSI);
            Assert.Equal(p + "Landrace", lista[0].Nome);
        }

        [Fact]
        public void VendasRecentesDoUsuarioComPedidoNoDiaDaVenda()
        {
            int usuario = Usuario();
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Duroc", Ativo = true });
            int cliente = Cliente("granja", true, true, usuario, raca);
            int reprodutor = Reprodutor(Brinco(), "A", raca);
            var dia = new DateTime(2026, 12, 7);
            // The order is dated on the sale day, so the first sale has an order on its day.
            int pedido = Banco.Inserir("TblPedidos", new { Data = dia, DataProducao = dia, IdCliente = cliente, IdRaca = raca, Tipo = "T", Quantidade = 10 });
            int venda = Banco.Inserir("TblVendaDoses", new { DataVenda = dia, IdCliente = cliente, IdReprodutor = reprodutor, IdColeta = 41, Tipo = "T", Doses = 10 });
            // This sale falls on the next day, when no order exists. It is expected to be missing
            // from the result.
            Banco.Inserir("TblVendaDoses", new { DataVenda = dia.AddDays(1), IdCliente = cliente, IdReprodutor = reprodutor, IdColeta = 42, Tipo = "T", Doses = 4 });

            var vendas = new ListarComboSugestaoReclamacao().listar(usuario);
            // Assert.Single shows that only the sale with a same-day order is listed for this
            // user's client.
            var v = Assert.Single(vendas);
            Assert.Equal(venda, v.IdVenda);
            // Lote is read from the sale's IdColeta (41), and IdPedido from the order matched on
            // that day.
            Assert.Equal(41, v.Lote);
            Assert.Equal(pedido, v.IdPedido);
            Assert.Equal(dia, v.Datavenda);
            Assert.Equal(p + "A", v.Tattoo);
            // Linhagem is the client's race name, set through the idRaca argument of Cliente.
            Assert.Equal(p + "Duroc", v.Linhagem);
            Assert.Equal(10m, v.Doses);
        }

        [Fact]
        public void TiposDeRacao()
        {
            Banco.Inserir("TblTipoRacao", new { NomeRacao = p + "crescimento" });
            Assert.Equal(new[] { "crescimento" }, Meus(new ListarComboTipoRacoes().listar().Select(r => r.NomeRacao)));
        }

        [Fact]
        public void TransportadoresAtivosDoUsuarioETodosPorNome()
        {
            int usuario = Usuario();
            Banco.Inserir("TblTransportador", new { NomeTransporte = p + "B", Ativo = true, IdUsuario = usuario, CustoKm = 1.5m });
            // This transporter belongs to another user. It is left out of listar(usuario) but
            // included in listarNovo.
            Banco.Inserir("TblTransportador", new { NomeTransporte = p + "A", Ativo = true, IdUsuario = usuario + 1000 });
            Banco.Inserir("TblTransportador", new { NomeTransporte = p + "inativo", Ativo = false, IdUsuario = usuario });
            Assert.Equal(new[] { "B" }, Meus(new ListarComboTransportador().listar(usuario).Select(t => t.NomeTransporte)));
            // listarNovo takes every active transporter whatever the user, in name order. The
            // inactive one is still dropped.
            Assert.Equal(new[] { "A", "B" }, Meus(new ListarComboTransportador().listarNovo().Select(t => t.NomeTransporte)));
        }

        [Fact]
        public void TransportadoresAtivosParaDespacharPorNome()
        {
            Banco.Inserir("TblTransportador", new { NomeTransporte = p + "B", Ativo = true });
            Banco.Inserir("TblTransportador", new { NomeTransporte = p + "A", Ativo = true });
            Banco.Inserir("TblTransportador", new { NomeTransporte = p + "inativo", Ativo = false });
            // The dispatch list filters only on Ativo and sorts by name.
            Assert.Equal(new[] { "A", "B" }, Meus(new ListarComboDespacharSemen().listar().Select(t => t.NomeTransporte)));
        }

        [Fact]
        public void TransportadoresComCustoETodos()
        {
            // The row is inactive on purpose. Both lists below still return it by id, so neither
            // one filters on Ativo.
            int id = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "A", Ativo = false, CustoKm = 2.75m });
            Assert.Equal(2.75m, new ListarComboTransportadorCusto().listar().Single(t => t.IdTransporte == id).CustoKm);
            Assert.Equal(p + "A", new ListarComboTransportadorFull().listar().Single(t => t.IdTransporte == id).NomeTransporte);
        }

        [Fact]
        public void UsuariosAtivos()
        {
            Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "ativo", Ativo = true });
            Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "inativo", Ativo = false });
            // Only the active user is listed.
            Assert.Equal(new[] { "ativo" }, Meus(new ListarComboUsuario().listar().Select(u => u.NomeUsuario)));
        }

        [Fact]
        public void Vinculacoes()
        {
            Banco.Inserir("TblVinculacao", new { Nome = p + "C", Ativo = true, Vinculacao2 = true });
            Banco.Inserir("TblVinculacao", new { Nome = p + "A", Ativo = true, Vinculacao2 = true, Agente = true });
            Banco.Inserir("TblVinculacao", new { Nome = p + "B", Ativo = true, Vinculacao2 = true, Comissao = true });
            Banco.Inserir("TblVinculacao", new { Nome = p + "D", Ativo = true });
            Banco.Inserir("TblVinculacao", new { Nome = p + "0", Ativo = false, Vinculacao2 = true });
            // Every active row is listed by name, including D, which has no Vinculacao2 flag. The
            // inactive "0" is dropped.
            Assert.Equal(new[] { "A", "B", "C", "D" }, Meus(new ListarComboVinculacao2().listar().Select(v => v.Nome)));
            // The test sorts this list itself, so only which rows are in it is checked, not their
            // order.
            Assert.Equal(new[] { "A", "B", "C", "D" }, Meus(new ListarComboVinculacao().listar().Select(v => v.Nome)).OrderBy(n => n));
            // Only C is both active and flagged Vinculacao2 without Agente or Comissao, and it is
            // the single row returned.
            Assert.Equal(new[] { "C" }, Meus(new ListarComboVinculacaoDois().Listar().Select(v => v.Nome)));
            // This list also returns the inactive "0", so it takes every row. Its order isn't
            // asserted.
            Assert.Equal(new[] { "0", "A", "B", "C", "D" }, Meus(new ListarComboVinculado().listar().Select(v => v.Nome)).OrderBy(n => n));
        }
    }
}
