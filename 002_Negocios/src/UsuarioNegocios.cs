/*
 * Adds, updates, deletes and searches user records through stored procedures, and reads client
 * e-mails by user id with an inline SQL query, all on one data-access object held in a field. Each
 * method clears the parameters before adding its own. The write methods return the result as text,
 * or the exception message on failure. Both queries build a UsuarioColecao from the rows and
 * rethrow failures with a prefixed message. ConsultarEmailsSGR fills only the Email property of
 * each Usuario.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class UsuarioNegocios
    {
        /// <summary>
        /// Reused by every method, which is why each one begins with LimparParametros.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        public string Inserir(Usuario usuario)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Habilitacao", usuario.Habilitacao);
                acessoDadosSqlServer.AdicionarParametros("@NomeUsuario", usuario.NomeUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Senha", usuario.Senha);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", usuario.Ativo);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblUsuarioInserir");

                // The result is returned as text; a result of 9 becomes "9".
                return novoId.ToString();

            }
            catch (Exception ex)
            {

                // On failure the message text is returned in place of the result, so the caller
                // has to inspect the string.
                return ex.Message;
            }
        }
        public string Alterar(Usuario usuario)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // The key comes first, then the same four fields Inserir sends.
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", usuario.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Habilitacao", usuario.Habilitacao);
                acessoDadosSqlServer.AdicionarParametros("@NomeUsuario", usuario.NomeUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Senha", usuario.Senha);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", usuario.Ativo);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblUsuarioAlterar");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Excluir(Usuario usuario)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Only IdUsuario is needed to delete; the other fields are not read.
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", usuario.IdUsuario);


                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblUsuarioExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public UsuarioColecao ConsultarPorNome(string Nome)
        {

            try
            {
                UsuarioColecao usuarios = new UsuarioColecao();
                acessoDadosSqlServer.LimparParametros();
                // The filter is passed as @Nome; the procedure decides how it matches.
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblUsuarioConsultarPorNome");
                // Each row becomes one Usuario with all five fields filled; no rows gives an empty
                // collection.
                foreach (DataRow item in dataTable.Rows)
                {
                    Usuario usu = new Usuario();
                    usu.IdUsuario = Convert.ToInt32(item["IdUsuario"]);
                    usu.Habilitacao = Convert.ToString(item["Habilitacao"]);
                    usu.NomeUsuario = Convert.ToString(item["NomeUsuario"]);
                    usu.Senha = Convert.ToString(item["Senha"]);
                    // A NULL Ativo or IdUsuario makes Convert throw, while NULL text columns
                    // become empty strings.
                    usu.Ativo = Convert.ToBoolean(item["Ativo"]);
                    usuarios.Add(usu);
                }
                return usuarios;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + ex.Message);
            }

        }
        /// <summary>
        /// Runs a text command instead of a procedure and returns one Usuario for each TblCliente
        /// row linked to the given user id.
        /// </summary>
        public UsuarioColecao ConsultarEmailsSGR(int IdUsuario)
        {

            try
            {
                UsuarioColecao Email = new UsuarioColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", IdUsuario);
                // The id is bound as the @IdUsuario parameter instead of being pasted into the
                // command text.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "SELECT * FROM TblCliente   WHERE IdUsuario = @IdUsuario");
                foreach (DataRow item in dataTable.Rows)
                {
                    Usuario usu = new Usuario();
                    // Only Email is copied, so every other property of these Usuario objects keeps
                    // its default, and a NULL Email becomes an empty string.
                    usu.Email = Convert.ToString(item["Email"]);
                    Email.Add(usu);
                }
                return Email;
            }
            catch (Exception ex)
            {
                // Failures carry only the original message after this fixed prefix.
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + ex.Message);
            }

        }








    }
}
