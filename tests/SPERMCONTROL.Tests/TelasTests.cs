/*
 * Drives the Windows Forms screens for fixed orders, transport trips and suggestions or complaints
 * end to end. Each test seeds a user with released weekdays, a breed, a transporter and a buying
 * client through Granja, then opens a form. It works the form's controls with Operador's static
 * Controle, Disparar and Digitar helpers. Assertions check the messages collected in
 * operador.Mensagens and the rows read back with Banco.Executar. The injected BancoFixture lets
 * ConfirmarSemBanco stop the database around one click to check failure messages.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Negocios;
using Objeto_Transferencia;
using SPERMCONTROL.Pedido_externo;
using SPERMCONTROL_4._0_PED;
using SPERMCONTROL_6._0_PED;
using Xunit;
using static SPERMCONTROL.Tests.Operador;

namespace SPERMCONTROL.Tests
{
    [Collection("Banco")]
    public class TelasTests
    {
        private readonly string p = Banco.Prefixo();
        /// <summary>
        /// Collection fixture shared by the Banco collection; needed only to stop and restart the
        /// database.
        /// </summary>
        private readonly BancoFixture banco;

        public TelasTests(BancoFixture banco)
        {
            this.banco = banco;
        }

        /// <summary>Usuário com os dias liberados (segunda a sábado) e um cliente comprador dele.</summary>
        private (int Usuario, int Cliente, int Raca, int Transporte) Granja()
        {
            int usuario = Banco.Inserir("TblUsuarios", new { NomeUsuario = p + "usuario", Ativo = true });
            // Sunday is left unreleased here; the 48-hour test enables it later so that every
            // weekday can be tried.
            Banco.Inserir("TblClienteLiberacao", new { IdUsuario = usuario, Segunda = true, Terca = true, Quarta = true, Quinta = true, Sexta = true, Sabado = true, Domingo = false });
            int raca = Banco.Inserir("TblRacas", new { Nome = p + "Landrace", Ativo = true });
            int transporte = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Rota", CustoKm = 1.5m, Ativo = true, IdUsuario = usuario });
            int cliente = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Granja", IdRaca = raca, IdTransporte = transporte, CompradorSemen = true, Ativo = true, IdUsuario = usuario, Email = "granja@cliente.example" });
            return (usuario, cliente, raca, transporte);
        }

        [Fact]
        public void PedidosFixosListaAlternaAtivoEExcluiComKanbanERegistro()
        {
            var g = Granja();
            // DiaSemana 2 is expected to show as "Segunda-Feira", matching the form storing combo
            // index plus one.
            int pedido = Banco.Inserir("TblPedidoFixo", new { Data = DateTime.Today, Hora = "08:00", DiaSemana = 2, IdCliente = g.Cliente, IdRaca = g.Raca, Tipo = "T", Quantidade = 20, Ativo = true, IdUsuario = g.Usuario });
            // The kanban row reuses the order id, so the delete below can be checked against both
            // tables.
            Banco.Inserir("TblKanban", new { IdKanban = pedido, Data = DateTime.Today, IdCliente = g.Cliente, IdRaca = g.Raca, Tipo = "T", Quantidade = 20 });
            using (var operador = new Operador())
            using (var tela = new FrmRequestFix(1, "Lordalin", g.Usuario))
            {
                tela.Show();
                var grade = Controle<DataGridView>(tela, "dataGridPedidos");
                // Re-reads the single bound row on every call because the grid's bound item is
                // read again after each action.
                Func<PedidoFixo> linha = () => (PedidoFixo)grade.Rows.Cast<DataGridViewRow>().Single().DataBoundItem;
                Assert.Equal(pedido, linha().IdPedidoAuto);
                Assert.Equal("Segunda-Feira", linha().DiaNome);
                Assert.True(linha().Ativo);

                grade.Rows[0].Selected = true;
                // Each double-click on the selected row flips Ativo; two clicks bring it back to
                // true, and the database check confirms that the flip is saved, not only shown.
                Disparar(grade, "DoubleClick");
                Assert.False(linha().Ativo);
                grade.Rows[0].Selected = true;
                Disparar(grade, "DoubleClick");
                Assert.True(linha().Ativo);
                Assert.Equal(true, Banco.Executar("SELECT Ativo FROM TblPedidoFixo WHERE IdPedidoAuto = " + pedido));

                grade.ClearSelection();
                // With nothing selected, Excluir only warns and deletes nothing.
                Controle<Button>(tela, "Excluir").PerformClick();
                Assert.Equal("Nenhum pedido selecionado", operador.Mensagens.Last());

                grade.Rows[0].Selected = true;
                // The answer is queued before the click so that the delete confirmation gets Yes.
                operador.Responder(DialogResult.Yes);
                Controle<Button>(tela, "Excluir").PerformClick();
                Assert.Equal("Pedido excluído com sucesso", operador.Mensagens.Last());
                Assert.Empty(grade.Rows);
                Assert.Equal(0, Banco.Executar("SELECT COUNT(*) FROM TblPedidoFixo WHERE IdPedidoAuto = " + pedido));
                Assert.Equal(0, Banco.Executar("SELECT COUNT(*) FROM TblKanban WHERE IdKanban = " + pedido));
                // Deleting copies the order into TblPedidoFixoExcluir, storing the weekday as its
                // name.
                Assert.Equal("Segunda-Feira", Banco.Executar("SELECT DiaSemana FROM TblPedidoFixoExcluir WHERE IdPedido = " + pedido));
            }
        }

        /// <summary>Confirma a tela com o banco parado, e o sobe de novo, vazio.</summary>
        private void ConfirmarSemBanco(Form tela)
        {
            banco.Parar();
            try
            {
                // The finally block restarts the database even if the click throws, so later tests
                // in the collection still have one.
                Controle<Button>(tela, "Confirmar").PerformClick();
            }
            finally
            {
                banco.Iniciar();
            }
        }

        /// <summary>Abre a lista de clientes, escolhe o dia pelo índice e confirma.</summary>
        private static void Cadastrar(FrmPedidoFixoCadastrar cadastro, int indiceDia, bool tradicional = true, int cliente = 0)
        {
            // Raising DropDown loads the client list before a SelectedValue is assigned; without a
            // cliente argument, whatever the list selects by default is used.
            Disparar(Controle<ComboBox>(cadastro, "comboCliente"), "DropDown");
            if (cliente > 0) Controle<ComboBox>(cadastro, "comboCliente").SelectedValue = cliente;
            Controle<ComboBox>(cadastro, "comboDiaSemana").SelectedIndex = indiceDia;
            Controle<RadioButton>(cadastro, tradicional ? "radioT" : "radioPc").Checked = true;
            Controle<NumericUpDown>(cadastro, "textQuantidade").Value = 15;
            Controle<Button>(cadastro, "Confirmar").PerformClick();
        }

        /// <summary>O dia de produção pedido: de hoje (0) a seis dias adiante.</summary>
        private static int Indice(int diasAdiante)
        {
            // Maps a day offset to a combo index. Example: today is Thursday (4), 5 days ahead
            // gives (4 + 5) % 7 = 2, Tuesday.
            return ((int)DateTime.Today.DayOfWeek + diasAdiante) % 7;
        }

        [Fact]
        public void InserirAbreOCadastroEAtualizaAListaQuandoSalva()
        {
            var g = Granja();
            // Tries 2, 3 and 4 days ahead, which avoids the 48-hour refusal, and skips index 0
            // because Sunday is not released; among three consecutive indexes at most one is 0.
            int dia = Enumerable.Range(2, 3).Select(Indice).First(i => i != 0);
            using (var operador = new Operador())
            using (var tela = new FrmRequestFix(1, "Lordalin", g.Usuario))
            {
                tela.Show();
                operador.Quando<FrmPedidoFixoCadastrar>(cadastro => Cadastrar(cadastro, dia));
                Controle<Button>(tela, "Inserir").PerformClick();

                var pedido = (PedidoFixo)Controle<DataGridView>(tela, "dataGridPedidos").Rows.Cast<DataGridViewRow>().Single().DataBoundItem;
                Assert.Equal("Pedido realizada sucesso.Código:   " + pedido.IdPedidoAuto, operador.Mensagens.Last());
                // Stored DiaSemana is the combo index plus one, e.g. index 3 gives 4.
                Assert.Equal(dia + 1, pedido.DiaSemana);
                Assert.Equal(g.Cliente, pedido.IdCliente);
                Assert.Equal(g.Raca, pedido.IdRaca);
                Assert.Equal(15m, pedido.Quantidade);
                Assert.Equal("T", pedido.Tipo);
            }
        }

        [Fact]
        public void CadastroDePedidoFixoDiasLiberadosDuplicidadeE48Horas()
        {
            var g = Granja();
            int semRaca = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Sem raça", CompradorSemen = true, Ativo = true, IdUsuario = g.Usuario });
            // Saved so that the finally block can restore the culture for the other tests.
            var cultura = Thread.CurrentThread.CurrentCulture;
            using (var operador = new Operador())
            {
                // A cor da central Default também onde a lista se separa por vírgula.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                try
                {
                    using (var cadastro = new FrmPedidoFixoCadastrar(AcaoNaTela.Inserir, null, 4, "Default", g.Usuario))
                    {
                        cadastro.Show();
                        Assert.Equal(System.Drawing.Color.FromArgb(0, 157, 239), cadastro.BackColor);
                        var dias = Controle<ComboBox>(cadastro, "comboDiaSemana").Items.Cast<KeyValuePair<int, string>>();
                        // Index 0 is an empty entry, so picking it is refused with the weekday
                        // message.
                        Assert.Equal(new[] { "", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" }, dias.Select(d => d.Value));
                        // Confirmar starts disabled and is enabled by the selections Cadastrar
                        // makes.
                        Assert.False(Controle<Button>(cadastro, "Confirmar").Enabled);
                        Cadastrar(cadastro, 0);
                        Assert.True(Controle<Button>(cadastro, "Confirmar").Enabled);
                        Assert.Equal("Escolha corretamente o dia da semana", operador.Mensagens.Last());
                        // Um cliente sem raça é recusado como o dia sem nome.
                        Cadastrar(cadastro, 1, cliente: semRaca);
                        Assert.Equal("Escolha corretamente o dia da semana", operador.Mensagens.Last());
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = cultura;
                }

                // A produção de hoje e a de amanhã são recusadas, com a tela aberta para outro dia;
                // as outras, de domingo a sábado, salvas.
                Banco.Executar("UPDATE TblClienteLiberacao SET Domingo = 1 WHERE IdUsuario = " + g.Usuario);
                var salvos = new List<int>();
                for (int dia = 0; dia <= 6; dia++)
                {
                    using (var cadastro = new FrmPedidoFixoCadastrar(AcaoNaTela.Inserir, null, 1, "Lordalin", g.Usuario))
                    {
                        cadastro.Show();
                        Cadastrar(cadastro, dia);
                        // A refused order keeps DialogResult None, so the form stays open for
                        // another day.
                        if (operador.Mensagens.Last().StartsWith("Pedido realizada sucesso")) salvos.Add(dia);
                        else Assert.Equal(new object[] { "Somente 48 horas antes do dia de produção", DialogResult.None }, new object[] { operador.Mensagens.Last(), cadastro.DialogResult });
                    }
                }
                // Example: today is Wednesday (3), so indexes 3 and 4 are refused and 0, 1, 2, 5
                // and 6 are saved.
                Assert.Equal(Enumerable.Range(0, 7).Except(new[] { Indice(0), Indice(1) }), salvos);

                using (var cadastro = new FrmPedidoFixoCadastrar(AcaoNaTela.Inserir, null, 1, "Lordalin", g.Usuario))
                {
                    cadastro.Show();
                    Cadastrar(cadastro, salvos[0]);
                    // The same day and dose type as an existing fixed order is refused, while the
                    // Pc type on that day is accepted.
                    Assert.Equal("Por favor! Excluir pedido antigo. Este tipo de dose ja está cadastrado", operador.Mensagens.Last());
                    Cadastrar(cadastro, salvos[0], tradicional: false);
                    Assert.StartsWith("Pedido realizada sucesso", operador.Mensagens.Last());
                }
            }
        }

        [Fact]
        public void ViagemComDosesDoDiaDoTransportadorInsereEAltera()
        {
            var g = Granja();
            // O transportador escolhido é o segundo da lista.
            int outro = Banco.Inserir("TblTransportador", new { NomeTransporte = p + "Outro", CustoKm = 1.5m, Ativo = true, IdUsuario = g.Usuario });
            int clienteOutro = Banco.Inserir("TblCliente", new { ClienteFornecedor = p + "Vizinho", IdTransporte = outro, IdRaca = g.Raca, IdUsuario = g.Usuario });
            Banco.Inserir("TblVendaDoses", new { DataVenda = DateTime.Today, IdCliente = clienteOutro, IdReprodutor = 1, IdColeta = 1, Tipo = "T", Doses = 20 });
            Banco.Inserir("TblVendaDoses", new { DataVenda = DateTime.Today, IdCliente = clienteOutro, IdReprodutor = 1, IdColeta = 1, Tipo = "Pc", Doses = 5 });
            Banco.Inserir("TblVendaDoses", new { DataVenda = DateTime.Today.AddDays(-1), IdCliente = clienteOutro, IdReprodutor = 1, IdColeta = 1, Tipo = "T", Doses = 7 });
            Banco.Inserir("TblVendaDoses", new { DataVenda = DateTime.Today, IdCliente = g.Cliente, IdReprodutor = 1, IdColeta = 1, Tipo = "T", Doses = 9 });
            using (var operador = new Operador())
            {
                using (var tela = new FrmKmGridCadastrando(AcaoNaTela.Inserir, null, g.Usuario))
                {
                    tela.Show();
                    // Confirmar antes de escolher o transportador não grava nada.
                    Controle<Button>(tela, "Confirmar").PerformClick();
                    var transportadores = Controle<ComboBox>(tela, "comboTrans");
                    Disparar(transportadores, "DropDown");
                    transportadores.SelectedValue = outro;
                    Disparar(transportadores, "SelectionChangeCommitted");
                    // The cost is expected as "1,50", with a comma decimal separator.
                    Assert.Equal("1,50", Controle<TextBox>(tela, "textCustokm").Text);
                    Assert.Equal("25", Controle<TextBox>(tela, "textDoses").Text);
                    // Abrir a lista de novo e fechá-la sem escolher mantém o transportador.
                    Disparar(transportadores, "DropDown");
                    Digitar(tela, "textSaidaKm", "1200");
                    Digitar(tela, "textChegadaKm", "1350");
                    Controle<Button>(tela, "Confirmar").PerformClick();
                    Assert.Equal("Km cadastrado com sucesso.Código:", operador.Mensagens.Last());
                }

                // Empty name filter, today only, for this user.
                Km viagem = new KmNegocios().ConsultarPorNome("", DateTime.Today, DateTime.Today, g.Usuario).Single();
                // KmDevido = 1350 − 1200 = 150; CustoDevido = 150 × 1.5 = 225; DoseTrans is the 25
                // doses shown on the form.
                Assert.Equal(new[] { 1.5m, 1200, 1350, 150, 225, 25 }, new[] { viagem.CustoKm, viagem.KmSaida, viagem.KmChegada, viagem.KmDevido, viagem.CustoDevido, viagem.DoseTrans });
                using (var tela = new FrmKmGridCadastrando(AcaoNaTela.Alterar, viagem, g.Usuario))
                {
                    tela.Show();
                    // In edit mode the transporter is shown by name in label3 instead of the
                    // combo.
                    Assert.Equal(p + "Outro", Controle<Label>(tela, "label3").Text);
                    Digitar(tela, "textChegadaKm", "1400");
                    Controle<Button>(tela, "Confirmar").PerformClick();
                }
                viagem = new KmNegocios().ConsultarPorNome("", DateTime.Today, DateTime.Today, g.Usuario).Single();
                // After changing the arrival to 1400: 1400 − 1200 = 200 km and 200 × 1.5 = 300.
                Assert.Equal(new[] { 1400m, 200, 300 }, new[] { viagem.KmChegada, viagem.KmDevido, viagem.CustoDevido });

                // Sem a viagem, a tela avisa; sem banco, a gravação não é dada como feita.
                new FrmKmGridCadastrando(AcaoNaTela.Alterar, null, g.Usuario).Dispose();
                Assert.StartsWith("Não foi possível carregar", operador.Mensagens.Last());
                using (var tela = new FrmKmGridCadastrando(AcaoNaTela.Alterar, viagem, g.Usuario))
                {
                    tela.Show();
                    // The database comes back empty after this, so nothing below reads the earlier
                    // rows.
                    ConfirmarSemBanco(tela);
                    Assert.StartsWith("Não foi possível cadastrar", operador.Mensagens.Last());
                }
            }
        }

        [Fact]
        public void SugestaoEReclamacaoComLoteDaVenda()
        {
            var g = Granja();
            int reprodutor = Banco.Inserir("TblEntradaReprodutor", new { Brinco = 7, Tatuagem = p + "LD7", IdRaca = g.Raca });
            Banco.Inserir("TblPedidos", new { Data = DateTime.Today, DataProducao = DateTime.Today, IdCliente = g.Cliente, IdRaca = g.Raca, Tipo = "T", Quantidade = 20 });
            // The sale id is what the lot combo uses as its value and what IdVendas stores.
            int venda = Banco.Inserir("TblVendaDoses", new { DataVenda = DateTime.Today, IdCliente = g.Cliente, IdReprodutor = reprodutor, IdColeta = 77, Tipo = "T", Doses = 20 });
            using (var operador = new Operador())
            using (var tela = new FrmSugestaoReclamacao(g.Usuario, 1, "Default", ""))
            {
                tela.Show();
                Controle<TextBox>(tela, "textAssunto").Text = p + "sugestão";
                // The first confirm uses the default choice and is saved as a suggestion, with no
                // lot.
                Controle<Button>(tela, "Confirmar").PerformClick();

                Controle<RadioButton>(tela, "radioReclamacao").Checked = true;
                var lotes = Controle<ComboBox>(tela, "comboLote");
                // The lot combo becomes visible once the complaint option is checked.
                Assert.True(lotes.Visible);
                Disparar(lotes, "DropDown");
                lotes.SelectedValue = venda;
                // Lot text: sale date, tatuagem, breed name, dose type and dose count joined by "
                // - ".
                Assert.Equal(DateTime.Today.ToShortDateString() + " - " + p + "LD7 - " + p + "Landrace - T - 20", lotes.Text);
                Controle<TextBox>(tela, "textAssunto").Text = p + "reclamação";
                Controle<Button>(tela, "Confirmar").PerformClick();
                Assert.Equal("Informado com sucesso", operador.Mensagens.Last());
            }
            // Suggestion row: Sugestao true, Reclamacao false, IdVendas 0 and an empty Lote.
            Assert.Equal(new object[] { true, false, 0, "" }, Gravado(g.Usuario, p + "sugestão"));
            Assert.Equal(new object[] { false, true, venda, DateTime.Today.ToShortDateString() + " - " + p + "LD7 - " + p + "Landrace - T - 20" }, Gravado(g.Usuario, p + "reclamação"));

            // Sem banco, nada é dado como informado.
            using (var operador = new Operador())
            using (var tela = new FrmSugestaoReclamacao(g.Usuario, 1, "Default", ""))
            {
                tela.Show();
                ConfirmarSemBanco(tela);
                Assert.Equal("Erro não inserido", operador.Mensagens.Last());
            }
        }

        /// <summary>Sugestao, Reclamacao, IdVendas e Lote gravados com o assunto.</summary>
        private static object[] Gravado(int usuario, string assunto)
        {
            // The user and subject are passed as parameters; only the column name, taken from the
            // fixed list below, is placed into the SQL text.
            var filtro = new Dictionary<string, object> { ["IdUsuario"] = usuario, ["Assunto"] = assunto };
            return new[] { "Sugestao", "Reclamacao", "IdVendas", "Lote" }
                .Select(c => Banco.Executar($"SELECT {c} FROM TblSugestaoReclamacao WHERE IdUsuario = @IdUsuario AND Assunto = @Assunto", filtro)).ToArray();
        }
    }
}
