/*
 * Maps client records between the Objeto_Transferencia types and SQL Server, using one
 * AcessoDadosSqlServer instance held by each ClienteNegocios. Every method follows the same steps
 * on that shared instance: clear the parameters, add named parameters, then run either a stored
 * procedure or inline SQL. Write methods convert the executor's result to a string and return it.
 * On any exception they return the exception's message instead of throwing, so callers get both
 * outcomes as text. Query methods turn each DataRow into a Cliente, add it to a ClienteColecao,
 * and on failure throw a new Exception that carries only the original message.
 */
using System;
using AcessoBancoDados;
using System.Data;
using Objeto_Transferencia;

namespace Negocios
{
    /// <summary>
    /// Has no state apart from the data-access field, so any number of instances can be created.
    /// Calls on one instance share that field's parameter list.
    /// </summary>
    public class ClienteNegocios
    {
        /// <summary>
        /// Created with each ClienteNegocios and reused by every method. Each method calls
        /// LimparParametros before adding its own parameters, so parameters from an earlier call
        /// are cleared before the next command runs.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Inserts a client from all of its editable fields except IdCliente, which the stored
        /// procedure is not given. The returned string is whatever ExecutarManipulacao produced, or
        /// an exception message if any step threw.
        /// </summary>
        public string Inserir(Objeto_Transferencia.Cliente Cliente)
        {
            try
            {
                // Clearing comes first because the parameter list lives on the shared field and
                // could still hold values from an earlier call.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Clientefornecedor", Cliente.ClienteFornecedor);
                acessoDadosSqlServer.AdicionarParametros("@CpfCnpj", Cliente.CpfCnpj);
                acessoDadosSqlServer.AdicionarParametros("@Endereco", Cliente.Endereco);
                acessoDadosSqlServer.AdicionarParametros("@Cidade", Cliente.Cidade);
                acessoDadosSqlServer.AdicionarParametros("@Estado", Cliente.Estado);
                acessoDadosSqlServer.AdicionarParametros("@TelR", Cliente.TelR);
                acessoDadosSqlServer.AdicionarParametros("@TelC", Cliente.TelC);
                acessoDadosSqlServer.AdicionarParametros("@TelC2", Cliente.TelC2);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", Cliente.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@PrecoT", Cliente.PrecoT);
                acessoDadosSqlServer.AdicionarParametros("@PrecoPc", Cliente.PrecoPc);
                acessoDadosSqlServer.AdicionarParametros("@PrecoSERV", Cliente.PrecoSERV);
                acessoDadosSqlServer.AdicionarParametros("@PrecoSERV2", Cliente.PrecoSERV2);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", Cliente.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", Cliente.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", Cliente.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", Cliente.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@IdEntrega", Cliente.IdEntrega);
                acessoDadosSqlServer.AdicionarParametros("@IdVinculacao", Cliente.IdVinculacao);
                acessoDadosSqlServer.AdicionarParametros("@Email", Cliente.Email);
                acessoDadosSqlServer.AdicionarParametros("@CompradorSemen", Cliente.CompradorSemen);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", Cliente.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Sms", Cliente.Sms);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", Cliente.Ativo);

                // The text returned here has the same type as the error path's text, so a caller
                // has to tell success from failure by the string's content.
                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteInserir")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }

        /// <summary>
        /// Updates only the app version of one client through uspTblClienteAppVersaoAlterar. It
        /// returns the executor's result as text, or the exception message.
        /// </summary>
        public string AlteracaoAppVersao(int IdCliente, string AppVersao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // Both name/value pairs go through a single AdicionarParametros2 call rather than
                // two AdicionarParametros calls.
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente",  IdCliente, "@AppVersao", AppVersao);
                

                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteAppVersaoAlterar")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }

        /// <summary>
        /// Updates a reduced set of contact fields for one client: the two e-mail fields and the
        /// two TelC phone fields, keyed by IdCliente. Every other field of cli is ignored.
        /// </summary>
        public string AlteracaoClienteDados(Objeto_Transferencia.Cliente cli)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", cli.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Email", cli.Email);
                acessoDadosSqlServer.AdicionarParametros("@Email2", cli.Email2);
                acessoDadosSqlServer.AdicionarParametros("@TelC", cli.TelC);
                acessoDadosSqlServer.AdicionarParametros("@TelC2", cli.TelC2);


                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteDadosAlterar")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }

