namespace SPERMCONTROL_6._0_PED
{
    partial class FrmRequestFix
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRequestFix));
            this.Fechar = new System.Windows.Forms.Button();
            this.Inserir = new System.Windows.Forms.Button();
            this.Excluir = new System.Windows.Forms.Button();
            this.dataGridPedidos = new System.Windows.Forms.DataGridView();
            this.idPedidoAutoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diaSemanaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.diaNomeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idClienteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clienteFornecedorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idRacaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nomeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idTransporteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idEntregaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tipoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.telCDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantidadeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NomeUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.horaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pipetaPorcaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pipetaLeitoaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cATDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.smsDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ativoDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.IdUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pedidoFixoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pedidoFixoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Fechar
            // 
            this.Fechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Fechar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Fechar.ForeColor = System.Drawing.Color.White;
            this.Fechar.Location = new System.Drawing.Point(794, 487);
            this.Fechar.Name = "Fechar";
            this.Fechar.Size = new System.Drawing.Size(89, 29);
            this.Fechar.TabIndex = 25;
            this.Fechar.Text = "&Fechar";
            this.Fechar.UseVisualStyleBackColor = true;
            this.Fechar.Click += new System.EventHandler(this.Fechar_Click_1);
            // 
            // Inserir
            // 
            this.Inserir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Inserir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Inserir.ForeColor = System.Drawing.Color.White;
            this.Inserir.Location = new System.Drawing.Point(604, 487);
            this.Inserir.Name = "Inserir";
            this.Inserir.Size = new System.Drawing.Size(89, 29);
            this.Inserir.TabIndex = 24;
            this.Inserir.Text = "&Inserir";
            this.Inserir.UseVisualStyleBackColor = true;
            this.Inserir.Click += new System.EventHandler(this.Inserir_Click_1);
            // 
            // Excluir
            // 
            this.Excluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Excluir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Excluir.ForeColor = System.Drawing.Color.White;
            this.Excluir.Location = new System.Drawing.Point(699, 487);
            this.Excluir.Name = "Excluir";
            this.Excluir.Size = new System.Drawing.Size(89, 29);
            this.Excluir.TabIndex = 26;
            this.Excluir.Text = "&Excluir";
            this.Excluir.UseVisualStyleBackColor = true;
            this.Excluir.Click += new System.EventHandler(this.Excluir_Click_1);
            // 
            // dataGridPedidos
            // 
            this.dataGridPedidos.AllowUserToAddRows = false;
            this.dataGridPedidos.AllowUserToDeleteRows = false;
            this.dataGridPedidos.AutoGenerateColumns = false;
            this.dataGridPedidos.BackgroundColor = System.Drawing.Color.White;
            this.dataGridPedidos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridPedidos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPedidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idPedidoAutoDataGridViewTextBoxColumn,
            this.diaSemanaDataGridViewTextBoxColumn,
            this.diaNomeDataGridViewTextBoxColumn,
            this.idClienteDataGridViewTextBoxColumn,
            this.clienteFornecedorDataGridViewTextBoxColumn,
            this.idRacaDataGridViewTextBoxColumn,
            this.nomeDataGridViewTextBoxColumn,
            this.idTransporteDataGridViewTextBoxColumn,
            this.idEntregaDataGridViewTextBoxColumn,
            this.tipoDataGridViewTextBoxColumn,
            this.telCDataGridViewTextBoxColumn,
            this.quantidadeDataGridViewTextBoxColumn,
            this.NomeUsuario,
            this.dataDataGridViewTextBoxColumn,
            this.horaDataGridViewTextBoxColumn,
            this.pipetaPorcaDataGridViewTextBoxColumn,
            this.pipetaLeitoaDataGridViewTextBoxColumn,
            this.cATDataGridViewTextBoxColumn,
            this.smsDataGridViewCheckBoxColumn,
            this.ativoDataGridViewCheckBoxColumn,
            this.IdUsuario});
            this.dataGridPedidos.DataSource = this.pedidoFixoBindingSource;
            this.dataGridPedidos.Location = new System.Drawing.Point(12, 28);
            this.dataGridPedidos.Name = "dataGridPedidos";
            this.dataGridPedidos.ReadOnly = true;
            this.dataGridPedidos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridPedidos.Size = new System.Drawing.Size(872, 449);
            this.dataGridPedidos.TabIndex = 21;
            this.dataGridPedidos.DoubleClick += new System.EventHandler(this.dataGridPedidos_DoubleClick);
            // 
            // idPedidoAutoDataGridViewTextBoxColumn
            // 
            this.idPedidoAutoDataGridViewTextBoxColumn.DataPropertyName = "IdPedidoAuto";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.idPedidoAutoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.idPedidoAutoDataGridViewTextBoxColumn.HeaderText = "Cód";
            this.idPedidoAutoDataGridViewTextBoxColumn.Name = "idPedidoAutoDataGridViewTextBoxColumn";
            this.idPedidoAutoDataGridViewTextBoxColumn.ReadOnly = true;
            this.idPedidoAutoDataGridViewTextBoxColumn.Width = 45;
            // 
            // diaSemanaDataGridViewTextBoxColumn
            // 
            this.diaSemanaDataGridViewTextBoxColumn.DataPropertyName = "DiaSemana";
            this.diaSemanaDataGridViewTextBoxColumn.HeaderText = "DiaSemana";
            this.diaSemanaDataGridViewTextBoxColumn.Name = "diaSemanaDataGridViewTextBoxColumn";
            this.diaSemanaDataGridViewTextBoxColumn.ReadOnly = true;
            this.diaSemanaDataGridViewTextBoxColumn.Visible = false;
            // 
            // diaNomeDataGridViewTextBoxColumn
            // 
            this.diaNomeDataGridViewTextBoxColumn.DataPropertyName = "DiaNome";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.diaNomeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.diaNomeDataGridViewTextBoxColumn.HeaderText = "Dia da semana";
            this.diaNomeDataGridViewTextBoxColumn.Name = "diaNomeDataGridViewTextBoxColumn";
            this.diaNomeDataGridViewTextBoxColumn.ReadOnly = true;
            this.diaNomeDataGridViewTextBoxColumn.Width = 110;
            // 
            // idClienteDataGridViewTextBoxColumn
            // 
            this.idClienteDataGridViewTextBoxColumn.DataPropertyName = "IdCliente";
            this.idClienteDataGridViewTextBoxColumn.HeaderText = "IdCliente";
            this.idClienteDataGridViewTextBoxColumn.Name = "idClienteDataGridViewTextBoxColumn";
            this.idClienteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idClienteDataGridViewTextBoxColumn.Visible = false;
            // 
            // clienteFornecedorDataGridViewTextBoxColumn
            // 
            this.clienteFornecedorDataGridViewTextBoxColumn.DataPropertyName = "ClienteFornecedor";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clienteFornecedorDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.clienteFornecedorDataGridViewTextBoxColumn.HeaderText = "ClienteFornecedor";
            this.clienteFornecedorDataGridViewTextBoxColumn.Name = "clienteFornecedorDataGridViewTextBoxColumn";
            this.clienteFornecedorDataGridViewTextBoxColumn.ReadOnly = true;
            this.clienteFornecedorDataGridViewTextBoxColumn.Width = 150;
            // 
            // idRacaDataGridViewTextBoxColumn
            // 
            this.idRacaDataGridViewTextBoxColumn.DataPropertyName = "IdRaca";
            this.idRacaDataGridViewTextBoxColumn.HeaderText = "IdRaca";
            this.idRacaDataGridViewTextBoxColumn.Name = "idRacaDataGridViewTextBoxColumn";
            this.idRacaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idRacaDataGridViewTextBoxColumn.Visible = false;
            // 
            // nomeDataGridViewTextBoxColumn
            // 
            this.nomeDataGridViewTextBoxColumn.DataPropertyName = "Nome";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.nomeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.nomeDataGridViewTextBoxColumn.HeaderText = "Linhagem";
            this.nomeDataGridViewTextBoxColumn.Name = "nomeDataGridViewTextBoxColumn";
            this.nomeDataGridViewTextBoxColumn.ReadOnly = true;
            this.nomeDataGridViewTextBoxColumn.Width = 150;
            // 
            // idTransporteDataGridViewTextBoxColumn
            // 
            this.idTransporteDataGridViewTextBoxColumn.DataPropertyName = "IdTransporte";
            this.idTransporteDataGridViewTextBoxColumn.HeaderText = "IdTransporte";
            this.idTransporteDataGridViewTextBoxColumn.Name = "idTransporteDataGridViewTextBoxColumn";
            this.idTransporteDataGridViewTextBoxColumn.ReadOnly = true;
            this.idTransporteDataGridViewTextBoxColumn.Visible = false;
            // 
            // idEntregaDataGridViewTextBoxColumn
            // 
            this.idEntregaDataGridViewTextBoxColumn.DataPropertyName = "IdEntrega";
            this.idEntregaDataGridViewTextBoxColumn.HeaderText = "IdEntrega";
            this.idEntregaDataGridViewTextBoxColumn.Name = "idEntregaDataGridViewTextBoxColumn";
            this.idEntregaDataGridViewTextBoxColumn.ReadOnly = true;
            this.idEntregaDataGridViewTextBoxColumn.Visible = false;
            // 
            // tipoDataGridViewTextBoxColumn
            // 
            this.tipoDataGridViewTextBoxColumn.DataPropertyName = "Tipo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.tipoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.tipoDataGridViewTextBoxColumn.HeaderText = "Tipo";
            this.tipoDataGridViewTextBoxColumn.Name = "tipoDataGridViewTextBoxColumn";
            this.tipoDataGridViewTextBoxColumn.ReadOnly = true;
            this.tipoDataGridViewTextBoxColumn.Width = 45;
            // 
            // telCDataGridViewTextBoxColumn
            // 
            this.telCDataGridViewTextBoxColumn.DataPropertyName = "TelC";
            this.telCDataGridViewTextBoxColumn.HeaderText = "TelC";
            this.telCDataGridViewTextBoxColumn.Name = "telCDataGridViewTextBoxColumn";
            this.telCDataGridViewTextBoxColumn.ReadOnly = true;
            this.telCDataGridViewTextBoxColumn.Visible = false;
            // 
            // quantidadeDataGridViewTextBoxColumn
            // 
            this.quantidadeDataGridViewTextBoxColumn.DataPropertyName = "Quantidade";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.quantidadeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.quantidadeDataGridViewTextBoxColumn.HeaderText = "Qnd";
            this.quantidadeDataGridViewTextBoxColumn.Name = "quantidadeDataGridViewTextBoxColumn";
            this.quantidadeDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantidadeDataGridViewTextBoxColumn.Width = 50;
            // 
            // NomeUsuario
            // 
            this.NomeUsuario.DataPropertyName = "NomeUsuario";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NomeUsuario.DefaultCellStyle = dataGridViewCellStyle7;
            this.NomeUsuario.HeaderText = "Pedido inserido por";
            this.NomeUsuario.Name = "NomeUsuario";
            this.NomeUsuario.ReadOnly = true;
            this.NomeUsuario.Width = 130;
            // 
            // dataDataGridViewTextBoxColumn
            // 
            this.dataDataGridViewTextBoxColumn.DataPropertyName = "Data";
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.dataDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataDataGridViewTextBoxColumn.HeaderText = "Data";
            this.dataDataGridViewTextBoxColumn.Name = "dataDataGridViewTextBoxColumn";
            this.dataDataGridViewTextBoxColumn.ReadOnly = true;
            this.dataDataGridViewTextBoxColumn.Width = 70;
            // 
            // horaDataGridViewTextBoxColumn
            // 
            this.horaDataGridViewTextBoxColumn.DataPropertyName = "Hora";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.horaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.horaDataGridViewTextBoxColumn.HeaderText = "Hora";
            this.horaDataGridViewTextBoxColumn.Name = "horaDataGridViewTextBoxColumn";
            this.horaDataGridViewTextBoxColumn.ReadOnly = true;
            this.horaDataGridViewTextBoxColumn.Width = 60;
            // 
            // pipetaPorcaDataGridViewTextBoxColumn
            // 
            this.pipetaPorcaDataGridViewTextBoxColumn.DataPropertyName = "PipetaPorca";
            this.pipetaPorcaDataGridViewTextBoxColumn.HeaderText = "PipetaPorca";
            this.pipetaPorcaDataGridViewTextBoxColumn.Name = "pipetaPorcaDataGridViewTextBoxColumn";
            this.pipetaPorcaDataGridViewTextBoxColumn.ReadOnly = true;
            this.pipetaPorcaDataGridViewTextBoxColumn.Visible = false;
            // 
            // pipetaLeitoaDataGridViewTextBoxColumn
            // 
            this.pipetaLeitoaDataGridViewTextBoxColumn.DataPropertyName = "PipetaLeitoa";
            this.pipetaLeitoaDataGridViewTextBoxColumn.HeaderText = "PipetaLeitoa";
            this.pipetaLeitoaDataGridViewTextBoxColumn.Name = "pipetaLeitoaDataGridViewTextBoxColumn";
            this.pipetaLeitoaDataGridViewTextBoxColumn.ReadOnly = true;
            this.pipetaLeitoaDataGridViewTextBoxColumn.Visible = false;
            // 
            // cATDataGridViewTextBoxColumn
            // 
            this.cATDataGridViewTextBoxColumn.DataPropertyName = "CAT";
            this.cATDataGridViewTextBoxColumn.HeaderText = "CAT";
            this.cATDataGridViewTextBoxColumn.Name = "cATDataGridViewTextBoxColumn";
            this.cATDataGridViewTextBoxColumn.ReadOnly = true;
            this.cATDataGridViewTextBoxColumn.Visible = false;
            // 
            // smsDataGridViewCheckBoxColumn
            // 
            this.smsDataGridViewCheckBoxColumn.DataPropertyName = "Sms";
            this.smsDataGridViewCheckBoxColumn.HeaderText = "Sms";
            this.smsDataGridViewCheckBoxColumn.Name = "smsDataGridViewCheckBoxColumn";
            this.smsDataGridViewCheckBoxColumn.ReadOnly = true;
            this.smsDataGridViewCheckBoxColumn.Visible = false;
            // 
            // ativoDataGridViewCheckBoxColumn
            // 
            this.ativoDataGridViewCheckBoxColumn.DataPropertyName = "Ativo";
            this.ativoDataGridViewCheckBoxColumn.HeaderText = "Ativo";
            this.ativoDataGridViewCheckBoxColumn.Name = "ativoDataGridViewCheckBoxColumn";
            this.ativoDataGridViewCheckBoxColumn.ReadOnly = true;
            this.ativoDataGridViewCheckBoxColumn.Visible = false;
            // 
            // IdUsuario
            // 
            this.IdUsuario.DataPropertyName = "IdUsuario";
            this.IdUsuario.HeaderText = "IdUsuario";
            this.IdUsuario.Name = "IdUsuario";
            this.IdUsuario.ReadOnly = true;
            this.IdUsuario.Visible = false;
            // 
            // pedidoFixoBindingSource
            // 
            this.pedidoFixoBindingSource.DataSource = typeof(Objeto_Transferencia.PedidoFixo);
            // 
            // FrmRequestFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(0)))), ((int)(((byte)(121)))));
            this.ClientSize = new System.Drawing.Size(891, 523);
            this.Controls.Add(this.Fechar);
            this.Controls.Add(this.Inserir);
            this.Controls.Add(this.Excluir);
            this.Controls.Add(this.dataGridPedidos);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmRequestFix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pedidos fixos";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pedidoFixoBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button Fechar;
        private System.Windows.Forms.Button Inserir;
        private System.Windows.Forms.Button Excluir;
        private System.Windows.Forms.DataGridView dataGridPedidos;
        private System.Windows.Forms.BindingSource pedidoFixoBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn idPedidoAutoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn diaSemanaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn diaNomeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idClienteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clienteFornecedorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idRacaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nomeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idTransporteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idEntregaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tipoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn telCDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantidadeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NomeUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn horaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pipetaPorcaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pipetaLeitoaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cATDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn smsDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ativoDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdUsuario;
    }
}
