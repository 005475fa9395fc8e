/*
 * Holds two unrelated writes that share one AcessoDadosSqlServer instance. Alterar updates a row
 * of communication settings (accounts, SMTP, email and SMS switches and message texts) through
 * uspTblComunicacaoAlterar. Inserir adds a suggestion or complaint to TblSugestaoReclamacao with
 * inline SQL. Neither method throws: each returns the command result as text or the exception's
 * message.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;
using System.Data.SqlClient;

namespace Negocios
{
    public class ComunicacaoNegocio
    {
        #region Instanciacao da classe AcessoDadosSqlServer
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        #endregion


        /// <summary>
        /// Sends 17 parameters, with IdComunicacao choosing the row. The result comes back as text,
        /// or ex.Message if anything throws.
        /// </summary>
        public string Alterar(Comunicacao compa)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdComunicacao", compa.IdComunicacao);
                acessoDadosSqlServer.AdicionarParametros("@Account", compa.Account);
                acessoDadosSqlServer.AdicionarParametros("@Code", compa.Code);
                acessoDadosSqlServer.AdicionarParametros("@EmailPed", compa.EmailPed);
                acessoDadosSqlServer.AdicionarParametros("@EmailVed", compa.EmailVed);
                acessoDadosSqlServer.AdicionarParametros("@Smtp", compa.Smtp);
                acessoDadosSqlServer.AdicionarParametros("@SenhaPed", compa.SenhaPed);
                acessoDadosSqlServer.AdicionarParametros("@SenhaVed", compa.SenhaVed);
                acessoDadosSqlServer.AdicionarParametros("@AtivaSms", compa.AtivaSms);
                acessoDadosSqlServer.AdicionarParametros("@AtivaEmail", compa.AtivaEmail);
                acessoDadosSqlServer.AdicionarParametros("@CPS", compa.CPS);
                acessoDadosSqlServer.AdicionarParametros("@ComunicadoPed", compa.ComunicadoPed);
                acessoDadosSqlServer.AdicionarParametros("@ComunicadoEx", compa.ComunicadoEx);
                acessoDadosSqlServer.AdicionarParametros("@ComunicadoReg", compa.ComunicadoReg);
                acessoDadosSqlServer.AdicionarParametros("@ComunicadoCr", compa.ComunicadoCr);
                acessoDadosSqlServer.AdicionarParametros("@EmailCr",compa.EmailCr);
                acessoDadosSqlServer.AdicionarParametros("@SenhaCr", compa.SenhaCr);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblComunicacaoAlterar");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes one TblSugestaoReclamacao row from twelve properties, including the sale id
        /// IdVendas and Lote. On failure it returns the exception message.
        /// </summary>
        public string Inserir(Comunicacao compa)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data",compa.Data  );
                acessoDadosSqlServer.AdicionarParametros("@Hora", compa.Hora);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", compa.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Assunto", compa.Assunto);
                acessoDadosSqlServer.AdicionarParametros("@Descricao", compa.Descricao);
                acessoDadosSqlServer.AdicionarParametros("@Solucao", compa.Solucao);
                acessoDadosSqlServer.AdicionarParametros("@Atendido", compa.Atendido);
                acessoDadosSqlServer.AdicionarParametros("@DataAtendimento",compa.DataAtendimento);
                acessoDadosSqlServer.AdicionarParametros("@Sugestao", compa.Sugestao);
                acessoDadosSqlServer.AdicionarParametros("@Reclamacao", compa.Reclamacao);
                acessoDadosSqlServer.AdicionarParametros("@IdVendas", compa.IdVendas);
                acessoDadosSqlServer.AdicionarParametros("@Lote", compa.Lote);

                // SELECT @@IDENTITY AS Retorno makes the batch yield the identity value generated
                // on this connection. If ExecutarManipulacao returns that value, a new row with id
                // 57 comes back as "57".
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "INSERT INTO TblSugestaoReclamacao (Data,Hora,IdUsuario,Assunto,Descricao,Solucao,Atendido,DataAtendimento,Sugestao,Reclamacao,IdVendas,Lote) VALUES(@Data,@Hora,@IdUsuario,@Assunto,@Descricao,@Solucao,@Atendido,@DataAtendimento,@Sugestao,@Reclamacao,@IdVendas,@Lote) SELECT @@IDENTITY AS Retorno");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }

    }
}
