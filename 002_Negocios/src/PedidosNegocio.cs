/*
 * Inserts, updates, deletes and queries orders, mostly through stored procedures and in two places
 * through inline SQL text. Each method first clears the parameter list on the shared
 * acessoDadosSqlServer instance, adds named parameters, then runs ExecutarManipulacao for writes
 * or ExecutarConsulta for reads. Writes return the result converted to a string, or the exception
 * message if anything throws. Reads map each DataRow into a Pedidos object inside a PedidosColecao
 * and rethrow failures as a new Exception with a fixed prefix.
 * ConsultarInconsistenciaRotasContador instead reduces a single count row to a decimal.
 */
using System;
using System.Data;


namespace Negocios
{
    public class PedidosNegocio
    {
        /// <summary>
        /// Every method of the instance shares this object, and parameters are added to it one call
        /// at a time. A parameter set must therefore be built and executed before another method on
        /// the same object starts.
        /// </summary>
        AcessoBancoDados.AcessoDadosSqlServer acessoDadosSqlServer = new AcessoBancoDados.AcessoDadosSqlServer();

        /// <summary>
        /// Binds eleven order fields to uspTblPedidosInserir; IdPedido is not sent.
        /// </summary>
        public string Inserir(Objeto_Transferencia.Pedidos ped)
        {

            try
            {


                // Clearing before adding keeps parameters from an earlier call on this instance
                // out of this command.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", ped.Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora", ped.Hora);
                acessoDadosSqlServer.AdicionarParametros("@DataProducao", ped.DataProducao);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", ped.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", ped.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", ped.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", ped.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", ped.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", ped.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", ped.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", ped.IdUsuario);


                // Whatever ExecutarManipulacao returns is turned into text with ToString, so a
                // numeric result reaches the caller as a string such as "42". A null result would
                // throw here and come back through the catch as its message.
                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblPedidosInserir").ToString();

                return retorno;
            }
            catch (Exception ex)
            {
                // Failures are reported as the exception message instead of being thrown, so
                // callers must tell success from failure by inspecting the returned text.
                return ex.Message;
            }

        }

        public string InserirDorviria(Objeto_Transferencia.Pedidos ped)
        {

            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", ped.Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora", ped.Hora);
                acessoDadosSqlServer.AdicionarParametros("@DataProducao", ped.DataProducao);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", ped.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", ped.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", ped.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", ped.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", ped.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", ped.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", ped.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", ped.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@CNJ", ped.CNJ);
                acessoDadosSqlServer.AdicionarParametros("@Gel", ped.Gel);


                // Because this is the same uspTblPedidosInserir as in Inserir, the procedure must
                // declare @CNJ and @Gel, or SQL Server rejects the call for having too many
                // arguments.
                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblPedidosInserir").ToString();

