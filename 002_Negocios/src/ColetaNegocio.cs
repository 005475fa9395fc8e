/*
 * Saves, changes, deletes and searches collection records (Coleta) through stored procedures.
 * Every method goes through one shared AcessoDadosSqlServer object: it clears that object's
 * parameter list, adds its own values, then runs a single command. The write methods never throw.
 * They return either the command's result as text or an exception message, so the caller gets a
 * string either way. The search builds a ColetaColecao from the rows returned and rethrows any
 * failure with a Portuguese prefix.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class ColetaNegocio
    {
        #region Instanciacao da classe AcessoDadosSqlServer
        /// <summary>
        /// This instance is created once per ColetaNegocio and its parameter list is shared by all
        /// methods, so each method clears it before adding values. Two calls on the same object
        /// must not run at the same time, or their parameters would mix.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        #endregion
        /// <summary>
        /// Sends the collection's 20 data fields to uspTblColetaInserir, with no IdColeta. It
        /// returns the string form of the execution result. If anything throws, it returns
        /// ex.Message instead, so the caller must tell success from failure by the text.
        /// </summary>
        public string Inserir(Coleta coleta)
        {
            try
            {
               
                // Without clearing, parameters left over from an earlier Alterar, Excluir or
                // search on this object would be sent along with this command.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Hora", coleta.Hora);
                acessoDadosSqlServer.AdicionarParametros("@Data", coleta.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", coleta.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Temperatura", coleta.Temperatura);
                acessoDadosSqlServer.AdicionarParametros("@Tara", coleta.Tara);
                acessoDadosSqlServer.AdicionarParametros("@Peso", coleta.Peso);
                acessoDadosSqlServer.AdicionarParametros("@Volume", coleta.Volume);
                acessoDadosSqlServer.AdicionarParametros("@Concentracao", coleta.Concentracao);
                acessoDadosSqlServer.AdicionarParametros("@Descarte", coleta.Descarte);
                acessoDadosSqlServer.AdicionarParametros("@Tradicional", coleta.Tradicional);
                acessoDadosSqlServer.AdicionarParametros("@PosCervical", coleta.PosCervical);
                acessoDadosSqlServer.AdicionarParametros("@DoseTradicional", coleta.DoseTradicional);
                acessoDadosSqlServer.AdicionarParametros("@DosePosCervical", coleta.DosePosCervical);
                acessoDadosSqlServer.AdicionarParametros("@ConcentracaoPorDose", coleta.ConcentracaoPorDose);
                acessoDadosSqlServer.AdicionarParametros("@Diluente",coleta.Diluente);
                acessoDadosSqlServer.AdicionarParametros("@VolumeTotal", coleta.VolumeTotal);
                acessoDadosSqlServer.AdicionarParametros("@Motilidade", coleta.Motilidade);
                acessoDadosSqlServer.AdicionarParametros("@Descricao", coleta.Descricao);
                acessoDadosSqlServer.AdicionarParametros("@Subdescricao", coleta.SubDescricao);
                acessoDadosSqlServer.AdicionarParametros("@TipoDescarte", coleta.TipoDescarte);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblColetaInserir");
                // If ExecutarManipulacao returned null, ToString would throw here, and the catch
                // below would turn that into a returned message.
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }
        public string Alterar(Coleta coleta)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", coleta.IdColeta);
                acessoDadosSqlServer.AdicionarParametros("@Hora", coleta.Hora);
                acessoDadosSqlServer.AdicionarParametros("@Data", coleta.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", coleta.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Temperatura", coleta.Temperatura);
                acessoDadosSqlServer.AdicionarParametros("@Tara", coleta.Tara);
                acessoDadosSqlServer.AdicionarParametros("@Peso", coleta.Peso);
                acessoDadosSqlServer.AdicionarParametros("@Volume", coleta.Volume);
                acessoDadosSqlServer.AdicionarParametros("@Concentracao", coleta.Concentracao);
                acessoDadosSqlServer.AdicionarParametros("@Descarte", coleta.Descarte);
                acessoDadosSqlServer.AdicionarParametros("@Tradicional", coleta.Tradicional);
                acessoDadosSqlServer.AdicionarParametros("@PosCervical", coleta.PosCervical);
                acessoDadosSqlServer.AdicionarParametros("@DoseTradicional", coleta.DoseTradicional);
                acessoDadosSqlServer.AdicionarParametros("@DosePosCervical", coleta.DosePosCervical);
                acessoDadosSqlServer.AdicionarParametros("@ConcentracaoPorDose", coleta.ConcentracaoPorDose);
                acessoDadosSqlServer.AdicionarParametros("@Diluente", coleta.Diluente);
                acessoDadosSqlServer.AdicionarParametros("@VolumeTotal", coleta.VolumeTotal);
                acessoDadosSqlServer.AdicionarParametros("@Motilidade", coleta.Motilidade);
                acessoDadosSqlServer.AdicionarParametros("@Descricao", coleta.Descricao);
                acessoDadosSqlServer.AdicionarParametros("@subDescricao", coleta.SubDescricao);
                acessoDadosSqlServer.AdicionarParametros("@TipoDescarte", coleta.TipoDescarte);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblColetaAlterar");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Only IdColeta is read from the argument, so a Coleta with just that property set is
        /// enough to delete.
        /// </summary>
        public string Excluir(Coleta coleta)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", coleta.IdColeta);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblColetaExcluir");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }
        /// <summary>
        /// Returns a new ColetaColecao with one Coleta per returned row, in row order. If there are
        /// no rows, the result is an empty collection, not null.
        /// </summary>
        public ColetaColecao ConsultarPorNome(string Nome,DateTime Data1,DateTime Data2)
        {
            try
            {
                ColetaColecao coletaColecao = new ColetaColecao();
                acessoDadosSqlServer.LimparParametros();
                // Adds the three name/value pairs in one call, in the order Nome, Data1, Data2.
                acessoDadosSqlServer.AdicionarParametros3("@Nome", Nome,"@Data1",Data1,"@Data2",Data2);
                DataTable dataTableColeta = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblColetaConsultarPorNome");
                foreach (DataRow linha in dataTableColeta.Rows)
                {
                    Coleta coleta = new Coleta();
                    // A NULL in any column read with Convert.ToInt32, ToDecimal, ToBoolean or
                    // ToDateTime throws InvalidCastException and aborts the whole search. Columns
                    // read with Convert.ToString turn NULL into an empty string.
                    coleta.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    coleta.Hora = Convert.ToString(linha["Hora"]);
                    coleta.Data = Convert.ToDateTime(linha["Data"]);
                    coleta.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);
                    // Brinco is filled only by this search. Inserir and Alterar never send it.
                    coleta.Brinco = Convert.ToInt32(linha["Brinco"]);
                    coleta.Temperatura = Convert.ToDecimal(linha["Temperatura"]);
                    coleta.Tara = Convert.ToDecimal(linha["Tara"]);
                    coleta.Peso = Convert.ToDecimal(linha["Peso"]);
                    coleta.Volume = Convert.ToDecimal(linha["Volume"]);
                    coleta.Concentracao = Convert.ToDecimal(linha["Concentracao"]);
                    coleta.Descarte = Convert.ToBoolean(linha["Descarte"]);
                    coleta.Tradicional = Convert.ToBoolean(linha["Tradicional"]);
                    coleta.PosCervical = Convert.ToBoolean(linha["PosCervical"]);
                    coleta.DoseTradicional = Convert.ToDecimal(linha["DoseTradicional"]);
                    coleta.DosePosCervical = Convert.ToDecimal(linha["DosePosCervical"]);
                    coleta.ConcentracaoPorDose = Convert.ToDecimal(linha["ConcentracaoPorDose"]);
                    coleta.Diluente = Convert.ToDecimal(linha["Diluente"]);
                    coleta.VolumeTotal = Convert.ToDecimal(linha["VolumeTotal"]);
                    coleta.Motilidade = Convert.ToDecimal(linha["Motilidade"]);
                    coleta.Descricao = Convert.ToString (linha["Descricao"]);
                    coleta.SubDescricao = Convert.ToString (linha["SubDescricao"]);
                    coleta.TipoDescarte = Convert.ToString(linha["TipoDescarte"]);
                   

                    coletaColecao.Add(coleta);

                }
               
                return coletaColecao;
            }
            catch (Exception ex)
            {
                // The original exception's type and stack are lost. Callers get a plain Exception
                // whose message is the fixed text, then "Detalhes:", then the inner message.
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + ex.Message);

            }
        }

    }
}
