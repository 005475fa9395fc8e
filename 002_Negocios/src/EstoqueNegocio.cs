/*
 * Wraps the stock stored procedures for Estoques objects. Inserir, Alterar and Excluir pass object
 * properties as named parameters and return the procedure's result as text. The three queries turn
 * each returned DataRow into an Estoques and add it to an EstoqueColecao. Every method uses the
 * one AcessoDadosSqlServer held by the instance, so each call clears the parameters, adds its own
 * and then runs exactly one procedure. Write methods report failure by returning the exception's
 * message instead of throwing. Queries rethrow it wrapped in a new Exception.
 */
using AcessoBancoDados;
using System;
using Objeto_Transferencia;
using System.Data;

namespace Negocios
{
    public class EstoqueNegocio
    {
        /// <summary>
        /// Created once per EstoqueNegocio and reused by every method, which is why each method
        /// calls LimparParametros before adding its own parameters.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Sends every stock field except IdColeta and Brinco. The string returned is either
        /// ExecutarManipulacao's result turned to text or the exception message if any step throws,
        /// so callers can tell success from failure only by the content.
        /// </summary>
        public String Inserir(Estoques estoque)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", estoque.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", estoque.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@TipoDose", estoque.TipoDose);
                acessoDadosSqlServer.AdicionarParametros("@LoteT", estoque.LoteT);
                acessoDadosSqlServer.AdicionarParametros("@LotePc", estoque.LotePc);
                acessoDadosSqlServer.AdicionarParametros("@Estoque", estoque.Estoque);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblEstoqueInserir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }


        /// <summary>
        /// Changes only the quantity. The row is picked by IdColeta and only Estoque is sent, so
        /// Data, TipoDose and the lot values on the passed object are not read.
        /// </summary>
        public String Alterar(Estoques estoque)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", estoque.IdColeta);
                acessoDadosSqlServer.AdicionarParametros("@Estoque", estoque.Estoque);

                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblEstoqueAlterar").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }

        /// <summary>
        /// Only IdColeta is read from the argument, so the rest of the Estoques object may be left
        /// unset.
        /// </summary>
        public String Excluir(Estoques estoque)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", estoque.IdColeta);



                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblEstoqueExcluir").ToString();

                return retorno;
            }
            catch (Exception erro)
            {

                return erro.Message;
            }

        }


        /// <summary>
        /// Maps each row into a full Estoques, including Brinco, which Inserir does not send. When
        /// no rows come back the result is an empty collection, not null.
        /// </summary>
        public EstoqueColecao ConsultarPorNome(string Nome)
        {
            try
            {

                EstoqueColecao lista = new EstoqueColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblEstoqueConsultarPorNome");

                foreach (DataRow linha in dados.Rows)
                {
                    Estoques estoque = new Estoques();
                    // Convert.ToInt32, ToDateTime and ToDecimal throw on a DBNull column, so one
                    // null number or date in any row aborts the whole query through the catch
                    // below. TipoDose alone turns a null into an empty string.
                    estoque.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    estoque.Data = Convert.ToDateTime(linha["Data"]);
                    estoque.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);
                    estoque.Brinco = Convert.ToInt32(linha["Brinco"]);
                    estoque.TipoDose = Convert.ToString(linha["TipoDose"]);
                    estoque.LoteT = Convert.ToDecimal(linha["LoteT"]);
                    estoque.LotePc = Convert.ToDecimal(linha["LotePc"]);
                    estoque.Estoque = Convert.ToDecimal(linha["Estoque"]);
                    lista.Add(estoque);
                }
                return lista;

            }

            catch (Exception erro)
            {

                // The original exception is not kept as the inner exception. Only its Message is
                // appended to the new text, so its type and stack trace do not reach callers.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }

        }

        /// <summary>
        /// Uses the same parameter and row mapping as ConsultarPorNome, but runs
        /// uspTblEstoqueConsultarPorNome2, so only that procedure decides which rows appear.
        /// </summary>
        public EstoqueColecao ConsultarPorNome2(string Nome)
        {
            try
            {

                EstoqueColecao lista = new EstoqueColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblEstoqueConsultarPorNome2");

                foreach (DataRow linha in dados.Rows)
                {
                    Estoques estoque = new Estoques();
                    estoque.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    estoque.Data = Convert.ToDateTime(linha["Data"]);
                    estoque.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);
                    estoque.Brinco = Convert.ToInt32(linha["Brinco"]);
                    estoque.TipoDose = Convert.ToString(linha["TipoDose"]);
                    estoque.LoteT = Convert.ToDecimal(linha["LoteT"]);
                    estoque.LotePc = Convert.ToDecimal(linha["LotePc"]);
                    estoque.Estoque = Convert.ToDecimal(linha["Estoque"]);
                    lista.Add(estoque);
                }
                return lista;

            }

            catch (Exception erro)
            {

                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }

        }

        /// <summary>
        /// Looks up by IdColeta but still returns a collection. Only IdColeta and Estoque are
        /// filled, so every other property keeps the default a new Estoques has. An unknown id
        /// yields an empty collection.
        /// </summary>
        public EstoqueColecao ConsultarPorId(int Chave)
        {
            try
            {

                EstoqueColecao lista = new EstoqueColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", Chave);
                DataTable dados = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTbLEstoqueConsultarPorId");

                foreach (DataRow linha in dados.Rows)
                {
                    Estoques estoque = new Estoques();
                    estoque.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    estoque.Estoque = Convert.ToDecimal(linha["Estoque"]);
                    lista.Add(estoque);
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