                return retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }

        /// <summary>
        /// Sends IdPedido to pick the order to update, plus the same eleven fields as Inserir; CNJ
        /// and Gel are not sent.
        /// </summary>
        public string Alterar(Objeto_Transferencia.Pedidos pedi)
        {
            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedido", pedi.IdPedido);
                acessoDadosSqlServer.AdicionarParametros("@Data", pedi.Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora", pedi.Hora);
                acessoDadosSqlServer.AdicionarParametros("@DataProducao", pedi.DataProducao);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", pedi.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", pedi.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", pedi.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", pedi.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", pedi.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", pedi.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", pedi.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", pedi.IdUsuario);
                // Result handling matches Inserir: the return value as text, or the exception
                // message from the catch.
                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblPedidosAlterar").ToString();

                return retorno;

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Writes one row into TblPedidosEx from loose arguments using inline SQL. IdPedido is
        /// supplied by the caller, and Data, Hora and DataProducao are passed as strings rather
        /// than DateTime.
        /// </summary>
        public string InserirPedidosEmailEx(int IdPedido, string Data, string Hora, string DataProducao, int IdCliente, int IdRaca, string Tipo, decimal Quantidade, decimal PipetaPorca
            , decimal PipetaLeitoa, decimal Cateter, int IdUsuario)
        {

            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedido", IdPedido);
                acessoDadosSqlServer.AdicionarParametros("@Data", Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora", Hora);
                acessoDadosSqlServer.AdicionarParametros("@DataProducao", DataProducao);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", Cateter);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", IdUsuario);


                // The text holds two statements: the INSERT, then SELECT @@IDENTITY aliased
                // IdPedido2. @@IDENTITY gives the last identity value generated in the session,
                // including one made by any trigger the INSERT fires. The string returned depends
                // on what ExecutarManipulacao yields for that batch.
                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text,
                    "Insert into TblPedidosEx (IdPedido,Data,Hora,DataProducao,IdCliente,IdRaca,Tipo," +
                    "Quantidade,PipetaPorca,PipetaLeitoa,Cateter,IdUsuario) Values (@IdPedido,@Data,@Hora,@DataProducao," +
                    "@IdCliente,@IdRaca,@Tipo,@Quantidade,@PipetaPorca,@PipetaLeitoa,@Cateter,@IdUsuario)" +
                    "Select @@IDENTITY as IdPedido2").ToString();

                return retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }

        /// <summary>
        /// Deletes by IdPedido only; the other fields of the passed object are ignored.
        /// </summary>
        public string Excluir(Objeto_Transferencia.Pedidos pedido)
        {

            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedido", pedido.IdPedido);

                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblPedidosExcluir").ToString();

                return retorno;

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Runs uspTblPedidosGridMenorConsultarPorId, the same procedure used by
        /// PedidoGridMenorNegocio.ConsultarPorId, and maps nineteen columns, including Email2, into
        /// full Pedidos objects. Every listed column must be present in the result, or the DataRow
        /// indexer throws.
        /// </summary>
        public Objeto_Transferencia.PedidosColecao ConsultarPorId(int IdCliente, DateTime Data)
        {
            try
            {
                Objeto_Transferencia.PedidosColecao listaobj = new Objeto_Transferencia.PedidosColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente", IdCliente, "@Data", Data);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosGridMenorConsultarPorId");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Pedidos objeto = new Objeto_Transferencia.Pedidos();

                    // Each Convert call below except Convert.ToString throws on DBNull, and the
                    // throw is caught below and rethrown with the fixed prefix.
                    objeto.IdPedido = Convert.ToInt32(dr["IdPedido"]);
                    objeto.Data = Convert.ToDateTime(dr["Data"]);
                    objeto.Hora = Convert.ToString(dr["Hora"]);
                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                    objeto.ClienteFornecedor = Convert.ToString(dr["ClienteFornecedor"]);
                    objeto.IdRaca = Convert.ToInt32(dr["IdRaca"]);
                    objeto.Nome = Convert.ToString(dr["Nome"]);
                    objeto.IdTransporte = Convert.ToInt32(dr["IdTransporte"]);
                    // IdEntrega is read as a string while IdTransporte is converted to an int, so
                    // only the latter throws on DBNull.
                    objeto.IdEntrega = Convert.ToString(dr["IdEntrega"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    objeto.Quantidade = Convert.ToDecimal(dr["Quantidade"]);
                    objeto.PipetaPorca = Convert.ToDecimal(dr["PipetaPorca"]);
                    objeto.PipetaLeitoa = Convert.ToDecimal(dr["PipetaLeitoa"]);
                    objeto.Cateter = Convert.ToDecimal(dr["Cateter"]);
                    objeto.Email = Convert.ToString(dr["Email"]);
                    objeto.Email2 = Convert.ToString(dr["Email2"]);
                    objeto.IdUsuario = Convert.ToInt32(dr["IdUsuario"]);
                    objeto.NomeUsuario = Convert.ToString(dr["NomeUsuario"]);


                    listaobj.Add(objeto);

                }
                return listaobj;
            }
            catch (Exception ex)
            {
                // The original message is appended directly after the fixed prefix text, with no
                // separator.
                throw new Exception("Problema de conexão de internet" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Filters by client, date and Tipo through uspTblPedidosConsultarPorId2 and fills only
        /// DataProducao and IdCliente; every other Pedidos property stays at its default.
        /// </summary>
        public Objeto_Transferencia.PedidosColecao ConsultarPorId2(int IdCliente, DateTime Data,string Tipo)
        {
            try
            {
                Objeto_Transferencia.PedidosColecao listaobj = new Objeto_Transferencia.PedidosColecao();

                acessoDadosSqlServer.LimparParametros();
                // AdicionarParametros3 binds three name/value pairs in one call, here IdCliente,
                // Data and Tipo.
                acessoDadosSqlServer.AdicionarParametros3("@IdCliente", IdCliente, "@Data", Data,"@Tipo",Tipo);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosConsultarPorId2");


                // An empty result gives an empty collection, not null.
                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Pedidos objeto = new Objeto_Transferencia.Pedidos();

                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                    
                    listaobj.Add(objeto);

                }
                return listaobj;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Works like ConsultarPorId2 without the Tipo filter, using uspTblPedidosConsultarPorId3;
        /// again only DataProducao and IdCliente are filled.
        /// </summary>
        public Objeto_Transferencia.PedidosColecao ConsultarPorId3(int IdCliente, DateTime Data)
        {
            try
            {
                Objeto_Transferencia.PedidosColecao listaobj = new Objeto_Transferencia.PedidosColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente", IdCliente, "@Data", Data);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosConsultarPorId3");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Pedidos objeto = new Objeto_Transferencia.Pedidos();

                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);

                    listaobj.Add(objeto);

                }
                return listaobj;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Counts orders produced between Data1 and Data2 for clients of transporter IdTransporte,
        /// leaving out any client with a TblVendaDoses sale in the same range. BETWEEN includes
        /// both end dates.
        /// </summary>
        public decimal ConsultarInconsistenciaRotasContador(DateTime Data1, DateTime Data2, int IdTransporte)
        {
            decimal contador;
            contador = 0;

            try
            {

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);
                // The dates are sent as parameters, but IdTransporte is joined into the SQL text.
                // Being an int, it becomes plain digits; for example, 7 gives cli.IdTransporte =
                // 7.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, 
                       "SELECT Count(IdPedido) as IdPedido " +
                       "FROM TblPedidos AS ped " +
                       "INNER JOIN TblCliente as cli on ped.IdCliente = cli.IdCliente  " +
                       "WHERE DataProducao between @Data1 and @Data2 AND cli.IdTransporte = "+ IdTransporte + " " +
                       "AND  ped.IdCliente not IN " +
                       " (SELECT IdCliente FROM TblVendaDoses WHERE DataVenda between @Data1 and @Data2)");


                // A COUNT without GROUP BY returns exactly one row, so the loop runs once and
                // contador takes that count; the Pedidos object only carries the value across. For
                // example, 4 matching orders give 4 and none give 0.
                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Pedidos objeto = new Objeto_Transferencia.Pedidos();
                    // Convert.ToInt32 works on the count column because COUNT yields an int and
                    // never DBNull.
                    objeto.IdPedido = Convert.ToInt32(dr["IdPedido"]);

                    contador = objeto.IdPedido;

                }
                return contador;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Filters by a date range and name through uspTblPedidosConsultarPorNome and maps the same
        /// columns as ConsultarPorId except Email2, which is left unset.
        /// </summary>
        public Objeto_Transferencia.PedidosColecao ConsultarPorNome(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                Objeto_Transferencia.PedidosColecao listaobj = new Objeto_Transferencia.PedidosColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2,"@Nome",Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosConsultarPorNome");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Pedidos objeto = new Objeto_Transferencia.Pedidos();

                    objeto.IdPedido = Convert.ToInt32(dr["IdPedido"]);
                    objeto.Data = Convert.ToDateTime(dr["Data"]);
                    objeto.Hora = Convert.ToString(dr["Hora"]);
                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                    objeto.ClienteFornecedor = Convert.ToString(dr["ClienteFornecedor"]);
                    objeto.IdRaca = Convert.ToInt32(dr["IdRaca"]);
                    objeto.Nome = Convert.ToString(dr["Nome"]);
                    objeto.IdTransporte = Convert.ToInt32(dr["IdTransporte"]);
                    objeto.IdEntrega = Convert.ToString(dr["IdEntrega"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    objeto.Quantidade = Convert.ToDecimal(dr["Quantidade"]);
                    objeto.PipetaPorca = Convert.ToDecimal(dr["PipetaPorca"]);
                    objeto.PipetaLeitoa = Convert.ToDecimal(dr["PipetaLeitoa"]);
                    objeto.Cateter = Convert.ToDecimal(dr["Cateter"]);
                    objeto.Email = Convert.ToString(dr["Email"]);
                    objeto.IdUsuario = Convert.ToInt32(dr["IdUsuario"]);
                    objeto.NomeUsuario = Convert.ToString(dr["NomeUsuario"]);

                    listaobj.Add(objeto);

                }
                return listaobj;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Looks up a name for a single date through uspTblPedidosConsultarPorNome2, with the same
        /// eighteen-column mapping as ConsultarPorNome; the parameters are bound in the order Nome,
        /// then Data.
        /// </summary>
        public Objeto_Transferencia.PedidosColecao ConsultarPorNome2(string Nome, DateTime Data)
        {
            try
            {
                Objeto_Transferencia.PedidosColecao listaobj = new Objeto_Transferencia.PedidosColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Nome", Nome, "@Data", Data);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosConsultarPorNome2");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Pedidos objeto = new Objeto_Transferencia.Pedidos();

                    objeto.IdPedido = Convert.ToInt32(dr["IdPedido"]);
                    objeto.Data = Convert.ToDateTime(dr["Data"]);
                    objeto.Hora = Convert.ToString(dr["Hora"]);
                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                    objeto.ClienteFornecedor = Convert.ToString(dr["ClienteFornecedor"]);
                    objeto.IdRaca = Convert.ToInt32(dr["IdRaca"]);
                    objeto.Nome = Convert.ToString(dr["Nome"]);
                    objeto.IdTransporte = Convert.ToInt32(dr["IdTransporte"]);
                    objeto.IdEntrega = Convert.ToString(dr["IdEntrega"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    objeto.Quantidade = Convert.ToDecimal(dr["Quantidade"]);
                    objeto.PipetaPorca = Convert.ToDecimal(dr["PipetaPorca"]);
                    objeto.PipetaLeitoa = Convert.ToDecimal(dr["PipetaLeitoa"]);
                    objeto.Cateter = Convert.ToDecimal(dr["Cateter"]);
                    objeto.Email = Convert.ToString(dr["Email"]);
                    objeto.IdUsuario = Convert.ToInt32(dr["IdUsuario"]);
                    objeto.NomeUsuario = Convert.ToString(dr["NomeUsuario"]);

                    listaobj.Add(objeto);

                }
                return listaobj;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" +
                    ex.Message);
            }
        }

    }
}
