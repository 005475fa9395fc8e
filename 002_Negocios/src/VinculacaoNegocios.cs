/*
 * Wraps create, update, delete and lookup of Vinculacao records, with each method running one
 * stored procedure through the shared data-access field. Every method first clears that field's
 * parameter list and then adds named values taken from a Vinculacao or from its arguments, so the
 * clear must come before the adds. Insert, update and delete return the procedure's result as a
 * string, or the exception's message on any failure. The two queries turn each row of the returned
 * DataTable into a Vinculacao in a new VinculacaoColecao, and rethrow failures with a Portuguese
 * prefix. Because all methods reuse one parameter list, calls on the same instance must not
 * overlap.
 */
using System;
using Objeto_Transferencia;
using System.Data;

namespace Negocios
{
    public class VinculacaoNegocios
    {
        /// <summary>
        /// One data-access object per instance, reused by every method; its parameter list holds
        /// state between calls until LimparParametros runs.
        /// </summary>
        AcessoBancoDados.AcessoDadosSqlServer acessoDadosSqlServer = new AcessoBancoDados.AcessoDadosSqlServer();

        #region Inserir
        /// <summary>
        /// Método para inserir um Vinculacao
        /// </summary>
        /// <param name="vinculacao"></param>
        public string Inserir(Vinculacao vinculacao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", vinculacao.Nome);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", vinculacao.Ativo);

                // If the execution returns null, ToString throws a NullReferenceException, which
                // the catch below turns into its message string.
                string idVinculacao = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVinculacaoInserir").ToString();

                return idVinculacao;
            }
            catch (Exception ex)
            {

                // The same string return carries either the new id or an error text, so callers
                // must inspect its content to tell success from failure.
                return ex.Message;
            }
        }
        #endregion Inserir

        #region Alterar
        /// <summary>
        /// Método para Alterar um Vinculacao
        /// </summary>
        /// <param name="vinculacao"></param>
        public string Alterar(Vinculacao vinculacao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("IdVinculacao", vinculacao.IdVinculacao);
                acessoDadosSqlServer.AdicionarParametros("@Nome", vinculacao.Nome);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", vinculacao.Ativo);

                // The result is only converted to text; any meaning, such as a row count or id,
                // comes from the stored procedure.
                string Alterar = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVinculacaoAlterar").ToString();


                return Alterar;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }



        }
        #endregion Alterar

        #region Excluir
        /// <summary>
        /// Método que excluir um Vinculacao
        /// </summary>
        /// <param name="vinculacao"></param>
        public string Excluir(Vinculacao vinculacao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Only the id is sent, so the other fields of the Vinculacao passed in have no
                // effect on the delete.
                acessoDadosSqlServer.AdicionarParametros("@IdVinculacao", vinculacao.IdVinculacao);
                string Excluir = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVinculacaoExcluir").ToString();

                return Excluir;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion Excluir

        #region ConsultarPorNome
        /// <summary>
        /// Método para consultar um Vinculacao por nome
        /// </summary>
        /// <param name="Nome"></param>
        public VinculacaoColecao ConsultarPorNome(string Nome)
        {
            try
            {
                VinculacaoColecao vinculacaoColecao = new VinculacaoColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVinculacaoConsultarPorNome");

                // A result with no rows gives an empty collection rather than null.
                foreach (DataRow item in tabela.Rows)
                {
                    Vinculacao vinculacaolist = new Vinculacao();

                    // Convert.ToInt32 and Convert.ToBoolean throw on a DBNull column, which lands
                    // in the catch, while Convert.ToString turns DBNull into an empty string.
                    vinculacaolist.IdVinculacao = Convert.ToInt32(item["IdVinculacao"]);
                    vinculacaolist.Nome = Convert.ToString(item["Nome"]);
                    vinculacaolist.Ativo = Convert.ToBoolean(item["Ativo"]);

                    vinculacaoColecao.Add(vinculacaolist);
                }

                return vinculacaoColecao;
            }
            catch (Exception ex)
            {
                // Only the message of the original exception survives; its type and stack trace
                // are not kept as an inner exception.
                throw new Exception("Não foi possível consultar por nome." + "Detalhes:" + ex.Message);
            }

        }
        #endregion ConsultarPorNome

        #region ConsultarPorId
        /// <summary>
        /// Método para consultar um Vinculacao por id 
        /// </summary>
        /// <param name="IdVinculacao"></param>
        public VinculacaoColecao ConsultarPorId(int IdVinculacao)
        {
            try
            {
                VinculacaoColecao vinculacaoColecao = new VinculacaoColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdVinculacao", IdVinculacao);
                // Every row returned is added, so a caller that needs one record must check the
                // collection's count.
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVinculacaoConsultaPorId");

                foreach (DataRow item in tabela.Rows)
                {
                    Vinculacao vinculacaolist = new Vinculacao();

                    vinculacaolist.IdVinculacao = Convert.ToInt32(item["IdVinculacao"]);
                    vinculacaolist.Nome = Convert.ToString(item["Nome"]);
                    vinculacaolist.Ativo = Convert.ToBoolean(item["Ativo"]);
                    
                    vinculacaoColecao.Add(vinculacaolist);
                }

                return vinculacaoColecao;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar por codigo." + "Detalhes:" + ex.Message);
            }

        }
        #endregion ConsultarPorId
    }
}
