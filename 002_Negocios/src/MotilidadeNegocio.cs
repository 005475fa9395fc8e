/*
 * Writes, updates, deletes and lists Motilidade records, each holding three decimal readings
 * (VinteQuatro, QuarentaOito, SetentaDuas) and a Viabilidade text. All methods share one
 * AcessoDadosSqlServer instance, and each one clears the parameter list, adds parameters and runs
 * one stored procedure. Inserir, Alterar and Excluir return the procedure result or an exception
 * message as a string, and ConsultarPorNome builds a MotilidadeColecao and throws on failure.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class MotilidadeNegocio
    {
        /// <summary>
        /// Created once with the object and reused by all four methods.
        /// </summary>
        private AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        /// <summary>
        /// Sends IdColeta, the three readings, Viabilidade and Laboratorio; unlike the
        /// Microbiologico and Morfologia inserts, no Data value is passed. Returns the procedure
        /// result as text, or the exception message on failure.
        /// </summary>
        public string Inserir(Motilidade motil)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", motil.IdColeta);
                acessoDadosSqlServer.AdicionarParametros("@VinteQuatro", motil.VinteQuatro);
                acessoDadosSqlServer.AdicionarParametros("@QuarentaOito", motil.QuarentaOito);
                acessoDadosSqlServer.AdicionarParametros("@SetentaDuas", motil.SetentaDuas);
                acessoDadosSqlServer.AdicionarParametros("@Viabilidade", motil.Viabilidade);
                acessoDadosSqlServer.AdicionarParametros("@Laboratorio",motil.Laboratorio);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMotilidadeInserir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Excluir(Motilidade motil)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Deletion is keyed on IdMotilidade alone.
                acessoDadosSqlServer.AdicionarParametros("@IdMotilidade",motil.IdMotilidade);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMotilidadeExcluir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public MotilidadeColecao ConsultarPorNome(string Nome, DateTime Data1,DateTime Data2)
        {
            try
            {
                MotilidadeColecao motilColecao = new MotilidadeColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Nome", Nome, "@Data1", Data1,"@data2",Data2);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblMotilidadeConsultarPorNome");
                foreach (DataRow linha in tabela.Rows)
                {
                    // Brinco is read with Convert.ToString here, so a DBNull gives an empty string
                    // rather than failing, while IdColeta and the three decimal readings throw on
                    // DBNull. No date is read into the object.
                    Motilidade moti = new Motilidade();
                    moti.IdMotilidade = Convert.ToInt32(linha["IdMotilidade"]);
                    moti.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    moti.Brinco = Convert.ToString(linha["Brinco"]);
                    moti.VinteQuatro = Convert.ToDecimal(linha["VinteQuatro"]);
                    moti.QuarentaOito = Convert.ToDecimal(linha["QuarentaOito"]);
                    moti.SetentaDuas = Convert.ToDecimal(linha["SetentaDuas"]);
                    moti.Viabilidade = Convert.ToString(linha["Viabilidade"]);
                    moti.Coleta = Convert.ToString(linha["Coleta"]);
                    moti.Nome = Convert.ToString(linha["Nome"]);
                    moti.Laboratorio  = Convert.ToString(linha["Laboratorio"]);
                    motilColecao.Add(moti);
                }
                return motilColecao;
            }
            catch (Exception ex)
            {
                // Only the caught message text is carried into the new exception.
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" + ex.Message);
            }
        }
        /// <summary>
        /// Sends the same six values as Inserir, plus IdMotilidade to pick the row to change, to
        /// uspTblMotilidadeAlterar. As with the other writes, the result string holds either the
        /// procedure result or an exception message.
        /// </summary>
        public string Alterar(Motilidade moti)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdMotilidade", moti.IdMotilidade);
                acessoDadosSqlServer.AdicionarParametros("@IdColeta",moti.IdColeta);
                acessoDadosSqlServer.AdicionarParametros("@VinteQuatro", moti.VinteQuatro);
                acessoDadosSqlServer.AdicionarParametros("@QuarentaOito", moti.QuarentaOito);
                acessoDadosSqlServer.AdicionarParametros("@SetentaDuas", moti.SetentaDuas);
                acessoDadosSqlServer.AdicionarParametros("@Viabilidade", moti.Viabilidade);
                acessoDadosSqlServer.AdicionarParametros("@Laboratorio", moti.Laboratorio);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMotilidadeAlterar").ToString();
                return Retorno;
                
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
