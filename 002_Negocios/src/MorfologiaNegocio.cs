/*
 * Writes, deletes and lists Morfologia records, each holding seven part measures plus a Total and
 * a Resultado, through one AcessoDadosSqlServer instance shared by all methods of the object.
 * Every method clears the parameter list, adds its parameters and then runs one stored procedure.
 * Inserir and Excluir report through a returned string, and ConsultarPorNome maps rows into a
 * MorfologiaColecao and throws on failure.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class MorfologiaNegocio
    {
        /// <summary>
        /// Created once with the object and reused by all three methods rather than made per call.
        /// </summary>
        private AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        /// <summary>
        /// Passes thirteen values to uspTblMorfologiaInserir. Total and Resultado are sent exactly
        /// as set on morf, and nothing here derives them from the seven measures. The return is the
        /// ToString of the procedure result, or the exception message on failure, in the same
        /// string.
        /// </summary>
        public string Inserir(Morfologia morf)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data",morf.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor",morf.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Acrossoma", morf.Acrossoma);
                acessoDadosSqlServer.AdicionarParametros("@Cabeca", morf.Cabeca);
                acessoDadosSqlServer.AdicionarParametros("@Colo", morf.Colo);
                acessoDadosSqlServer.AdicionarParametros("@GotaProximal", morf.GotaProximal);
                acessoDadosSqlServer.AdicionarParametros("@GotaDistal", morf.GotaDistal);
                acessoDadosSqlServer.AdicionarParametros("@PecaIntermediaria", morf.PecaIntermediaria);
                acessoDadosSqlServer.AdicionarParametros("@Caudal", morf.Caudal);
                acessoDadosSqlServer.AdicionarParametros("@Total", morf.Total);
                acessoDadosSqlServer.AdicionarParametros("@Resultado",morf.Resultado);
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", morf.IdColeta);
                acessoDadosSqlServer.AdicionarParametros("@Laboratorio", morf.Laboratorio);                
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMorfologiaInserir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Excluir(Morfologia morf)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Deletion is keyed on IdMorfologia alone.
                acessoDadosSqlServer.AdicionarParametros("@IdMorfologia", morf.IdMorfologia);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblMorfologiaExcluir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public MorfologiaColecao ConsultarPorNome(string Nome, DateTime Data1, DateTime Data2)
        {
            try
            {
                MorfologiaColecao morfColecao = new MorfologiaColecao();
                acessoDadosSqlServer.LimparParametros();
                // AdicionarParametros3 adds three name/value pairs in one call: the name filter
                // and the two dates.
                acessoDadosSqlServer.AdicionarParametros3("@Nome", Nome,"@Data1",Data1,"@Data2",Data2);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblMorfologiaPorNome");
                // Each row becomes one Morfologia. Brinco, Coleta and Nome come from the query's
                // own columns and are not sent by Inserir. Any numeric or date column holding
                // DBNull makes its Convert call throw and ends the whole query in the catch.
                foreach (DataRow linha in tabela.Rows)
                {
                    Morfologia mor = new Morfologia();
                    mor.IdMorfologia = Convert.ToInt32(linha["IdMorfologia"]);
                    mor.Data = Convert.ToDateTime(linha["Data"]);
                    mor.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);
                    mor.Brinco = Convert.ToInt32(linha["Brinco"]);
                    mor.Acrossoma = Convert.ToDecimal(linha["Acrossoma"]);
                    mor.Cabeca = Convert.ToDecimal(linha["Cabeca"]);
                    mor.Colo = Convert.ToDecimal(linha["Colo"]);
                    mor.GotaProximal = Convert.ToDecimal(linha["GotaProximal"]);
                    mor.GotaDistal = Convert.ToDecimal(linha["GotaDistal"]);
                    mor.PecaIntermediaria = Convert.ToDecimal(linha["PecaIntermediaria"]);
                    mor.Caudal = Convert.ToDecimal(linha["Caudal"]);
                    mor.Total = Convert.ToDecimal(linha["Total"]);
                    mor.Resultado = Convert.ToString(linha["Resultado"]);
                    mor.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                    mor.Coleta = Convert.ToString(linha["Coleta"]);
                    mor.Nome = Convert.ToString(linha["Nome"]);
                    mor.Laboratorio = Convert.ToString(linha["Laboratorio"]);
                    morfColecao.Add(mor);
                }
                return morfColecao;
            }
            catch (Exception ex)
            {
                // Wraps the failure as a plain Exception carrying only the original message text.
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" + ex.Message);
            }
        }
    }
}
