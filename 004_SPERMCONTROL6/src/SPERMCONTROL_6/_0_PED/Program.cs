/*
 * Chooses the window to run from the command-line arguments and passes it the user, language and
 * central those arguments carry; absent arguments take the defaults set at the top of Main.
 */
using System;
using System.Windows.Forms;
using Negocios;
using Objeto_Transferencia;
using SPERMCONTROL_4._0_PED;

namespace SPERMCONTROL_6._0_PED
{
    static class Program
    {
        /// <summary>
        /// Argumentos: tela (pedidofixo, km ou sugestao), IdUsuario, Lingua (1 a 4), Central e,
        /// para km, o IdKm da viagem a alterar.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string tela = args.Length > 0 ? args[0] : "pedidofixo";
            // int.Parse throws FormatException for a non-numeric user, language or IdKm argument,
            // which ends the program before any window opens.
            int idUsuario = args.Length > 1 ? int.Parse(args[1]) : 1;
            int lingua = args.Length > 2 ? int.Parse(args[2]) : 1;
            string central = args.Length > 3 ? args[3] : "Default";

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form form;
            if (tela == "km" && args.Length > 4)
            {
                int idKm = int.Parse(args[4]);
                // Asks KmNegocios for the user's Km records with an empty name over the widest
                // date range, then picks the one with the given IdKm. When none matches, Find
                // gives null and the form still opens in Alterar mode with it.
                Km kilo = new KmNegocios().ConsultarPorNome("", new DateTime(1900, 1, 1), new DateTime(9999, 12, 31), idUsuario).Find(k => k.IdKm == idKm);
                form = new FrmKmGridCadastrando(AcaoNaTela.Alterar, kilo, idUsuario);
            }
            else if (tela == "km")
            {
                form = new FrmKmGridCadastrando(AcaoNaTela.Inserir, null, idUsuario);
            }
            else if (tela == "sugestao")
            {
                form = new FrmSugestaoReclamacao(idUsuario, lingua, central, "");
            }
            else
            {
                form = new FrmRequestFix(lingua, central, idUsuario);
            }
            Application.Run(form);
        }
    }
}
