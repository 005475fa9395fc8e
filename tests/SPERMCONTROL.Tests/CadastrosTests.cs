/*
 * The tests drive the client, user, vinculação, breed, transporter and trip business classes
 * against the database shared by the "Banco" collection. Each test first seeds the rows it depends
 * on straight into the tables with Banco.Inserir, then calls the business methods and checks what
 * they return or what they wrote. Every stored name starts with the prefix p, so a test's searches
 * only meet its own rows in the shared database. Most tests run insert, read back, alter, read
 * again, delete, and finally confirm the row is gone. Several fields are compared at once as
 * object arrays, so one assertion covers a whole row.
 */
using System;
using System.Linq;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Clientes, usuários, vinculações, raças, transportadores e viagens.</summary>
    [Collection("Banco")]
    public class CadastrosTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own prefix:
        /// eight hex characters and a space, as Banco.Prefixo builds it.
        /// </summary>
        private readonly string p = Banco.Prefixo();

        /// <summary>
        /// Builds a client with fixed contact data and prices. The optional entrega, comprador and
        /// ativo arguments let the search test vary only the fields its filters and ordering depend
        /// on.
        /// </summary>
        private Cliente NovoCliente(string nome, int usuario, int raca, int transporte, int vinculacao, string entrega = "1", bool comprador = true, bool ativo = true)
        {
            return new Cliente
            {
                ClienteFornecedor = p + nome, CpfCnpj = "123", Endereco = "Rua 1", Cidade = "Chapecó", Estado = "SC", TelR = "1", TelC = "2", TelC2 = "3",
                IdRaca = raca, PrecoT = 12.5m, PrecoPc = 14, IdTransporte = transporte, IdEntrega = entrega, IdVinculacao = vinculacao,
                Email = "a@granja.example", CompradorSemen = comprador, IdUsuario = usuario, Sms = true, Ativo = ativo
            };
        }

        /// <summary>
        /// Inserts one row into each of the four tables a client points to and returns their new
        /// identities. The vinculação name is the prefix plus the argument, so a test can choose a
        /// name that a later search must or must not match.
        /// </summary>
        private (int Usuario, int Raca, int Transporte, int Vinculacao) Base(string vinculacao = "Grupo")
        {
            return (Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario" }),
                Banco.Inserir("TblRacas", new { Nome = p + "Duroc" }),
                Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Rota", CustoKm = 1 }),
                Banco.Inserir("TblVinculacao", new { Nome = p + vinculacao }));
        }

        [Fact]
        public void ClienteInsereConsultaAlteraEExclui()
        {
            var b = Base();
            var negocio = new ClienteNegocios();
            // The business Inserir returns the new identity as text, so a non-numeric reply fails
            // the test here.
            int id = int.Parse(negocio.Inserir(NovoCliente("Granja", b.Usuario, b.Raca, b.Transporte, b.Vinculacao)));
            var lido = negocio.ConsultarPorId(id).Single();
            // The expected user name is the one Base stored in TblUsuarios, so the read is
            // expected to bring in the name of the user linked by IdUsuario, not just the client's
            // own columns.
            Assert.Equal(new object[] { p + "Granja", "Chapecó", b.Raca, 12.5m, b.Transporte, "1", p + "usuario", true, true },
                new object[] { lido.ClienteFornecedor, lido.Cidade, lido.IdRaca, lido.PrecoT, lido.IdTransporte, lido.IdEntrega, lido.NomeUsuario, lido.Sms, lido.Ativo });

            lido.ClienteFornecedor = p + "Granja Nova";
            lido.PrecoPc = 15.75m;
            Assert.Equal(id.ToString(), negocio.Alterar(lido));
            // Each of the three update methods is expected to answer with the client's id as text.
            Assert.Equal(id.ToString(), negocio.AlteracaoAppVersao(id, "2.1"));
            Assert.Equal(id.ToString(), negocio.AlteracaoClienteDados(new Cliente { IdCliente = id, Email = "b@granja.example", Email2 = "c@granja.example", TelC = "9", TelC2 = "8" }));
            lido = negocio.ConsultarPorId(id).Single();
            Assert.Equal(new object[] { p + "Granja Nova", 15.75m, "b@granja.example", "9" }, new object[] { lido.ClienteFornecedor, lido.PrecoPc, lido.Email, lido.TelC });
            // AppVersao is read straight from the table rather than through the business read.
            Assert.Equal("2.1", Banco.Executar("SELECT AppVersao FROM TblCliente WHERE IdCliente = " + id));
            // Sms is set to NULL behind the business layer, and the next read is expected to
            // report that NULL as false.
            Banco.Executar("UPDATE TblCliente SET Sms = NULL WHERE IdCliente = " + id);
            Assert.False(negocio.ConsultarPorId(id).Single().Sms);

            int outraRaca = Banco.Inserir("TblRacas", new { Nome = p + "Pietrain" });
            // A fixed order row is linked to this client, so that AlterarPedidoFixo can be checked
            // to move it to the other breed.
            int pedido = Banco.Inserir("TblPedidoFixo", new { Data = DateTime.Today, DiaSemana = 2, IdCliente = id, IdRaca = b.Raca, Tipo = "T", IdUsuario = b.Usuario });
            negocio.AlterarPedidoFixo(id, outraRaca);
            Assert.Equal(outraRaca, Banco.Executar("SELECT IdRaca FROM TblPedidoFixo WHERE IdPedidoAuto = " + pedido));

            // After deletion, ConsultarPorId is expected to return an empty collection rather than
            // throw.
            Assert.Equal(id.ToString(), negocio.Excluir(new Cliente { IdCliente = id }));
            Assert.Empty(negocio.ConsultarPorId(id));
        }

        [Fact]
        public void ClientePesquisasPorNomeVinculacaoTransporteEInativos()
        {
            // The main vinculação becomes prefix + "Sul Leste", while grupoSul is prefix + "Sul".
            // A search for prefix + "Sul" therefore meets both names, one of them with a following
            // space.
            var b = Base("Sul Leste");
            int grupoSul = Banco.Inserir("TblVinculacao", new { Nome = p + "Sul" });
            var negocio = new ClienteNegocios();
            negocio.Inserir(NovoCliente("B do grupo", b.Usuario, b.Raca, b.Transporte, b.Vinculacao, "2"));
            negocio.Inserir(NovoCliente("A do grupo", b.Usuario, b.Raca, b.Transporte, b.Vinculacao, "10"));
            negocio.Inserir(NovoCliente("C no Sul", b.Usuario, b.Raca, b.Transporte, grupoSul, "1"));
            // D is the only client that does not buy semen, and E is the only inactive one. The
            // searches below show which filters drop each of them.
            negocio.Inserir(NovoCliente("D fornecedor", b.Usuario, b.Raca, b.Transporte, b.Vinculacao, comprador: false));
            negocio.Inserir(NovoCliente("E inativo", b.Usuario, b.Raca, b.Transporte, grupoSul, ativo: false));
            // Removes the prefix so the expected names can be written without it.
            Func<ClienteColecao, string[]> nomes = c => c.Select(x => x.ClienteFornecedor.Substring(p.Length)).ToArray();

            // O nome da vinculação só casa seguido de espaço; o do cliente, em qualquer posição.
            Assert.Equal(new[] { "A do grupo", "B do grupo" }, nomes(negocio.ConsultarPorNome(p + "Sul", 1)));
            Assert.Equal(new[] { "C no Sul" }, nomes(negocio.ConsultarPorNome(p + "C no", 1)));
            // With 0 as the second argument only D comes back, so that argument is expected to
            // pick buyers (1) or non-buyers (0).
            Assert.Equal(new[] { "D fornecedor" }, nomes(negocio.ConsultarPorNome(p + "Sul", 0)));
            var grupo = negocio.ConsultarPorVinculacao(p + "Sul");
            // Both vinculações match the name. D, the non-buyer, and E, the inactive client, are
            // left out.
            Assert.Equal(new[] { "A do grupo", "B do grupo", "C no Sul" }, nomes(grupo));
            // The first client, A, belongs to "Sul Leste". The expected names come from the linked
            // vinculação and transporter rows.
            Assert.Equal(p + "Sul Leste", grupo[0].NomeVinculacao);
            Assert.Equal(p + "Rota", grupo[0].NomeTrasnporte);
            // The entrega values "2" and "10" sort differently as text and as numbers. The
            // expected order C, D, B, A follows the numbers 1, 1, 2, 10, and C and D (both 1) keep
            // insertion order. E, the inactive client, is absent.
            Assert.Equal(new[] { "C no Sul", "D fornecedor", "B do grupo", "A do grupo" }, nomes(negocio.ConsultarPorTransporte("", b.Transporte)));
            Assert.Equal(new[] { "E inativo" }, nomes(negocio.ConsultarPorInativos(p + "Sul")));
        }

        [Fact]
        public void ClienteAlteracaoEmMassaDaVinculacao()
        {
            var b = Base();
            var negocio = new ClienteNegocios();
            int a = int.Parse(negocio.Inserir(NovoCliente("A", b.Usuario, b.Raca, b.Transporte, b.Vinculacao)));
            int c = int.Parse(negocio.Inserir(NovoCliente("C", b.Usuario, b.Raca, b.Transporte, b.Vinculacao)));
            int destino = Banco.Inserir("TblVinculacao", new { Nome = p + "Novo" });
            int outroTransporte = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Outro" });

            // Both clients share b.Vinculacao, so the expected count is "2". This price update
            // must run before AlterarMassa, which moves them out of that vinculação.
            Assert.Equal("2", negocio.AlterarMassa2(new Cliente { PrecoT = 20, PrecoPc = 21, Cateter = 3 }, b.Vinculacao));
            Assert.Equal("2", negocio.AlterarMassa(new Cliente { IdRaca = b.Raca, IdTransporte = outroTransporte, IdVinculacao = destino, Sms = false, Ativo = true }, b.Vinculacao));
            // After the move no client is left in b.Vinculacao, so the same call now reports "0".
            Assert.Equal("0", negocio.AlterarMassa2(new Cliente(), b.Vinculacao));
            foreach (int id in new[] { a, c })
            {
                var cliente = negocio.ConsultarPorId(id).Single();
                // The loop checks that both clients carry the values of both mass updates. IdRaca
                // is not checked, since both calls passed the breed they already had.
                Assert.Equal(new object[] { 20m, 21m, 3m, outroTransporte, destino, false }, new object[] { cliente.PrecoT, cliente.PrecoPc, cliente.Cateter, cliente.IdTransporte, cliente.IdVinculacao, cliente.Sms });
            }
        }

        [Fact]
        public void ClienteSemTransportadorFazAConsultaLancar()
        {
            // The client is inserted with no transporter and no user.
            int id = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "sem transporte", IdRaca = 1, IdVinculacao = 1, Sms = true });
            // Assert.Throws matches the exact type, so the business layer must raise a plain
            // Exception, not a subclass.
            var erro = Assert.Throws<Exception>(() => new ClienteNegocios().ConsultarPorId(id));
            Assert.StartsWith("Não foi possível consultar", erro.Message);
        }

        [Fact]
        public void UsuarioInsereConsultaAlteraExcluiELeOsEmailsDosClientes()
        {
            var negocio = new UsuarioNegocios();
            int id = int.Parse(negocio.Inserir(new Usuario { Habilitacao = "Cliente", NomeUsuario = p + "Ana", Senha = "x", Ativo = true }));
            var lido = negocio.ConsultarPorNome(p + "Ana").Single();
            Assert.Equal(new object[] { id, "Cliente", "x", true }, new object[] { lido.IdUsuario, lido.Habilitacao, lido.Senha, lido.Ativo });
            lido.NomeUsuario = p + "Ana Paula";
            lido.Ativo = false;
            Assert.Equal(id.ToString(), negocio.Alterar(lido));
            Assert.False(negocio.ConsultarPorNome(p + "Ana Paula").Single().Ativo);

            // Two clients are linked to the user, and a third to an id 1000 higher.
            // ConsultarEmailsSGR is expected to return only the first two e-mails.
            Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "1", IdUsuario = id, Email = "um@granja.example" });
            Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "2", IdUsuario = id, Email = "dois@granja.example" });
            Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "3", IdUsuario = id + 1000, Email = "outro@granja.example" });
            // The e-mails are sorted before comparing, so the order the method returns them in is
            // not part of the check.
            Assert.Equal(new[] { "dois@granja.example", "um@granja.example" }, negocio.ConsultarEmailsSGR(id).Select(u => u.Email).OrderBy(e => e));

            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(p + "Ana"));
        }

        [Fact]
        public void VinculacaoInsereConsultaAlteraEExclui()
        {
            var negocio = new VinculacaoNegocios();
            int id = int.Parse(negocio.Inserir(new Vinculacao { Nome = p + "Oeste", Ativo = true }));
            // Only part of the name is given, so the search is expected to match by prefix or
            // substring.
            Assert.Equal(id, negocio.ConsultarPorNome(p + "Oes").Single().IdVinculacao);
            Assert.Equal(id.ToString(), negocio.Alterar(new Vinculacao { IdVinculacao = id, Nome = p + "Leste", Ativo = false }));
            var lida = negocio.ConsultarPorId(id).Single();
            Assert.Equal(new object[] { p + "Leste", false }, new object[] { lida.Nome, lida.Ativo });
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorId(id));
        }

        [Fact]
        public void RacaInsereConsultaAlteraEExclui()
        {
            var negocio = new RacaNegocios();
            int id = int.Parse(negocio.Inserir(new Raca { Nome = p + "Landrace", Ativo = true }));
            // Again only part of the name is given, so the breed search is expected to match
            // partial names too.
            Assert.Equal(id, negocio.ConsultarPorNome(p + "Land").Single().IdRaca);
            Assert.Equal(id.ToString(), negocio.Alterar(new Raca { IdRaca = id, Nome = p + "Large White", Ativo = false }));
            var lida = negocio.ConsultarPorId(id).Single();
            Assert.Equal(new object[] { p + "Large White", false }, new object[] { lida.Nome, lida.Ativo });
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorId(id));
        }

        [Fact]
        public void TransportadorInsereConsultaAlteraEExclui()
        {
            var negocio = new TransportadorNegocios();
            int id = int.Parse(negocio.Inserir(new Transportador { NomeTransporte = p + "Rota Sul", CNPJ = "1", CustoKm = 1.5m, Ativo = true }));
            var lido = negocio.ConsultarPorNome(p + "Rota").Single();
            Assert.Equal(new object[] { id, "1", 1.5m, true }, new object[] { lido.IdTransporte, lido.CNPJ, lido.CustoKm, lido.Ativo });
            Assert.Equal(id.ToString(), negocio.Alterar(new Transportador { IdTransporte = id, NomeTransporte = p + "Rota Norte", CNPJ = "2", CustoKm = 2.25m, Ativo = false }));
            lido = negocio.ConsultarPorId(id).Single();
            Assert.Equal(new object[] { p + "Rota Norte", 2.25m, false }, new object[] { lido.NomeTransporte, lido.CustoKm, lido.Ativo });
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorId(id));
        }

        [Fact]
        public void ViagemInsereConsultaPorUsuarioNomeEPeriodoAlteraEExclui()
        {
            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario" });
            // Two transporters belong to the same user. The trip of "Expresso" must not appear in
            // the search for "Rota", even though "Rota" does not match it anyway.
            int rota = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Rota", IdUsuario = usuario });
            int outra = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Expresso", IdUsuario = usuario });
            var dia = new DateTime(2026, 3, 10);
            var negocio = new KmNegocios();
            Func<int, DateTime, int> inserir = (transporte, data) => int.Parse(negocio.Inserir(new Km
            {
                Data = data, IdTransporte = transporte, CustoKm = 1.5m, KmSaida = 100, KmChegada = 160, KmDevido = 60, CustoDevido = 90, DoseTrans = 12, TempInicial = 16.5m, TempFinal = 17
            }));
            int id = inserir(rota, dia);
            int depois = inserir(rota, dia.AddDays(5));
            inserir(outra, dia);

            // The period of one day excludes the trip five days later, so exactly one trip is
            // expected.
            var viagens = negocio.ConsultarPorNome(p + "Rota", dia, dia.AddDays(1), usuario);
            var lida = viagens.Single();
            Assert.Equal(new object[] { id, dia, p + "Rota", 90m, 16.5m }, new object[] { lida.IdKm, lida.Data, lida.NomeTransporte, lida.CustoDevido, lida.TempInicial });
            // The same search with another user id is expected to find nothing, so the user filter
            // applies.
            Assert.Empty(negocio.ConsultarPorNome(p + "Rota", dia, dia.AddDays(1), usuario + 1000));
            // This query returns a DataTable by transporter id and period. The ten-day window
            // takes both "Rota" trips, in date order.
            Assert.Equal(new[] { id, depois }, negocio.ConsultarPorId(rota, dia, dia.AddDays(10)).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["IdKm"])));

            lida.KmChegada = 200;
            Assert.Equal(id.ToString(), negocio.Alterar(lida));
            // Only the temperatures are given here. The next read still expects KmChegada 200, so
            // Alterar2 is expected to leave the other columns as they are.
            Assert.Equal(id.ToString(), negocio.Alterar2(new Km { IdKm = id, TempInicial = 15, TempFinal = 18.5m }));
            // A period whose start and end are the same day still finds the trip dated that day.
            lida = negocio.ConsultarPorNome(p + "Rota", dia, dia, usuario).Single();
            Assert.Equal(new object[] { 200m, 15m, 18.5m }, new object[] { lida.KmChegada, lida.TempInicial, lida.TempFinal });
            Assert.Equal(id.ToString(), negocio.Excluir(lida));
            Assert.Empty(negocio.ConsultarPorNome(p + "Rota", dia, dia, usuario));
        }
    }
}
