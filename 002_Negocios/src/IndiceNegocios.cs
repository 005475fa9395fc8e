/*
 * Reads and writes index records through stored procedures on one shared AcessoDadosSqlServer.
 * Each record is a set of dose, concentration, volume and discard figures keyed by IdIndices.
 * Alterar, Excluir and Inserir return the procedure's result as text, or the exception message
 * instead of throwing. The two queries map every returned row field by field into an Indice inside
 * an IndiceColecao and wrap any failure in a new Exception. Each method clears the parameters
 * before adding its own, because the data access object is reused across calls.
 */
using AcessoBancoDados;
using System;
using System.Data;
using Objeto_Transferencia;

namespace Negocios
{
    public class IndiceNegocios
    {
        /// <summary>
        /// Shared by every method of this IndiceNegocios instance, so the parameters are rebuilt
        /// from scratch in each call.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        
        #region Metodos

        /// <summary>
        /// All nine figures are sent alongside IdIndices as the object holds them, whether or not
        /// the caller changed them, so the object should carry every current value.
        /// </summary>
        public String Alterar(Indice indice)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdIndices", indice.IdIndices);
                acessoDadosSqlServer.AdicionarParametros("@DosesPorSemana", indice.DosesPorSemana);
                acessoDadosSqlServer.AdicionarParametros("@DosesColetaT", indice.DosesColetaT);
                acessoDadosSqlServer.AdicionarParametros("@DosesColetaPc", indice.DosesColetaPc);
                acessoDadosSqlServer.AdicionarParametros("@DoseConcentracaoT", indice.DoseConcentracaoT);
                acessoDadosSqlServer.AdicionarParametros("@DoseConcentracaoPc", indice.DoseConcentracaoPc);
                acessoDadosSqlServer.AdicionarParametros("@DosesMachoAno", indice.DosesMachoAno);
                acessoDadosSqlServer.AdicionarParametros("@PorcentagemDescarte", indice.PorcentagemDescarte);
                acessoDadosSqlServer.AdicionarParametros("@VolT", indice.VolT);
                acessoDadosSqlServer.AdicionarParametros("@VolPc", indice.VolPc);

                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblIndiceAlterar").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }
        /// <summary>
        /// Only IdIndices is read from the argument. The result or the error text is returned as a
        /// string.
        /// </summary>
        public String Excluir(Indice indice)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdIndices", indice.IdIndices);

                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblIndiceExcluir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }
        /// <summary>
        /// Filters by name and maps all ten columns. When nothing matches, the result is an empty
        /// collection.
        /// </summary>
        public IndiceColecao ConsultarPorNome(String Nome)
        {
            try
            {

                IndiceColecao lista = new IndiceColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblIndiceConsultarPorNome");

                foreach (DataRow linha in dados.Rows)
                {
                    Indice indice = new Indice();
                    indice.IdIndices = Convert.ToInt32(linha["IdIndices"]);
                    // Any DBNull figure makes Convert.ToDecimal throw, which ends in the wrapped
                    // exception below and discards the rows already read.
                    indice.DosesPorSemana = Convert.ToDecimal(linha["DosesPorSemana"]);
                    indice.DosesColetaT = Convert.ToDecimal(linha["DosesColetaT"]);
                    indice.DosesColetaPc = Convert.ToDecimal(linha["DosesColetaPc"]);
                    indice.DoseConcentracaoT = Convert.ToDecimal(linha["DoseConcentracaoT"]);
                    indice.DoseConcentracaoPc = Convert.ToDecimal(linha["DoseConcentracaoPc"]);
                    indice.DosesMachoAno = Convert.ToDecimal(linha["DosesMachoAno"]);
                    indice.PorcentagemDescarte = Convert.ToDecimal(linha["PorcentagemDescarte"]);
                    indice.VolT = Convert.ToDecimal(linha["VolT"]);
                    indice.VolPc = Convert.ToDecimal(linha["VolPc"]);
                    
                    lista.Add(indice);
                }
                return lista;

            }

            catch (Exception erro)
            {

                // Only the original Message survives, inside the new exception's text. The
                // original exception object and its type are dropped.
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
            }

        }
        /// <summary>
        /// Uses the same mapping as ConsultarPorNome but selects by id through
        /// uspTblIndiceConsultaPorId. The result is a collection, so callers take its first item
        /// and must handle the empty case when no record has that id.
        /// </summary>
        public IndiceColecao ConsultarPorId(int IdIndices)
        {
            try
            {

                IndiceColecao lista = new IndiceColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("IdIndices", IdIndices);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblIndiceConsultaPorId");

                foreach (DataRow linha in dados.Rows)
                {
                    Indice indice = new Indice();
                    indice.IdIndices = Convert.ToInt32(linha["IdIndices"]);
                    indice.DosesPorSemana = Convert.ToDecimal(linha["DosesPorSemana"]);
                    indice.DosesColetaT = Convert.ToDecimal(linha["DosesColetaT"]);
                    indice.DosesColetaPc = Convert.ToDecimal(linha["DosesColetaPc"]);
                    indice.DoseConcentracaoT = Convert.ToDecimal(linha["DoseConcentracaoT"]);
                    indice.DoseConcentracaoPc = Convert.ToDecimal(linha["DoseConcentracaoPc"]);
                    indice.DosesMachoAno = Convert.ToDecimal(linha["DosesMachoAno"]);
                    indice.PorcentagemDescarte = Convert.ToDecimal(linha["PorcentagemDescarte"]);
                    indice.VolT = Convert.ToDecimal(linha["VolT"]);
                    indice.VolPc = Convert.ToDecimal(linha["VolPc"]);

                    lista.Add(indice);
                }
                return lista;

            }

            catch (Exception erro)
            {

                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
            }

        }
        public String Inserir(Indice indice)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Indice.nome);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblIndiceInserir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }
        #endregion
    }
}
