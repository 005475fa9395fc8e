/*
 * Inserts, updates, deletes and looks up breed records through stored procedures that all run on
 * one shared data-access instance. Each call clears the parameters and then adds its own. Writes
 * return the procedure's result as text, or the exception message when anything throws. The search
 * by name and the search by id map rows to Raca with the same three columns, and both rethrow
 * failures with a prefixed message. ConsultarPorId still returns a collection, so a caller after a
 * single breed must check its count, which is zero when nothing matches.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class RacaNegocios
    {
        /// <summary>
        /// Shared by all five methods. Each of them resets its parameters before use, so the order
        /// of calls does not leak values between them.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        public string Inserir(Raca Raca)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Raca.Nome);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", Raca.Ativo);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaInserir");

                // The result is turned into text as it stands; a result of 3 reaches the caller as
                // "3".
                return novoId.ToString();

            }
            catch (Exception ex)
            {


                // Errors come back as the message string instead of being thrown, so the caller
                // must inspect the text to tell success from failure.
                return ex.Message;
            }
        }
        public string Alterar(Raca raca)
        {
            try
            {
                // Sends the key plus Nome and Ativo, all read from the passed Raca.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("IdRaca", raca.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Nome", raca.Nome);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", raca.Ativo);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaAlterar");

                return retorno.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }
        }
        public string Excluir(Raca raca)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Only IdRaca is needed to delete; the other fields of the passed object are
                // ignored.
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", raca.IdRaca);

                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblRacaExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public RacaColecao ConsultarPorNome(string Nome)
        {

            try
            {
                RacaColecao racas = new RacaColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblRacaConsultarPorNome");
                // Each row becomes a new Raca added in the order the procedure returns the rows;
                // no rows gives an empty collection.
                foreach (DataRow item in dataTable.Rows)
                {
                    Raca raca = new Raca();
                    raca.IdRaca = Convert.ToInt32(item["IdRaca"]);
                    raca.Nome = Convert.ToString(item["Nome"]);
                    // A NULL in Ativo or IdRaca makes Convert throw, while a NULL Nome becomes an
                    // empty string.
                    raca.Ativo = Convert.ToBoolean(item["Ativo"]);
                    racas.Add(raca);
                }
                return racas;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar a raca por nome." + "Detalhes:" + ex.Message);
            }

        }
        /// <summary>
        /// Reads by key but returns a RacaColecao, so a caller wanting one breed must check Count;
        /// zero means no breed has that id.
        /// </summary>
        public RacaColecao ConsultarPorId(int IdRaca)
        {
            try
            {
                RacaColecao racas = new RacaColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("IdRaca", IdRaca);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblRacaConsultaPorId");
                foreach (DataRow item in dataTable.Rows)
                {
                    Raca raca = new Raca();
                    raca.IdRaca = Convert.ToInt32(item["IdRaca"]);
                    raca.Nome = Convert.ToString(item["Nome"]);
                    raca.Ativo = Convert.ToBoolean(item["Ativo"]);
                    racas.Add(raca);
                }
                return racas;
            }
            catch (Exception ex)
            {
                // Only the original message is kept in the new exception.
                throw new Exception("Não foi possível consultar a raca por codigo." + "Detalhes:" + ex.Message);
            }

        }

    }
}
