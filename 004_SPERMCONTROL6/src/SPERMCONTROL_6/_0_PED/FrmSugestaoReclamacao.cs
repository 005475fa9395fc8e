/*
 * Collects a suggestion or a complaint from a user, stores it as a Comunicacao record through
 * ComunicacaoNegocio and then mails it over SMTP. At construction the form reads row 1 of
 * TblComunicacao into text boxes that are created in field initializers but never added to
 * Controls, so they only hold values in memory. Email later takes the SMTP host and password from
 * those boxes. Confirmar_Click runs the insert first and calls Email only after the insert returns
 * an id. Choosing the complaint option reveals a sales combo that is refilled from the user's
 * sales each time it drops down, and its selected key becomes the record's IdVendas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using AcessoBancoDados;
using Negocios;
using Objeto_Transferencia;

namespace SPERMCONTROL_6._0_PED
{
    /// <summary>
    /// The values passed to the constructor are kept in fields and decide the recipients, the sales
    /// list, the logo and the language of the labels.
    /// </summary>
    public class FrmSugestaoReclamacao : Form
    {
        private PictureBox pictureBox1;
        private TextBox textDescricao;
        private TextBox textAssunto;
        private Label labelAssunto;
        private Label labelDescrever;
        private Label labelData;
        private Label label1;
        private PictureBox pictureBox2;
        private Label Hora;
        private Button Confirmar;
        private Button Fechar;
        /// <summary>
        /// User id from the constructor; it selects the mail recipients, the sales in the lot combo
        /// and the IdUsuario of the stored record.
        /// </summary>
        private int IdUsuario2 = 0;
        /// <summary>
        /// Language code: 2, 3 and 4 replace the Portuguese designer texts with Spanish, Dutch and
        /// English, and any other value keeps Portuguese.
        /// </summary>
        private int Lingua2 = 0;
        private PictureBox picLiquid;
        private PictureBox picFlow;
        private RadioButton radioReclamacao;
        private RadioButton radioSugestao;
        public ComboBox comboLote;
        private Label labelLote;
        /// <summary>
        /// These boxes and check boxes are never shown; AtualizarComunicacao fills the text boxes,
        /// and Email reads textSmtp and textSped.
        /// </summary>
        private TextBox textCPS = new TextBox();
        private TextBox textCPS2 = new TextBox();
        private TextBox textAccount = new TextBox();
        private TextBox textCod = new TextBox();
        private TextBox textEped = new TextBox();
        private TextBox textSped = new TextBox();
        private TextBox textEved = new TextBox();
        private TextBox textSved = new TextBox();
        private TextBox textSmtp = new TextBox();
        private CheckBox checkAtivoSms2 = new CheckBox();
        private CheckBox checkEMAIL2 = new CheckBox();
        private TextBox textComunicadoPed = new TextBox();
        private TextBox textComunicadoEx = new TextBox();
        private TextBox textComunicadoReg = new TextBox();
        private TextBox textComunicadoCr = new TextBox();
        private TextBox textEcr = new TextBox();
        private TextBox textScr = new TextBox();
        /// <summary>
        /// Central name, compared by exact, case-sensitive equality; only two values turn on a logo
        /// and a mail send.
        /// </summary>
        private string Central2 = "";
        private IContainer components = null;
        public FrmSugestaoReclamacao(int IdUsuario, int Lingua, string Central, string Usuario)
        {
            InitializeComponent();
            // Runs before Central2 is assigned, which does not matter because it touches only the
            // hidden boxes; an SQL error here propagates out of the constructor and the form is
            // not created.
            AtualizarComunicacao();
            Central2 = Central;
            comboLote.Visible = false;
            labelLote.Visible = false;
            
            IdUsuario2 = IdUsuario;
            Lingua2 = Lingua;
            // Date and time are captured once, when the form is built.
            Hora.Text = DateTime.Now.ToLongTimeString();
            labelData.Text = DateTime.Now.ToShortDateString();
            // Both logos share one location, so at most one of these branches shows a picture, and
            // other centrals show neither.
            if (Central == "Lordalin")
            {
                picLiquid.Visible = true;
            }
            if (Central == "LordalinARG")
            {
                picFlow.Visible = true;
            }
            if (Lingua2 == 2)
            {
                Text = "Sugerencias y quejas";
                radioSugestao.Text = "Sugerencias";
                radioReclamacao.Text = "Quejas";
                labelAssunto.Text = "Asunto";
                labelDescrever.Text = "Descripción del tema";
                Fechar.Text = "&Cerrar";
                Confirmar.Text = "&Confirmar";
            }
            if (Lingua2 == 3)
            {
                Text = "Suggesties en klachten";
                radioSugestao.Text = "Suggesties";
                radioReclamacao.Text = "Klachten";
                labelAssunto.Text = "Onderwerp";
                labelDescrever.Text = "Beschrijving van het onderwerp";
              Fechar.Text = "&Sluiten";
              Confirmar.Text = "&Bevestigen";
            }
            if (Lingua2 == 4)
            {
                Text = "Suggestions and complaints";
                radioSugestao.Text = "Suggestions";
                radioReclamacao.Text = "Complaints";
                labelAssunto.Text = "Subject";
                labelDescrever.Text = "Subject Description";
                Fechar.Text = "&Close";
                Confirmar.Text = "&Confirm";
            }
        }
        /// <summary>
        /// Loads the settings row with IdComunicacao 1 into the hidden text boxes. If that row is
        /// missing the loop never runs and the boxes stay empty, so Email later gets an empty host;
        /// if several rows matched, the last one read would win.
        /// </summary>
        private void AtualizarComunicacao()
        {
            string strCon = "SELECT * FROM TblComunicacao where IdComunicacao = 1";

            // The connection is opened before the try, so a failure to open throws straight out of
            // the method; once it is open, finally closes it whether reading succeeds or throws.
            SqlConnection con = AcessoDadosSqlServer.getConexao();
            con.Open();
            SqlCommand cmd = new SqlCommand(strCon, con);
            try
            {
                SqlDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    Comunicacao cp = new Comunicacao();
                    cp.IdComunicacao = Convert.ToInt32(r["IdComunicacao"].ToString());
                    cp.CPS = r["CPS"].ToString();
                    cp.Account = r["Account"].ToString();
                    cp.Code = r["Code"].ToString();
                    cp.EmailPed = r["EmailPed"].ToString();
                    cp.SenhaPed = r["SenhaPed"].ToString();
                    cp.EmailVed = r["EmailVed"].ToString();
                    cp.SenhaVed = r["SenhaVed"].ToString();
                    cp.Smtp = r["Smtp"].ToString();
                    // Convert.ToBoolean on the text of a bit column accepts the "True" or "False"
                    // the reader produces; a NULL becomes an empty string and throws
                    // FormatException, which the catch rethrows.
                    cp.AtivaSms = Convert.ToBoolean(r["AtivaSms"].ToString());
                    cp.AtivaEmail = Convert.ToBoolean(r["AtivaEmail"].ToString());
                    cp.ComunicadoPed = r["ComunicadoPed"].ToString();
                    cp.ComunicadoEx = r["ComunicadoEx"].ToString();
                    cp.ComunicadoReg = r["ComunicadoReg"].ToString();
                    cp.ComunicadoCr = r["ComunicadoCr"].ToString();

                    // textCPS2 gets the CPS value followed by the current date and short time.
                    textCPS2.Text = cp.CPS + " - " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();


                    textCPS.Text = cp.CPS;
                    textAccount.Text = cp.Account;
                    textCod.Text = cp.Code;
                    textEped.Text = cp.EmailPed;
                    textSped.Text = cp.SenhaPed;
                    textEved.Text = cp.EmailVed;
                    textSved.Text = cp.SenhaVed;
                    textSmtp.Text = cp.Smtp;

                    textComunicadoPed.Text = cp.ComunicadoPed;
                    textComunicadoEx.Text = cp.ComunicadoEx;
                    textComunicadoReg.Text = cp.ComunicadoReg;
                    textComunicadoCr.Text = cp.ComunicadoCr;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Sends the subject and the description to the contacts of IdUsuario2 and, for the two
        /// known centrals, to their support addresses. Errors are shown here and never thrown.
        /// </summary>
        public void Email()
        {
            try
            {
                // Failures from here up to the inner try come from configuration values; they
                // reach the outer catch and show the "Error Email" box without touching
                // DialogResult.
                var sc = new SmtpClient();
                // The password is the SenhaPed column copied into textSped at construction.
                var nc = new NetworkCredential("usuario.smtp", textSped.Text);
                MailMessage mail = new MailMessage();
                MailAddress fromAddress = new MailAddress("suporte@central.example");
                // The sender defaults to the first address. The LordalinARG branch assigns that
                // same address again.
                if (Central2 == "Lordalin")
                {
                    fromAddress = new MailAddress("helpdesk@central-br.example");
                }
                if (Central2 == "LordalinARG")
                {
                    fromAddress = new MailAddress("suporte@central.example");
                }
                // The host is the Smtp column loaded at construction; if it is empty, Send throws
                // and the inner catch reports it.
                sc.Host = textSmtp.Text;
                // Setting UseDefaultCredentials resets Credentials, so the next line has to come
                // after it; with the two swapped, nc would be lost. It is false because Mono's
                // SmtpClient throws on true, and nc replaces the default credentials anyway.
                sc.UseDefaultCredentials = false;
                sc.Credentials = nc;
                // With EnableSsl on port 587, SmtpClient upgrades the plain connection with
                // STARTTLS.
                sc.EnableSsl = true;
                sc.Port = 587;
                mail.From = fromAddress;
                mail.Subject = textAssunto.Text;
                mail.IsBodyHtml = true;
                // The body is HTML, so the description goes in as typed and the fixed signature
                // follows three line breaks.
                mail.Body = textDescricao.Text + "<br /> <br /> <br /> TN Central Robô";
                try
                {
                    UsuarioNegocios UsuarioController = new UsuarioNegocios();
                    // Recipients come from ConsultarEmailsSGR for the current user;
                    // MailAddressCollection.Add throws on a null, empty or malformed address,
                    // which lands in the inner catch before anything is sent.
                    UsuarioColecao UsuarioColecao = UsuarioController.ConsultarEmailsSGR(IdUsuario2);
                    foreach (Usuario row in UsuarioColecao)
                    {
                        mail.To.Add(row.Email);
                    }
                    // Send is reached only for the two central values; for any other central the
                    // mail is built but not sent and no message appears.
                    if (Central2 == "Lordalin")
                    {
                        mail.To.Add("atendimento@central-br.example");
                        mail.To.Add("helpdesk@central-br.example");
                        sc.Send(mail);
                    }
                    if (Central2 == "LordalinARG")
                    {
                        mail.To.Add("suporte@central.example");
                        mail.To.Add("atendimento@central-ar.example");
                        sc.Send(mail);
                    }
                    if (Central2 == "Lordalin" || Central2 == "LordalinARG")
                    {
                        MessageBox.Show("Enviado com sucesso", "Sucesso");
                    }
                }
                catch (Exception e)
                {
                    // Setting DialogResult closes the form when it was shown with ShowDialog, and
                    // the caller receives No.
                    MessageBox.Show("Não foi possível enviar.Detalhes:" + e.Message, "Error");
                    this.DialogResult = DialogResult.No;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Email");
            }
        }
        private void Fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Every flag is set to false before the radio checks, so only the checked option's flag
        /// ends up true; the radios share a parent and radioSugestao starts checked, so one of the
        /// two branches runs.
        /// </summary>
        private void Confirmar_Click(object sender, EventArgs e)
        {
            try
            {
                Comunicacao comunicacao = new Comunicacao();
                // Data holds today's date at midnight and Hora the short time text, so the time is
                // stored as a string apart from the date.
                comunicacao.Data = DateTime.Today;
                comunicacao.Hora = DateTime.Now.ToShortTimeString();
                comunicacao.IdUsuario = IdUsuario2;
                comunicacao.Assunto = textAssunto.Text;
                comunicacao.Descricao = textDescricao.Text;
                comunicacao.Solucao = "";
                comunicacao.Atendido = false;
                comunicacao.Sugestao = false;
                comunicacao.Reclamacao = false;
                comunicacao.DataAtendimento = new DateTime(2000,1,1);
                if (radioSugestao.Checked)
                {
                    comunicacao.Sugestao = true;
                    comunicacao.IdVendas = 0;
                    comunicacao.Lote = "";
                }
                if (radioReclamacao.Checked)
                {
                    comunicacao.Reclamacao = true;
                    // SelectedValue is the dictionary key, the sale's IdVenda. If the combo was
                    // never opened or nothing is selected it is null, and Convert.ToInt32(null)
                    // gives 0 with an empty Lote, the same values a suggestion stores.
                    comunicacao.IdVendas = Convert.ToInt32(comboLote.SelectedValue);
                    comunicacao.Lote = comboLote.Text;
                }


                ComunicacaoNegocio ComunicacaoController = new ComunicacaoNegocio();
                // The record is stored before any mail is sent. Email catches its own errors, so a
                // failed send never reaches the catch below and the insert stays. If Inserir
                // fails, it returns the error text instead of the new id, the conversion throws
                // and no mail goes out.
                string inserir = ComunicacaoController.Inserir(comunicacao);
                Convert.ToInt32(inserir);
                    Email();
                    MessageBox.Show("Informado com sucesso", "Sucesso");
     
                // Clearing the combo's DataSource empties its list; the next DropDown reloads it.
                textAssunto.Text = "";
                textDescricao.Text = "";
                comboLote.DataSource = null;
            }
            catch (Exception)
            {
                // Any exception before or during the insert, including the failed id conversion,
                // lands here; the fields keep their text so the user can try again.
                MessageBox.Show("Erro não inserido", "Error");
            }
        }
        /// <summary>
        /// Handles CheckedChanged for both radios and reads their Checked state instead of sender,
        /// so either event leaves the layout matching the checked option. In complaint mode the
        /// description moves from y 167 to 230 and shrinks from 328 to 263 high, ending at 493
        /// instead of 495, which frees y 142 to 199 for the lot label and combo while staying above
        /// the buttons at y 501.
        /// </summary>
        private void radioReclamacao_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSugestao.Checked)
            {
                comboLote.Visible = false;
                labelLote.Visible = false;

                labelDescrever.Location = new Point(12, 142);

                textDescricao.Size = new Size(532, 328);
                textDescricao.Location = new Point(12, 167);
            }
            if (radioReclamacao.Checked)
            {
                comboLote.Visible = true;
                labelLote.Visible = true;
                labelDescrever.Location = new Point(12, 209);
                labelDescrever.Size = new Size(159, 20);

                textDescricao.Size = new Size(532, 263);
                textDescricao.Location = new Point(12, 230);
            }
        }
        /// <summary>
        /// Rebuilds the lot list on every opening, so sales added meanwhile appear. Each item shows
        /// date, Tattoo, Linhagem, Tipo and Doses joined by " - ", keyed by IdVenda. Two sales with
        /// the same IdVenda make Dictionary.Add throw; the message is shown and the combo keeps its
        /// previous list.
        /// </summary>
        private void comboLote_DropDown(object sender, EventArgs e)
        {
            try
            {
                Dictionary<int, string> lotes = new Dictionary<int, string>();
                ListarComboSugestaoReclamacao controleVenda = new ListarComboSugestaoReclamacao();
                List<Objeto_Transferencia.Pedidos> resultado = controleVenda.listar(IdUsuario2);
                foreach (Objeto_Transferencia.Pedidos venda in resultado)
                {
                    lotes.Add(venda.IdVenda, venda.Datavenda.ToShortDateString() + " - " + venda.Tattoo + " - " + venda.Linhagem + " - " + venda.Tipo + " - " + venda.Doses.ToString());
                }
                // A BindingSource over the dictionary exposes KeyValuePair items, hence Value as
                // the display member and Key as the value member.
                comboLote.DataSource = new BindingSource(lotes, null);
                comboLote.DisplayMember = "Value";
                comboLote.ValueMember = "Key";
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The lot label and combo sit where the top of the description box is and
        /// are hidden by the constructor; both logos share one spot and start hidden; pictureBox1
        /// fills the form and is added last, which puts it at the back of the z-order behind every
        /// other control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSugestaoReclamacao));
            this.pictureBox1 = new PictureBox();
            this.textDescricao = new TextBox();
            this.textAssunto = new TextBox();
            this.labelAssunto = new Label();
            this.labelDescrever = new Label();
            this.labelData = new Label();
            this.label1 = new Label();
            this.pictureBox2 = new PictureBox();
            this.Hora = new Label();
            this.Confirmar = new Button();
            this.Fechar = new Button();
            this.picLiquid = new PictureBox();
            this.picFlow = new PictureBox();
            this.radioReclamacao = new RadioButton();
            this.radioSugestao = new RadioButton();
            this.comboLote = new ComboBox();
            this.labelLote = new Label();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.picLiquid)).BeginInit();
            ((ISupportInitialize)(this.picFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(901, 571);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // textDescricao
            // 
            this.textDescricao.BackColor = Color.Gainsboro;
            this.textDescricao.BorderStyle = BorderStyle.None;
            this.textDescricao.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textDescricao.Location = new Point(12, 167);
            this.textDescricao.MaxLength = 500;
            this.textDescricao.Multiline = true;
            this.textDescricao.Name = "textDescricao";
            this.textDescricao.Size = new Size(532, 328);
            this.textDescricao.TabIndex = 1;
            // 
            // textAssunto
            // 
            this.textAssunto.BackColor = Color.Gainsboro;
            this.textAssunto.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textAssunto.Location = new Point(12, 103);
            this.textAssunto.MaxLength = 150;
            this.textAssunto.Name = "textAssunto";
            this.textAssunto.Size = new Size(532, 26);
            this.textAssunto.TabIndex = 2;
            // 
            // labelAssunto
            // 
            this.labelAssunto.AutoSize = true;
            this.labelAssunto.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelAssunto.Location = new Point(12, 79);
            this.labelAssunto.Name = "labelAssunto";
            this.labelAssunto.Size = new Size(72, 20);
            this.labelAssunto.TabIndex = 4;
            this.labelAssunto.Text = "Assunto:";
            // 
            // labelDescrever
            // 
            this.labelDescrever.AutoSize = true;
            this.labelDescrever.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDescrever.Location = new Point(12, 141);
            this.labelDescrever.Name = "labelDescrever";
            this.labelDescrever.Size = new Size(159, 20);
            this.labelDescrever.TabIndex = 5;
            this.labelDescrever.Text = "Descrever o assunto:";
            // 
            // labelData
            // 
            this.labelData.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.labelData.AutoSize = true;
            this.labelData.BackColor = Color.Black;
            this.labelData.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelData.ForeColor = Color.FromArgb(177, 0, 96);
            this.labelData.Location = new Point(774, 66);
            this.labelData.Name = "labelData";
            this.labelData.Size = new Size(131, 29);
            this.labelData.TabIndex = 15;
            this.labelData.Text = "00/00/0000";
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Black;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(805, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Solnolio";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(695, 17);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(80, 78);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 13;
            this.pictureBox2.TabStop = false;
            // 
            // Hora
            // 
            this.Hora.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Hora.AutoSize = true;
            this.Hora.BackColor = Color.Black;
            this.Hora.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Hora.ForeColor = Color.White;
            this.Hora.Location = new Point(786, 37);
            this.Hora.Name = "Hora";
            this.Hora.Size = new Size(103, 29);
            this.Hora.TabIndex = 12;
            this.Hora.Text = "00:00:00";
            // 
            // Confirmar
            // 
            this.Confirmar.BackColor = Color.Transparent;
            this.Confirmar.FlatStyle = FlatStyle.Popup;
            this.Confirmar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Confirmar.ForeColor = Color.Black;
            this.Confirmar.ImeMode = ImeMode.NoControl;
            this.Confirmar.Location = new Point(399, 501);
            this.Confirmar.Name = "Confirmar";
            this.Confirmar.Size = new Size(145, 30);
            this.Confirmar.TabIndex = 16;
            this.Confirmar.Text = "&Confirmar";
            this.Confirmar.UseVisualStyleBackColor = false;
            this.Confirmar.Click += new EventHandler(this.Confirmar_Click);
            // 
            // Fechar
            // 
            this.Fechar.BackColor = Color.Transparent;
            this.Fechar.FlatStyle = FlatStyle.Popup;
            this.Fechar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Fechar.ForeColor = Color.Black;
            this.Fechar.ImeMode = ImeMode.NoControl;
            this.Fechar.Location = new Point(251, 501);
            this.Fechar.Name = "Fechar";
            this.Fechar.Size = new Size(142, 30);
            this.Fechar.TabIndex = 17;
            this.Fechar.Text = "&Fechar";
            this.Fechar.UseVisualStyleBackColor = false;
            this.Fechar.Click += new EventHandler(this.Fechar_Click);
            // 
            // picLiquid
            // 
            this.picLiquid.Image = ((Image)(resources.GetObject("picLiquid.Image")));
            this.picLiquid.Location = new Point(706, 491);
            this.picLiquid.Name = "picLiquid";
            this.picLiquid.Size = new Size(195, 80);
            this.picLiquid.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLiquid.TabIndex = 18;
            this.picLiquid.TabStop = false;
            this.picLiquid.Visible = false;
            // 
            // picFlow
            // 
            this.picFlow.Image = ((Image)(resources.GetObject("picFlow.Image")));
            this.picFlow.Location = new Point(706, 491);
            this.picFlow.Name = "picFlow";
            this.picFlow.Size = new Size(195, 80);
            this.picFlow.SizeMode = PictureBoxSizeMode.Zoom;
            this.picFlow.TabIndex = 19;
            this.picFlow.TabStop = false;
            this.picFlow.Visible = false;
            // 
            // radioReclamacao
            // 
            this.radioReclamacao.AutoSize = true;
            this.radioReclamacao.BackColor = Color.Black;
            this.radioReclamacao.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioReclamacao.ForeColor = Color.White;
            this.radioReclamacao.Location = new Point(204, 28);
            this.radioReclamacao.Name = "radioReclamacao";
            this.radioReclamacao.Size = new Size(124, 24);
            this.radioReclamacao.TabIndex = 20;
            this.radioReclamacao.Text = "Reclamações";
            this.radioReclamacao.UseVisualStyleBackColor = false;
            this.radioReclamacao.CheckedChanged += new EventHandler(this.radioReclamacao_CheckedChanged);
            // 
            // radioSugestao
            // 
            this.radioSugestao.AutoSize = true;
            this.radioSugestao.BackColor = Color.Black;
            this.radioSugestao.Checked = true;
            this.radioSugestao.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioSugestao.ForeColor = Color.White;
            this.radioSugestao.Location = new Point(43, 28);
            this.radioSugestao.Name = "radioSugestao";
            this.radioSugestao.Size = new Size(104, 24);
            this.radioSugestao.TabIndex = 21;
            this.radioSugestao.TabStop = true;
            this.radioSugestao.Text = "Sugestões";
            this.radioSugestao.UseVisualStyleBackColor = false;
            this.radioSugestao.CheckedChanged += new EventHandler(this.radioReclamacao_CheckedChanged);
            // 
            // comboLote
            // 
            this.comboLote.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboLote.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboLote.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLote.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboLote.FormattingEnabled = true;
            this.comboLote.Location = new Point(12, 167);
            this.comboLote.Name = "comboLote";
            this.comboLote.Size = new Size(532, 32);
            this.comboLote.TabIndex = 22;
            this.comboLote.DropDown += new EventHandler(this.comboLote_DropDown);
            // 
            // labelLote
            // 
            this.labelLote.AutoSize = true;
            this.labelLote.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelLote.Location = new Point(12, 142);
            this.labelLote.Name = "labelLote";
            this.labelLote.Size = new Size(149, 20);
            this.labelLote.TabIndex = 23;
            this.labelLote.Text = "Lote com problema:";
            // 
            // FrmSugestaoReclamacao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(901, 571);
            this.Controls.Add(this.labelLote);
            this.Controls.Add(this.comboLote);
            this.Controls.Add(this.radioSugestao);
            this.Controls.Add(this.radioReclamacao);
            this.Controls.Add(this.Confirmar);
            this.Controls.Add(this.Fechar);
            this.Controls.Add(this.labelData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.Hora);
            this.Controls.Add(this.labelDescrever);
            this.Controls.Add(this.labelAssunto);
            this.Controls.Add(this.textAssunto);
            this.Controls.Add(this.textDescricao);
            this.Controls.Add(this.picFlow);
            this.Controls.Add(this.picLiquid);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmSugestaoReclamacao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sugestões e reclamações";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.picLiquid)).EndInit();
            ((ISupportInitialize)(this.picFlow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
