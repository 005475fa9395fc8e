/*
 * Tests the order and sales business classes in Negocios: orders, fixed orders, their launch
 * control, kanban and dose sales. Each test builds its own user, race, transporter and clients
 * through Base and Cliente, with names carrying the prefix p. It then writes through the business
 * class and reads back with its queries or with raw SQL through Banco.Executar. All dates derive
 * from dia, a date reserved for this test, so queries that take every row of a period see only
 * this test's rows. Insert, update and delete methods return the affected id as a string, which
 * the tests parse or compare.
 */
using System;
using System.Linq;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Pedidos, pedidos fixos, kanban e vendas de doses.</summary>
    [Collection("Banco")]
    public class PedidosTests
    {
        /// <summary>
        /// Part of every name inserted, so prefix searches such as p + "Gran" match only this
        /// test's clients.
        /// </summary>
        private readonly string p = Banco.Prefixo();

        /// <summary>Um dia só deste teste, para as consultas que pegam tudo do período.</summary>
        private readonly DateTime dia = Banco.DiaUnico();

        /// <summary>
        /// Returns the four ids as a tuple. The client is linked to the new race, transporter and
        /// user, and entrega becomes its IdEntrega.
        /// </summary>
        private (int Usuario, int Raca, int Rota, int Cliente) Base(string entrega = "1")
        {
            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario" });
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Landrace" });
            int rota = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Rota" });
            return (usuario, raca, rota, Cliente("Granja", raca, rota, usuario, entrega));
        }

        /// <summary>
        /// IdEntrega is a string. The kanban test relies on the values "0", "1" and "2" to order
        /// deliveries.
        /// </summary>
        private int Cliente(string nome, int raca, int rota, int usuario, string entrega = "1")
        {
            return Banco.Inserir("TblCliente", new { ClienteFornecedor = p + nome, IdRaca = raca, IdTransporte = rota, IdUsuario = usuario, IdEntrega = entrega, Cidade = "Chapecó", Email = "a@granja.example", Email2 = "b@granja.example" });
        }

        private Pedidos Pedido(int cliente, int raca, int usuario, string tipo = "T", int dias = 0)
        {
            // Data is two days before the production date, and DataProducao is dia plus dias.
            // Queries by date are therefore shown to match on DataProducao.
            return new Pedidos { Data = dia.AddDays(-2), Hora = "08:00", DataProducao = dia.AddDays(dias), IdCliente = cliente, IdRaca = raca, Tipo = tipo, Quantidade = 20, PipetaPorca = 2, IdUsuario = usuario };
        }

        [Fact]
        public void PedidoInsereConsultaPorClienteDataETipoAlteraEExclui()
        {
            var b = Base();
            var negocio = new PedidosNegocio();
            int id = int.Parse(negocio.Inserir(Pedido(b.Cliente, b.Raca, b.Usuario)));
            var gel = Pedido(b.Cliente, b.Raca, b.Usuario, "Pc");
            gel.CNJ = 3;
            gel.Gel = 4;
            // The Gel column is checked with raw SQL, so InserirDorviria is shown to write it.
            int comGel = int.Parse(negocio.InserirDorviria(gel));
            Assert.Equal(4m, Banco.Executar("SELECT Gel FROM TblPedidos WHERE IdPedido = " + comGel));

            var lidos = negocio.ConsultarPorId(b.Cliente, dia);
            // Both orders have production date dia. They come back in insertion (id) order.
            Assert.Equal(new[] { id, comGel }, lidos.Select(x => x.IdPedido));
            // Joined fields: client and race names, the client's transporter, delivery and second
            // email, plus the user's name.
            Assert.Equal(new object[] { p + "Granja", p + "Landrace", b.Rota, "1", "b@granja.example", p + "usuario", 2m },
                new object[] { lidos[0].ClienteFornecedor, lidos[0].Nome, lidos[0].IdTransporte, lidos[0].IdEntrega, lidos[0].Email2, lidos[0].NomeUsuario, lidos[0].PipetaPorca });
            // Filtering by type "Pc" leaves only the gel order.
            Assert.Single(negocio.ConsultarPorId2(b.Cliente, dia, "Pc"));
            Assert.Equal(2, negocio.ConsultarPorId3(b.Cliente, dia).Count);
            Assert.Empty(negocio.ConsultarPorId3(b.Cliente, dia.AddDays(1)));
            // The range runs from dia - 1 to dia and the name is a prefix. Data (dia - 2) is
            // outside the range, so the match is on DataProducao.
            Assert.Equal(new[] { id, comGel }, negocio.ConsultarPorNome(dia.AddDays(-1), dia, p + "Gran").Select(x => x.IdPedido));
            Assert.Equal(2, negocio.ConsultarPorNome2(p + "Gran", dia).Count);

            var alterado = lidos[0];
            alterado.Quantidade = 35;
            alterado.DataProducao = dia.AddDays(1);
            Assert.Equal(id.ToString(), negocio.Alterar(alterado));
            // The update moved the production date, so the order is now found on dia + 1 with the
            // new quantity.
            Assert.Equal(35m, negocio.ConsultarPorId(b.Cliente, dia.AddDays(1)).Single().Quantidade);
            Assert.Equal(id.ToString(), negocio.Excluir(alterado));
            Assert.Empty(negocio.ConsultarPorId(b.Cliente, dia.AddDays(1)));
        }

        [Fact]
        public void PedidoCopiaDoEmailComDatasEmTextoEInconsistenciaDaRota()
        {
            var b = Base();
            var negocio = new PedidosNegocio();
            string texto = dia.ToString("dd/MM/yyyy");
            // The dates go in as dd/MM/yyyy text. The stored DataProducao equals dia, so the text
            // is converted on write.
            int copia = int.Parse(negocio.InserirPedidosEmailEx(7, texto, "08:00", texto, b.Cliente, b.Raca, "T", 20, 0, 0, 0, b.Usuario));
            Assert.Equal(dia, Banco.Executar("SELECT DataProducao FROM TblPedidosEx WHERE IdPedidoEx = " + copia));
            // An impossible day doesn't throw. The method returns the conversion error text
            // instead of an id.
            Assert.StartsWith("Conversion failed", negocio.InserirPedidosEmailEx(7, "31/02/2026", "08:00", texto, b.Cliente, b.Raca, "T", 20, 0, 0, 0, b.Usuario));

            // Conta os pedidos da rota no período cujo cliente não teve venda de doses no período.
            int semVenda = Cliente("Sem venda", b.Raca, b.Rota, b.Usuario);
            int outraRota = Cliente("Outra rota", b.Raca, b.Rota + 1000, b.Usuario);
            // semVenda gets two orders, and b.Cliente and outraRota one each.
            foreach (int cliente in new[] { b.Cliente, semVenda, semVenda, outraRota }) negocio.Inserir(Pedido(cliente, b.Raca, b.Usuario));
            Banco.Inserir("TblVendaDoses", new { DataVenda = dia, IdCliente = b.Cliente, IdReprodutor = 1, IdColeta = 1, Tipo = "T", Doses = 20 });
            // Worked count: b.Cliente has a sale that day and outraRota is on another route, so
            // only semVenda's two orders count.
            Assert.Equal(2m, negocio.ConsultarInconsistenciaRotasContador(dia, dia, b.Rota));
        }

        [Fact]
        public void PedidoDaGradeMenorPorNomeEPorClienteEExclui()
        {
            var b = Base();
            int id = int.Parse(new PedidosNegocio().Inserir(Pedido(b.Cliente, b.Raca, b.Usuario)));
            var negocio = new PedidoGridMenorNegocio();
            var lido = negocio.ConsultarPorNome(p + "Granja", dia).Single();
            // The grid query returns the order with its production date, type, quantities and the
            // joined client and race names.
            Assert.Equal(new object[] { id, dia, "T", 20m, 2m, p + "Granja", p + "Landrace" }, new object[] { lido.IdPedido, lido.DataProducao, lido.Tipo, lido.Quantidade, lido.PipetaPorca, lido.ClienteFornecedor, lido.Nome });
            Assert.Equal(id, negocio.ConsultarPorId(b.Cliente, dia).Single().IdPedido);
            Assert.Empty(negocio.ConsultarPorId(b.Cliente, dia.AddDays(1)));
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorId(b.Cliente, dia));
        }

        [Fact]
        public void PedidoFixoInsereListaAtivaAlteraConsultaPeloDiaDaSemanaRegistraEExclui()
        {
            var b = Base();
            var negocio = new PedidoFixoNegocio();
            // Maps DayOfWeek (Sunday = 0) to the 1–7 numbering that ListarComboDiaSemana uses,
            // where 1 is Domingo. Example: Saturday (6) becomes 7.
            int diaDaSemana = (int)dia.DayOfWeek + 1;
            var fixo = new PedidoFixo { Data = dia, Hora = "09:00", DiaSemana = diaDaSemana, IdCliente = b.Cliente, IdRaca = b.Raca, Tipo = "T", Quantidade = 12, PipetaPorca = 1, PipetaLeitoa = 2, CAT = 3, Ativo = true, IdUsuario = b.Usuario };
            int id = int.Parse(negocio.Inserir(fixo));
            var lido = negocio.ConsultarPorNome(b.Usuario).Single();
            Assert.Equal(new object[] { id, diaDaSemana, p + "Landrace", b.Rota, 3m, true, p + "usuario" }, new object[] { lido.IdPedidoAuto, lido.DiaSemana, lido.Nome, lido.IdTransporte, lido.CAT, lido.Ativo, lido.NomeUsuario });

            lido.Ativo = false;
            // AlterarAtivo returns "1", not the id as Alterar does.
            Assert.Equal("1", negocio.AlterarAtivo(lido));
            Assert.False(negocio.ConsultarPorNome(b.Usuario).Single().Ativo);
            // While inactive, the fixed order isn't returned for its weekday.
            Assert.Empty(negocio.ConsultarPorId(b.Cliente, dia));
            lido.Ativo = true;
            // Reactivated so that the weekday query below can find it.
            negocio.AlterarAtivo(lido);

            lido.Quantidade = 18;
            Assert.Equal(id.ToString(), negocio.Alterar(lido));
            // ConsultarPorId matches the fixed order by the weekday of the date. dia + 1 falls on
            // another weekday and comes back empty.
            var doDia = negocio.ConsultarPorId(b.Cliente, dia).Single();
            Assert.Equal(new object[] { id, 18m, p + "Granja" }, new object[] { doDia.IdPedidoAuto, doDia.Quantidade, doDia.ClienteFornecedor });
            Assert.Empty(negocio.ConsultarPorId(b.Cliente, dia.AddDays(1)));

            // RegistroExclusao returns a numeric string and runs before the delete, while the
            // order still exists.
            Assert.True(int.TryParse(negocio.RegistroExclusao(lido), out _));
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(b.Usuario));
        }

        [Fact]
        public void ControleDoPedidoFixoRegistraOLancamento()
        {
            var b = Base();
            int id = int.Parse(new ControlePedFixoNegocio().Inserir(new ControlePedFixo { Insertar = dia, Hora = "10:00", IdCliente = b.Cliente }));
            // Read back with SQL, because the business class here only inserts.
            Assert.Equal(b.Cliente, Banco.Executar("SELECT IdCliente FROM TblControlePedidoFixo WHERE IdControle = " + id));
        }

        [Fact]
        public void KanbanInsereComOIdDadoConsultaTotalizaAlteraEExclui()
        {
            // The base client's delivery is "2", so it sorts after the two clients below, which
            // have "1" and "0".
            var b = Base("2");
            int raca2 = Banco.Inserir("TblRacas", new { Nome = p + "Duroc" });
            int primeiro = Cliente("Primeira entrega", b.Raca, b.Rota, b.Usuario, "1");
            int outraRota = Cliente("Outra rota", b.Raca, Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Outra" }), b.Usuario, "0");
            var negocio = new KanbanNegocio();
            // KanbanNegocio stores the IdKanban it is given, so the test picks a number in a high
            // range.
            int id = Banco.Numero(1000000, 2000000000);
            // The primeiro client's kanban uses the Duroc race, so totals split by the order's
            // race, not the client's.
            Func<int, int, string, decimal, string> inserir = (kanban, cliente, tipo, qnd) =>
                negocio.Inserir(new Kanban { IdKanban = kanban, Data = dia, IdCliente = cliente, IdRaca = cliente == primeiro ? raca2 : b.Raca, Tipo = tipo, Quantidade = qnd, Ativo = true });
            Assert.Equal(id.ToString(), inserir(id, b.Cliente, "T", 20));
            inserir(id + 1, primeiro, "T", 5);
            inserir(id + 2, b.Cliente, "Pc", 8);
            inserir(id + 3, outraRota, "T", 7);
            // A second insert with an existing id doesn't return that id again.
            Assert.NotEqual((id + 1).ToString(), inserir(id + 1, primeiro, "T", 5));

            // Pela ordem de entrega do cliente e depois pela raça do pedido.
            var todos = negocio.ConsultarPorNome(dia, dia).Select(k => k.IdKanban).ToList();
            // Ordered by delivery: outraRota ("0"), then primeiro ("1"), then the base client's
            // two rows ("2"), whose order the test doesn't fix.
            Assert.Equal(new[] { id + 3, id + 1 }, todos.Take(2));
            Assert.Equal(new[] { id, id + 2 }, todos.Skip(2).OrderBy(k => k));
            var daRota = negocio.ConsultarPorNomeTrans(dia, dia, b.Rota);
            // The route query leaves out outraRota, so primeiro's kanban comes first.
            Assert.Equal(new[] { id + 1 }, daRota.Take(1).Select(k => k.IdKanban));
            Assert.Equal(new object[] { p + "Duroc", p + "Rota", "2" }, new object[] { daRota[0].NomeRaca, daRota[0].NomeTransporte, daRota[1].IdEntrega });
            Assert.Equal(new[] { id, id + 2 }, negocio.ConsultarPorId(b.Cliente, dia, dia).Select(k => k.IdKanban));

            // Totais pela raça do pedido e pelo tipo.
            var totais = negocio.ConsultarVendaProducao(dia, dia);
            // Landrace T adds the base client's 20 and outraRota's 7 to give 27. Duroc T is
            // primeiro's 5.
            Assert.Equal(new[] { "Duroc T 5", "Landrace T 27", "Landrace Pc 8" }, totais.Select(k => $"{k.NomeRaca.Substring(p.Length)} {k.Tipo} {k.Quantidade:0}"));
            var totaisRota = negocio.ConsultarVendaProducaoTransportador(b.Rota, dia, dia);
            // Restricted to the route, outraRota's 7 is gone, so Landrace T is 20. In this query
            // Pc is listed before T.
            Assert.Equal(new[] { "Duroc T 5", "Landrace Pc 8", "Landrace T 20" }, totaisRota.Select(k => $"{k.NomeRaca.Substring(p.Length)} {k.Tipo} {k.Quantidade:0}"));

            // alterar changes the quantity and alterar2 changes Ativo. Each gets a Kanban holding
            // only the fields it uses.
            Assert.Equal(id.ToString(), negocio.alterar(new Kanban { IdKanban = id, Quantidade = 30, Ativo = true }));
            Assert.Equal(id.ToString(), negocio.alterar2(new Kanban { IdKanban = id, Ativo = false }));
            Assert.Equal(new object[] { 30m, false }, new object[] { negocio.ConsultarPorId(b.Cliente, dia, dia)[0].Quantidade, Banco.Executar("SELECT Ativo FROM TblKanban WHERE IdKanban = " + id) });
            Assert.Equal(id.ToString(), negocio.Excluir(new Kanban { IdKanban = id }));
            // After the delete only the base client's Pc kanban is left.
            Assert.Equal(new[] { id + 2 }, negocio.ConsultarPorId(b.Cliente, dia, dia).Select(k => k.IdKanban));
        }

        [Fact]
        public void VendaDeDosesInsereConsultaComPrecosUnitariosEExclui()
        {
            var b = Base();
            int outro = Cliente("Agropecuária", b.Raca, b.Rota, b.Usuario);
            int reprodutor = Banco.Inserir("TblEntradaReprodutor", new { Brinco = 88, Tatuagem = p + "LD88", IdRaca = b.Raca });
            var negocio = new DosesVendasNegocio();
            // ValorGeral is set to total + 70, so the first sale stores 220.
            Func<int, decimal, decimal, DateTime, int> inserir = (cliente, doses, total, data) => int.Parse(negocio.Inserir(new DosesVendas
            {
                DataVenda = data, Hora = "07:00", Idcliente = cliente, IdReprodutor = reprodutor, Idcoleta = 9, Tipo = "T", Doses = doses, ValorTotal = total,
                PipetaPorca = 4, ValorTotalPip = 20, Cateter = 8, ValorTotalCat = 40, ValorTotalSERV = 30, ValorGeral = total + 70, IdTransporte = b.Rota
            }));
            int id = inserir(b.Cliente, 6, 150, dia);
            int gratis = inserir(outro, 0, 0, dia);
            // Three days later, outside the dia range. It doesn't appear in the period queries.
            inserir(b.Cliente, 1, 1, dia.AddDays(3));

            var vendas = negocio.ConsultarPorNome(dia, dia, p);
            Assert.Equal(new[] { id, gratis }, vendas.Select(v => v.IdVendas));
            // Unit prices are traced from the totals: 150 / 6 doses = 25, 20 / 4 pipettes = 5, 40
            // / 8 catheters = 5, and the service 30 / 6 doses = 5.
            Assert.Equal(new object[] { 25m, 5m, 5m, 5m, 220m, 88, "a@granja.example", b.Rota }, new object[] { vendas[0].ValorUni, vendas[0].ValorPipUni, vendas[0].ValorCatUni, vendas[0].ValorUniSERV, vendas[0].ValorGeral, vendas[0].Brinco, vendas[0].Email, vendas[0].IdTransporte });
            // With zero doses the unit values come back as 0 rather than failing.
            Assert.Equal(new object[] { 0m, 0m }, new object[] { vendas[1].ValorUni, vendas[1].ValorUniSERV });
            // The financial query returns the same two sales in the opposite order.
            Assert.Equal(new[] { gratis, id }, negocio.ConsultarPorNomeFin(dia, dia, p).Select(v => v.IdVendas));
            Assert.Equal(new[] { 25m, 5m }, new[] { negocio.ConsultarPorNomeFin(dia, dia, p)[1].ValorUni, negocio.ConsultarPorNomeFin(dia, dia, p)[1].ValorPipUni });
            // The name and date query returns only the Granja client's sale on dia.
            Assert.Equal(new[] { id }, negocio.ConsultarPorNome2(p + "Granja", dia).Select(v => v.IdVendas));
            var doCliente = negocio.ConsultarPorId(b.Cliente, dia).Single();
            Assert.Equal(new object[] { id, 6m, 8m, p + "Granja" }, new object[] { doCliente.IdVendas, doCliente.Doses, doCliente.Cateter, doCliente.ClienteFornecedor });
            Assert.Equal(id.ToString(), negocio.Excluir(doCliente));
            Assert.Empty(negocio.ConsultarPorId(b.Cliente, dia));
        }
    }
}
