/*
 * Stores a record of an id, a date and a client id through one of two stored procedures on a
 * shared data-access instance. The two methods differ only in the procedure they run and in which
 * property feeds @IdSms: Inserir uses IdSms, while InserirSmsExcluido uses IdSmsDec. Both clear
 * the parameters first and return the result as text, or the exception message on failure.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class SmsNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        public string Inserir(Sms sms)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdSms", sms.IdSms);
                acessoDadosSqlServer.AdicionarParametros("@Data", sms.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", sms.IdCliente);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblSmsPedConfirmadoInserir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }
        public string InserirSmsExcluido(Sms sms)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // IdSmsDec, not IdSms, is sent under the @IdSms name.
                acessoDadosSqlServer.AdicionarParametros("@IdSms", sms.IdSmsDec);
                acessoDadosSqlServer.AdicionarParametros("@Data", sms.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", sms.IdCliente);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblSmsPedExcluidoInserir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }
    }
   
}
