/*
 * Sends chat messages to stored procedures and reads them back. It follows the same pattern as the
 * other business classes: one shared AcessoDadosSqlServer, parameters cleared and refilled on
 * every call, and write methods that return text. That text is the procedure result or the
 * exception message. ConsultarPorNome maps result rows into a ChatColecao and throws on failure.
 */
using AcessoBancoDados;
using Objeto_Transferencia;
using System;
using System.Data;

namespace Negocios
{
    public class ChatNegocio
    {
        /// <summary>
        /// Every method on this object shares this instance's parameter list.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Método para inserir dados na tabela
        /// </summary>
        public string Inserir(Chat chat)
        {
            try
            {

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", chat.IdUsuario);
                // The Data property is sent under the name @DataMsg, and ConsultarPorNome reads it
                // back from the DataMsg column.
                acessoDadosSqlServer.AdicionarParametros("@DataMsg", chat.Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora", chat.Hora);
                acessoDadosSqlServer.AdicionarParametros("@Msg", chat.Msg);

               

                // The result is returned as text, and any exception message comes back through the
                // same string return.
                string msg = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblChatInserir").ToString();
                return msg;
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }

        
        /// <summary>
        /// Metodo para excluir chat
        /// </summary>
        public string Excluir(Chat chat)
        {
            try
            {

                acessoDadosSqlServer.LimparParametros();
                // Only IdChat is sent, so the other properties of chat are ignored.
                acessoDadosSqlServer.AdicionarParametros("@IdChat", chat.IdChat);


                string msg = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblChatExcluir").ToString();
                return msg;
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }

        /// <summary>
        /// Consultar todas msgs por nome do usuario
        /// </summary>
        public ChatColecao ConsultarPorNome(string Nome)
        {
            try
            {
                ChatColecao _colecao = new ChatColecao();
                acessoDadosSqlServer.LimparParametros();
                // The single name value is the only filter passed to the query.
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);

                DataTable _TabelaCarregada = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblChatConsultarPorNome");

                foreach (DataRow _linha in _TabelaCarregada.Rows)
                {
                    Chat item = new Chat();
                    item.IdChat = Convert.ToInt32(_linha["IdChat"]);
                    item.Data = Convert.ToDateTime(_linha["DataMsg"]);
                    // Hora is kept as text and is neither parsed nor converted to a time.
                    item.Hora = Convert.ToString(_linha["Hora"]);
                    item.IdUsuario = Convert.ToInt32(_linha["IdUsuario"]);
                    // NomeUsuario comes only from the query result. Inserir sends just IdUsuario.
                    item.NomeUsuario = Convert.ToString(_linha["NomeUsuario"]);
                    item.Msg = Convert.ToString(_linha["Msg"]);

                    _colecao.Add(item);
                }

                return _colecao;

            }
            catch (Exception ex)
            {

                // Only the message of the original exception is kept in the new one.
                throw new Exception("Não foi possível consultar o  por nome." +
                    "Detalhes:" + ex.Message);
            }
        }
    }
}
