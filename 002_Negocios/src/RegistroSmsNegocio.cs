/*
 * Stores an entry made of a date and a client id, and looks entries up by client and date, each
 * through a stored procedure on one shared data-access instance. Inserir returns the procedure's
 * result as text, or the exception message on failure. ConsultarPorId fills a RegistroSms with
 * only those two fields for each returned row, and throws a prefixed exception if anything fails.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class RegistroSmsNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        public string Inserir(RegistroSms sms)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", sms.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", sms.IdCliente);
                // The result is converted to text for the caller; a failure below returns the
                // exception message instead.
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRegistroSmsInserir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }
        public RegistroSmsColecao ConsultarPorId(int IdCliente, DateTime Data)
        {
            try
            {
                RegistroSmsColecao sms = new RegistroSmsColecao();
                acessoDadosSqlServer.LimparParametros();
                // Both values go in one call, as @IdCliente and @Data.
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente", IdCliente, "@Data", Data);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblRegistroSmsConsultarPorId");
                // Each row adds one entry; if no row matches, the returned collection is empty but
                // not null.
                foreach (DataRow item in dataTable.Rows)
                {   
                    RegistroSms registro = new RegistroSms();
                    registro.IdCliente    = Convert.ToInt32(item["IdCliente"]);
                    registro.Data         = Convert.ToDateTime(item["Data"]);
                    sms.Add(registro);
                }
                return sms;
            }
            catch (Exception ex)
            {
                // Only the original message is kept after the fixed prefix.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }

        }
    }
}
