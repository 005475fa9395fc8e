/*
 * Manages two kinds of client-to-reprodutor restriction and a history query of a reprodutor's
 * recent collections. Fixed restrictions carry a DataProducao, while the Disponibildade kind
 * carries an AtivaRestricao flag. Both kinds follow the same cycle: insert with IdCliente and
 * IdReprodutor, list by IdCliente, and delete by that id pair. Inserts and deletes return the
 * procedure's result as text, or the exception message on failure. Queries map each DataRow into
 * an EntradaReprodutor inside an EntradaReprodutorColecao and rethrow failures wrapped in a new
 * Exception. All methods share one AcessoDadosSqlServer and clear its parameters before adding new
 * ones.
 */
using AcessoBancoDados;
using System;
using System.Data;
using Objeto_Transferencia;

namespace Negocios
{
    public  class GeneticistaNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Only IdCliente, IdReprodutor and DataProducao are read from the argument. The result or
        /// the error text comes back as one string.
        /// </summary>
        public String InserirRestricaoFixa(EntradaReprodutor restricao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", restricao.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Idreprodutor", restricao.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@DataProducao", restricao.DataProducao);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblReprodutorRestricaoFixaInserir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }

        /// <summary>
        /// Lists a client's fixed restrictions. Each item gets both ids, ClienteFornecedor,
        /// Tatuagem, Nome and DataProducao, while other EntradaReprodutor fields keep their
        /// defaults.
        /// </summary>
        public EntradaReprodutorColecao ConsultarRestricaoFixa(int IdCliente)
        {
            try
            {

                EntradaReprodutorColecao lista = new EntradaReprodutorColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", IdCliente);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblReprodutorRestricaoFixaConsultarNome");

                foreach (DataRow linha in dados.Rows)
                {
                    EntradaReprodutor restricao = new EntradaReprodutor();
                    restricao.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    // A null DataProducao or id in any row makes its Convert call throw, so one
                    // bad row fails the whole call through the catch below.
                    restricao.DataProducao = Convert.ToDateTime(linha["DataProducao"]);
                    restricao.Tatuagem = Convert.ToString(linha["Tatuagem"]);
                    restricao.Nome = Convert.ToString(linha["Nome"]);
                    restricao.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    restricao.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);

                    lista.Add(restricao);
                }
                return lista;

            }

            catch (Exception erro)
            {

                // Only the original Message survives, as part of the new exception's text. The
                // original exception object is not attached.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }

        }

        /// <summary>
        /// Deletes the fixed restriction for one client/reprodutor pair. No other field of repro is
        /// read.
        /// </summary>
        public string ExcluirRestricao(EntradaReprodutor repro)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // AdicionarParametros2 receives both name/value pairs in a single call, after the
                // clear.
                acessoDadosSqlServer.AdicionarParametros2("@IdReprodutor", repro.IdReprodutor, "@IdCliente", repro.IdCliente);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblReprodutorRestricaoFixaExcluir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Takes the same id pair as InserirRestricaoFixa, but sends AtivaRestricao instead of a
        /// date and calls the Disp procedure.
        /// </summary>
        public String InserirRestricaoDisponibildade(EntradaReprodutor restricao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", restricao.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Idreprodutor", restricao.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@AtivaRestricao", restricao.AtivaRestricao);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblReprodutorRestricaoDispInserir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }

        /// <summary>
        /// Mirrors ConsultarRestricaoFixa for the Disp procedure but reads no date column, so
        /// DataProducao on each result keeps its default value.
        /// </summary>
        public EntradaReprodutorColecao ConsultarRestricaoDisponibildade(int IdCliente)
        {
            try
            {

                EntradaReprodutorColecao lista = new EntradaReprodutorColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", IdCliente);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblReprodutorRestricaoDispConsultarNome");

                foreach (DataRow linha in dados.Rows)
                {
                    EntradaReprodutor restricao = new EntradaReprodutor();
                    restricao.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);                    
                    restricao.Tatuagem = Convert.ToString(linha["Tatuagem"]);
                    restricao.Nome = Convert.ToString(linha["Nome"]);
                    restricao.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    restricao.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);

                    lista.Add(restricao);
                }
                return lista;

            }

            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }           

        }

        /// <summary>
        /// Removes the Disp restriction for the id pair, in the same way ExcluirRestricao does for
        /// fixed ones.
        /// </summary>
        public string ExcluirDisponibildade(EntradaReprodutor repro)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@IdReprodutor", repro.IdReprodutor, "@IdCliente", repro.IdCliente);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblReprodutorRestricaoDispExcluir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        public EntradaReprodutorColecao ConsultarReprodutores(int IdReprodutor)
        {
            try
            {

                EntradaReprodutorColecao lista = new EntradaReprodutorColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", IdReprodutor);
                // The query returns at most the 10 newest collections, ordered by Data descending.
                // QND is added up in SQL from QNDt and QNDPc, so values of 12 and 8 give 20, which
                // is later stored in QNDrestricao. If either column is NULL the SQL sum is NULL,
                // and Convert.ToDecimal then throws.
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "SELECT TOP 10 rep.Tatuagem,rac.Nome,col.Data,col.TipoDose,col.QNDt + col.QNDPc as QND,rep.Libido,rep.Resistencia,rep.Patologia,rep.Produtividade,rep.Score,col.Descarte FROM TblColeta as col INNER JOIN TblEntradaReprodutor as rep on col.IdReprodutor = rep.IdReprodutor INNER JOIN TblRacas as rac on rep.IdRaca = rac.IdRaca Where col.IdReprodutor = @IdReprodutor order by col.Data Desc");

                foreach (DataRow linha in dados.Rows)
                {
                    EntradaReprodutor reprodutor = new EntradaReprodutor();
                    // The collection's Data goes into DataProducao and TipoDose into Tipo, because
                    // collection rows are carried in EntradaReprodutor fields.
                    reprodutor.DataProducao = Convert.ToDateTime(linha["Data"]);
                    reprodutor.Tatuagem = Convert.ToString(linha["Tatuagem"]);
                    reprodutor.Nome = Convert.ToString(linha["Nome"]);
                    reprodutor.Tipo = Convert.ToString(linha["TipoDose"]);
                    reprodutor.QNDrestricao = Convert.ToDecimal(linha["QND"]);                    
                    reprodutor.Libido = Convert.ToDecimal(linha["Libido"]);
                    reprodutor.Resistencia = Convert.ToDecimal(linha["Resistencia"]);
                    reprodutor.Patologia = Convert.ToDecimal(linha["Patologia"]);                   
                    reprodutor.Produtividade = Convert.ToDecimal(linha["Produtividade"]);
                    // A NULL Descarte makes Convert.ToBoolean throw, which fails the whole call.
                    reprodutor.Descarte = Convert.ToBoolean(linha["Descarte"]);                  

                    lista.Add(reprodutor);
                }
                return lista;

            }

            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }

        }
    }
}
