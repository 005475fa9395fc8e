using System.Reflection;
using System.Windows.Forms;
using SPERMCONTROL_4._0_PED;
using Xunit;

namespace SPERMCONTROL.Tests
{
    public class TelasTests
    {
        /// <summary>
        /// Digita no NumericUpDown como o usuário (UserEdit, que a tecla marca) e lê o valor, que o
        /// valida e dispara ValueChanged.
        /// </summary>
        private static void Digitar(Form tela, string nome, string texto)
        {
            var campo = (NumericUpDown)tela.Controls.Find(nome, true)[0];
            campo.Text = texto;
            typeof(UpDownBase).GetProperty("UserEdit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(campo, true);
            Assert.Equal(decimal.Parse(texto), campo.Value);
        }

        [Fact]
        public void ViagemCalculaDistanciaETotalPeloHodometro()
        {
            using (var tela = new FrmKmGridCadastrando(AcaoNaTela.Inserir, null, 1))
            {
                tela.Controls.Find("textCustokm", true)[0].Text = "1,50";
                Digitar(tela, "textSaidaKm", "1200");
                Digitar(tela, "textChegadaKm", "1350");

                Assert.Equal("150", tela.Controls.Find("textPercorridoKm", true)[0].Text);
                Assert.Equal("225,00", tela.Controls.Find("textTotalKm", true)[0].Text);
            }
        }
    }
}
