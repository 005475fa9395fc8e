/*
 * Exercises the breeding-boar business classes against a real database. Each test seeds rows with
 * Banco.Inserir, drives one Negocios class through insert, query, update and delete, and asserts
 * on what the queries return. Every inserted name and tatuagem carries the prefix p, brincos start
 * from the random brinco, and dates are built from the fixed Dia. The lookups then filter by those
 * values. The Banco collection makes xUnit run these tests one at a time, alongside the other
 * classes in that collection.
 */
using System;
using System.Linq;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Entrada de reprodutores, bloqueios, descartes, transferências, restrições e índices.</summary>
    [Collection("Banco")]
    public class ReprodutoresTests
    {
        /// <summary>
        /// Prefix put before every name and tatuagem this instance inserts; the prefix searches
        /// below (p + "DU", p + "LD", ...) rely on it.
        /// </summary>
        private readonly string p = Banco.Prefixo();
        /// <summary>
        /// Base brinco for this instance; Reprodutor adds an offset so several animals in one test
        /// get distinct brincos.
        /// </summary>
        private readonly int brinco = Banco.Numero(100000, 900000);
        /// <summary>
        /// Fixed day used both as DataEntrada of seeded animals and as the bounds of the date-range
        /// queries, so a range starting one day later must come back empty.
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2026, 2, 10);

        private int Raca()
        {
            return Banco.Inserir("TblRacas", new { Nome = p + "Duroc", Ativo = true });
        }

        /// <summary>
        /// Inserts an animal straight into the table, bypassing the business class, with TSI 1.5
        /// and the prefixed tatuagem; returns the value Banco.Inserir gives, used as IdReprodutor.
        /// </summary>
        private int Reprodutor(string tatuagem, int raca, int deslocamento = 0, bool ativo = true)
        {
            return Banco.Inserir("TblEntradaReprodutor", new { Brinco = brinco + deslocamento, Tatuagem = p + tatuagem, IdRaca = raca, Ativo = ativo, DataEntrada = Dia, DataNascimento = Dia, IdCliente = 0, TSI = 1.5m, ScreenCode = "S" });
        }

        [Fact]
        public void EntradaInsereConsultaPorTatuagemEBrincoAlteraEExclui()
        {
            int raca = Raca();
            int origem = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Genética" });
            var negocio = new EntradaReprodutorNegocios();
            var novo = new EntradaReprodutor { Brinco = brinco, Tatuagem = p + "DU1", DataEntrada = Dia, DataNascimento = Dia.AddMonths(-8), IdRaca = raca, IdCliente = origem, Ativo = true, Iniciante = true };
            int id = int.Parse(negocio.Inserir(novo));
            // ConsultarPorNome filters by entry-date range and a tatuagem prefix; Dia..Dia+1
            // contains the DataEntrada Dia.
            var lido = negocio.ConsultarPorNome(Dia, Dia.AddDays(1), p + "DU").Single();
            // Bloqueado is never set on the new record, so it is expected to read back false; Nome
            // and ClienteFornecedor come from the joined breed and client rows.
            Assert.Equal(new object[] { id, brinco, p + "Duroc", p + "Genética", Dia.AddMonths(-8), true, true, false },
                new object[] { lido.IdReprodutor, lido.Brinco, lido.Nome, lido.ClienteFornecedor, lido.DataNascimento, lido.Ativo, lido.Iniciante, lido.Bloqueado });
            Assert.Empty(negocio.ConsultarPorNome(Dia.AddDays(1), Dia.AddDays(2), p + "DU"));

            lido.Tatuagem = p + "DU2";
            lido.Bloqueado = true;
            Assert.Equal(id.ToString(), negocio.Alterar(lido));
            // Alterar2 receives only the id and Iniciante, yet the later read still shows the new
            // Tatuagem and Bloqueado, so it must leave the other columns untouched.
            Assert.Equal(id.ToString(), negocio.Alterar2(new EntradaReprodutor { IdReprodutor = id, Iniciante = false }));
            // The third argument here is the brinco, not the IdReprodutor returned by Inserir.
            lido = negocio.ConsultarPorId(Dia, Dia, brinco).Single();
            Assert.Equal(new object[] { p + "DU2", true, false }, new object[] { lido.Tatuagem, lido.Bloqueado, lido.Iniciante });
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorId(Dia, Dia, brinco));
        }

        [Fact]
        public void BloqueioInsereConsultaPorTatuagemEBrincoAlteraEExclui()
        {
            int reprodutor = Reprodutor("LD1", Raca());
            int causa = Banco.Inserir("TblBloqueioCausas", new { Causas = p + "Febre" });
            int outra = Banco.Inserir("TblBloqueioCausas", new { Causas = p + "Lesão" });
            var negocio = new BloqueioNegocio();
            int id = int.Parse(negocio.Inserir(new Bloqueio { IdReprodutor = reprodutor, Data = Dia, Causa = causa, BBloqueio = true }));
            var lido = negocio.ConsultarPorNome(Dia, Dia, p + "LD").Single();
            Assert.Equal(new object[] { id, brinco, p + "Febre", true, p + "Duroc" }, new object[] { lido.IdBloqueio, lido.Brinco, lido.Causas, lido.BBloqueio, lido.Nome });
            lido.Causa = outra;
            lido.BBloqueio = false;
            Assert.Equal(id.ToString(), negocio.Alterar(lido));
            // The blocking lookup takes the brinco as a string.
            lido = negocio.ConsultarPorId(Dia, Dia, brinco.ToString()).Single();
            Assert.Equal(new object[] { p + "Lesão", false }, new object[] { lido.Causas, lido.BBloqueio });
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(Dia, Dia, p + "LD"));
        }

        [Fact]
        public void DescarteInsereConsultaAlteraInativaOReprodutorEExclui()
        {
            int raca = Raca();
            int reprodutor = Reprodutor("PI1", raca);
            int causa = Banco.Inserir("TblDescarteCausas", new { CausasDescarte = p + "Idade" });
            var negocio = new DescarteNegocio();
            int id = int.Parse(negocio.Inserir(new Descarte { Data = Dia, IdReprodutor = reprodutor, IdCausa = causa }));
            var lido = negocio.ConsultarPorNome(Dia, Dia, p + "PI").Single();
            Assert.Equal(new object[] { id, reprodutor, brinco, causa, p + "Idade", p + "Duroc" }, new object[] { lido.IdDescarte, lido.IdReprodutor, lido.Brinco, lido.IdCausa, lido.CausasDescarte, lido.Nome });
            lido.Data = Dia.AddDays(1);
            Assert.Equal(id.ToString(), negocio.Alterar(lido));
            // The range now ends on Dia+1 because the discard date was moved one day forward.
            Assert.Equal(Dia.AddDays(1), negocio.ConsultarPorId(Dia, Dia.AddDays(1), brinco.ToString()).Single().Data);

            // Alterar2 on discards writes Ativo onto the animal itself and returns the animal's
            // id, not the discard id.
            Assert.Equal(reprodutor.ToString(), negocio.Alterar2(new Descarte { IdReprodutor = reprodutor, Ativo = false }));
            Assert.False(new EntradaReprodutorNegocios().ConsultarPorId(Dia, Dia, brinco).Single().Ativo);
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(Dia, Dia.AddDays(1), p + "PI"));
        }

        [Fact]
        public void TransferenciaBloqueiaELiberaOReprodutor()
        {
            int reprodutor = Reprodutor("LW1", Raca());
            var negocio = new TransferenciaReprodutorNegocio();
            // Alterar sets the animal's Bloqueado flag and answers with the animal id; the second
            // call below checks that the flag can be cleared too.
            Assert.Equal(reprodutor.ToString(), negocio.Alterar(new TransferenciaReprodutor { IdReprodutor = reprodutor, Bloqueado = true }));
            Assert.True(new EntradaReprodutorNegocios().ConsultarPorId(Dia, Dia, brinco).Single().Bloqueado);
            negocio.Alterar(new TransferenciaReprodutor { IdReprodutor = reprodutor, Bloqueado = false });
            Assert.False(new EntradaReprodutorNegocios().ConsultarPorId(Dia, Dia, brinco).Single().Bloqueado);
        }

        [Fact]
        public void GeneticistaRestricoesFixaEDeDisponibilidadeEAsDezUltimasColetas()
        {
            int raca = Raca();
            int reprodutor = Reprodutor("HA1", raca);
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja" });
            var negocio = new GeneticistaNegocio();
            var par = new EntradaReprodutor { IdCliente = cliente, IdReprodutor = reprodutor, DataProducao = Dia, AtivaRestricao = true };

            // Only checks that the answer parses as an integer; its value is not used.
            Assert.True(int.TryParse(negocio.InserirRestricaoFixa(par), out _));
            var fixa = negocio.ConsultarRestricaoFixa(cliente).Single();
            Assert.Equal(new object[] { p + "Granja", Dia, p + "HA1", p + "Duroc", reprodutor }, new object[] { fixa.ClienteFornecedor, fixa.DataProducao, fixa.Tatuagem, fixa.Nome, fixa.IdReprodutor });
            // Removal answers "1" in this case, and the fixed restriction list is then empty.
            Assert.Equal("1", negocio.ExcluirRestricao(par));
            Assert.Empty(negocio.ConsultarRestricaoFixa(cliente));

            // Method names keep their spelling "Disponibildade".
            negocio.InserirRestricaoDisponibildade(par);
            Assert.Equal(p + "HA1", negocio.ConsultarRestricaoDisponibildade(cliente).Single().Tatuagem);
            Assert.Equal("1", negocio.ExcluirDisponibildade(par));
            Assert.Empty(negocio.ConsultarRestricaoDisponibildade(cliente));

            // Twelve collections on consecutive days, with QNDt 20, QNDPc equal to the day offset,
            // and only the last one (i = 11) marked as discarded.
            for (int i = 0; i < 12; i++)
                Banco.Inserir("TblColeta", new { Data = Dia.AddDays(i), IdReprodutor = reprodutor, TipoDose = "T", QNDt = 20, QNDPc = i, Descarte = i == 11 });
            var coletas = negocio.ConsultarReprodutores(reprodutor);
            // Only the ten newest come back, newest first: offsets 11 down to 2, so days 0 and 1
            // are dropped.
            Assert.Equal(Enumerable.Range(2, 10).Reverse().Select(i => Dia.AddDays(i)), coletas.Select(c => c.DataProducao));
            // The first row is offset 11, so QNDrestricao is 20 + 11 = 31, which matches the QNDt
            // plus QNDPc of that row; it is also the discarded one.
            Assert.Equal(new object[] { 31m, "T", true, p + "Duroc" }, new object[] { coletas[0].QNDrestricao, coletas[0].Tipo, coletas[0].Descarte, coletas[0].Nome });
        }

        [Fact]
        public void ComboClienteListasERestricaoDeCobertura()
        {
            int raca = Raca();
            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario" });
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja", IdUsuario = usuario, CompradorSemen = true, IdRaca = raca });
            Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Fornecedor", IdUsuario = usuario, CompradorSemen = false, IdRaca = raca });
            int semRaca = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Sem raça", IdUsuario = usuario, CompradorSemen = true });
            var negocio = new ComboClienteNegocio();
            var clientes = negocio.listar(usuario);
            // Only CompradorSemen clients are listed, so the supplier is absent; the client
            // without a breed reads back with IdRaca 0.
            Assert.Equal(new[] { cliente + " " + raca, semRaca + " 0" }, clientes.OrderBy(c => c.IdCliente).Select(c => c.IdCliente + " " + c.IdRaca));

            int dez = Reprodutor("10", raca);
            Reprodutor("9", raca, 1);
            Reprodutor("8", raca, 2, ativo: false);
            // The inactive animal "8" is left out; the two active ones come back with "10" (offset
            // 0) before "9" (offset 1).
            Assert.Equal(new[] { p + "10", p + "9" }, negocio.listarRepro(raca).Select(r => r.Tatuagem));
            Assert.Equal(1.5m, negocio.listarRepro(raca)[0].TSI);

            var cobertura = new EntradaReprodutor { IdCliente = cliente, IdReprodutor = dez, QNDrestricao = 15, DataProducao = Dia, Tipo = "Pc" };
            // A coverage restriction carries a quantity, a production date and a dose type;
            // inserting it answers "1".
            Assert.Equal("1", negocio.Inserir(cobertura));
            var lida = negocio.ConsultarRestricao(Dia, cliente).Single();
            Assert.Equal(new object[] { p + "Granja", p + "10", p + "Duroc", 15m, "Pc" }, new object[] { lida.ClienteFornecedor, lida.Tatuagem, lida.Nome, lida.QNDrestricao, lida.Tipo });
            // ConsultarRestricao matches the production date exactly, so the next day returns
            // nothing.
            Assert.Empty(negocio.ConsultarRestricao(Dia.AddDays(1), cliente));
            Assert.Equal("1", negocio.ExcluirRestricao(cobertura));
            Assert.Empty(negocio.ConsultarRestricao(Dia, cliente));
        }

        [Fact]
        public void IndiceInserePeloNomeConsultaAlteraEExclui()
        {
            var negocio = new IndiceNegocios();
            // Inserir takes the name from the static Indice.nome rather than from the instance, so
            // the static must be set first.
            Indice.nome = p + "Índices";
            int id = int.Parse(negocio.Inserir(new Indice()));
            Assert.Equal(id, negocio.ConsultarPorNome(p + "Índ").Single().IdIndices);
            var indice = new Indice { IdIndices = id, DosesPorSemana = 500, DosesColetaT = 25, DosesColetaPc = 40, DoseConcentracaoT = 3, DoseConcentracaoPc = 1.5m, DosesMachoAno = 2000, PorcentagemDescarte = 5, VolT = 80, VolPc = 45 };
            Assert.Equal(id.ToString(), negocio.Alterar(indice));
            var lido = negocio.ConsultarPorId(id).Single();
            // The mixed literals infer a decimal[], so every int property is compared as a
            // decimal.
            Assert.Equal(new[] { 500m, 25, 40, 3, 1.5m, 2000, 5, 80, 45 },
                new[] { lido.DosesPorSemana, lido.DosesColetaT, lido.DosesColetaPc, lido.DoseConcentracaoT, lido.DoseConcentracaoPc, lido.DosesMachoAno, lido.PorcentagemDescarte, lido.VolT, lido.VolPc });
            Assert.Equal(id.ToString(), negocio.Excluir(indice));
            Assert.Empty(negocio.ConsultarPorId(id));
        }
    }
}
