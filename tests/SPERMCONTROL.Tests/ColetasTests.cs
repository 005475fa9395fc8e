/*
 * Integration tests that drive the collection, semen-exam, production and dose-report business
 * classes against the shared database of the "Banco" collection. Each test builds its own race and
 * reproductor through Reprodutor. It then adds collections either through the business class under
 * test or directly with Banco.Inserir via Coleta, and reads them back through the query methods.
 * The checks cover the returned fields, columns read with Banco.Executar and, for reports, totals
 * derived from the inserted numbers. Names carry this instance's prefix p and dates sit on dia, so
 * name searches and period sums see only this test's rows.
 */
using System;
using System.Linq;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Coletas, exames, produção e relatórios de doses.</summary>
    [Collection("Banco")]
    public class ColetasTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test method gets its own
        /// prefix and its own day.
        /// </summary>
        private readonly string p = Banco.Prefixo();

        /// <summary>Um dia só deste teste, para os relatórios que somam tudo do período.</summary>
        private readonly DateTime dia = Banco.DiaUnico();

        /// <summary>
        /// Inserts a race and a reproductor with brinco 77 and tatuagem p + "DU77" linked to it,
        /// returning both ids; the p + "DU" searches below rely on that tatuagem, and the
        /// assertions rely on brinco 77.
        /// </summary>
        private (int Raca, int Reprodutor) Reprodutor()
        {
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Duroc" });
            return (raca, Banco.Inserir("TblEntradaReprodutor", new { Brinco = 77, Tatuagem = p + "DU77", IdRaca = raca }));
        }

        /// <summary>
        /// Inserts a collection row directly, bypassing ColetaNegocio. t and pc are the traditional
        /// and post-cervical dose counts, and each type flag is set only when its count is above
        /// zero, so Coleta(x, 0, 30) is post-cervical only. dias moves the date away from dia so a
        /// row can fall outside the queried period.
        /// </summary>
        private int Coleta(int reprodutor, decimal t, decimal pc, bool descarte = false, int dias = 0)
        {
            return Banco.Inserir("TblColeta", new { Data = dia.AddDays(dias), IdReprodutor = reprodutor, Tradicional = t > 0, PosCervical = pc > 0, QNDt = t, QNDPc = pc, Descarte = descarte });
        }

        [Fact]
        public void ColetaInsereConsultaPeloReprodutorEPeriodoAlteraEExclui()
        {
            var r = Reprodutor();
            var negocio = new ColetaNegocio();
            var coleta = new Coleta
            {
                Hora = "07:15", Data = dia, IdReprodutor = r.Reprodutor, Temperatura = 37.5m, Volume = 250, Concentracao = 300, Tradicional = true,
                DoseTradicional = 20, DosePosCervical = 0, Motilidade = 85, Descricao = "boa", SubDescricao = "normal", TipoDescarte = ""
            };
            // Inserir answers with the new id as text; int.Parse fails the test if an error
            // message comes back instead.
            int id = int.Parse(negocio.Inserir(coleta));
            // p + "DU" is the start of the tatuagem and the period is the single day, so exactly
            // one row must match.
            var lida = negocio.ConsultarPorNome(p + "DU", dia, dia).Single();
            Assert.Equal(new object[] { id, "07:15", 77, 37.5m, true, false, 20m, 85m, "normal" },
                new object[] { lida.IdColeta, lida.Hora, lida.Brinco, lida.Temperatura, lida.Tradicional, lida.PosCervical, lida.DoseTradicional, lida.Motilidade, lida.SubDescricao });
            // TipoDose is never set on the object; the stored "T" follows from Tradicional being
            // true, and after the change below it must become "Pc".
            Assert.Equal("T", Banco.Executar("SELECT TipoDose FROM TblColeta WHERE IdColeta = " + id));
            // A period starting the day after dia must not return the collection, which checks the
            // date filter.
            Assert.Empty(negocio.ConsultarPorNome(p + "DU", dia.AddDays(1), dia.AddDays(2)));

            lida.Tradicional = false;
            lida.PosCervical = true;
            lida.DosePosCervical = 30;
            lida.SubDescricao = "revisada";
            // Alterar, like Excluir, answers with the row id as text when it succeeds.
            Assert.Equal(id.ToString(), negocio.Alterar(lida));
            lida = negocio.ConsultarPorNome(p + "DU", dia, dia).Single();
            Assert.Equal(new object[] { 30m, "revisada" }, new object[] { lida.DosePosCervical, lida.SubDescricao });
            Assert.Equal("Pc", Banco.Executar("SELECT TipoDose FROM TblColeta WHERE IdColeta = " + id));
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(p + "DU", dia, dia));
        }

        [Fact]
        public void MotilidadeInsereConsultaAlteraEExclui()
        {
            var r = Reprodutor();
            int coleta = Coleta(r.Reprodutor, 20, 0);
            var negocio = new MotilidadeNegocio();
            int id = int.Parse(negocio.Inserir(new Motilidade { IdColeta = coleta, VinteQuatro = 85, QuarentaOito = 80, SetentaDuas = 70, Viabilidade = "Boa", Laboratorio = "Lab" }));
            var lida = negocio.ConsultarPorNome(p + "DU", dia, dia).Single();
            // Here Brinco comes back as the string "77", and Nome holds the race name.
            Assert.Equal(new object[] { id, coleta, "77", 70m, "Boa", p + "Duroc" }, new object[] { lida.IdMotilidade, lida.IdColeta, lida.Brinco, lida.SetentaDuas, lida.Viabilidade, lida.Nome });
            // Coleta is the collection date as text; parsing it must give dia back.
            Assert.Equal(dia, DateTime.Parse(lida.Coleta));
            lida.SetentaDuas = 65;
            Assert.Equal(id.ToString(), negocio.Alterar(lida));
            Assert.Equal(65m, negocio.ConsultarPorNome(p + "DU", dia, dia).Single().SetentaDuas);
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(p + "DU", dia, dia));
        }

        [Fact]
        public void MorfologiaInsereConsultaEExclui()
        {
            var r = Reprodutor();
            int coleta = Coleta(r.Reprodutor, 20, 0);
            var negocio = new MorfologiaNegocio();
            int id = int.Parse(negocio.Inserir(new Morfologia { Data = dia, IdReprodutor = r.Reprodutor, Acrossoma = 2, Cabeca = 1, Caudal = 3, Total = 6, Resultado = "Apto", IdColeta = coleta, Laboratorio = "Lab" }));
            var lida = negocio.ConsultarPorNome(p + "DU", dia, dia).Single();
            Assert.Equal(new object[] { id, 77, 2m, 6m, "Apto", coleta, p + "Duroc" }, new object[] { lida.IdMorfologia, lida.Brinco, lida.Acrossoma, lida.Total, lida.Resultado, lida.IdColeta, lida.Nome });
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(p + "DU", dia, dia));
        }

        [Fact]
        public void MicrobiologicoInsereConsultaEExclui()
        {
            var r = Reprodutor();
            int coleta = Coleta(r.Reprodutor, 20, 0);
            var negocio = new MicrobiologicoNegocio();
            int id = int.Parse(negocio.Inserir(new Microbiologico { Data = dia, IdColeta = coleta, Valor = 120, Diagnostico = "Negativo", Laboratorio = "Lab" }));
            var lido = negocio.ConsultarPorNome(p + "DU", dia, dia).Single();
            // Microbiologico carries only IdColeta, so Brinco and Nome can reach this row only
            // through the collection's reproductor and race.
            Assert.Equal(new object[] { id, coleta, 77, 120m, "Negativo", p + "Duroc", "Lab" }, new object[] { lido.IdMicrobiologico, lido.IdColeta, lido.Brinco, lido.Valor, lido.Diagnostico, lido.Nome, lido.Laboratorio });
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(p + "DU", dia, dia));
        }

        [Fact]
        public void ProducaoColetadaInsereConsultaNoPeriodoEExclui()
        {
            var r = Reprodutor();
            var negocio = new ProducaoColetasNegocio();
            int id = int.Parse(negocio.Inserir(new ProducaoColeta { Data = dia, IdRaca = r.Raca, Tipo = "T", Quantidade = 120 }));
            // The second entry, three days later, lies outside the dia..dia+1 window, so the
            // period query must still return just the first.
            negocio.Inserir(new ProducaoColeta { Data = dia.AddDays(3), IdRaca = r.Raca, Tipo = "T", Quantidade = 5 });
            var lida = negocio.ConsultarPorNome(dia, dia.AddDays(1)).Single();
            Assert.Equal(new object[] { id, p + "Duroc", "T", 120m }, new object[] { lida.IdProduzido, lida.Nome, lida.Tipo, lida.Quantidade });
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(dia, dia.AddDays(1)));
        }

        [Fact]
        public void ProducaoComparaColetadoComPedidoPorRacaETipoEPorRota()
        {
            var r = Reprodutor();
            // cliente is on route rota, while outro is on a different route id, so only cliente's
            // orders count in the per-route query.
            int rota = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Rota" });
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja", IdTransporte = rota });
            int outro = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Outra", IdTransporte = rota + 1000 });
            var negocio = new ProducaoNegocio();
            int id = Banco.Numero(1000000, 2000000000);
            // The ids come from the test; Inserir echoes the given IdProduzido back.
            Assert.Equal(id.ToString(), negocio.Inserir(new Producao { IdProduzido = id, Data = dia, IdRaca = r.Raca, Tipo = "T", Quantidade = 120, IdCliente = cliente }));
            negocio.Inserir(new Producao { IdProduzido = id + 1, Data = dia, IdRaca = r.Raca, Tipo = "T", Quantidade = 30, IdCliente = outro });
            negocio.Inserir(new Producao { IdProduzido = id + 2, Data = dia, IdRaca = r.Raca, Tipo = "Pc", Quantidade = 10, IdCliente = cliente });
            // Collected T doses for the same race and day, which the orders are compared against.
            new ProducaoColetasNegocio().Inserir(new ProducaoColeta { Data = dia, IdRaca = r.Raca, Tipo = "T", Quantidade = 100 });

            // The balance is collected minus ordered: 100 - (120 + 30) = -50. The test expects a
            // single row, so the Pc order of 10, with no collected Pc, gives no row here.
            var todos = negocio.ConsultarPorNome(dia, dia).Single();
            Assert.Equal(new object[] { p + "Duroc", "T", -50m }, new object[] { todos.Nome, todos.Tipo, todos.Quantidade });
            // Restricted to rota, only cliente's order counts: 100 - 120 = -20.
            Assert.Equal(-20m, negocio.ConsultarPorTransportador(dia, dia, rota).Single().Quantidade);
            Assert.Equal(id.ToString(), negocio.Excluir(new Producao { IdProduzido = id }));
            // With the 120 order deleted, the balance is 100 - 30 = 70.
            Assert.Equal(70m, negocio.ConsultarPorNome(dia, dia).Single().Quantidade);
        }

        [Fact]
        public void RelatoriosDeDosesDoPeriodo()
        {
            var r = Reprodutor();
            // a has 20 T doses; b has 30 T and 10 Pc; c has 30 Pc and is discarded. The fourth
            // collection, five days later, is outside dia..dia+1 and must not change any total.
            int a = Coleta(r.Reprodutor, 20, 0);
            int b = Coleta(r.Reprodutor, 30, 10);
            int c = Coleta(r.Reprodutor, 0, 30, descarte: true);
            Coleta(r.Reprodutor, 99, 99, dias: 5);
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja" });
            // Two sales of collection a, 12 and 5 doses, which ConsultarPorNomeVendas must sum to
            // 17.
            Banco.Inserir("TblVendaDoses", new { DataVenda = dia, IdCliente = cliente, IdReprodutor = r.Reprodutor, IdColeta = a, Tipo = "T", Doses = 12 });
            Banco.Inserir("TblVendaDoses", new { DataVenda = dia, IdCliente = cliente, IdReprodutor = r.Reprodutor, IdColeta = a, Tipo = "T", Doses = 5 });
            var negocio = new MediaDoseNegocio();
            var ate = dia.AddDays(1);

            var t = negocio.ConsultarPorNomeT(dia, ate);
            // The T report lists a and b but not c, whose T count is zero. Media is the period
            // average (20 + 30) / 2 = 25, repeated on every row.
            Assert.Equal(new[] { a, b }, t.Select(x => x.IdColeta));
            Assert.Equal(new[] { 20m, 30m }, t.Select(x => x.T));
            Assert.All(t, x => Assert.Equal(25m, x.Media));
            var pc = negocio.ConsultarPorNomePc(dia, ate);
            // The Pc report lists b and c, with Media (10 + 30) / 2 = 20.
            Assert.Equal(new[] { b, c }, pc.Select(x => x.IdColeta));
            Assert.All(pc, x => Assert.Equal(20m, x.Media));

            // The percentage report is one row. IdColeta holds the total doses, 50 T + 40 Pc = 90.
            // T is the T share, 50 / 90 = 55.56 %, and Media is the Pc share, 40 / 90 = 44.44 %.
            var grafico = negocio.ConsultarPorNomePorcentagem(dia, ate).Single();
            Assert.Equal(new object[] { 90, 55.56m, 44.44m }, new object[] { grafico.IdColeta, Math.Round(grafico.T, 2), Math.Round(grafico.Media, 2) });
            // A period with no collections still yields one row, with a total of 0.
            Assert.Equal(0, negocio.ConsultarPorNomePorcentagem(dia.AddDays(-3), dia.AddDays(-2)).Single().IdColeta);

            var vendas = negocio.ConsultarPorNomeVendas(dia, ate).Single();
            Assert.Equal(new object[] { a, 17m }, new object[] { vendas.IdColeta, vendas.T });
            // Production lists T + Pc per collection, in order: a 20, b 40, c 30.
            Assert.Equal(new[] { 20m, 40m, 30m }, negocio.ConsultarPorNomeProd(dia, ate).Select(x => x.T));
            var descarte = negocio.ConsultarPorNomeDescarte(dia, ate).Single();
            // Discard summary: 3 collections, 1 discarded, 1 / 3 = 33.33 %.
            Assert.Equal(new object[] { 3m, 1m, 33.33m }, new object[] { descarte.Coleta, descarte.Descarte, Math.Round(descarte.Total, 2) });
        }
    }
}
