using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SPERMCONTROL.Tests
{
    /// <summary>
    /// Usa as telas como o usuário: um Timer do WinForms, que roda também dentro dos laços modais,
    /// fecha cada caixa de mensagem (guardando o texto, respondendo o que foi pedido ou OK) e opera
    /// os diálogos que as telas abrem.
    /// </summary>
    public sealed class Operador : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> vistos = new HashSet<Form>();
        private readonly Queue<DialogResult> respostas = new Queue<DialogResult>();
        private readonly Dictionary<Type, Action<Form>> dialogos = new Dictionary<Type, Action<Form>>();
        public readonly List<string> Mensagens = new List<string>();

        public Operador()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public void Responder(DialogResult resposta)
        {
            respostas.Enqueue(resposta);
        }

        public void Quando<T>(Action<T> acao) where T : Form
        {
            dialogos[typeof(T)] = f => acao((T)f);
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !vistos.Add(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Mensagens.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = respostas.Count > 0 ? respostas.Dequeue() : DialogResult.OK;
                }
                else if (dialogos.TryGetValue(f.GetType(), out var acao))
                {
                    // Fora do Tick, para que as caixas que a ação abrir também sejam fechadas.
                    f.BeginInvoke(new Action(() => acao(f)));
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        public static T Controle<T>(Control tela, string nome) where T : Control
        {
            return (T)tela.Controls.Find(nome, true).Single();
        }

        /// <summary>Dispara o evento do controle como a ação do usuário o dispara.</summary>
        public static void Disparar(Control controle, string evento)
        {
            controle.GetType().GetMethod("On" + evento, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
                .Invoke(controle, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Digita no NumericUpDown como o usuário (UserEdit, que a tecla marca) e lê o valor, que o
        /// valida e dispara ValueChanged.
        /// </summary>
        public static void Digitar(Control tela, string nome, string texto)
        {
            var campo = Controle<NumericUpDown>(tela, nome);
            campo.Text = texto;
            typeof(UpDownBase).GetProperty("UserEdit", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(campo, true);
            Xunit.Assert.Equal(decimal.Parse(texto), campo.Value);
        }
    }
}
