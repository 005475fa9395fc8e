namespace SPERMCONTROL_4._0_PED
{
    partial class FrmKmGridCadastrando
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKmGridCadastrando));
            this.textId = new System.Windows.Forms.TextBox();
            this.textDoses = new System.Windows.Forms.TextBox();
            this.comboTrans = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textCustokm = new System.Windows.Forms.TextBox();
            this.textOpe = new System.Windows.Forms.TextBox();
            this.Confirmar = new System.Windows.Forms.Button();
            this.Fechar = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textTempI = new System.Windows.Forms.NumericUpDown();
            this.textTempF = new System.Windows.Forms.NumericUpDown();
            this.CarregarDoses = new System.Windows.Forms.Button();
            this.comboAtualiza = new System.Windows.Forms.ComboBox();
            this.textData = new System.Windows.Forms.DateTimePicker();
            this.textChegadaKm = new System.Windows.Forms.NumericUpDown();
            this.textSaidaKm = new System.Windows.Forms.NumericUpDown();
            this.textPercorridoKm = new System.Windows.Forms.NumericUpDown();
            this.textTotalKm = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.textTempI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTempF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textChegadaKm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSaidaKm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPercorridoKm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalKm)).BeginInit();
            this.SuspendLayout();
            // 
            // textId
            // 
            this.textId.Location = new System.Drawing.Point(309, 3);
            this.textId.Name = "textId";
            this.textId.Size = new System.Drawing.Size(28, 20);
            this.textId.TabIndex = 57;
            this.textId.Visible = false;
            // 
            // textDoses
            // 
            this.textDoses.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDoses.Location = new System.Drawing.Point(183, 174);
            this.textDoses.Name = "textDoses";
            this.textDoses.Size = new System.Drawing.Size(154, 31);
            this.textDoses.TabIndex = 56;
            this.textDoses.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboTrans
            // 
            this.comboTrans.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboTrans.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTrans.FormattingEnabled = true;
            this.comboTrans.Location = new System.Drawing.Point(23, 111);
            this.comboTrans.Name = "comboTrans";
            this.comboTrans.Size = new System.Drawing.Size(314, 33);
            this.comboTrans.TabIndex = 3;
            this.comboTrans.DropDown += new System.EventHandler(this.comboTrans_DropDown);
            this.comboTrans.SelectionChangeCommitted += new System.EventHandler(this.comboTrans_SelectionChangeCommitted);
            this.comboTrans.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textSaidaKm_KeyUp);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(272, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 52;
            this.label12.Text = "T° Final:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(190, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "T° inicial:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label9.Location = new System.Drawing.Point(193, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 20);
            this.label9.TabIndex = 50;
            this.label9.Text = "Doses transp:";
            // 
            // textCustokm
            // 
            this.textCustokm.BackColor = System.Drawing.Color.White;
            this.textCustokm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCustokm.Location = new System.Drawing.Point(23, 174);
            this.textCustokm.Name = "textCustokm";
            this.textCustokm.Size = new System.Drawing.Size(140, 31);
            this.textCustokm.TabIndex = 45;
            this.textCustokm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textOpe
            // 
            this.textOpe.Location = new System.Drawing.Point(263, 3);
            this.textOpe.Name = "textOpe";
            this.textOpe.Size = new System.Drawing.Size(28, 20);
            this.textOpe.TabIndex = 47;
            this.textOpe.Visible = false;
            // 
            // Confirmar
            // 
            this.Confirmar.BackColor = System.Drawing.Color.White;
            this.Confirmar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Confirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.Confirmar.Location = new System.Drawing.Point(229, 436);
            this.Confirmar.Name = "Confirmar";
            this.Confirmar.Size = new System.Drawing.Size(138, 40);
            this.Confirmar.TabIndex = 6;
            this.Confirmar.Text = "&Confirmar";
            this.Confirmar.UseVisualStyleBackColor = false;
            this.Confirmar.Click += new System.EventHandler(this.Confirmar_Click);
            this.Confirmar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textSaidaKm_KeyUp);
            // 
            // Fechar
            // 
            this.Fechar.BackColor = System.Drawing.Color.White;
            this.Fechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Fechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.Fechar.Location = new System.Drawing.Point(82, 436);
            this.Fechar.Name = "Fechar";
            this.Fechar.Size = new System.Drawing.Size(138, 40);
            this.Fechar.TabIndex = 7;
            this.Fechar.Text = "&Fechar";
            this.Fechar.UseVisualStyleBackColor = false;
            this.Fechar.Click += new System.EventHandler(this.Fechar_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label8.Location = new System.Drawing.Point(180, 335);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 24);
            this.label8.TabIndex = 41;
            this.label8.Text = "Total Km:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label7.Location = new System.Drawing.Point(21, 334);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 24);
            this.label7.TabIndex = 42;
            this.label7.Text = "Km rodado:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label6.Location = new System.Drawing.Point(180, 265);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 24);
            this.label6.TabIndex = 44;
            this.label6.Text = "Chegada Km:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label5.Location = new System.Drawing.Point(25, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 24);
            this.label5.TabIndex = 43;
            this.label5.Text = "Saída Km:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Location = new System.Drawing.Point(23, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 24);
            this.label4.TabIndex = 46;
            this.label4.Text = "Custo Km:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label3.Location = new System.Drawing.Point(19, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 24);
            this.label3.TabIndex = 49;
            this.label3.Text = "Transportador:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label2.Location = new System.Drawing.Point(21, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 24);
            this.label2.TabIndex = 48;
            this.label2.Text = "Data:";
            // 
            // textTempI
            // 
            this.textTempI.DecimalPlaces = 1;
            this.textTempI.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTempI.Location = new System.Drawing.Point(183, 47);
            this.textTempI.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.textTempI.Name = "textTempI";
            this.textTempI.Size = new System.Drawing.Size(74, 31);
            this.textTempI.TabIndex = 1;
            this.textTempI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textTempF
            // 
            this.textTempF.DecimalPlaces = 1;
            this.textTempF.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTempF.Location = new System.Drawing.Point(263, 47);
            this.textTempF.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.textTempF.Name = "textTempF";
            this.textTempF.Size = new System.Drawing.Size(76, 31);
            this.textTempF.TabIndex = 2;
            this.textTempF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CarregarDoses
            // 
            this.CarregarDoses.BackColor = System.Drawing.Color.Blue;
            this.CarregarDoses.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CarregarDoses.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CarregarDoses.ForeColor = System.Drawing.Color.White;
            this.CarregarDoses.Location = new System.Drawing.Point(24, 224);
            this.CarregarDoses.Name = "CarregarDoses";
            this.CarregarDoses.Size = new System.Drawing.Size(313, 31);
            this.CarregarDoses.TabIndex = 60;
            this.CarregarDoses.Text = "Atualizar Doses Transportadas";
            this.CarregarDoses.UseVisualStyleBackColor = false;
            this.CarregarDoses.Click += new System.EventHandler(this.CarregarDoses_Click);
            // 
            // comboAtualiza
            // 
            this.comboAtualiza.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboAtualiza.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboAtualiza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAtualiza.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboAtualiza.FormattingEnabled = true;
            this.comboAtualiza.Location = new System.Drawing.Point(23, 225);
            this.comboAtualiza.Margin = new System.Windows.Forms.Padding(2);
            this.comboAtualiza.Name = "comboAtualiza";
            this.comboAtualiza.Size = new System.Drawing.Size(314, 33);
            this.comboAtualiza.TabIndex = 61;
            this.comboAtualiza.Visible = false;
            this.comboAtualiza.SelectionChangeCommitted += new System.EventHandler(this.comboAtualiza_SelectionChangeCommitted);
            // 
            // textData
            // 
            this.textData.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.textData.Location = new System.Drawing.Point(23, 47);
            this.textData.Name = "textData";
            this.textData.Size = new System.Drawing.Size(146, 31);
            this.textData.TabIndex = 0;
            // 
            // textChegadaKm
            // 
            this.textChegadaKm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textChegadaKm.Location = new System.Drawing.Point(185, 295);
            this.textChegadaKm.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.textChegadaKm.Name = "textChegadaKm";
            this.textChegadaKm.Size = new System.Drawing.Size(152, 31);
            this.textChegadaKm.TabIndex = 5;
            this.textChegadaKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textChegadaKm.ValueChanged += new System.EventHandler(this.textSaidaKm_ValueChanged);
            this.textChegadaKm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textSaidaKm_KeyUp_1);
            // 
            // textSaidaKm
            // 
            this.textSaidaKm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textSaidaKm.Location = new System.Drawing.Point(23, 295);
            this.textSaidaKm.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.textSaidaKm.Name = "textSaidaKm";
            this.textSaidaKm.Size = new System.Drawing.Size(152, 31);
            this.textSaidaKm.TabIndex = 4;
            this.textSaidaKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textSaidaKm.ValueChanged += new System.EventHandler(this.textSaidaKm_ValueChanged);
            this.textSaidaKm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textSaidaKm_KeyUp_1);
            // 
            // textPercorridoKm
            // 
            this.textPercorridoKm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPercorridoKm.Location = new System.Drawing.Point(23, 361);
            this.textPercorridoKm.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.textPercorridoKm.Name = "textPercorridoKm";
            this.textPercorridoKm.Size = new System.Drawing.Size(152, 31);
            this.textPercorridoKm.TabIndex = 65;
            this.textPercorridoKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textTotalKm
            // 
            this.textTotalKm.DecimalPlaces = 2;
            this.textTotalKm.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTotalKm.Location = new System.Drawing.Point(185, 361);
            this.textTotalKm.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.textTotalKm.Name = "textTotalKm";
            this.textTotalKm.Size = new System.Drawing.Size(152, 31);
            this.textTotalKm.TabIndex = 66;
            this.textTotalKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FrmKmGridCadastrando
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(381, 494);
            this.Controls.Add(this.textTotalKm);
            this.Controls.Add(this.textPercorridoKm);
            this.Controls.Add(this.textSaidaKm);
            this.Controls.Add(this.textChegadaKm);
            this.Controls.Add(this.textData);
            this.Controls.Add(this.comboAtualiza);
            this.Controls.Add(this.CarregarDoses);
            this.Controls.Add(this.textTempF);
            this.Controls.Add(this.textTempI);
            this.Controls.Add(this.textId);
            this.Controls.Add(this.textDoses);
            this.Controls.Add(this.comboTrans);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textCustokm);
            this.Controls.Add(this.textOpe);
            this.Controls.Add(this.Confirmar);
            this.Controls.Add(this.Fechar);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKmGridCadastrando";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Kilometragem";
            ((System.ComponentModel.ISupportInitialize)(this.textTempI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTempF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textChegadaKm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSaidaKm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPercorridoKm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTotalKm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textId;
        private System.Windows.Forms.TextBox textDoses;
        private System.Windows.Forms.ComboBox comboTrans;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textCustokm;
        private System.Windows.Forms.TextBox textOpe;
        private System.Windows.Forms.Button Confirmar;
        private System.Windows.Forms.Button Fechar;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown textTempI;
        private System.Windows.Forms.NumericUpDown textTempF;
        private System.Windows.Forms.Button CarregarDoses;
        private System.Windows.Forms.ComboBox comboAtualiza;
        private System.Windows.Forms.DateTimePicker textData;
        private System.Windows.Forms.NumericUpDown textChegadaKm;
        private System.Windows.Forms.NumericUpDown textSaidaKm;
        private System.Windows.Forms.NumericUpDown textPercorridoKm;
        private System.Windows.Forms.NumericUpDown textTotalKm;
    }
}
