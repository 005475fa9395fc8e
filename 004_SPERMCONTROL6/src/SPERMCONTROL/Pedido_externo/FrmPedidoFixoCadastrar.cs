/*
 * A Windows Forms dialog that registers a recurring (fixed) semen order for one client, one day of
 * the week and one dose type, T or Pc. The constructor colours and translates the form, and in
 * Inserir mode it fills the day combo, naming only the days the current user's client permission
 * allows. Opening the client drop-down loads the client list and is what enables the Confirmar
 * button. Confirmar_Click then reads the client's IdRaca and counts existing orders of the same
 * client, type and day into two hidden text boxes, which act as shared state between the queries
 * and the save step. Only when that count is "0", the quantity is positive and the 48-hour rule
 * passes does it call PedidoFixoNegocio.Inserir.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using AcessoBancoDados;
using Negocios;
using System.Collections.Generic;
using System.Drawing;
using Objeto_Transferencia;

namespace SPERMCONTROL.Pedido_externo
{
    public class FrmPedidoFixoCadastrar : Form
    {
        /// <summary>
        /// Screen mode passed in by the caller; only Inserir prepares the combos, and
        /// Confirmar_Click only saves in that mode.
        /// </summary>
        private SPERMCONTROL_4._0_PED.AcaoNaTela acaoSelecionada;
        /// <summary>
        /// User id given to the constructor; it drives the day permissions, the client list and the
        /// IdUsuario stamped on each saved order.
        /// </summary>
        private Int32 IdUsuario2 = 0;
        

        /// <summary>
        /// Setup runs in a fixed order: designer controls first, then colour, then label language,
        /// then mode-specific data binding, since every later step writes to controls
        /// InitializeComponent creates.
        /// </summary>
        public FrmPedidoFixoCadastrar(SPERMCONTROL_4._0_PED.AcaoNaTela acaoNaTela, PedidoFixo pedidoFixo,Int32 Lingua2,string Central,Int32 IdUsuario)
        {
            InitializeComponent();
            IdUsuario2 = IdUsuario;
            this.acaoSelecionada = acaoNaTela;
            // Each Central value is an exact, case-sensitive string match; any other value keeps
            // the BackColor set in InitializeComponent.
            if (Central == "Topigs")
            {
                BackColor = System.Drawing.ColorTranslator.FromHtml("#e30079");
                //TIPO DE CENTRAL
            }
            if (Central == "TopigsARG")
            {
                BackColor = System.Drawing.ColorTranslator.FromHtml("#e30079");
                //TIPO DE CENTRAL
            }
            if (Central == "Default")
            {
                BackColor = System.Drawing.Color.FromArgb(0, 157, 239);
            }
            if (Central == "COOPER")
            {
                BackColor = System.Drawing.ColorTranslator.FromHtml("#019541");
            }
            // Lingua2 1 to 4 selects the label language; any other value leaves the designer's
            // texts in place.
            if (Lingua2 == 1)
            {
                textDiaSemana.Text = "Selecione o dia da semana";
                textCliente.Text = "Selecione o cliente";
                radioT.Text = "Tradicional";
                radioPc.Text = "Pós-Cervical";
                textQnd.Text = "Quantidade";
                textPipPorca.Text = "Pipeta porca";
                textPipLeitoa.Text = "Pipeta Leitoa";
                textCataterName.Text = "Cateter";

            }
            if (Lingua2 == 2)
            {
                this.textDiaSemana.Text = "Seleccione el día de la semana";
                textCliente.Text = "Seleccione el cliente";
                this.radioT.Text = "Tradicional";
                this.radioPc.Text = "Post-Cervical";
                this.textQnd.Text = "Cantidad";
                textPipPorca.Text = "Pipeta de tuerca";
                textPipLeitoa.Text = "Pipeta Leitoa";
                this.textCataterName.Text = "Catéter";
            }
            if(Lingua2 == 3)
            {
                this.textDiaSemana.Text = "Selecteer de dag van de week";
                this.textCliente.Text = "De klant selecteren";
                this.radioT.Text = "Traditionele";
                radioPc.Text = "Post-Cervicale";
                textQnd.Text = "Bedrag";
                textPipPorca.Text = "De pipet van de noten";
                textPipLeitoa.Text = "Leitoa Pipet";
                textCataterName.Text = "Katheter";
            }
            if( Lingua2 == 4)
            {
                this.textDiaSemana.Text = "Select the day of the week";
                textCliente.Text = "Select the customer";
                this.radioT.Text = "Traditional";
                this.radioPc.Text = "Post-Cervical";
                textQnd.Text = "Amount";
                textPipPorca.Text = "Nut pipette";
                textPipLeitoa.Text = "Leitoa Pipette";
                textCataterName.Text = "Catheter";
            }

            // Only Inserir is handled; in any other mode the day combo stays unbound and Confirmar
            // keeps its designer state, enabled.
            switch (acaoNaTela)
            {
                case SPERMCONTROL_4._0_PED.AcaoNaTela.Inserir:
                    this.Text = "Realizar pedidos de sêmen";
                    this.radioT.Checked = true;
                    // Confirmar starts disabled and gold; comboCliente_DropDown is what turns it
                    // on, so a client list must be opened before saving.
                    this.Confirmar.Enabled = false;
                    this.Confirmar.BackColor = Color.Gold;

                    Dictionary<int, string> comboDias = new Dictionary<int, string>();
                    ListarComboDiaSemana listarComboDiaSemana = new ListarComboDiaSemana();

                    List<DiaSemana> dias = listarComboDiaSemana.listar();
                    // The Cliente returned here carries one boolean per weekday, and each flag
                    // decides whether that day gets a visible name below.
                    Cliente cliente = listarComboDiaSemana.listarPermissao(IdUsuario2);
                    foreach (var n in dias)
                    {
                        // name stays empty for a day the client is not allowed, or for a Lingua2
                        // outside 1 to 4, and the day is still added. At save time
                        // comboDiaSemana.Text is then "" and the order is refused with "Escolha
                        // corretamente o dia da semana".
                        var name = "";
                        if (Lingua2 == 1)
                        {
                            if (cliente.Domingo == true){
                                if (n.IdDiaSemana == 1)
                                {
                                    name = "Domingo";
                                }
                            }
                            
                            if (cliente.Segunda == true){
                                if (n.IdDiaSemana == 2)
                                {
                                    name = "Segunda";
                                }
                            }
                            if (cliente.Terca == true){
                            if (n.IdDiaSemana == 3)
                            {
                                name = "Terça-Feira";
                            }
                            }
                            if(cliente.Quarta == true){
                                if (n.IdDiaSemana == 4)
                            {
                                name = "Quarta-Feira";
                            }

                            }
                            if(cliente.Quinta == true){
                                if (n.IdDiaSemana == 5)
                                {
                                    name = "Quinta-Feira";
                                }
                            }
                            if (cliente.Sexta == true){
                                if (n.IdDiaSemana == 6)
                                {
                                    name = "Sexta-Feira";
                                }
                               }
                            if (cliente.Sabado == true){
                                if (n.IdDiaSemana == 7)
                                {
                                    name = "Sabádo";
                                }
                            }
                        }
                        if (Lingua2 == 2)
                        {
                            if (cliente.Domingo == true)
                            {
                                if (n.IdDiaSemana == 1)
                                {
                                    name = "Domingo";
                                }
                            }
                            if (cliente.Segunda == true)
                            {
                                if (n.IdDiaSemana == 2)
                                {
                                    name = "Lunes";
                                }
                            }
                            if (cliente.Terca == true)
                            {
                                if (n.IdDiaSemana == 3)
                                {
                                    name = "Martes";
                                }
                            }
                            if (cliente.Quarta == true)
                            {
                                if (n.IdDiaSemana == 4)
                                {
                                    name = "Miércoles";
                                }

                            }
                            if (cliente.Quinta == true)
                            {
                                if (n.IdDiaSemana == 5)
                                {
                                    name = "Jueves";
                                }
                            }
                            if (cliente.Sexta == true)
                            {
                                if (n.IdDiaSemana == 6)
                                {
                                    name = "Viernes";
                                }
                            }
                            if (cliente.Sabado == true)
                            {
                                if (n.IdDiaSemana == 7)
                                {
                                    name = "Sabádo";
                                }
                            }

                        }
                        if (Lingua2 == 3)
                        {
                            if (cliente.Domingo == true)
                            {
                                if (n.IdDiaSemana == 1)
                                {
                                    name = "Zondag";
                                }
                            }
                            if (cliente.Segunda == true)
                            {
                                if (n.IdDiaSemana == 2)
                                {
                                    name = "Maandag";
                                }
                            }
                            if (cliente.Terca == true)
                            {
                                if (n.IdDiaSemana == 3)
                                {
                                    name = "Dinsdag";
                                }
                            }
                            if (cliente.Quarta == true)
                            {
                                if (n.IdDiaSemana == 4)
                                {
                                    name = "Woensdag";
                                }

                            }
                            if (cliente.Quinta == true)
                            {
                                if (n.IdDiaSemana == 5)
                                {
                                    name = "Donderdag";
                                }
                            }
                            if (cliente.Sexta == true)
                            {
                                if (n.IdDiaSemana == 6)
                                {
                                    name = "Vrijdag";
                                }
                            }
                            if (cliente.Sabado == true)
                            {
                                if (n.IdDiaSemana == 7)
                                {
                                    name = "Zaterdag";
                                }
                            }

                        }
                        if (Lingua2 == 4)
                        {
                            if (cliente.Domingo == true)
                            {
                                if (n.IdDiaSemana == 1)
                                {
                                    name = "Sunday";
                                }
                            }
                            if (cliente.Segunda == true)
                            {
                                if (n.IdDiaSemana == 2)
                                {
                                    name = "Monday";
                                }
                            }
                            if (cliente.Terca == true)
                            {
                                if (n.IdDiaSemana == 3)
                                {
                                    name = "Tuesday";
                                }
                            }
                            if (cliente.Quarta == true)
                            {
                                if (n.IdDiaSemana == 4)
                                {
                                    name = "Wednesday";
                                }

                            }
                            if (cliente.Quinta == true)
                            {
                                if (n.IdDiaSemana == 5)
                                {
                                    name = "Thursday";
                                }
                            }
                            if (cliente.Sexta == true)
                            {
                                if (n.IdDiaSemana == 6)
                                {
                                    name = "Friday";
                                }
                            }

                            if (cliente.Sabado == true)
                            {
                                if (n.IdDiaSemana == 7)
                                {
                                    name = "Saturday";
                                }
                            }

                        }           

                        // Dictionary.Add throws ArgumentException if listar returns the same
                        // IdDiaSemana twice.
                        comboDias.Add(n.IdDiaSemana, name);
                    }

                    // Binding on Key makes SelectedValue the IdDiaSemana, which both count queries
                    // use and which is saved as pedido.DiaSemana; the shown text is the translated
                    // name, or "" for a day that is not permitted.
                    this.comboDiaSemana.DataSource = new BindingSource(comboDias, null);
                    this.comboDiaSemana.DisplayMember = "Value";
                    this.comboDiaSemana.ValueMember = "Key";

                    break;
            }
        }
        private void Fechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// One click runs three steps in order: fetch IdRaca, count duplicates, then validate and
        /// insert. Each step writes a hidden text box that the next step reads.
        /// </summary>
        private void Confirmar_Click(object sender, EventArgs e)
        {
            // Looks up the selected client's IdRaca and writes it into the hidden textIdRaca,
            // which the save step later parses.
            string SelectIdRaca = "SELECT * FROM TblCliente Where IdCliente = @IdCliente";
            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand SelectRaca = new SqlCommand(SelectIdRaca, conexao);
            // With no client selected the parameter is DBNull, no row matches, and textIdRaca
            // keeps whatever an earlier click left in it.
            SelectRaca.Parameters.AddWithValue("@IdCliente", comboCliente.SelectedValue ?? DBNull.Value);
            try
            {
                SqlDataReader dr = SelectRaca.ExecuteReader();

                // If several rows came back, the last row read would decide textIdRaca.
                while (dr.Read())
                {
                    Cliente cliente = new Cliente();
                    // A NULL IdRaca is read as 0, which the save step below refuses.
                    cliente.IdRaca = dr["IdRaca"] == DBNull.Value ? 0 : int.Parse(dr["IdRaca"].ToString());
                    textIdRaca.Text = cliente.IdRaca.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                conexao.Close();
            }
            // Counts fixed orders that already exist for this client, day and type T. COUNT
            // returns exactly one row, so textCount is overwritten on every click.
            if (radioT.Checked == true)
            {
                
                string SelectDia = "select Count(Tipo) as Tipo from TblPedidoFixo where IdCliente = @IdCliente and Tipo = 'T' and DiaSemana = @DiaSemana";
                
                SqlConnection conexaoContagem = AcessoDadosSqlServer.getConexao();
                conexaoContagem.Open();
                SqlCommand SelectContagem = new SqlCommand(SelectDia, conexaoContagem);
                SelectContagem.Parameters.AddWithValue("@IdCliente", comboCliente.SelectedValue ?? DBNull.Value);
                SelectContagem.Parameters.AddWithValue("@DiaSemana", comboDiaSemana.SelectedValue ?? DBNull.Value);
                try
                {
                    SqlDataReader dr = SelectContagem.ExecuteReader();

                    while (dr.Read())
                    {
                        ConfirmPedidoCount contagem = new ConfirmPedidoCount();
                        contagem.Contador = int.Parse(dr["Tipo"].ToString());

                        textCount.Text = contagem.Contador.ToString();
                    }
                }
                finally
                {
                    conexaoContagem.Close();
                }
            }

            // Same count for type Pc. The two radio buttons share a container, so only one of
            // these blocks runs per click.
            if (radioPc.Checked == true )
            {
                
                string SelectDia = "select Count(Tipo) as Tipo from TblPedidoFixo where IdCliente = @IdCliente and Tipo = 'Pc' and DiaSemana = @DiaSemana";

                SqlConnection conexaoContagem = AcessoDadosSqlServer.getConexao();
                conexaoContagem.Open();
                SqlCommand SelectContagem = new SqlCommand(SelectDia, conexaoContagem);
                SelectContagem.Parameters.AddWithValue("@IdCliente", comboCliente.SelectedValue ?? DBNull.Value);
                SelectContagem.Parameters.AddWithValue("@DiaSemana", comboDiaSemana.SelectedValue ?? DBNull.Value);
                try
                {
                    SqlDataReader dr = SelectContagem.ExecuteReader();

                    while (dr.Read())
                    {
                        ConfirmPedidoCount contagem = new ConfirmPedidoCount();
                        contagem.Contador = int.Parse(dr["Tipo"].ToString());

                        textCount.Text = contagem.Contador.ToString();
                    }
                }
                finally
                {
                    conexaoContagem.Close();
                }


            }
            // textCount must be exactly "0": one existing order of the same client, day and type
            // blocks a new one and leads to the "Excluir pedido antigo" message.
            if (textCount.Text == "0" && comboDiaSemana.SelectedItem != (object)"")
            {
                if (this.acaoSelecionada == SPERMCONTROL_4._0_PED.AcaoNaTela.Inserir)
                {
                    // textQuantidade has a Maximum of 999 and the default Minimum of 0, so only
                    // values from 1 to 999 get past here.
                    if (textQuantidade.Value > 0)//garantindo que a quantidade digitada seja maior que zero 
                    {
                        PedidoFixo pedido = new PedidoFixo();
                        // Data holds only the date; Hora is the current time as a short,
                        // culture-formatted string.
                        pedido.Data = DateTime.Now.Date;
                        pedido.Hora = DateTime.Now.ToShortTimeString();
                        // DiaSemana stores the combo key (IdDiaSemana), while the 48-hour check
                        // below works on the combo's SelectedIndex.
                        pedido.DiaSemana = Convert.ToInt32(comboDiaSemana.SelectedValue.ToString());
                        pedido.IdCliente = Convert.ToInt32(comboCliente.SelectedValue.ToString());
                        if (radioT.Checked == true)
                        {
                            pedido.Tipo = "T";
                        }
                        if (radioPc.Checked == true)
                        {
                            pedido.Tipo = "Pc";
                        }
                        // IdRaca comes from the hidden box filled by the first query; a 0 there,
                        // from a NULL IdRaca, fails the IdRaca > 0 check below.
                        pedido.IdRaca = Convert.ToInt32(textIdRaca.Text);
                        pedido.Quantidade = textQuantidade.Value;
                        // The pipette and catheter controls are hidden, so unless code elsewhere
                        // changes them these stay 0, or whatever the last reset left.
                        pedido.PipetaPorca = textPipetaPorca.Value;
                        pedido.PipetaLeitoa = textPipetaLeitoa.Value;

                        pedido.CAT = textCateter.Value;
                        
                        pedido.Ativo = true;
                        pedido.IdUsuario = IdUsuario2;
                        // A client and raça must resolve to positive ids, and the chosen day must
                        // have a visible name, which it has only if the client permission allows
                        // it.
                        if (pedido.IdCliente > 0 && pedido.IdRaca > 0 && comboDiaSemana.Text != "")
                        {
                            PedidoFixoNegocio pedidoNegocio = new PedidoFixoNegocio();
                            string idPedido = "";
                            // DayOfWeek maps Sunday to 0 through Saturday to 6. Each branch below
                            // treats SelectedIndex k as a production day in that same numbering,
                            // and refuses the order when today is k or k - 1.
                            int DiaNumero = (int)DateTime.Today.DayOfWeek;

                            // Worked case for index 1: today Sunday (0) or Monday (1) is refused,
                            // and Tuesday (2) through Saturday (6) is accepted. For index 3,
                            // Tuesday (2) and Wednesday (3) are refused, while Monday (1) is
                            // accepted.
                            if (comboDiaSemana.SelectedIndex == 1)
                            {
                                if (DiaNumero > 1)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // Index 2 refuses Monday (1) and Tuesday (2); DiaNumero == 0 lets a
                            // Sunday order through because Sunday is two days earlier.
                            if (comboDiaSemana.SelectedIndex == 2)
                            {
                                if (DiaNumero == 0 || DiaNumero > 2)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // Index 3 refuses Tuesday (2) and Wednesday (3).
                            if (comboDiaSemana.SelectedIndex == 3)
                            {
                                if (DiaNumero < 2 || DiaNumero > 3)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // Index 4 refuses Wednesday (3) and Thursday (4).
                            if (comboDiaSemana.SelectedIndex == 4)
                            {
                                if (DiaNumero < 3 || DiaNumero > 4)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // Index 5 refuses Thursday (4) and Friday (5).
                            if (comboDiaSemana.SelectedIndex == 5)
                            {
                                if (DiaNumero < 4 || DiaNumero > 5)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // Index 6 refuses Friday (5) and Saturday (6).
                            if (comboDiaSemana.SelectedIndex == 6)
                            {
                                if (DiaNumero < 5 || DiaNumero > 6)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // Index 0 is handled last, but the branches are mutually exclusive, so
                            // order does not matter. A SelectedIndex of -1 matches no branch and
                            // leaves idPedido empty.
                            if (comboDiaSemana.SelectedIndex == 0)
                            {
                                // Sunday production: refused on Saturday (6) and Sunday (0).
                                if (DiaNumero > 0 && DiaNumero < 6)
                                {
                                    idPedido = pedidoNegocio.Inserir(pedido);
                                }
                                else
                                {
                                    MessageBox.Show("Somente 48 horas antes do dia de produção", "Não aceito");
                                }
                            }
                            // After a "Não aceito" refusal idPedido is still empty, and the form
                            // stays open, with its values, for another day. Only a numeric id
                            // counts as success; any other text returned by Inserir is shown as
                            // the error details.
                            if (idPedido == "") return;
                            try
                            {
                                // Inserir returns the new id as text; a value that parses as an
                                // integer is the success path.
                                int codigo = Convert.ToInt32(idPedido);
                                MessageBox.Show("Pedido realizada sucesso.Código:   " + codigo.ToString());

                                // Setting DialogResult to anything but None closes the form when
                                // it was opened with ShowDialog, and the caller reads Yes as
                                // saved.
                                DialogResult = DialogResult.Yes;
                            }

                            catch
                            {
                                // Any text that is not a number is treated as an error message
                                // from the business layer and shown to the user as is.
                                MessageBox.Show("Não foi possível cadastrar.Detalhes:" + idPedido, "Erro", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                                // No also closes a modal form, so a failed insert ends the dialog
                                // the same way a success does.
                                DialogResult = DialogResult.No;
                            }


                        }
                        else
                        {
                            // Reached when the client id or IdRaca is not positive, or the chosen
                            // day has no visible name because the permission does not allow it.
                            MessageBox.Show("Escolha corretamente o dia da semana", "Aviso! Por favor!");
                        }

                    }
                    else
                    {
                        // Reached when the quantity is 0; the fields are still reset after this
                        // message.
                        MessageBox.Show("Preencher os campos corretamente, Porfavor!", "Aviso:");
                    }

                }
                // This runs after every attempt that passed the duplicate check and was not
                // refused by the 48-hour rule, saved or not. textCateter is not reset.
                textQuantidade.Value = 0;
                textPipetaPorca.Value = 0;
                textPipetaLeitoa.Value = 0;
            }
            else
            {

                // The duplicate-type message; nothing is reset, so the user can switch day or type
                // and try again.
                MessageBox.Show("Por favor! Excluir pedido antigo. Este tipo de dose ja está cadastrado", "Aviso!");
            }
        }

        /// <summary>
        /// Runs every time the list opens: the clients allowed for IdUsuario2 are reloaded and
        /// bound again, with IdCliente as SelectedValue and ClienteFornecedor as the shown text.
        /// </summary>
        private void comboCliente_DropDown(object sender, EventArgs e)
        {
            Dictionary<int, string> comboClientes = new Dictionary<int, string>();
            
            ListarComboClienteSemen listarComboClientes = new ListarComboClienteSemen();

            List<Cliente> cc = listarComboClientes.listarFixo(IdUsuario2);
            foreach (var n in cc)
            {
                // Dictionary.Add throws ArgumentException if listarFixo returns the same IdCliente
                // twice.
                comboClientes.Add(n.IdCliente, n.ClienteFornecedor);
            }

            this.comboCliente.DataSource = new BindingSource(comboClientes, null);
            this.comboCliente.DisplayMember = "Value";
            this.comboCliente.ValueMember = "Key";
            // This is the only place Confirmar is enabled in Inserir mode, so a save is possible
            // only after the client list has been opened at least once.
            Confirmar.Enabled = true;
            Confirmar.BackColor = Color.Green;
        }

        /// <summary>
        /// Designer layout. textIdRaca, textCount, textEmail, textCliente2 and textProducao are
        /// invisible, and the code uses the first two only as storage between the queries in
        /// Confirmar_Click. The pipette and catheter inputs are hidden as well and sit outside the
        /// 320-pixel-wide client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPedidoFixoCadastrar));
            this.textProducao = new System.Windows.Forms.MaskedTextBox();
            this.pedidoGridMenorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Confirmar = new System.Windows.Forms.Button();
            this.Fechar = new System.Windows.Forms.Button();
            this.comboCliente = new System.Windows.Forms.ComboBox();
            this.textIdRaca = new System.Windows.Forms.TextBox();
            this.pedidoGridMenorColecaoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textCount = new System.Windows.Forms.TextBox();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.textDosesPedidas = new System.Windows.Forms.TextBox();
            this.textCliente2 = new System.Windows.Forms.TextBox();
            this.textQnd = new System.Windows.Forms.Label();
            this.textDiaSemana = new System.Windows.Forms.Label();
            this.textQuantidade = new System.Windows.Forms.NumericUpDown();
            this.radioPc = new System.Windows.Forms.RadioButton();
            this.radioT = new System.Windows.Forms.RadioButton();
            this.textCliente = new System.Windows.Forms.Label();
            this.comboDiaSemana = new System.Windows.Forms.ComboBox();
            this.textCataterName = new System.Windows.Forms.Label();
            this.textCateter = new System.Windows.Forms.NumericUpDown();
            this.textPipPorca = new System.Windows.Forms.Label();
            this.textPipetaPorca = new System.Windows.Forms.NumericUpDown();
            this.textPipLeitoa = new System.Windows.Forms.Label();
            this.textPipetaLeitoa = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.pedidoGridMenorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pedidoGridMenorColecaoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textQuantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCateter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPipetaPorca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPipetaLeitoa)).BeginInit();
            this.SuspendLayout();
            // 
            // textProducao
            // 
            this.textProducao.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textProducao.Location = new System.Drawing.Point(73, 334);
            this.textProducao.Mask = "\'00/00/0000\'";
            this.textProducao.Name = "textProducao";
            this.textProducao.Size = new System.Drawing.Size(21, 26);
            this.textProducao.TabIndex = 54;
            this.textProducao.Visible = false;
            // 
            // pedidoGridMenorBindingSource
            // 
            this.pedidoGridMenorBindingSource.DataSource = typeof(Objeto_Transferencia.PedidoGridMenor);
            // 
            // Confirmar
            // 
            this.Confirmar.BackColor = System.Drawing.Color.Transparent;
            this.Confirmar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Confirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Confirmar.ForeColor = System.Drawing.Color.White;
            this.Confirmar.Location = new System.Drawing.Point(213, 231);
            this.Confirmar.Name = "Confirmar";
            this.Confirmar.Size = new System.Drawing.Size(95, 30);
            this.Confirmar.TabIndex = 9;
            this.Confirmar.Text = "&Confirmar";
            this.Confirmar.UseVisualStyleBackColor = false;
            this.Confirmar.Click += new System.EventHandler(this.Confirmar_Click);
            // 
            // Fechar
            // 
            this.Fechar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Fechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Fechar.ForeColor = System.Drawing.Color.White;
            this.Fechar.Location = new System.Drawing.Point(111, 231);
            this.Fechar.Name = "Fechar";
            this.Fechar.Size = new System.Drawing.Size(95, 30);
            this.Fechar.TabIndex = 10;
            this.Fechar.Text = "&Fechar";
            this.Fechar.UseVisualStyleBackColor = true;
            this.Fechar.Click += new System.EventHandler(this.Fechar_Click);
            // 
            // comboCliente
            // 
            this.comboCliente.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboCliente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboCliente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCliente.FormattingEnabled = true;
            this.comboCliente.Location = new System.Drawing.Point(12, 85);
            this.comboCliente.MaxDropDownItems = 10;
            this.comboCliente.Name = "comboCliente";
            this.comboCliente.Size = new System.Drawing.Size(295, 28);
            this.comboCliente.TabIndex = 3;
            this.comboCliente.DropDown += new System.EventHandler(this.comboCliente_DropDown);
            // 
            // textIdRaca
            // 
            this.textIdRaca.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textIdRaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textIdRaca.ForeColor = System.Drawing.Color.Navy;
            this.textIdRaca.Location = new System.Drawing.Point(13, 319);
            this.textIdRaca.Name = "textIdRaca";
            this.textIdRaca.Size = new System.Drawing.Size(22, 19);
            this.textIdRaca.TabIndex = 45;
            this.textIdRaca.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textIdRaca.Visible = false;
            // 
            // pedidoGridMenorColecaoBindingSource
            // 
            this.pedidoGridMenorColecaoBindingSource.DataSource = typeof(Objeto_Transferencia.PedidoGridMenorColecao);
            // 
            // textCount
            // 
            this.textCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCount.ForeColor = System.Drawing.Color.Navy;
            this.textCount.Location = new System.Drawing.Point(41, 341);
            this.textCount.Name = "textCount";
            this.textCount.Size = new System.Drawing.Size(22, 19);
            this.textCount.TabIndex = 55;
            this.textCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textCount.Visible = false;
            // 
            // textEmail
            // 
            this.textEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEmail.ForeColor = System.Drawing.Color.Navy;
            this.textEmail.Location = new System.Drawing.Point(11, 345);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(22, 19);
            this.textEmail.TabIndex = 53;
            this.textEmail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textEmail.Visible = false;
            // 
            // textDosesPedidas
            // 
            this.textDosesPedidas.BackColor = System.Drawing.Color.LightSteelBlue;
            this.textDosesPedidas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textDosesPedidas.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDosesPedidas.Location = new System.Drawing.Point(441, 546);
            this.textDosesPedidas.Name = "textDosesPedidas";
            this.textDosesPedidas.Size = new System.Drawing.Size(100, 15);
            this.textDosesPedidas.TabIndex = 51;
            // 
            // textCliente2
            // 
            this.textCliente2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCliente2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCliente2.ForeColor = System.Drawing.Color.Navy;
            this.textCliente2.Location = new System.Drawing.Point(45, 316);
            this.textCliente2.Name = "textCliente2";
            this.textCliente2.Size = new System.Drawing.Size(22, 19);
            this.textCliente2.TabIndex = 50;
            this.textCliente2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textCliente2.Visible = false;
            // 
            // textQnd
            // 
            this.textQnd.AutoSize = true;
            this.textQnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textQnd.ForeColor = System.Drawing.Color.White;
            this.textQnd.Location = new System.Drawing.Point(10, 161);
            this.textQnd.Name = "textQnd";
            this.textQnd.Size = new System.Drawing.Size(100, 20);
            this.textQnd.TabIndex = 47;
            this.textQnd.Text = "Quantidade: ";
            // 
            // textDiaSemana
            // 
            this.textDiaSemana.AutoSize = true;
            this.textDiaSemana.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDiaSemana.ForeColor = System.Drawing.Color.White;
            this.textDiaSemana.Location = new System.Drawing.Point(8, 7);
            this.textDiaSemana.Name = "textDiaSemana";
            this.textDiaSemana.Size = new System.Drawing.Size(105, 20);
            this.textDiaSemana.TabIndex = 41;
            this.textDiaSemana.Text = "Dia Semana: ";
            // 
            // textQuantidade
            // 
            this.textQuantidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textQuantidade.Location = new System.Drawing.Point(14, 185);
            this.textQuantidade.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.textQuantidade.Name = "textQuantidade";
            this.textQuantidade.Size = new System.Drawing.Size(293, 26);
            this.textQuantidade.TabIndex = 5;
            this.textQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radioPc
            // 
            this.radioPc.AutoSize = true;
            this.radioPc.ForeColor = System.Drawing.Color.White;
            this.radioPc.Location = new System.Drawing.Point(166, 133);
            this.radioPc.Name = "radioPc";
            this.radioPc.Size = new System.Drawing.Size(131, 17);
            this.radioPc.TabIndex = 46;
            this.radioPc.TabStop = true;
            this.radioPc.Text = "Dose Pós-Cervical(Pc)";
            this.radioPc.UseVisualStyleBackColor = true;
            // 
            // radioT
            // 
            this.radioT.AutoSize = true;
            this.radioT.ForeColor = System.Drawing.Color.White;
            this.radioT.Location = new System.Drawing.Point(31, 133);
            this.radioT.Name = "radioT";
            this.radioT.Size = new System.Drawing.Size(118, 17);
            this.radioT.TabIndex = 4;
            this.radioT.TabStop = true;
            this.radioT.Text = "Dose Tradicional(T)";
            this.radioT.UseVisualStyleBackColor = true;
            // 
            // textCliente
            // 
            this.textCliente.AutoSize = true;
            this.textCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCliente.ForeColor = System.Drawing.Color.White;
            this.textCliente.Location = new System.Drawing.Point(8, 61);
            this.textCliente.Name = "textCliente";
            this.textCliente.Size = new System.Drawing.Size(66, 20);
            this.textCliente.TabIndex = 42;
            this.textCliente.Text = "Cliente: ";
            // 
            // comboDiaSemana
            // 
            this.comboDiaSemana.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.comboDiaSemana.AutoCompleteCustomSource.AddRange(new string[] {
            "Domingo",
            "Segunda-Feira",
            "Terça-Feira",
            "Quarta-Feira",
            "Quinta-Feira",
            "Sexta-Feira",
            "Sabado"});
            this.comboDiaSemana.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboDiaSemana.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboDiaSemana.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiaSemana.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDiaSemana.FormattingEnabled = true;
            this.comboDiaSemana.Location = new System.Drawing.Point(12, 30);
            this.comboDiaSemana.MaxDropDownItems = 10;
            this.comboDiaSemana.Name = "comboDiaSemana";
            this.comboDiaSemana.Size = new System.Drawing.Size(295, 28);
            this.comboDiaSemana.TabIndex = 2;
            // 
            // textCataterName
            // 
            this.textCataterName.AutoSize = true;
            this.textCataterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCataterName.ForeColor = System.Drawing.Color.White;
            this.textCataterName.Location = new System.Drawing.Point(332, 214);
            this.textCataterName.Name = "textCataterName";
            this.textCataterName.Size = new System.Drawing.Size(87, 20);
            this.textCataterName.TabIndex = 60;
            this.textCataterName.Text = "Cateteres: ";
            this.textCataterName.Visible = false;
            // 
            // textCateter
            // 
            this.textCateter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCateter.Location = new System.Drawing.Point(334, 238);
            this.textCateter.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.textCateter.Name = "textCateter";
            this.textCateter.Size = new System.Drawing.Size(294, 26);
            this.textCateter.TabIndex = 8;
            this.textCateter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textCateter.Visible = false;
            // 
            // textPipPorca
            // 
            this.textPipPorca.AutoSize = true;
            this.textPipPorca.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPipPorca.ForeColor = System.Drawing.Color.White;
            this.textPipPorca.Location = new System.Drawing.Point(331, 162);
            this.textPipPorca.Name = "textPipPorca";
            this.textPipPorca.Size = new System.Drawing.Size(115, 20);
            this.textPipPorca.TabIndex = 58;
            this.textPipPorca.Text = "Pipetas Porca: ";
            this.textPipPorca.Visible = false;
            // 
            // textPipetaPorca
            // 
            this.textPipetaPorca.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPipetaPorca.Location = new System.Drawing.Point(334, 186);
            this.textPipetaPorca.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.textPipetaPorca.Name = "textPipetaPorca";
            this.textPipetaPorca.Size = new System.Drawing.Size(137, 26);
            this.textPipetaPorca.TabIndex = 6;
            this.textPipetaPorca.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textPipetaPorca.Visible = false;
            // 
            // textPipLeitoa
            // 
            this.textPipLeitoa.AutoSize = true;
            this.textPipLeitoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPipLeitoa.ForeColor = System.Drawing.Color.White;
            this.textPipLeitoa.Location = new System.Drawing.Point(490, 162);
            this.textPipLeitoa.Name = "textPipLeitoa";
            this.textPipLeitoa.Size = new System.Drawing.Size(118, 20);
            this.textPipLeitoa.TabIndex = 62;
            this.textPipLeitoa.Text = "Pipetas Leitoa: ";
            this.textPipLeitoa.Visible = false;
            // 
            // textPipetaLeitoa
            // 
            this.textPipetaLeitoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPipetaLeitoa.Location = new System.Drawing.Point(492, 186);
            this.textPipetaLeitoa.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.textPipetaLeitoa.Name = "textPipetaLeitoa";
            this.textPipetaLeitoa.Size = new System.Drawing.Size(137, 26);
            this.textPipetaLeitoa.TabIndex = 7;
            this.textPipetaLeitoa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textPipetaLeitoa.Visible = false;
            // 
            // FrmPedidoFixoCadastrar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(0)))), ((int)(((byte)(121)))));
            this.ClientSize = new System.Drawing.Size(320, 276);
            this.Controls.Add(this.textPipLeitoa);
            this.Controls.Add(this.textPipetaLeitoa);
            this.Controls.Add(this.textCataterName);
            this.Controls.Add(this.textCateter);
            this.Controls.Add(this.textPipPorca);
            this.Controls.Add(this.textPipetaPorca);
            this.Controls.Add(this.comboDiaSemana);
            this.Controls.Add(this.textProducao);
            this.Controls.Add(this.Confirmar);
            this.Controls.Add(this.Fechar);
            this.Controls.Add(this.comboCliente);
            this.Controls.Add(this.textIdRaca);
            this.Controls.Add(this.textCount);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.textDosesPedidas);
            this.Controls.Add(this.textCliente2);
            this.Controls.Add(this.textQnd);
            this.Controls.Add(this.textDiaSemana);
            this.Controls.Add(this.textQuantidade);
            this.Controls.Add(this.radioPc);
            this.Controls.Add(this.radioT);
            this.Controls.Add(this.textCliente);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPedidoFixoCadastrar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastrar pedido fixo ";
            ((System.ComponentModel.ISupportInitialize)(this.pedidoGridMenorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pedidoGridMenorColecaoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textQuantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCateter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPipetaPorca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPipetaLeitoa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposes the designer container, which holds the two BindingSources, before the base
        /// Form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Container created in InitializeComponent; Dispose releases the components added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MaskedTextBox textProducao;
        private System.Windows.Forms.BindingSource pedidoGridMenorBindingSource;
        private System.Windows.Forms.Button Confirmar;
        private System.Windows.Forms.Button Fechar;
        private System.Windows.Forms.ComboBox comboCliente;
        /// <summary>
        /// Hidden holder for the selected client's IdRaca as text, written by the first query and
        /// parsed with Convert.ToInt32 at save time.
        /// </summary>
        private System.Windows.Forms.TextBox textIdRaca;
        private System.Windows.Forms.BindingSource pedidoGridMenorColecaoBindingSource;
        /// <summary>
        /// Hidden holder for the duplicate count; its text must be "0" for the save path to run,
        /// and it starts empty until the first count query.
        /// </summary>
        private System.Windows.Forms.TextBox textCount;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.TextBox textDosesPedidas;
        private System.Windows.Forms.TextBox textCliente2;
        private System.Windows.Forms.Label textQnd;
        private System.Windows.Forms.Label textDiaSemana;
        /// <summary>
        /// Dose quantity, limited to 0 to 999 by the designer; only a positive value is saved.
        /// </summary>
        private System.Windows.Forms.NumericUpDown textQuantidade;
        private System.Windows.Forms.RadioButton radioPc;
        private System.Windows.Forms.RadioButton radioT;
        private System.Windows.Forms.Label textCliente;
        /// <summary>
        /// Day combo bound in the constructor; its key is the stored day id and its index drives
        /// the 48-hour rule.
        /// </summary>
        private System.Windows.Forms.ComboBox comboDiaSemana;
        private System.Windows.Forms.Label textCataterName;
        private System.Windows.Forms.NumericUpDown textCateter;
        private System.Windows.Forms.Label textPipPorca;
        private System.Windows.Forms.NumericUpDown textPipetaPorca;
        private System.Windows.Forms.Label textPipLeitoa;
        private System.Windows.Forms.NumericUpDown textPipetaLeitoa;
    }

}
