/*
 * Turns breeding-block records into stored-procedure calls and turns the rows that come back into
 * objects. Every method goes through the one AcessoDadosSqlServer held in the field: it clears the
 * parameter list, adds its own values, then runs a named procedure. Inserir, Alterar and Excluir
 * return text, either the procedure result or the exception message. The two queries fill a
 * BloqueioColecao from the returned DataTable and throw a new Exception when anything fails.
 */
using AcessoBancoDados;
using Objeto_Transferencia;
using System;
using System.Data;

namespace Negocios
{
    public class BloqueioNegocio
    {
        /// <summary>
        /// The parameter list lives on this single instance and is shared by all methods of the
        /// same BloqueioNegocio, so each call must clear it before adding its own values.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Método para inserir dados na tabela
        /// </summary>
        public string Inserir(Bloqueio bloque)
        {
            try
            {
               
                // Without this, parameters left from an earlier call on this object would be sent
                // along with the new ones.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", bloque.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Data", bloque.Data);
                acessoDadosSqlServer.AdicionarParametros("@Causa", bloque.Causa);
                acessoDadosSqlServer.AdicionarParametros("@BBloqueio", bloque.BBloqueio);

                // Whatever ExecutarManipulacao returns is passed back as text. On success the
                // caller gets that text, and on failure it gets the message from the catch below
                // in the same string form.
                string msg = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblBloqueioInserir").ToString();
                return msg;
            }
            catch (Exception ex)
            {

                // Errors are not rethrown here, so the caller can only tell success from failure
                // by the content of the returned string.
                return ex.Message;
            }
        }

        /// <summary>
        /// Método para Alterar dados na tabela
        /// </summary>
        public string Alterar(Bloqueio bloque)
        {
            try
            {

                acessoDadosSqlServer.LimparParametros();
                // Unlike Inserir, the record's IdBloqueio is sent as well, together with the same
                // four values Inserir sends.
                acessoDadosSqlServer.AdicionarParametros("IdBloqueio", bloque.IdBloqueio);
                acessoDadosSqlServer.AdicionarParametros("@Data", bloque.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", bloque.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Causa", bloque.Causa);
                acessoDadosSqlServer.AdicionarParametros("@BBloqueio", bloque.BBloqueio);

                string msg = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblBloqueioAlterar").ToString();
                return msg;
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }

        /// <summary>
        /// Método para excluir na tabela
        /// </summary>
        public string Excluir(Bloqueio bloque)
        {
            try
            {

                acessoDadosSqlServer.LimparParametros();
                // Only the key is sent, so the other properties of bloque have no effect on this
                // call.
                acessoDadosSqlServer.AdicionarParametros("@IdBloqueio", bloque.IdBloqueio);
                

                string msg = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblBloqueioExcluir").ToString();
                return msg;
            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }

        /// <summary>
        /// Consultar todos os bloqueios por nome do reprodutor
        /// </summary>
        public BloqueioColecao ConsultarPorNome(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                BloqueioColecao _colecao = new BloqueioColecao();
                acessoDadosSqlServer.LimparParametros();
                // AdicionarParametros3 adds three name/value pairs in one call: the two dates and
                // the name text.
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2, "@Nome", Nome);

                DataTable _TabelaCarregada = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblBloqueioConsultarPorNome");

                // Each row becomes a new Bloqueio. A query that returns no rows yields an empty
                // collection rather than null.
                foreach (DataRow _linha in _TabelaCarregada.Rows)
                {
                    Bloqueio item = new Bloqueio();
                    item.IdBloqueio = Convert.ToInt32(_linha["IdBloqueio"]);
                    item.Data = Convert.ToDateTime(_linha["Data"]);
                    item.IdReprodutor = Convert.ToInt32(_linha["IdReprodutor"]);
                    // Brinco, Causas and Nome are read from the query result and are not part of
                    // what Inserir sends. A DBNull in an Int32 or DateTime column makes Convert
                    // throw, which lands in the catch below.
                    item.Brinco = Convert.ToInt32(_linha["Brinco"]);
                    item.Causa = Convert.ToInt32(_linha["Causa"]);
                    item.Causas = Convert.ToString(_linha["Causas"]);
                    item.BBloqueio = Convert.ToBoolean(_linha["BBloqueio"]);
                    item.Nome = Convert.ToString(_linha["Nome"]);

                    _colecao.Add(item);
                }

                return _colecao;

            }
            catch (Exception ex)
            {

                // Only the inner message text is kept, and the original exception is not attached
                // as InnerException.
                throw new Exception("Não foi possível consultar o  por nome." +
                    "Detalhes:" + ex.Message);
            }
        }
        /// <summary>
        /// Consultar todos os bloqueios por id do reprodutor
        /// </summary>
        public BloqueioColecao ConsultarPorId(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                BloqueioColecao _colecao = new BloqueioColecao();
                acessoDadosSqlServer.LimparParametros();
                // Takes the same three parameters as ConsultarPorNome. Only the procedure name
                // differs, and the row mapping below is identical.
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2, "@Nome", Nome);

                DataTable _TabelaCarregada = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblBloqueioConsultarPorId");

                foreach (DataRow _linha in _TabelaCarregada.Rows)
                {
                    Bloqueio item = new Bloqueio();
                    item.IdBloqueio = Convert.ToInt32(_linha["IdBloqueio"]);
                    item.Data = Convert.ToDateTime(_linha["Data"]);
                    item.IdReprodutor = Convert.ToInt32(_linha["IdReprodutor"]);
                    item.Brinco = Convert.ToInt32(_linha["Brinco"]);
                    item.Causa = Convert.ToInt32(_linha["Causa"]);
                    item.Causas = Convert.ToString(_linha["Causas"]);
                    item.BBloqueio = Convert.ToBoolean(_linha["BBloqueio"]);
                    item.Nome = Convert.ToString(_linha["Nome"]);

                    _colecao.Add(item);
                }

                return _colecao;

            }
            catch (Exception ex)
            {

                // The failure is wrapped the same way as in ConsultarPorNome, with the original
                // message appended.
                throw new Exception("Não foi possível consultar por nome." +
                    "Detalhes:" + ex.Message);
            }
        }
    }
}
