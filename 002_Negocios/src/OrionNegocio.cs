/*
 * Writes, deletes and lists Orion records made of an activation date, an expiry date, a Codigo and
 * a Serie, through one AcessoDadosSqlServer instance shared by the object's methods. Each method
 * clears the parameter list, adds parameters and runs one stored procedure. Writes return the
 * result or the exception message as text, and the query throws on failure.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class OrionNegocio
    {
        private AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        /// <summary>
        /// Sends the two dates, Codigo and Serie exactly as set on bloque to uspTblOrionInserir,
        /// returning the result as text or the exception message.
        /// </summary>
        public string Inserir(Orion bloque)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@DataAtivacao", bloque.DataAtivacao);
                acessoDadosSqlServer.AdicionarParametros("@DataExpiracao",bloque.DataExpiracao);
                acessoDadosSqlServer.AdicionarParametros("@Codigo", bloque.Codigo);
                acessoDadosSqlServer.AdicionarParametros("@Serie", bloque.Serie);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblOrionInserir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Excluir(Orion bloque)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Deletion is keyed on IdOrion alone.
                acessoDadosSqlServer.AdicionarParametros("@IdOrion",bloque.IdOrion);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblOrionExcluir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// This query takes no name despite its name. It filters by the two dates and Codigo, sent
        /// as three name/value pairs in one AdicionarParametros3 call.
        /// </summary>
        public OrionColecao ConsultarPorNome(DateTime DataAtivacao, DateTime DataExpiracao,int Codigo)
        {
            try
            {
                OrionColecao orionColecao = new OrionColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@DataAtivacao", DataAtivacao,"@DataExpiracao",DataExpiracao,"@Codigo",Codigo);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblOrionConsultarPorNome");
                foreach (DataRow linha in tabela.Rows)
                {
                    Orion bl = new Orion();
                    bl.IdOrion = Convert.ToInt32(linha["IdOrion"]);
                    bl.DataAtivacao = Convert.ToDateTime(linha["DataAtivacao"]);
                    bl.DataExpiracao = Convert.ToDateTime(linha["DataExpiracao"]);
                    // Codigo is read back as a 64-bit value, while the method's Codigo parameter
                    // is a 32-bit int.
                    bl.Codigo =Convert.ToInt64(linha["Codigo"]);
                    // Serie is read back as a long integer, so a non-numeric stored value makes the
                    // whole query throw.
                    bl.Serie = Convert.ToInt64(linha["Serie"]);
                    orionColecao.Add(bl);
                }
                return orionColecao;
            }
            catch (Exception ex)
            {
                // Only the original message text survives in the rethrown exception.
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" + ex.Message);
            }
        }
    }
}
