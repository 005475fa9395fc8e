/*
 * Writes, deletes and lists microbiological results through one AcessoDadosSqlServer instance that
 * every method of the object shares. Each method clears the parameter list, adds its parameters
 * and runs one stored procedure, in that order. Writes report success or failure in a returned
 * string, while the query fills a MicrobiologicoColecao and throws on failure.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class MicrobiologicoNegocio
    {
        private AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        /// <summary>
        /// Returns the ToString of what ExecutarManipulacao yields for uspTblMicrobiologicoInserir,
        /// or the exception message if anything throws. A caller therefore gets success and failure
        /// in the same string and must tell them apart by its content.
        /// </summary>
        public string Inserir(Microbiologico micro)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", micro.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdColeta",micro.IdColeta);
                acessoDadosSqlServer.AdicionarParametros("@Valor", micro.Valor);
                acessoDadosSqlServer.AdicionarParametros("@Diagnostico",micro.Diagnostico);
                acessoDadosSqlServer.AdicionarParametros("@Laboratorio", micro.Laboratorio);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMicrobiologicoInserir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Excluir(Microbiologico micro)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Only IdMicrobiologico is read from micro; the other fields play no part in the
                // delete.
                acessoDadosSqlServer.AdicionarParametros("@IdMicrobiologico",micro.IdMicrobiologico);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMicrobiologicoExcluir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public MicrobiologicoColecao ConsultarPorNome(string Nome, DateTime Data1, DateTime Data2)
        {
            try
            {
                MicrobiologicoColecao micrColecao = new MicrobiologicoColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Nome", Nome,"@Data1",Data1,"Data2",Data2);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblMicrobiologicoConsultarPorNome");
                // With no matching rows the loop does nothing and an empty collection is returned.
                foreach (DataRow linha in tabela.Rows)
                {
                    Microbiologico micro = new Microbiologico();
                    // Convert.ToInt32, ToDateTime and ToDecimal throw on a DBNull column, which
                    // fails the whole query, while Convert.ToString turns DBNull into an empty
                    // string.
                    micro.IdMicrobiologico = Convert.ToInt32(linha["IdMicrobiologico"]);
                    micro.Data = Convert.ToDateTime(linha["Data"]);
                    micro.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    micro.Brinco = Convert.ToInt32(linha["Brinco"]);
                    micro.Valor = Convert.ToDecimal(linha["Valor"]);
                    micro.Diagnostico = Convert.ToString(linha["Diagnostico"]);
                    micro.Coleta = Convert.ToString(linha["Coleta"]);
                    micro.Nome = Convert.ToString(linha["Nome"]);
                    micro.Laboratorio = Convert.ToString(linha["Laboratorio"]);
                    micrColecao.Add(micro);
                }
                return micrColecao;
            }
            catch (Exception ex)
            {
                // Only the original message text is kept; the caught exception's type and stack
                // trace are not attached to the new one.
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" + ex.Message);
            }
        }
    }
}
