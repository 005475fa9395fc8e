/*
 * Moves Kanban orders between the Kanban transfer object and SQL Server through one
 * AcessoDadosSqlServer instance. Each method clears that object's parameter list, adds its own
 * named parameters, then runs either a stored procedure or an inline SELECT. The write methods
 * (insert, the two updates and delete) return the data layer's result as a string on success and
 * the exception message on failure, so callers get a string either way. The read methods map each
 * result row into a Kanban and add it to a KanbanColecao, or rethrow any failure as a new
 * Exception carrying the original message. Parameters sit on the shared object between clearing
 * and executing, so calls on one instance should not overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Objeto_Transferencia;
using AcessoBancoDados;

namespace Negocios
{
    public class KanbanNegocio
    {

        /// <summary>
        /// Shared by every method. Its parameter list is emptied at the start of each call, so
        /// values from a previous call never reach the next command.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Sends every editable field of the order, IdKanban included, to uspTblKanbanInserir. The
        /// result is whatever ExecutarManipulacao yields, passed through ToString, or the exception
        /// message if anything throws, so a caller must inspect the text to tell success from
        /// failure.
        /// </summary>
        public string Inserir(Kanban kanban)
        {
            try
            {
                // Clearing first matters because the same data-access object is reused across
                // calls and would otherwise still hold the previous call's parameters.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKanban", kanban.IdKanban);
                acessoDadosSqlServer.AdicionarParametros("@Data", kanban.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", kanban.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", kanban.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", kanban.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", kanban.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", kanban.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", kanban.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", kanban.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", kanban.Ativo);

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblKanbanInserir").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }


        /// <summary>
        /// Sends only the order id and the Ativo flag to uspTblKanbanAlterar2. Errors come back as
        /// the message text rather than as an exception.
        /// </summary>
        public string alterar2(Kanban kanban)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKanban", kanban.IdKanban);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", kanban.Ativo);

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblKanbanAlterar2").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Sends quantity, the two pipette counts, Cateter and Ativo for the given IdKanban to
        /// uspTblKanbanAlterar. Data, IdCliente, IdRaca and Tipo are not sent, so this path cannot
        /// change them.
        /// </summary>
        public string alterar(Kanban kanban)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKanban", kanban.IdKanban);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", kanban.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", kanban.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", kanban.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", kanban.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", kanban.Ativo);

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblKanbanAlterar").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Only IdKanban is read from the argument; the rest of the object is ignored.
        /// </summary>
        public string Excluir(Kanban kanban)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKanban", kanban.IdKanban);

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblKanbanExcluir").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Lists orders dated between DataInicio and DataFinal, with client, breed and carrier
        /// details joined in. There is no name filter, only the date range. BETWEEN includes both
        /// ends, and an end date before the start date yields an empty collection rather than an
        /// error.
        /// </summary>
        public KanbanColecao ConsultarPorNome(DateTime DataInicio, DateTime DataFinal)
        {
            try
            {
                KanbanColecao kanbanColecao = new KanbanColecao();

                acessoDadosSqlServer.LimparParametros();
                // AdicionarParametros2 takes name/value pairs. These names must match @Data1 and
                // @Data2 in the query text below.
                acessoDadosSqlServer.AdicionarParametros2("@Data1", DataInicio, "@Data2", DataFinal);



                // The inner joins drop any order without a matching breed row or whose client has
                // no carrier row. The breed name and IdRaca both come from the order. Rows are
                // sorted by delivery id, then by breed, and the caller receives them in that order.
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "SELECT kan.IdKanban,kan.Data,kan.IdCliente,cli.ClienteFornecedor,cli.Cidade,cli.IdEntrega,kan.IdRaca,rac.Nome,kan.Tipo,kan.Quantidade,kan.PipetaPorca,kan.PipetaLeitoa,kan.Cateter,tra.NomeTransporte FROM TblKanban as kan INNER JOIN bdCPS.dbo.TblCliente as cli on kan.IdCliente = cli.IdCliente INNER JOIN bdCPS.dbo.TblRacas as rac on kan.IdRaca = rac.IdRaca INNER JOIN bdCPS.dbo.TblTransportador as tra on Cli.IdTransporte = tra.IdTransporte WHERE kan.Data between @Data1 and @Data2 ORDER BY cli.IdEntrega asc, kan.IdRaca asc");

                // Builds one Kanban per row, in query order. An empty result gives an empty
                // collection.
                foreach (DataRow linha in tabela.Rows)
                {
                    Kanban kanban = new Kanban();
                    // Convert.ToInt32, ToDecimal and ToDateTime throw on a DBNull column, which
                    // lands in the catch below. Convert.ToString turns DBNull into an empty
                    // string, so null text columns pass through without error.
                    kanban.IdKanban = Convert.ToInt32(linha["IdKanban"]);
                    kanban.Data = Convert.ToDateTime(linha["Data"]);
                    kanban.IdRaca = Convert.ToInt32(linha["IdRaca"]);
                    kanban.NomeRaca = Convert.ToString(linha["Nome"]);
                    kanban.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    kanban.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    kanban.Cidade = Convert.ToString(linha["Cidade"]);
                    // IdEntrega is kept as text here, while the query sorts on the database
                    // column's own type, so re-sorting these strings in code may give a different
                    // order.
                    kanban.IdEntrega = Convert.ToString(linha["IdEntrega"]);
                    kanban.NomeTransporte = Convert.ToString(linha["NomeTransporte"]);
                    kanban.Tipo = Convert.ToString(linha["Tipo"]);
                    kanban.Quantidade = Convert.ToDecimal(linha["Quantidade"]);
                    kanban.PipetaPorca = Convert.ToDecimal(linha["PipetaPorca"]);
                    kanban.PipetaLeitoa = Convert.ToDecimal(linha["PipetaLeitoa"]);
                    kanban.Cateter = Convert.ToDecimal(linha["Cateter"]);
                    kanbanColecao.Add(kanban);
                }
                return kanbanColecao;
            }
            catch (Exception erro)
            {
                // The original exception is not attached as an inner exception; only its message
                // survives, appended to the fixed text.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }
        }

        /// <summary>
        /// Uses the same joins, columns and ordering as ConsultarPorNome, plus a filter that keeps
        /// only clients whose IdTransporte equals the given id. A carrier with no clients, or no
        /// orders in range, gives an empty collection.
        /// </summary>
        public KanbanColecao ConsultarPorNomeTrans(DateTime DataInicio, DateTime DataFinal,int IdTransporte)
        {
            try
            {
                KanbanColecao kanbanColecao = new KanbanColecao();

                acessoDadosSqlServer.LimparParametros();
                // Three name/value pairs. The names must match @Data1, @Data2 and @IdTransporte in
                // the SQL text below.
                acessoDadosSqlServer.AdicionarParametros3("@Data1",DataInicio, "@Data2", DataFinal, "@IdTransporte", IdTransporte);



                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "SELECT kan.IdKanban,kan.Data,kan.IdCliente,cli.ClienteFornecedor,cli.Cidade,cli.IdEntrega,kan.IdRaca,rac.Nome,kan.Tipo,kan.Quantidade,kan.PipetaPorca,kan.PipetaLeitoa,kan.Cateter,tra.NomeTransporte FROM TblKanban as kan INNER JOIN bdCPS.dbo.TblCliente as cli on kan.IdCliente = cli.IdCliente INNER JOIN bdCPS.dbo.TblRacas as rac on kan.IdRaca = rac.IdRaca INNER JOIN bdCPS.dbo.TblTransportador as tra on Cli.IdTransporte = tra.IdTransporte WHERE cli.IdTransporte = @IdTransporte and kan.Data between @Data1 and @Data2 ORDER BY cli.IdEntrega asc, kan.IdRaca asc");

                foreach (DataRow linha in tabela.Rows)
                {
                    Kanban kanban = new Kanban();
                    kanban.IdKanban = Convert.ToInt32(linha["IdKanban"]);
                    kanban.Data = Convert.ToDateTime(linha["Data"]);
                    kanban.IdRaca = Convert.ToInt32(linha["IdRaca"]);
                    kanban.NomeRaca = Convert.ToString(linha["Nome"]);
                    kanban.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    kanban.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    kanban.Cidade = Convert.ToString(linha["Cidade"]);
                    kanban.IdEntrega = Convert.ToString(linha["IdEntrega"]);
                    kanban.NomeTransporte = Convert.ToString(linha["NomeTransporte"]);
                    kanban.Tipo = Convert.ToString(linha["Tipo"]);
                    kanban.Quantidade = Convert.ToDecimal(linha["Quantidade"]);
                    kanban.PipetaPorca = Convert.ToDecimal(linha["PipetaPorca"]);
                    kanban.PipetaLeitoa = Convert.ToDecimal(linha["PipetaLeitoa"]);
                    kanban.Cateter = Convert.ToDecimal(linha["Cateter"]);
                    kanbanColecao.Add(kanban);
                }
                return kanbanColecao;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }
        }



        

        /// <summary>
        /// Filters by client and date range through uspTblKanbanConsultarId. The mapping reads the
        /// same columns as the inline queries except NomeTransporte, which stays unset, so that
        /// procedure's result must supply every column read below.
        /// </summary>
        public KanbanColecao ConsultarPorId(int IdCliente,DateTime DataInicio, DateTime DataFinal)
        {
            try
            {
                KanbanColecao kanbanColecao = new KanbanColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@IdCliente",IdCliente,"@Data1", DataInicio, "@Data2", DataFinal);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblKanbanConsultarId");

                foreach (DataRow linha in tabela.Rows)
                {
                    Kanban kanban = new Kanban();
                    kanban.IdKanban = Convert.ToInt32(linha["IdKanban"]);
                    kanban.Data = Convert.ToDateTime(linha["Data"]);
                    kanban.IdRaca = Convert.ToInt32(linha["IdRaca"]);
                    kanban.NomeRaca = Convert.ToString(linha["Nome"]);
                    kanban.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    kanban.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    kanban.Cidade = Convert.ToString(linha["Cidade"]);
                    kanban.IdEntrega = Convert.ToString(linha["IdEntrega"]);
                    kanban.Tipo = Convert.ToString(linha["Tipo"]);
                    kanban.Quantidade = Convert.ToDecimal(linha["Quantidade"]);
                    kanban.PipetaPorca = Convert.ToDecimal(linha["PipetaPorca"]);
                    kanban.PipetaLeitoa = Convert.ToDecimal(linha["PipetaLeitoa"]);
                    kanban.Cateter = Convert.ToDecimal(linha["Cateter"]);
                    kanbanColecao.Add(kanban);
                }
                return kanbanColecao;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }
        }

        /// <summary>
        /// Sums Quantidade per breed name and order type over the date range. The inner query
        /// already yields one row per (Nome, Tipo), so the outer GROUP BY on all three columns
        /// leaves those rows as they are. Results are ordered by breed name ascending, then type
        /// descending. Example: two orders for the same breed and type with quantities 10 and 5
        /// give one Kanban with Quantidade 15.
        /// </summary>
        public KanbanColecao ConsultarVendaProducao(DateTime DataInicio, DateTime DataFinal)
        {
            try
            {
                KanbanColecao kanbanColecao = new KanbanColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Data1", DataInicio, "@Data2", DataFinal);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "Select Total.Nome,Total.Tipo,Total.Qnd From (SELECT rac.Nome,kan.Tipo,Sum(kan.Quantidade) as Qnd FROM TblKanban as kan INNER JOIN bdCPS.dbo.TblCliente as cli on kan.IdCliente = cli.IdCliente INNER JOIN bdCPS.dbo.TblRacas as rac on kan.IdRaca = rac.IdRaca WHERE kan.Data between @Data1 and @Data2 group by rac.Nome,kan.Tipo) as Total group by Total.Nome,Total.Tipo,Total.Qnd order by Total.Nome asc, Total.Tipo Desc");

                foreach (DataRow linha in tabela.Rows)
                {
                    // Only NomeRaca, Tipo and Quantidade are filled. Ids, dates and client fields
                    // keep their defaults, so these objects carry no IdKanban.
                    Kanban kanban = new Kanban();                    
                    kanban.NomeRaca = Convert.ToString(linha["Nome"]);                                  
                    kanban.Tipo = Convert.ToString(linha["Tipo"]);                   
                    kanban.Quantidade = Convert.ToDecimal(linha["Qnd"]);                 
                    kanbanColecao.Add(kanban);
                }
                return kanbanColecao;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }
        }

        /// <summary>
        /// Produces the same per-breed, per-type totals as ConsultarVendaProducao, restricted to
        /// clients of carrier IdTrans. Here both sort keys are ascending, so type order is reversed
        /// compared with the unfiltered report.
        /// </summary>
        public KanbanColecao ConsultarVendaProducaoTransportador(int IdTrans, DateTime DataInicio, DateTime DataFinal)
        {
            try
            {
                KanbanColecao kanbanColecao = new KanbanColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@IdTrans",IdTrans,"@Data1", DataInicio, "@Data2", DataFinal);

                // This query has no join to TblTransportador, unlike ConsultarPorNomeTrans. The
                // carrier filter applies directly to the client's IdTransporte, so orders still
                // count when no carrier row with that id exists.
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "Select Total.Nome,Total.Tipo,Total.Qnd From (SELECT rac.Nome,kan.Tipo,Sum(kan.Quantidade) as Qnd FROM TblKanban as kan INNER JOIN bdCPS.dbo.TblCliente as cli on kan.IdCliente = cli.IdCliente INNER JOIN bdCPS.dbo.TblRacas as rac on kan.IdRaca = rac.IdRaca WHERE cli.IdTransporte = @IdTrans and kan.Data between @Data1 and @Data2 Group by rac.Nome,kan.Tipo) as Total order by Total.Nome,Total.Tipo");

                foreach (DataRow linha in tabela.Rows)
                {
                    Kanban kanban = new Kanban();                    
                    kanban.NomeRaca = Convert.ToString(linha["Nome"]);                 
                    kanban.Tipo = Convert.ToString(linha["Tipo"]);                   
                    kanban.Quantidade = Convert.ToDecimal(linha["Qnd"]);                 
                    kanbanColecao.Add(kanban);
                }
                return kanbanColecao;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + erro.Message);
            }
        }





    }
}
