/*
 * Records one carrier's trip in a dialog: date, start and end temperatures, carrier, cost per km,
 * doses carried, departure and arrival odometer readings, and the derived distance and cost. The
 * constructor sets the mode from AcaoNaTela. For Inserir the user picks a carrier in comboTrans.
 * For Alterar the fields are filled from a Km and the carrier name is looked up. Choosing a
 * carrier loads its cost from TblTransportador and the doses sold to its clients on the chosen
 * date. Any odometer change recalculates distance and total. Confirmar_Click builds a Km, sends it
 * to KmNegocios and sets DialogResult. The hidden textId (carrier id) and textOpe (record id)
 * carry state between handlers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using AcessoBancoDados;
using Objeto_Transferencia;
using Negocios;

namespace SPERMCONTROL_4._0_PED
{
    public partial class FrmKmGridCadastrando : Form
    {
        /// <summary>
        /// Set once in the constructor and read by Confirmar_Click to choose between the insert,
        /// update and consult paths.
        /// </summary>
        AcaoNaTela acaoSelecionada;// objeto atributo já instanciado que receberá a ação que o usuario quer na tela atual

        /// <summary>
        /// User id handed to ListarComboTransportador.listar both in the constructor and every time
        /// comboTrans drops down.
        /// </summary>
        int IdUsuario2 = 0;
        /// <summary>
        /// kilo is read only in Alterar mode. Any exception raised during setup is shown in a
        /// message box, and the constructor still returns, so the caller gets a form.
        /// </summary>
        public FrmKmGridCadastrando(AcaoNaTela acaoNaTela, Km kilo, int IdUsuario)
        {
            try
            {
                InitializeComponent();
                IdUsuario2 = IdUsuario;
                // Default date for a new record; Alterar overwrites it with the stored date.
                this.textData.Text = DateTime.Now.ToShortDateString();

                this.acaoSelecionada = acaoNaTela;

                // In insert mode the doses come from the comboTrans selection, so the refresh
                // button is disabled and recoloured, and comboAtualiza stays hidden.
                if (acaoNaTela == AcaoNaTela.Inserir)
                {
                    this.CarregarDoses.Enabled = false;
                    this.CarregarDoses.BackColor = Color.White;
                    this.CarregarDoses.ForeColor = Color.Black;
                }

                else if (acaoNaTela == AcaoNaTela.Alterar)

                {
                    // Edit mode binds comboAtualiza to the user's carriers. It stays hidden until
                    // CarregarDoses is clicked.
                    Dictionary<int, string> dataComboTrans = new Dictionary<int, string>();
                    ListarComboTransportador listarComboTrans = new ListarComboTransportador();

                    List<Transportador> listaTransporte = listarComboTrans.listar(IdUsuario2);

                    foreach (Transportador transporte in listaTransporte)
                    {
                        // Dictionary.Add throws on a repeated IdTransporte. In edit mode the outer
                        // catch shows it, and the rest of the edit setup is skipped.
                        dataComboTrans.Add(transporte.IdTransporte, transporte.NomeTransporte);
                    }
                    //carregando o combobox que atualiza as Doses
                    this.comboAtualiza.DataSource = new BindingSource(dataComboTrans, null);
                    // Binding a Dictionary through BindingSource yields KeyValuePair items, so the
                    // carrier name is shown and SelectedValue is the int id.
                    this.comboAtualiza.DisplayMember = "Value";
                    this.comboAtualiza.ValueMember = "key";
                    //fim carregando

                    this.Text = "Alterar Km Rodado";
                    // The carrier of an existing record is not changed here: comboTrans is hidden,
                    // and textId keeps the stored IdTransporte, which Confirmar_Click reads in
                    // this mode.
                    comboTrans.Visible = false;//Desativando o combobox de inserção
                    textDoses.ReadOnly = false;
                    textCustokm.ReadOnly = false;

                    // textOpe holds the record key that Confirmar_Click sends back as IdKm.
                    this.textOpe.Text = kilo.IdKm.ToString();
                    this.textData.Text = kilo.Data.ToShortDateString();
                    this.textId.Text = kilo.IdTransporte.ToString();
                    this.textCustokm.Text = kilo.CustoKm.ToString();
                    this.textChegadaKm.Text = kilo.KmChegada.ToString();
                    this.textSaidaKm.Text = kilo.KmSaida.ToString();
                    // The stored distance and cost are shown as saved. They are recalculated only
                    // if an odometer value changes afterwards.
                    this.textPercorridoKm.Text = kilo.KmDevido.ToString();
                    this.textTotalKm.Text = kilo.CustoDevido.ToString();
                    this.textTempI.Text = kilo.TempInicial.ToString();
                    this.textTempF.Text = kilo.TempFinal.ToString();
                    this.textDoses.Text = kilo.DoseTrans.ToString();

                    // With comboTrans hidden, the carrier name is shown by overwriting label3's
                    // caption. If no row matches, the caption keeps its default text.
                    string sql2 = "SELECT * FROM TblTransportador where IdTransporte = @IdTransporte";


                    // The reader is never closed on its own; closing con2 in the finally block
                    // ends it along with the connection.
                    SqlConnection con2 = AcessoDadosSqlServer.getConexao();
                    con2.Open();
                    SqlCommand command2 = new SqlCommand(sql2, con2);
                    command2.Parameters.AddWithValue("@IdTransporte", this.textId.Text);

                    try
                    {
                        SqlDataReader reader = command2.ExecuteReader();


                        while (reader.Read())
                        {
                            Transportador transportador = new Transportador();

                            // Only the name is used; the parsed id is not read afterwards.
                            transportador.IdTransporte = int.Parse(reader["IdTransporte"].ToString());
                            transportador.NomeTransporte = reader["NomeTransporte"].ToString();
                            this.label3.Text = transportador.NomeTransporte;

                        }


                    }
                    catch (Exception erro)
                    {
                        // The rethrow is caught by the constructor's outer catch, which shows it.
                        throw erro;
                    }
                    finally
                    {
                        con2.Close();
                    }


                }
                else if (acaoNaTela == AcaoNaTela.Consultar)
                {
                }

            }
            catch (Exception erro)
            {
                MessageBox.Show("Não foi possível carregar.Detalhes:" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// The list is rebuilt on every drop-down, so carriers added while the form is open still
        /// appear.
        /// </summary>
        private void comboTrans_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Saved before rebinding so the current choice can be restored afterwards.
                object escolhido = this.comboTrans.SelectedValue;
                Dictionary<int, string> dataComboTrans = new Dictionary<int, string>();
                ListarComboTransportador listarComboTrans = new ListarComboTransportador();

                List<Transportador> listaTransporte = listarComboTrans.listar(IdUsuario2);

                foreach (Transportador transporte in listaTransporte)
                {
                    dataComboTrans.Add(transporte.IdTransporte, transporte.NomeTransporte);
                }

                this.comboTrans.DataSource = new BindingSource(dataComboTrans, null);
                this.comboTrans.DisplayMember = "Value";
                this.comboTrans.ValueMember = "key";
                // Rebinding the DataSource selects the first carrier, so the carrier already
                // chosen, whose cost and doses are shown, is selected again. Before any choice
                // textId takes the first carrier's id. With an empty list SelectedValue is null,
                // and the exception is swallowed below.
                if (escolhido != null) this.comboTrans.SelectedValue = escolhido;
                this.textId.Text = this.comboTrans.SelectedValue.ToString();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs only on a user choice. It stores the carrier id, then loads its cost, then the
        /// doses for the current date. Errors from the cost query are rethrown out of this handler.
        /// Errors from the doses query are shown and handled.
        /// </summary>
        private void comboTrans_SelectionChangeCommitted(object sender, EventArgs e)
        {

            //capturando o id do transportador


            this.textId.Text = this.comboTrans.SelectedValue.ToString();

            //Carregando o custo
            string sql2 = "SELECT * FROM TblTransportador where IdTransporte = @IdTransporte";

            // The connection is opened before the try block, so a failure to open leaves this
            // handler directly.
            SqlConnection con2 = AcessoDadosSqlServer.getConexao();
            con2.Open();
            SqlCommand command2 = new SqlCommand(sql2, con2);
            command2.Parameters.AddWithValue("@IdTransporte", this.textId.Text);

            try
            {
                SqlDataReader reader = command2.ExecuteReader();

                while (reader.Read())
                {
                    Transportador transportador = new Transportador();

                    transportador.IdTransporte = int.Parse(reader["IdTransporte"].ToString());
                    // Only textCustokm changes here. textTotalKm is recalculated only when an
                    // odometer value next changes.
                    transportador.CustoKm = decimal.Parse(reader["CustoKm"].ToString());
                    this.textCustokm.Text = transportador.CustoKm.ToString();


                }

            }
            catch (Exception erro)
            {
                throw erro;
            }
            finally
            {
                con2.Close();
            }


            // The dose sum runs only when the date text is exactly 10 characters long, as with a
            // two-digit day and month and a four-digit year. A short format without leading zeros
            // can give 8 characters, and then the doses are not reloaded.
            if (this.textData.Text.Length == 10)//carrega isnull(sum(venda.Doses),0)
            {
                // Sums the doses of all sales on that date to clients linked to this carrier.
                // isnull turns an empty sum into 0, so exactly one row comes back.
                string sql3 = "select isnull(Sum(vend.Doses),0) as Total from TblVendaDoses as vend inner join  TblCliente as cli "
                    + "on vend.IdCliente = cli.IdCliente  where cli.IdTransporte = @IdTransporte"
                    + " and DataVenda = @DataVenda";

                SqlConnection con3 = AcessoDadosSqlServer.getConexao();
                con3.Open();
                SqlCommand command3 = new SqlCommand(sql3, con3);
                command3.Parameters.AddWithValue("@IdTransporte", this.textId.Text);
                command3.Parameters.AddWithValue("@DataVenda", this.textData.Text);

                try
                {
                    SqlDataReader reader3 = command3.ExecuteReader();

                    while (reader3.Read())
                    {
                        KmCustoDose kmDose = new KmCustoDose();
                        kmDose.Total = Convert.ToInt32(reader3["Total"]);
                        this.textDoses.Text = kmDose.Total.ToString();
                    }
                }
                catch (Exception erro)
                {
                    // The doses of the previous carrier or date must not be saved with this one.
                    this.textDoses.Text = "";
                    MessageBox.Show("Não foi possível carregar as doses.Detalhes:" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    con3.Close();
                }
            }
        }

        /// <summary>
        /// Each successful or failed save sets DialogResult, which closes the dialog when it was
        /// opened with ShowDialog and tells the caller whether to refresh.
        /// </summary>
        private void Confirmar_Click(object sender, EventArgs e)
        {
            if (acaoSelecionada == AcaoNaTela.Inserir)
            {
                // Insert needs a whole, non-negative dose count. For example "12" passes, while ""
                // or "1,5" fails the TryParse and the click does nothing, with no message.
                if (int.TryParse(this.textDoses.Text, out int doses) && doses >= 0)
                {
                    Km propriedadeKm = new Km();

                    try
                    {
                        // Only date, both odometer readings and cost are checked for text. A
                        // conversion error in the other fields falls into the outer catch, which
                        // shows the same warning.
                        if (this.textData.Text != string.Empty && this.textData.Text.Length>0 && this.textSaidaKm.Text != string.Empty && this.textSaidaKm.Text.Length>0 && this.textChegadaKm.Text != string.Empty && this.textChegadaKm.Text.Length>0 && this.textCustokm.Text != string.Empty && this.textCustokm.Text.Length>0)


                        {
 
                            propriedadeKm.Data = DateTime.Parse(this.textData.Text);
                            // If no carrier was chosen, SelectedValue is null and ToString throws;
                            // this reaches the "Preencha corretamente" catch.
                            propriedadeKm.IdTransporte = int.Parse(this.comboTrans.SelectedValue.ToString());
                            propriedadeKm.CustoKm = Convert.ToDecimal(this.textCustokm.Text);
                            propriedadeKm.KmSaida = Convert.ToDecimal(this.textSaidaKm.Text);
                            propriedadeKm.KmChegada = Convert.ToDecimal(this.textChegadaKm.Text);
                            propriedadeKm.KmDevido = Convert.ToDecimal(this.textPercorridoKm.Text);
                            propriedadeKm.CustoDevido = Convert.ToDecimal(this.textTotalKm.Text);
                            propriedadeKm.DoseTrans = Convert.ToDecimal(this.textDoses.Text);
                            // Temperatures are taken from Value here, while the edit path parses
                            // the Text of the same controls.
                            propriedadeKm.TempInicial = this.textTempI.Value;
                            propriedadeKm.TempFinal = this.textTempF.Value;


                            KmNegocios novoKm = new KmNegocios();
                            // Inserir reports its result as a string, and the block below
                            // interprets it.
                            string resultado = novoKm.Inserir(propriedadeKm);

                            try
                            {
                                // Only a numeric id counts as success; any other text is the
                                // error returned by Inserir.
                                Convert.ToInt32(resultado);
                                // The message text ends at "Código:" and resultado is not appended
                                // to it.
                                MessageBox.Show("Km cadastrado com sucesso.Código:");
                                this.DialogResult = DialogResult.Yes;
                            }
                            catch
                            {
                                MessageBox.Show("Não foi possível cadastrar.Detalhes:" + resultado, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.DialogResult = DialogResult.No;

                            }
                        }
                        else
                        {
                            MessageBox.Show("Preencha corretamente", "Aviso");
                        }

                        
                    }
                    catch
                    {
                        MessageBox.Show("Preencha corretamente", "Aviso");
                    }
                }
            }
            //quando for alterar os dados
            else if (acaoSelecionada == AcaoNaTela.Alterar)
            {
                // No emptiness check is made on cost. An empty textCustokm makes Convert.ToDecimal
                // throw, and that ends in the warning of the outer catch.
                Km propriedadeKm = new Km();

                try
                {
                    if (this.textData.Text != string.Empty && this.textData.Text.Length > 0 && this.textSaidaKm.Text != string.Empty && this.textSaidaKm.Text.Length > 0 && this.textChegadaKm.Text != string.Empty && this.textChegadaKm.Text.Length > 0)
                    {
                        propriedadeKm.IdKm = Convert.ToInt32(this.textOpe.Text);
                        propriedadeKm.Data = Convert.ToDateTime(this.textData.Text);
                        // The carrier comes from textId, which was loaded from the record and is
                        // never changed by comboAtualiza.
                        propriedadeKm.IdTransporte = int.Parse(this.textId.Text);
                        propriedadeKm.CustoKm = Convert.ToDecimal(this.textCustokm.Text);
                        propriedadeKm.KmSaida = Convert.ToDecimal(this.textSaidaKm.Text);
                        propriedadeKm.KmChegada = Convert.ToDecimal(this.textChegadaKm.Text);
                        propriedadeKm.KmDevido = Convert.ToDecimal(this.textPercorridoKm.Text);
                        propriedadeKm.CustoDevido = Convert.ToDecimal(this.textTotalKm.Text);
                        // Holds either the stored dose count or the value reloaded through
                        // comboAtualiza.
                        propriedadeKm.DoseTrans = Convert.ToDecimal(this.textDoses.Text);
                        propriedadeKm.TempInicial = Convert.ToDecimal(this.textTempI.Text);
                        propriedadeKm.TempFinal = Convert.ToDecimal(this.textTempF.Text);

                        KmNegocios km = new KmNegocios();

                        // Success is judged as in insert mode: a numeric resultado means success,
                        // any other text is shown as the error.
                        string resultado = km.Alterar(propriedadeKm);

                        try
                        {
                            Convert.ToInt32(resultado);
                            MessageBox.Show("Km cadastrado com sucesso.Código:");
                            this.DialogResult = DialogResult.Yes;
                        }
                        catch
                        {
                            MessageBox.Show("Não foi possível cadastrar.Detalhes:" + resultado, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.DialogResult = DialogResult.No;

                        }


                    }
                    else
                    {
                        MessageBox.Show("Preencha corretamente!", "Aviso!");
                    }


                }
                catch
                {
                    MessageBox.Show("Preencha corretamente!", "Aviso!");
                }
            }
            else
            {
                // In any other mode nothing is saved. The only action is a warning when the dose
                // count is zero or less.
                if (Convert.ToInt32(this.textDoses.Text) <= 0)
                {
                    MessageBox.Show("Insira novamente um dia útil após o transporte!", "Aviso! Inserção cancelada!");
                }

            }
        }

        /// <summary>
        /// Enter moves focus to the next tab-stop control and wraps after the last one, so the form
        /// can be filled from the keyboard. It is wired to comboTrans and Confirmar.
        /// </summary>
        private void textSaidaKm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);

            }
        }

        /// <summary>
        /// Close without a DialogResult set; a form shown with ShowDialog then returns
        /// DialogResult.Cancel.
        /// </summary>
        private void Fechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
      

        /// <summary>
        /// Same Enter-to-next-control behaviour, wired to the two odometer fields.
        /// </summary>
        private void textSaidaKm_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);

            }
        }

        /// <summary>
        /// Handles both odometers. Distance is arrival minus departure, and the total is that
        /// distance times the cost per km. For example, departure 1200 and arrival 1350 give 150,
        /// and a cost of 2 gives 300. The total multiplies the value read back from
        /// textPercorridoKm, not distancia itself.
        /// </summary>
        private void textSaidaKm_ValueChanged(object sender, EventArgs e)
        {
            decimal distancia = Convert.ToDecimal(this.textChegadaKm.Text) - Convert.ToDecimal(this.textSaidaKm.Text);
            this.textPercorridoKm.Text = distancia.ToString();

            decimal Total = (Convert.ToDecimal(this.textPercorridoKm.Text) * Convert.ToDecimal(this.textCustokm.Text));
            this.textTotalKm.Text = Total.ToString();
        }

        /// <summary>
        /// Refreshes only textDoses, using the carrier picked in comboAtualiza and the form's date;
        /// the record's carrier in textId stays the same. The combo hides itself again only when
        /// the date length check passes.
        /// </summary>
        private void comboAtualiza_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.textData.Text.Length == 10)//carrega isnull(sum(venda.Doses),0)
            {
                string sql3 = "select isnull(Sum(vend.Doses),0) as Total from TblVendaDoses as vend inner join  TblCliente as cli "
                    + "on vend.IdCliente = cli.IdCliente  where cli.IdTransporte = @IdTransporte"
                    + " and DataVenda = @DataVenda";

                SqlConnection con3 = AcessoDadosSqlServer.getConexao();
                con3.Open();
                SqlCommand command3 = new SqlCommand(sql3, con3);
                // If nothing is selected, the value is null. SqlClient then does not send the
                // parameter, so the query fails, and the catch clears textDoses.
                command3.Parameters.AddWithValue("@IdTransporte", this.comboAtualiza.SelectedValue?.ToString());
                command3.Parameters.AddWithValue("@DataVenda", this.textData.Text);

                try
                {
                    SqlDataReader reader3 = command3.ExecuteReader();

                    while (reader3.Read())
                    {
                        KmCustoDose kmDose = new KmCustoDose();
                        kmDose.Total = Convert.ToInt32(reader3["Total"]);
                        this.textDoses.Text = kmDose.Total.ToString();
                    }
                }
                catch (Exception erro)
                {
                    this.textDoses.Text = "";
                    MessageBox.Show("Não foi possível carregar as doses.Detalhes:" + erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    con3.Close();
                    // Hiding the combo shows CarregarDoses again, since both occupy the same place
                    // on the form.
                    this.comboAtualiza.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows comboAtualiza over this button so a carrier can be chosen for the dose reload.
        /// </summary>
        private void CarregarDoses_Click(object sender, EventArgs e)
        {
            this.comboAtualiza.Visible = true;
        }
    }
}
