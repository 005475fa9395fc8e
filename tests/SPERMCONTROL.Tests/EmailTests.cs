/*
 * Tests that the suggestion and complaint form sends mail to a local SMTP server, and checks what
 * arrives there. SmtpFixture makes sure something listens on port 587, starting the server script
 * if needed. Each EmailTests instance then points settings row 1 at localhost. Confirmar fills in
 * and submits FrmSugestaoReclamacao and returns the files that appeared in the server's mailbox
 * folder meanwhile. The tests parse those files for subject, body and recipients.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SPERMCONTROL_6._0_PED;
using Xunit;
using static SPERMCONTROL.Tests.Operador;

namespace SPERMCONTROL.Tests
{
    /// <summary>
    /// Sobe o servidor SMTP de stubs/Smtp (iniciar.sh) quando nada escuta na porta 587, e para no fim
    /// o que subiu.
    /// </summary>
    public sealed class SmtpFixture : IDisposable
    {
        private readonly Process servidor;

        public SmtpFixture()
        {
            try
            {
                // If a connection to port 587 succeeds, a server is already there; servidor stays
                // null and Dispose leaves that server running.
                new TcpClient("localhost", 587).Close();
                return;
            }
            catch (SocketException)
            {
            }
            // Runs the script through sh with standard output redirected, so its first line can be
            // read.
            servidor = Process.Start(new ProcessStartInfo("sh", $"\"{Path.Combine(BancoFixture.Raiz, "stubs", "Smtp", "iniciar.sh")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // ReadLine blocks until the script prints. A line mentioning 587 counts as the server
            // being up, and the end of output fails the fixture.
            string linha = servidor.StandardOutput.ReadLine();
            Assert.True(linha != null && linha.Contains("587"), "O servidor SMTP não subiu.");
        }

        public void Dispose()
        {
            // Stops only a server that this fixture started.
            if (servidor == null) return;
            servidor.Kill();
            servidor.WaitForExit();
        }
    }

    /// <summary>
    /// Sugestões e reclamações são enviadas ao servidor SMTP desta máquina (SmtpFixture), apontado
    /// pela linha 1 de TblComunicacao.
    /// </summary>
    [Collection("Banco")]
    public class EmailTests : IClassFixture<SmtpFixture>
    {
        private readonly string p = Banco.Prefixo();
        /// <summary>
        /// New messages are read as files from this folder.
        /// </summary>
        private static readonly string Caixa = Path.Combine(BancoFixture.Raiz, "stubs", "Smtp", "caixa", "new");

        /// <summary>
        /// Runs before every test and replaces settings row 1, so the form uses localhost as its
        /// SMTP host.
        /// </summary>
        public EmailTests()
        {
            Banco.Executar("DELETE FROM TblComunicacao WHERE IdComunicacao = 1");
            Banco.Inserir("TblComunicacao", new { IdComunicacao = 1, CPS = "Central", Smtp = "localhost", SenhaPed = "senha" });
        }

        /// <summary>Confirma o assunto na tela da central e devolve as mensagens que chegaram ao servidor.</summary>
        private string[] Confirmar(int usuario, string central, Operador operador, bool reclamacao)
        {
            // Folder contents before the click; whatever files are new afterwards is the mail this
            // submission produced.
            var antes = Directory.GetFiles(Caixa);
            using (var tela = new FrmSugestaoReclamacao(usuario, 1, central, ""))
            {
                tela.Show();
                // The radio button chooses between complaint and suggestion.
                Controle<RadioButton>(tela, reclamacao ? "radioReclamacao" : "radioSugestao").Checked = true;
                Controle<TextBox>(tela, "textAssunto").Text = p + "lote com problema";
                Controle<TextBox>(tela, "textDescricao").Text = "Doses chegaram quentes";
                Controle<Button>(tela, "Confirmar").PerformClick();
            }
            // The last notice must be the success one even when sending fails, which the second
            // test relies on.
            Assert.Equal("Informado com sucesso", operador.Mensagens.Last());
            return Directory.GetFiles(Caixa).Except(antes).Select(File.ReadAllText).ToArray();
        }

        /// <summary>
        /// Creates an active user and one semen-buying client per address, all linked to that user;
        /// an empty string still creates a client, with an empty Email.
        /// </summary>
        private int Usuario(params string[] emails)
        {
            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario", Ativo = true });
            foreach (string email in emails) Banco.Inserir("TblCliente", new { ClienteFornecedor = p + email, IdUsuario = usuario, Email = email, CompradorSemen = true });
            return usuario;
        }

        [Fact]
        public void ReclamacaoDaLordalinChegaAoServidorComAssuntoEDestinatarios()
        {
            int usuario = Usuario("compras@granja.example", "dono@granja.example");
            using (var operador = new Operador())
            {
                var mensagem = Assert.Single(Confirmar(usuario, "Lordalin", operador, true));
                Assert.Contains("Enviado com sucesso", operador.Mensagens);
                // The header ends at the first blank line, and folded header lines are joined with
                // a space before matching.
                string cabecalho = Regex.Replace(mensagem.Substring(0, mensagem.IndexOf("\n\n", StringComparison.Ordinal)), @"\r?\n[ \t]+", " ");
                Assert.Equal(p + "lote com problema", Regex.Match(cabecalho, @"^Subject: (.*)$", RegexOptions.Multiline).Groups[1].Value.Trim());
                // The body after the blank line is base64; whitespace is removed before decoding
                // it as UTF-8.
                string corpo = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(mensagem.Substring(mensagem.IndexOf("\n\n", StringComparison.Ordinal)), @"\s", "")));
                Assert.StartsWith("Doses chegaram quentes<br />", corpo);
                // Recipients are split on commas, trimmed and sorted. They are the two client
                // addresses plus the two addresses the form adds for this central.
                var para = Regex.Match(cabecalho, @"^To: (.*)$", RegexOptions.Multiline).Groups[1].Value.Split(',').Select(e => e.Trim()).OrderBy(e => e);
                Assert.Equal(new[] { "atendimento@central-br.example", "compras@granja.example", "dono@granja.example", "helpdesk@central-br.example" }, para);
            }
        }

        [Fact]
        public void ContatoComEmailVazioOuInvalidoNaoEnviaMasGuardaORegistro()
        {
            int usuario = Usuario("compras@granja.example", "");
            using (var operador = new Operador())
            {
                // With one empty address no mail arrives, and a failure notice is shown.
                Assert.Empty(Confirmar(usuario, "Lordalin", operador, false));
                Assert.Contains(operador.Mensagens, m => m.StartsWith("Não foi possível enviar"));
            }
            // The record is still stored, as a suggestion (Sugestao = 1), because the complaint
            // radio button was not checked.
            Assert.Equal(1, Banco.Executar($"SELECT COUNT(*) FROM TblSugestaoReclamacao WHERE IdUsuario = {usuario} AND Sugestao = 1"));
        }
    }
}
