/*
 * Integration tests for chat messages, the communication settings row, suggestion records, mail
 * and SMS logs, the per-day SMS record and activation codes. Each test seeds its prerequisite rows
 * with Banco.Inserir and calls the business class. It then checks either the query results or the
 * stored columns read back with Banco.Executar. Several cases check that numbers too wide for int
 * survive a round trip, and period queries are tested against a second row dated outside the
 * window.
 */
using System;
using System.Linq;
using Negocios;
using Objeto_Transferencia;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>Chat, configuração de comunicação, correio, SMS e códigos de ativação.</summary>
    [Collection("Banco")]
    public class ComunicacaoTests
    {
        private readonly string p = Banco.Prefixo();
        /// <summary>
        /// One fixed day shared by every test here; each period query is built around it.
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2026, 8, 20);

        [Fact]
        public void ChatInsereConsultaPeloUsuarioEExclui()
        {
            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "Ana" });
            var negocio = new ChatNegocio();
            int primeira = int.Parse(negocio.Inserir(new Chat { IdUsuario = usuario, Data = Dia, Hora = "10:00", Msg = "bom dia" }));
            int segunda = int.Parse(negocio.Inserir(new Chat { IdUsuario = usuario, Data = Dia, Hora = "10:05", Msg = "pedido enviado" }));
            // Messages come back by user name in the order they were inserted.
            var mensagens = negocio.ConsultarPorNome(p + "Ana");
            Assert.Equal(new[] { primeira, segunda }, mensagens.Select(m => m.IdChat));
            Assert.Equal(new object[] { Dia, "10:05", p + "Ana", "pedido enviado" }, new object[] { mensagens[1].Data, mensagens[1].Hora, mensagens[1].NomeUsuario, mensagens[1].Msg });
            // Excluir returns the deleted id, and the other message must remain.
            Assert.Equal(primeira.ToString(), negocio.Excluir(mensagens[0]));
            Assert.Equal(new[] { segunda }, negocio.ConsultarPorNome(p + "Ana").Select(m => m.IdChat));
        }

        [Fact]
        public void ComunicacaoAlteraAConfiguracaoEGravaSugestao()
        {
            // A settings row must exist before Alterar, which updates the row with the given
            // IdComunicacao and overwrites its old CPS.
            int id = Banco.Numero(1000, 1000000);
            Banco.Inserir("TblComunicacao", new { IdComunicacao = id, CPS = "antiga" });
            var negocio = new ComunicacaoNegocio();
            var config = new Comunicacao
            {
                IdComunicacao = id, Account = "conta", Code = "cod", EmailPed = "ped@central.example", EmailVed = "ved@central.example", Smtp = "smtp.central.example",
                SenhaPed = "s1", SenhaVed = "s2", AtivaSms = true, AtivaEmail = true, CPS = p + "Central", ComunicadoPed = "a", ComunicadoEx = "b",
                ComunicadoReg = "c", ComunicadoCr = "d", EmailCr = "cr@central.example", SenhaCr = "s3"
            };
            Assert.Equal(id.ToString(), negocio.Alterar(config));
            // Reads four columns back one at a time to confirm that the update reached the table.
            Assert.Equal(new object[] { p + "Central", "smtp.central.example", true, "cr@central.example" },
                new[] { "CPS", "Smtp", "AtivaSms", "EmailCr" }.Select(c => Banco.Executar($"SELECT {c} FROM TblComunicacao WHERE IdComunicacao = {id}")));

            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario" });
            // On the same class, Inserir writes a suggestion or complaint to TblSugestaoReclamacao
            // and returns its IdSG.
            int sugestao = int.Parse(negocio.Inserir(new Comunicacao { Data = Dia, Hora = "11:00", IdUsuario = usuario, Assunto = p + "assunto", Descricao = "texto", Solucao = "", DataAtendimento = Dia, Sugestao = true, Lote = "" }));
            Assert.Equal(p + "assunto", Banco.Executar("SELECT Assunto FROM TblSugestaoReclamacao WHERE IdSG = " + sugestao));
        }

        [Fact]
        public void CorreioInsereEConsultaPorPeriodoECliente()
        {
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja" });
            var negocio = new CorreioNegocio();
            // Each mail log entry is either SMS or e-mail, as chosen by the sms argument.
            Func<DateTime, bool, int> inserir = (data, sms) => int.Parse(negocio.Inserir(new Correio
            {
                Data = data, Hora = "12:00", Cliente = cliente, Sms = sms, Email = !sms, MenSms = "Pedido confirmado", MenEmail = "", ContatoSms = "49999", ContatoEmail = ""
            }));
            int id = inserir(Dia, true);
            inserir(Dia.AddDays(2), false);
            // The partial client name p + "Gran" and a two-day window that leaves out the second
            // entry.
            var lido = negocio.ConsultarPorNome(Dia, Dia.AddDays(1), p + "Gran").Single();
            Assert.Equal(new object[] { id, cliente, p + "Granja", true, false, "Pedido confirmado", "49999" },
                new object[] { lido.IdCorreio, lido.Cliente, lido.ClienteFornecedor, lido.Sms, lido.Email, lido.MenSms, lido.ContatoSms });
        }

        [Fact]
        public void SmsDePedidoConfirmadoEExcluidoERegistroDoDia()
        {
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja" });
            var sms = new SmsNegocio();
            int confirmado = int.Parse(sms.Inserir(new Sms { IdSms = 321, Data = Dia, IdCliente = cliente }));
            // IdSmsDec 9876543210 is beyond the int range; it is stored in the IdSms column of the
            // excluded-order table and must read back unchanged.
            int excluido = int.Parse(sms.InserirSmsExcluido(new Sms { IdSmsDec = 9876543210m, Data = Dia, IdCliente = cliente }));
            Assert.Equal(321, Banco.Executar("SELECT IdSms FROM TblSmsPedConfirmado WHERE IdSmsPedConfirmado = " + confirmado));
            Assert.Equal(9876543210m, Banco.Executar("SELECT IdSms FROM TblSmsPedExcluido WHERE IdSmsPedExcluido = " + excluido));

            var registro = new RegistroSmsNegocio();
            // Only checks that Inserir returns a numeric id.
            Assert.True(int.TryParse(registro.Inserir(new RegistroSms { Data = Dia, IdCliente = cliente }), out _));
            // ConsultarPorId returns the client's records for the given day only.
            Assert.Equal(new[] { Dia }, registro.ConsultarPorId(cliente, Dia).Select(r => r.Data));
            Assert.Empty(registro.ConsultarPorId(cliente, Dia.AddDays(1)));
        }

        [Fact]
        public void CodigoDeAtivacaoComSerieLongaInsereConsultaNoPeriodoEExclui()
        {
            int codigo = Banco.Numero(1, int.MaxValue);
            var negocio = new OrionNegocio();
            // Serie 90000000001 exceeds the int range and must survive as a long.
            int id = int.Parse(negocio.Inserir(new Orion { DataAtivacao = Dia, DataExpiracao = Dia.AddYears(1), Codigo = codigo, Serie = 90000000001L }));
            // Same code, but activated two years later, outside the queried period.
            negocio.Inserir(new Orion { DataAtivacao = Dia.AddYears(2), DataExpiracao = Dia.AddYears(3), Codigo = codigo, Serie = 1 });
            var lido = negocio.ConsultarPorNome(Dia, Dia.AddYears(1), codigo).Single();
            // Codigo reads back as a long.
            Assert.Equal(new object[] { id, (long)codigo, 90000000001L, Dia.AddYears(1) }, new object[] { lido.IdOrion, lido.Codigo, lido.Serie, lido.DataExpiracao });
            Assert.Equal(id.ToString(), negocio.Excluir(lido));
            Assert.Empty(negocio.ConsultarPorNome(Dia, Dia.AddYears(1), codigo));
        }
    }
}