        public string Alterar(Objeto_Transferencia.Cliente Cliente)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", Cliente.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Clientefornecedor", Cliente.ClienteFornecedor);
                acessoDadosSqlServer.AdicionarParametros("@CpfCnpj", Cliente.CpfCnpj);
                acessoDadosSqlServer.AdicionarParametros("@Endereco", Cliente.Endereco);
                acessoDadosSqlServer.AdicionarParametros("@Cidade", Cliente.Cidade);
                acessoDadosSqlServer.AdicionarParametros("@Estado", Cliente.Estado);
                acessoDadosSqlServer.AdicionarParametros("@TelR", Cliente.TelR);
                acessoDadosSqlServer.AdicionarParametros("@TelC", Cliente.TelC);
                acessoDadosSqlServer.AdicionarParametros("@TelC2", Cliente.TelC2);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", Cliente.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@PrecoT", Cliente.PrecoT);
                acessoDadosSqlServer.AdicionarParametros("@PrecoPc", Cliente.PrecoPc);
                acessoDadosSqlServer.AdicionarParametros("@PrecoSERV", Cliente.PrecoSERV);
                acessoDadosSqlServer.AdicionarParametros("@PrecoSERV2", Cliente.PrecoSERV2);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", Cliente.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", Cliente.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", Cliente.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", Cliente.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@IdEntrega", Cliente.IdEntrega);
                acessoDadosSqlServer.AdicionarParametros("@IdVinculacao", Cliente.IdVinculacao);
                acessoDadosSqlServer.AdicionarParametros("@Email", Cliente.Email);
                acessoDadosSqlServer.AdicionarParametros("@CompradorSemen", Cliente.CompradorSemen);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", Cliente.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Sms", Cliente.Sms);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", Cliente.Ativo);

                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteAlterar")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }


        /// <summary>
        /// Uses inline SQL instead of a procedure and sets IdRaca on every TblPedidoFixo row whose
        /// IdCliente matches. If the client has no such rows, nothing changes.
        /// </summary>
        public string AlterarPedidoFixo(int IdClientes, int IdRaca )
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // The parameters bind by name in the UPDATE text, so the order in which they are
                // added does not affect the statement.
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", IdClientes);


                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "Update TblPedidoFixo Set IdRaca = @IdRaca Where IdCliente = @IdCliente")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }

        public string AlterarMassa(Objeto_Transferencia.Cliente Cli, int idvinculacao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Destino", idvinculacao);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", Cli.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", Cli.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@IdVinculacao", Cli.IdVinculacao);
                acessoDadosSqlServer.AdicionarParametros("@Sms", Cli.Sms);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", Cli.Ativo);

                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteAlterar2")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }


        public string AlterarMassa2(Objeto_Transferencia.Cliente Cli, int idvinculacao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Destino", idvinculacao);
                acessoDadosSqlServer.AdicionarParametros("@PrecoT", Cli.PrecoT);
                acessoDadosSqlServer.AdicionarParametros("@PrecoPc", Cli.PrecoPc);
                acessoDadosSqlServer.AdicionarParametros("@PrecoSERV", Cli.PrecoSERV);
                acessoDadosSqlServer.AdicionarParametros("@PrecoSERV2", Cli.PrecoSERV2);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", Cli.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", Cli.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", Cli.Cateter);
                

                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteAlterar3")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }

        /// <summary>
        /// Only Cliente.IdCliente is read from the object. Every other field is irrelevant to the
        /// delete.
        /// </summary>
        public string Excluir(Objeto_Transferencia.Cliente Cliente)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", Cliente.IdCliente);

                string result = (acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblClienteExcluir")).ToString();
                return result;
            }
            catch (Exception EX)
            {
                return EX.Message;
            }
        }

        /// <summary>
        /// Searches active clients whose CompradorSemen equals Tipo and returns them sorted by
        /// ClienteFornecedor. A match on either the vinculação name or the client name is enough.
        /// </summary>
        public Objeto_Transferencia.ClienteColecao ConsultarPorNome(string Cliente, int Tipo)
        {
            try
            {
                Objeto_Transferencia.ClienteColecao colecao = new Objeto_Transferencia.ClienteColecao();
                acessoDadosSqlServer.LimparParametros();
                // A null search term becomes an empty string before it is bound. With an empty
                // term the client-name pattern becomes '%%', which matches every row, so all
                // active clients of that Tipo come back.
                acessoDadosSqlServer.AdicionarParametros2("@Cliente", Cliente ?? string.Empty, "@Tipo", Tipo);
                // The wildcards are joined in SQL, so the term is sent as a parameter value. Any %
                // or _ it contains still acts as a LIKE wildcard. The vinculação branch appends a
                // space after the term: with "Ana", "Ana Silva" matches but a vinculação named
                // just "Ana" does not. The client-name branch has no such space. All four joins
                // are INNER, so a client whose transport, vinculação, breed or user row is missing
                // is left out.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, " SELECT cli.IdCliente,cli.ClienteFornecedor,cli.CpfCnpj,cli.Endereco,cli.Cidade,cli.Estado,cli.TelR,cli.TelC,cli.TelC2,cli.IdRaca,rac.Nome,cli.PrecoT,cli.PrecoPc,cli.PrecoSERV,CLI.PrecoSERV2,cli.PipetaPorca,cli.PipetaLeitoa,cli.Cateter,cli.IdTransporte,trans.NomeTransporte,cli.IdEntrega,cli.IdVinculacao,vinc.Nome as NomeVinculacao,cli.Email,cli.CompradorSemen,usu.NomeUsuario,cli.IdUsuario,isnull(cli.Sms,0) as Sms,cli.Ativo FROM	TblCliente as cli INNER JOIN TblTransportador as trans on cli.IdTransporte = trans.IdTransporte INNER JOIN TblVinculacao as vinc on cli.IdVinculacao = vinc.IdVinculacao INNER JOIN TblRacas as rac on cli.IdRaca = rac.IdRaca INNER JOIN TblUsuarios as usu on cli.IdUsuario = usu.IdUsuario WHERE  cli.Ativo = 1 and CompradorSemen = @Tipo and (vinc.Nome Like '%' + @Cliente + ' ' + '%' or cli.ClienteFornecedor LIKE '%' + @Cliente + '%' ) order by  cli.ClienteFornecedor asc");
                // When no rows match, the loop does not run and an empty collection is returned,
                // not null.
                foreach (DataRow row in dataTable.Rows)
                {
                    Objeto_Transferencia.Cliente item = new Objeto_Transferencia.Cliente();
                    // Convert.ToInt32, ToDecimal and ToBoolean throw on DBNull. A NULL in any of
                    // those columns aborts the whole query through the catch below. The string
                    // conversions turn DBNull into an empty string.
                    item.IdCliente = Convert.ToInt32(row["IdCliente"]);
                    item.ClienteFornecedor = Convert.ToString(row["ClienteFornecedor"]);
                    item.CpfCnpj = Convert.ToString(row["CpfCnpj"]);
                    item.Endereco = Convert.ToString(row["Endereco"]);
                    item.Cidade = Convert.ToString(row["Cidade"]);
                    item.Estado = Convert.ToString(row["Estado"]);
                    item.TelR = Convert.ToString(row["TelR"]);
                    item.TelC = Convert.ToString(row["TelC"]);
                    item.TelC2 = Convert.ToString(row["TelC2"]);
                    item.IdRaca = Convert.ToInt32(row["IdRaca"]);
                    // The breed name comes from the unaliased rac.Nome column, which is why it is
                    // read as "Nome".
                    item.NomeRaca = Convert.ToString(row["Nome"]);
                    item.PrecoT = Convert.ToDecimal(row["PrecoT"]);
                    item.PrecoPc = Convert.ToDecimal(row["PrecoPc"]);
                    item.PrecoSERV = Convert.ToDecimal(row["PrecoSERV"]);
                    item.PrecoSERV2 = Convert.ToDecimal(row["PrecoSERV2"]);
                    item.PipetaPorca = Convert.ToDecimal(row["PipetaPorca"]);
                    item.PipetaLeitoa = Convert.ToDecimal(row["PipetaLeitoa"]);
                    item.Cateter = Convert.ToDecimal(row["Cateter"]);
                    item.IdTransporte = Convert.ToInt32(row["IdTransporte"]);
                    item.NomeTrasnporte = Convert.ToString(row["NomeTransporte"]);
                    item.IdEntrega = Convert.ToString(row["IdEntrega"]);
                    item.IdVinculacao = Convert.ToInt32(row["IdVinculacao"]);
                    item.NomeVinculacao = Convert.ToString(row["NomeVinculacao"]);
                    item.Email = Convert.ToString(row["Email"]);
                    item.CompradorSemen = Convert.ToBoolean(row["CompradorSemen"]);
                    item.IdUsuario = Convert.ToInt32(row["IdUsuario"]);
                    item.NomeUsuario = Convert.ToString(row["NomeUsuario"]);
                    // The SQL wraps Sms in isnull(...,0), so a NULL there maps to false instead of
                    // throwing.
                    item.Sms = Convert.ToBoolean(row["Sms"]);
                    item.Ativo = Convert.ToBoolean(row["Ativo"]);

                    colecao.Add(item);
                }
                return colecao;
            }
            catch (Exception EX)
            {
                // Wrapping with the message alone leaves the original exception out as an inner
                // exception. Its type and stack trace do not reach the caller.
                throw new Exception("Não foi possível consultar o cliente por nome.Detalhes:" + EX.Message);
            }
        }

        /// <summary>
        /// Returns only active clients with CompradorSemen = 1 whose vinculação name contains the
        /// term, sorted by ClienteFornecedor. There is no client-name branch and no trailing space,
        /// unlike ConsultarPorNome.
        /// </summary>
        public Objeto_Transferencia.ClienteColecao ConsultarPorVinculacao(string Cliente)
        {
            try
            {
                Objeto_Transferencia.ClienteColecao colecao = new Objeto_Transferencia.ClienteColecao();
                acessoDadosSqlServer.LimparParametros();
                // A null term becomes an empty string, and the pattern '%%' then matches every
                // active semen-buying client.
                acessoDadosSqlServer.AdicionarParametros("@Cliente", Cliente ?? string.Empty);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, " SELECT cli.IdCliente,cli.ClienteFornecedor,cli.CpfCnpj,cli.Endereco,cli.Cidade,cli.Estado,cli.TelR,cli.TelC,cli.TelC2,cli.IdRaca,rac.Nome,cli.PrecoT,cli.PrecoPc,cli.PrecoSERV,CLI.PrecoSERV2,cli.PipetaPorca,cli.PipetaLeitoa,cli.Cateter,cli.IdTransporte,trans.NomeTransporte,cli.IdEntrega,cli.IdVinculacao,vinc.Nome as NomeVinculacao,cli.Email,cli.CompradorSemen,usu.NomeUsuario,cli.IdUsuario,isnull(cli.Sms,0) as Sms,cli.Ativo FROM	TblCliente as cli INNER JOIN TblTransportador as trans on cli.IdTransporte = trans.IdTransporte INNER JOIN TblVinculacao as vinc on cli.IdVinculacao = vinc.IdVinculacao INNER JOIN TblRacas as rac on cli.IdRaca = rac.IdRaca INNER JOIN TblUsuarios as usu on cli.IdUsuario = usu.IdUsuario WHERE cli.Ativo = 1 and  CompradorSemen = 1 and vinc.Nome Like '%' + @Cliente + '%'  order by  cli.ClienteFornecedor asc");
                foreach (DataRow row in dataTable.Rows)
                {
                    Objeto_Transferencia.Cliente item = new Objeto_Transferencia.Cliente();
                    item.IdCliente = Convert.ToInt32(row["IdCliente"]);
                    item.ClienteFornecedor = Convert.ToString(row["ClienteFornecedor"]);
                    item.CpfCnpj = Convert.ToString(row["CpfCnpj"]);
                    item.Endereco = Convert.ToString(row["Endereco"]);
                    item.Cidade = Convert.ToString(row["Cidade"]);
                    item.Estado = Convert.ToString(row["Estado"]);
                    item.TelR = Convert.ToString(row["TelR"]);
                    item.TelC = Convert.ToString(row["TelC"]);
                    item.TelC2 = Convert.ToString(row["TelC2"]);
                    item.IdRaca = Convert.ToInt32(row["IdRaca"]);
                    item.NomeRaca = Convert.ToString(row["Nome"]);
                    item.PrecoT = Convert.ToDecimal(row["PrecoT"]);
                    item.PrecoPc = Convert.ToDecimal(row["PrecoPc"]);
                    item.PrecoSERV = Convert.ToDecimal(row["PrecoSERV"]);
                    item.PrecoSERV2 = Convert.ToDecimal(row["PrecoSERV2"]);
                    item.PipetaPorca = Convert.ToDecimal(row["PipetaPorca"]);
                    item.PipetaLeitoa = Convert.ToDecimal(row["PipetaLeitoa"]);
                    item.Cateter = Convert.ToDecimal(row["Cateter"]);
                    item.IdTransporte = Convert.ToInt32(row["IdTransporte"]);
                    item.NomeTrasnporte = Convert.ToString(row["NomeTransporte"]);
                    item.IdEntrega = Convert.ToString(row["IdEntrega"]);
                    item.IdVinculacao = Convert.ToInt32(row["IdVinculacao"]);
                    item.NomeVinculacao = Convert.ToString(row["NomeVinculacao"]);
                    item.Email = Convert.ToString(row["Email"]);
                    item.CompradorSemen = Convert.ToBoolean(row["CompradorSemen"]);
                    item.IdUsuario = Convert.ToInt32(row["IdUsuario"]);
                    item.NomeUsuario = Convert.ToString(row["NomeUsuario"]);
                    item.Sms = Convert.ToBoolean(row["Sms"]);
                    item.Ativo = Convert.ToBoolean(row["Ativo"]);

                    colecao.Add(item);
                }
                return colecao;
            }
            catch (Exception EX)
            {
                // The same wrapped message is used as in the name search, so the text does not say
                // which query failed.
                throw new Exception("Não foi possível consultar o cliente por nome.Detalhes:" + EX.Message);
            }
        }

        /// <summary>
        /// Returns every active client on the given transport, sorted by IdEntrega, with the same
        /// joins and row mapping as the other searches.
        /// </summary>
        public Objeto_Transferencia.ClienteColecao ConsultarPorTransporte(string Cliente, int Transporte)
        {
            try
            {
                Objeto_Transferencia.ClienteColecao colecao = new Objeto_Transferencia.ClienteColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Cliente", Cliente,"@IdTransporte",Transporte);
                // The only filters are IdTransporte and Ativo = 1. Nothing in this SQL matches on
                // a name or on CompradorSemen.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, " SELECT cli.IdCliente,cli.ClienteFornecedor,cli.CpfCnpj,cli.Endereco,cli.Cidade,cli.Estado,cli.TelR,cli.TelC,cli.TelC2,cli.IdRaca,rac.Nome,cli.PrecoT,cli.PrecoPc,cli.PrecoSERV,CLI.PrecoSERV2,cli.PipetaPorca,cli.PipetaLeitoa,cli.Cateter,cli.IdTransporte,trans.NomeTransporte,cli.IdEntrega,cli.IdVinculacao,vinc.Nome as NomeVinculacao,cli.Email,cli.CompradorSemen,usu.NomeUsuario,cli.IdUsuario,isnull(cli.Sms,0) as Sms,cli.Ativo FROM	TblCliente as cli INNER JOIN TblTransportador as trans on cli.IdTransporte = trans.IdTransporte INNER JOIN TblVinculacao as vinc on cli.IdVinculacao = vinc.IdVinculacao INNER JOIN TblRacas as rac on cli.IdRaca = rac.IdRaca INNER JOIN TblUsuarios as usu on cli.IdUsuario = usu.IdUsuario WHERE cli.IdTransporte = @IdTransporte and cli.Ativo = 1 order by  cli.IdEntrega asc");
                foreach (DataRow row in dataTable.Rows)
                {
                    Objeto_Transferencia.Cliente item = new Objeto_Transferencia.Cliente();
                    item.IdCliente = Convert.ToInt32(row["IdCliente"]);
                    item.ClienteFornecedor = Convert.ToString(row["ClienteFornecedor"]);
                    item.CpfCnpj = Convert.ToString(row["CpfCnpj"]);
                    item.Endereco = Convert.ToString(row["Endereco"]);
                    item.Cidade = Convert.ToString(row["Cidade"]);
                    item.Estado = Convert.ToString(row["Estado"]);
                    item.TelR = Convert.ToString(row["TelR"]);
                    item.TelC = Convert.ToString(row["TelC"]);
                    item.TelC2 = Convert.ToString(row["TelC2"]);
                    item.IdRaca = Convert.ToInt32(row["IdRaca"]);
                    item.NomeRaca = Convert.ToString(row["Nome"]);
                    item.PrecoT = Convert.ToDecimal(row["PrecoT"]);
                    item.PrecoPc = Convert.ToDecimal(row["PrecoPc"]);
                    item.PrecoSERV = Convert.ToDecimal(row["PrecoSERV"]);
                    item.PrecoSERV2 = Convert.ToDecimal(row["PrecoSERV2"]);
                    item.PipetaPorca = Convert.ToDecimal(row["PipetaPorca"]);
                    item.PipetaLeitoa = Convert.ToDecimal(row["PipetaLeitoa"]);
                    item.Cateter = Convert.ToDecimal(row["Cateter"]);
                    item.IdTransporte = Convert.ToInt32(row["IdTransporte"]);
                    item.NomeTrasnporte = Convert.ToString(row["NomeTransporte"]);
                    item.IdEntrega = Convert.ToString(row["IdEntrega"]);
                    item.IdVinculacao = Convert.ToInt32(row["IdVinculacao"]);
                    item.NomeVinculacao = Convert.ToString(row["NomeVinculacao"]);
                    item.Email = Convert.ToString(row["Email"]);
                    item.CompradorSemen = Convert.ToBoolean(row["CompradorSemen"]);
                    item.IdUsuario = Convert.ToInt32(row["IdUsuario"]);
                    item.NomeUsuario = Convert.ToString(row["NomeUsuario"]);
                    item.Sms = Convert.ToBoolean(row["Sms"]);
                    item.Ativo = Convert.ToBoolean(row["Ativo"]);

                    colecao.Add(item);
                }
                return colecao;
            }
            catch (Exception EX)
            {
                throw new Exception("Não foi possível consultar o cliente por nome.Detalhes:" + EX.Message);
            }
        }

        /// <summary>
        /// Looks up one client through the uspTblClienteConsultaPorId procedure. The result is
        /// still a collection, which is empty when the id has no row.
        /// </summary>
        public Objeto_Transferencia.ClienteColecao ConsultarPorId(Int32 IdCliente)
        {
            try
            {
                Objeto_Transferencia.ClienteColecao colecao = new Objeto_Transferencia.ClienteColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", IdCliente);
                // The column set comes from the procedure, not from the inline SELECT used by the
                // other searches. The mapping below depends on the procedure returning these
                // column names.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblClienteConsultaPorId");
                foreach (DataRow row in dataTable.Rows)
                {
                    Objeto_Transferencia.Cliente item = new Objeto_Transferencia.Cliente();
                    // Unlike the other searches, this mapping does not fill NomeRaca,
                    // NomeTrasnporte or NomeVinculacao, so those stay at the Cliente defaults.
                    // NomeUsuario is still read.
                    item.IdCliente = Convert.ToInt32(row["IdCliente"]);
                    item.ClienteFornecedor = Convert.ToString(row["ClienteFornecedor"]);
                    item.CpfCnpj = Convert.ToString(row["CpfCnpj"]);
                    item.Endereco = Convert.ToString(row["Endereco"]);
                    item.Cidade = Convert.ToString(row["Cidade"]);
                    item.Estado = Convert.ToString(row["Estado"]);
                    item.TelR = Convert.ToString(row["TelR"]);
                    item.TelC = Convert.ToString(row["TelC"]);
                    item.TelC2 = Convert.ToString(row["TelC2"]);
                    item.IdRaca = Convert.ToInt32(row["IdRaca"]);
                    item.PrecoT = Convert.ToDecimal(row["PrecoT"]);
                    item.PrecoPc = Convert.ToDecimal(row["PrecoPc"]);
                    item.PrecoSERV = Convert.ToDecimal(row["PrecoSERV"]);
                    item.PrecoSERV2 = Convert.ToDecimal(row["PrecoSERV2"]);
                    item.PipetaPorca = Convert.ToDecimal(row["PipetaPorca"]);
                    item.PipetaLeitoa = Convert.ToDecimal(row["PipetaLeitoa"]);
                    item.Cateter = Convert.ToDecimal(row["Cateter"]);
                    item.IdTransporte = Convert.ToInt32(row["IdTransporte"]);
                    item.IdEntrega = Convert.ToString(row["IdEntrega"]);
                    item.IdVinculacao = Convert.ToInt32(row["IdVinculacao"]);
                    item.Email = Convert.ToString(row["Email"]);
                    item.CompradorSemen = Convert.ToBoolean(row["CompradorSemen"]);
                    item.IdUsuario = Convert.ToInt32(row["IdUsuario"]);
                    item.NomeUsuario = Convert.ToString(row["NomeUsuario"]);
                    // Sms has no isnull guard in this method, so the procedure has to return a
                    // non-NULL value or the conversion throws.
                    item.Sms = Convert.ToBoolean(row["Sms"]);
                    item.Ativo = Convert.ToBoolean(row["Ativo"]);



                    colecao.Add(item);
                }
                return colecao;
            }
            catch (Exception EX)
            {
                throw new Exception("Não foi possível consultar o cliente por nome.Detalhes:" + EX.Message);
            }
        }

        /// <summary>
        /// Mirrors ConsultarPorVinculacao but selects clients with Ativo = 0 and applies no
        /// CompradorSemen filter. Inactive clients of both types are therefore returned.
        /// </summary>
        public Objeto_Transferencia.ClienteColecao ConsultarPorInativos(string Cliente)
        {
            try
            {
                Objeto_Transferencia.ClienteColecao colecao = new Objeto_Transferencia.ClienteColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Cliente", Cliente ?? string.Empty);
                // A null or empty term turns the pattern into '%%', which returns every inactive
                // client that still has matching transport, vinculação, breed and user rows.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, " SELECT cli.IdCliente,cli.ClienteFornecedor,cli.CpfCnpj,cli.Endereco,cli.Cidade,cli.Estado,cli.TelR,cli.TelC,cli.TelC2,cli.IdRaca,rac.Nome,cli.PrecoT,cli.PrecoPc,cli.PrecoSERV,CLI.PrecoSERV2,cli.PipetaPorca,cli.PipetaLeitoa,cli.Cateter,cli.IdTransporte,trans.NomeTransporte,cli.IdEntrega,cli.IdVinculacao,vinc.Nome as NomeVinculacao,cli.Email,cli.CompradorSemen,usu.NomeUsuario,cli.IdUsuario,isnull(cli.Sms,0) as Sms,cli.Ativo FROM	TblCliente as cli INNER JOIN TblTransportador as trans on cli.IdTransporte = trans.IdTransporte INNER JOIN TblVinculacao as vinc on cli.IdVinculacao = vinc.IdVinculacao INNER JOIN TblRacas as rac on cli.IdRaca = rac.IdRaca INNER JOIN TblUsuarios as usu on cli.IdUsuario = usu.IdUsuario WHERE  cli.Ativo = 0 and vinc.Nome Like '%' + @Cliente + '%'  order by  cli.ClienteFornecedor asc");

                

                foreach (DataRow row in dataTable.Rows)
                {
                    Objeto_Transferencia.Cliente item = new Objeto_Transferencia.Cliente();
                    item.IdCliente = Convert.ToInt32(row["IdCliente"]);
                    item.ClienteFornecedor = Convert.ToString(row["ClienteFornecedor"]);
                    item.CpfCnpj = Convert.ToString(row["CpfCnpj"]);
                    item.Endereco = Convert.ToString(row["Endereco"]);
                    item.Cidade = Convert.ToString(row["Cidade"]);
                    item.Estado = Convert.ToString(row["Estado"]);
                    item.TelR = Convert.ToString(row["TelR"]);
                    item.TelC = Convert.ToString(row["TelC"]);
                    item.TelC2 = Convert.ToString(row["TelC2"]);
                    item.IdRaca = Convert.ToInt32(row["IdRaca"]);
                    item.NomeRaca = Convert.ToString(row["Nome"]);
                    item.PrecoT = Convert.ToDecimal(row["PrecoT"]);
                    item.PrecoPc = Convert.ToDecimal(row["PrecoPc"]);
                    item.PrecoSERV = Convert.ToDecimal(row["PrecoSERV"]);
                    item.PrecoSERV2 = Convert.ToDecimal(row["PrecoSERV2"]);
                    item.PipetaPorca = Convert.ToDecimal(row["PipetaPorca"]);
                    item.PipetaLeitoa = Convert.ToDecimal(row["PipetaLeitoa"]);
                    item.Cateter = Convert.ToDecimal(row["Cateter"]);
                    item.IdTransporte = Convert.ToInt32(row["IdTransporte"]);
                    item.NomeTrasnporte = Convert.ToString(row["NomeTransporte"]);
                    item.IdEntrega = Convert.ToString(row["IdEntrega"]);
                    item.IdVinculacao = Convert.ToInt32(row["IdVinculacao"]);
                    item.NomeVinculacao = Convert.ToString(row["NomeVinculacao"]);
                    item.Email = Convert.ToString(row["Email"]);
                    item.CompradorSemen = Convert.ToBoolean(row["CompradorSemen"]);
                    item.IdUsuario = Convert.ToInt32(row["IdUsuario"]);
                    item.NomeUsuario = Convert.ToString(row["NomeUsuario"]);
                    item.Sms = Convert.ToBoolean(row["Sms"]);
                    // Every item here comes from an Ativo = 0 row, so this field is always false
                    // in this method's results.
                    item.Ativo = Convert.ToBoolean(row["Ativo"]);

                    colecao.Add(item);
                }
                return colecao;
            }
            catch (Exception EX)
            {
                // Failure handling matches the other searches: a new Exception holding only the
                // original message.
                throw new Exception("Não foi possível consultar o cliente por nome.Detalhes:" + EX.Message);
            }
        }


    }
}
