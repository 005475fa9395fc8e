/*
 * Lists the current user's fixed orders in a read-only grid, recolors the form by central name and
 * relabels its buttons by language code. AtualizarGridPedidos is the one reload path, used at
 * construction, after a double-click toggle, after the insert dialog returns Yes and after a
 * delete. A double-click flips the selected order's Ativo flag and saves it. Delete removes the
 * order, then removes a Kanban whose id is the string that delete returned, then records the
 * exclusion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Objeto_Transferencia;
using Negocios;


namespace SPERMCONTROL_6._0_PED
{
    public partial class FrmRequestFix : Form
    {
        /// <summary>
        /// Language code: values 1 to 4 pick button captions, and any other value keeps the
        /// designer captions. It is also passed to the insert dialog.
        /// </summary>
        private int Lingua = 0;
        /// <summary>
        /// Central name, used for the back color and passed to the insert dialog.
        /// </summary>
        private string Central2 = "";
        private int IdUsuario2 = 0;
        public FrmRequestFix(int Lingua2, string Central, int IdUsuario)
        {
            InitializeComponent();
            IdUsuario2 = IdUsuario;
            Central2= Central;
            this.Lingua = Lingua2;
            this.dataGridPedidos.AutoGenerateColumns = false;
            AtualizarGridPedidos(IdUsuario);
            // Only these four names change the color, and an unmatched name keeps the designer
            // back color. Lordalin and LordalinARG share the same color.
            if (Central == "Lordalin")
            {
                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#e30079");
            }
            if (Central == "LordalinARG")
            {
                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#e30079");
            }
            if (Central == "Default")
            {
                this.BackColor = System.Drawing.Color.FromArgb(0, 157, 239);
            }
            if (Central == "COOPER")
            {
                this.BackColor = System.Drawing.ColorTranslator.FromHtml("#019541");
            }
            if (Lingua2 == 1)
            {
                //PORTUGUÊS
                this.Inserir.Text = "Inserir";
                this.Excluir.Text = "Excluir";
                this.Fechar.Text = "Fechar";
            }
            if (Lingua2 == 2)
            {
                //ESPANHOL
                this.Inserir.Text = "Insertar";
                this.Excluir.Text = "Eliminar";
                this.Fechar.Text = "Cerrar";
            }
            if (Lingua2 == 3)
            {
                //NERLANDÊS
                this.Inserir.Text = "Invoegen";
                this.Excluir.Text = "Verwijderen";
                this.Fechar.Text = "Sluiten";
            }
            if (Lingua2 == 4)
            {
                //INGLES
                this.Inserir.Text = "Insert";
                this.Excluir.Text = "Delete";
                this.Fechar.Text = "Close";
            }
        }
        /// <summary>
        /// Queries by user id, not by name. Clearing DataSource first makes the grid rebuild its
        /// rows from the new collection, replacing the designer's binding source.
        /// </summary>
        private void AtualizarGridPedidos(int IdUsuario)
        {
            PedidoFixoNegocio pedidoFixoNegocio = new PedidoFixoNegocio();
            PedidoFixoColecao pedidosFixo = pedidoFixoNegocio.ConsultarPorNome(IdUsuario);

            this.dataGridPedidos.DataSource = null;
            this.dataGridPedidos.DataSource = pedidosFixo;
            this.dataGridPedidos.Update();
            this.dataGridPedidos.Refresh();
        }
        private void Pesquisar_Click(object sender, EventArgs e)
        {
            AtualizarGridPedidos(IdUsuario2);
        }
        private void Fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void dataGridPedidos_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // With no row selected, SelectedRows[0] throws, and the catch reloads the grid and
                // shows "Error".
                PedidoFixo pedidoFixo = (PedidoFixo)this.dataGridPedidos.SelectedRows[0].DataBoundItem;
                PedidoFixoNegocio pedidosFixoNegocio = new PedidoFixoNegocio();


                bool ativo = false;


                // The two tests invert the flag: a stored true yields false. The second test still
                // reads the unchanged pedidoFixo.Ativo, so only one branch runs.
                if (pedidoFixo.Ativo == true)
                {
                    ativo = false;
                }

                if (pedidoFixo.Ativo == false)
                {
                    ativo = true;
                }


                pedidoFixo.Ativo = ativo;

                pedidosFixoNegocio.AlterarAtivo(pedidoFixo);

                MessageBox.Show("Sucess", "OK");
                // Reloads so the grid shows the stored flag rather than the in-memory change.
                AtualizarGridPedidos(IdUsuario2);
            }
            catch
            {
                AtualizarGridPedidos(IdUsuario2);
                MessageBox.Show("Error", "Error");
            }
        }
        private void Inserir_Click_1(object sender, EventArgs e)
        {
            // Opens the insert dialog modally with no record. The grid reloads only when the
            // dialog returns Yes.
            SPERMCONTROL.Pedido_externo.FrmPedidoFixoCadastrar pedidoFixo = new SPERMCONTROL.Pedido_externo.FrmPedidoFixoCadastrar(SPERMCONTROL_4._0_PED.AcaoNaTela.Inserir, null, this.Lingua, Central2, IdUsuario2);
            DialogResult resultado = pedidoFixo.ShowDialog();
            if (resultado == DialogResult.Yes)
            {
                AtualizarGridPedidos(IdUsuario2);
            }
        }

        private void Fechar_Click_1(object sender, EventArgs e)
        {
            Close();
            
        }

        private void Excluir_Click_1(object sender, EventArgs e)
        {


            // A row must be selected, and the user must confirm, before anything is deleted.
            if (this.dataGridPedidos.SelectedRows.Count == 0)
            {
                MessageBox.Show("Nenhum pedido selecionado");
                return;
            }
            DialogResult rest = MessageBox.Show("Tem certeza da exclusão?", "Pergunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (rest == System.Windows.Forms.DialogResult.No)
            {
                return; //Abandona o método
                
            }

            PedidoFixo pedFixo = (PedidoFixo)this.dataGridPedidos.SelectedRows[0].DataBoundItem;

            PedidoFixoNegocio pedidoFixoNegocio = new PedidoFixoNegocio();

            // The order is deleted here, before the try. The returned string is then parsed as the
            // Kanban id.
            string Resultado = pedidoFixoNegocio.Excluir(pedFixo);

            try
            {
                Objeto_Transferencia.Kanban kanban = new Objeto_Transferencia.Kanban();
                KanbanNegocio kanbanNegocio = new KanbanNegocio();
                // A non-numeric result makes Convert.ToInt32 throw, so the catch shows that string
                // as the error detail.
                kanban.IdKanban = Convert.ToInt32(Resultado);
                kanbanNegocio.Excluir(kanban);

                // Runs only after the Kanban delete succeeded.
                pedidoFixoNegocio.RegistroExclusao(pedFixo);
                MessageBox.Show("Pedido excluído com sucesso", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AtualizarGridPedidos(this.IdUsuario2);
            }
            catch
            {
                MessageBox.Show("Não foi possível excluir." + "Detalhes:" + Resultado, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
