/*
 * Adds, updates, deletes and looks up carriers by name or by id through stored procedures, all run
 * on one data-access object held in a field. Each method clears the parameters before adding its
 * own. The three write methods return the procedure's result as text, or the exception message if
 * anything throws. Both lookups map rows to Transportador with the same five columns, return an
 * empty collection when nothing matches, and rethrow failures as a new exception that keeps only
 * the original message.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;

namespace Negocios
{
    public class TransportadorNegocios
    {
        /// <summary>
        /// Shared by all methods of the object; each call's LimparParametros keeps one call's
        /// values out of the next.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        public string Inserir(Transportador transportador)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@NomeTransporte", transportador.NomeTransporte);
                // CNPJ is passed as the text held by the object, with no formatting or check in
                // this class.
                acessoDadosSqlServer.AdicionarParametros("@CNPJ", transportador.CNPJ);
                // CustoKm is sent as held; nothing here multiplies it by any distance.
                acessoDadosSqlServer.AdicionarParametros("@CustoKm", transportador.CustoKm);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", transportador.Ativo);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorInserir");

                // The result is returned as text; a result of 12 becomes "12".
                return novoId.ToString();

            }
            catch (Exception ex)
            {


                // A failure is reported through the return value rather than by throwing, so a
                // caller must read the text to tell the two cases apart.
                return ex.Message;
            }
        }
        public string Alterar(Transportador transportador)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // The key is sent first, followed by the same four fields Inserir uses.
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte",transportador.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@NomeTransporte", transportador.NomeTransporte);
                acessoDadosSqlServer.AdicionarParametros("@CNPJ", transportador.CNPJ);
                acessoDadosSqlServer.AdicionarParametros("@CustoKm", transportador.CustoKm);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", transportador.Ativo);
              
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorAlterar");

                return retorno.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }
        }

        public string Excluir(Transportador transportador)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Only the key is sent; the rest of the passed Transportador is not read.
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", transportador.IdTransporte);

                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                // The same string return carries either the result or this message.
                return ex.Message;
            }
        }
        public TransportadorColecao ConsultarPorNome(string NomeTransporte)
        {

            try
            {
                TransportadorColecao transportadores = new TransportadorColecao();
                acessoDadosSqlServer.LimparParametros();
                // The filter is passed through as @NomeTransporte; the procedure decides how it
                // matches.
                acessoDadosSqlServer.AdicionarParametros("@NomeTransporte", NomeTransporte);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblTransportadorConsultarPorNome");
                // Each row becomes one Transportador, kept in the order returned; no rows leaves
                // the collection empty.
                foreach (DataRow item in dataTable.Rows)
                {
                    Transportador trans = new Transportador();
                    trans.IdTransporte  = Convert.ToInt32(  item["IdTransporte"]);
                    trans.NomeTransporte= Convert.ToString( item["NomeTransporte"]);
                    trans.CNPJ          = Convert.ToString( item["CNPJ"]);
                    // A NULL CustoKm, IdTransporte or Ativo makes Convert throw and sends control
                    // to the catch, while a NULL name or CNPJ becomes an empty string.
                    trans.CustoKm       = Convert.ToDecimal(item["CustoKm"]);
                    trans.Ativo         = Convert.ToBoolean(item["Ativo"]);
                    transportadores.Add(trans);
                }
                return transportadores;
            }
            catch (Exception ex)
            {
                // The new exception keeps only the original message after the prefix.
                throw new Exception("Não foi possível consultar por nome." + "Detalhes:" + ex.Message);
            }

        }

        /// <summary>
        /// Looks up by key but still returns a collection; Count zero means no carrier has that id.
        /// </summary>
        public TransportadorColecao ConsultarPorId(int IdTransporte)
        {

            try
            {
                TransportadorColecao transp = new TransportadorColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", IdTransporte);
                // This procedure name has no Tbl segment, unlike the others in this class.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTransportadorPorId");
                foreach (DataRow item in dataTable.Rows)
                {
                    Transportador trans = new Transportador();
                    trans.IdTransporte =  Convert.ToInt32(  item["IdTransporte"]);
                    trans.NomeTransporte =Convert.ToString( item["NomeTransporte"]);
                    trans.CNPJ =          Convert.ToString( item["CNPJ"]);
                    trans.CustoKm =       Convert.ToDecimal(item["CustoKm"]);
                    trans.Ativo =         Convert.ToBoolean(item["Ativo"]);
                    transp.Add(trans);
                }
                return transp;
            }
            catch (Exception ex)
            {
                // As in the name search, only the original message is carried over.
                throw new Exception("Não foi possível consultar por nome." + "Detalhes:" + ex.Message);
            }

        }
    }
}
