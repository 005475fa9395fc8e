/*
 * Logs and searches messages sent to clients (Correio). Inserir stores one record of the SMS and
 * email flags, texts and contacts. ConsultarPorNome lists records by two dates and a name. Both
 * use one shared AcessoDadosSqlServer instance and clear its parameters first. Inserir reports
 * failure as a returned message, while the search rethrows it wrapped in a new Exception.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class CorreioNegocio
    {
        #region Instanciacao da classe AcessoDadosSqlServer
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        #endregion 
        

        /// <summary>
        /// Cliente is sent as the client's numeric id. The search returns it with the client's name
        /// in ClienteFornecedor.
        /// </summary>
        public string Inserir(Correio cor)
        {
            try
            {
                
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", cor.Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora", cor.Hora);
                acessoDadosSqlServer.AdicionarParametros("@Cliente", cor.Cliente);
                acessoDadosSqlServer.AdicionarParametros("@Sms", cor.Sms);
                acessoDadosSqlServer.AdicionarParametros("@Email", cor.Email);
                acessoDadosSqlServer.AdicionarParametros("@MenSms", cor.MenSms);
                acessoDadosSqlServer.AdicionarParametros("@MenEmail", cor.MenEmail);
                acessoDadosSqlServer.AdicionarParametros("@ContatoSms", cor.ContatoSms);
                acessoDadosSqlServer.AdicionarParametros("@ContatoEmail", cor.ContatoEmail);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblCorreioInserir");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Returns one Correio per row as a new CorreioColecao, which is empty when nothing
        /// matches.
        /// </summary>
        public CorreioColecao ConsultarPorNome(DateTime Data,DateTime Data2,string Nome)
        {
            try
            {
                CorreioColecao correioColecao = new CorreioColecao();
                acessoDadosSqlServer.LimparParametros();
                // The parameter order here is Data, Data2, Nome, unlike ColetaNegocio, which adds
                // the name first.
                acessoDadosSqlServer.AdicionarParametros3("@Data", Data,"@Data2",Data2, "@Nome",Nome);

                DataTable dataTableCorres = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblCorreioConsultarPorNome");
                foreach (DataRow linha in dataTableCorres.Rows)
                {
                    Correio correio = new Correio();
                    correio.IdCorreio = Convert.ToInt32(linha["IdCorreio"]);
                    correio.Data = Convert.ToDateTime(linha["Data"]);
                    correio.Hora = Convert.ToString(linha["Hora"]);
                    correio.Cliente = Convert.ToInt32(linha["Cliente"]);
                    correio.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    // Sms and Email are read with Convert.ToBoolean, so a NULL in either column
                    // throws and ends the search.
                    correio.Sms = Convert.ToBoolean(linha["Sms"]);
                    correio.Email = Convert.ToBoolean(linha["Email"]);
                    correio.MenSms = Convert.ToString(linha["MenSms"]);
                    correio.MenEmail = Convert.ToString(linha["MenEmail"]);
                    correio.ContatoSms = Convert.ToString(linha["ContatoSms"]);
                    correio.ContatoEmail = Convert.ToString(linha["ContatoEmail"]);


                    correioColecao.Add(correio);

                }

                return correioColecao;
            }
            catch (Exception ex)
            {
                // Any failure surfaces as a plain Exception whose message is the fixed text
                // followed by "Detalhes:" and the original message.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);

            }
        }
    }
}
