/*
 * Saves production entries and reads them back for a pair of dates, each by running one stored
 * procedure on a data-access object held by the class. Every method clears the parameter list,
 * adds its own named values and then runs its procedure. The write methods return the procedure's
 * result as text. The date query turns each returned row into a ProducaoColeta. On failure, the
 * writes return the exception message in place of a result, while the query throws a new exception
 * with a prefixed message.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class ProducaoColetasNegocio
    {
        /// <summary>
        /// Every method on this object reuses this one instance, so each begins with
        /// LimparParametros before adding its own values.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        public string Inserir(ProducaoColeta prod)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", prod.Data);
                
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", prod.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", prod.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", prod.Quantidade);
                // Whatever the call returns is handed back through ToString; a result of 7, for
                // example, reaches the caller as "7".
                var novoID = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProducaoColetaInserir");

                return novoID.ToString();
            }
            catch (Exception ex)
            {
                // A failure comes back as ordinary text in the same string a success would use, so
                // a caller cannot tell the two apart by type.
                return ex.Message;
            }
        }
        public ProducaoColetaColecao ConsultarPorNome(DateTime Data1, DateTime Data2)
        {
            try
            {
                ProducaoColetaColecao cole = new ProducaoColetaColecao();
                acessoDadosSqlServer.LimparParametros();
                // Both dates go in one call, as @Data1 and @Data2; how they bound the rows is
                // decided by the procedure.
                acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblProducaoColetaConsultarPorNome");
                foreach (DataRow item in dataTable.Rows)
                {
                    ProducaoColeta producao = new ProducaoColeta();
                    producao.IdProduzido      = Convert.ToInt32(  item["IdProduzido"]);
                    producao.Data             = Convert.ToDateTime(item["Data"]);
                    producao.IdRaca           = Convert.ToInt32(  item["IdRaca"]);
                    producao.Nome             = Convert.ToString( item["Nome"]);
                    producao.Tipo             = Convert.ToString( item["Tipo"]);
                    // Quantity is read from the QuantidadeCol column. A NULL here or in any Int32
                    // or decimal column makes Convert throw, which ends the whole query in the
                    // catch below.
                    producao.Quantidade       = Convert.ToDecimal(item["QuantidadeCol"]);
                    cole.Add(producao);
                }
                return cole;
            }
            catch (Exception ex)
            {
                // Only the original message survives in the new exception; its type and stack
                // trace are not carried over.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }

        }
        public String Excluir(ProducaoColeta pro)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdProduzido", pro.IdProduzido);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProducaoColetaExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
