/*
 * Reads and deletes the smaller order-grid rows through stored procedures. Both queries clear the
 * parameter list on acessoDadosSqlServer, bind a key plus a date, run the procedure, and copy each
 * returned row into a PedidoGridMenor added to a PedidoGridMenorColecao. Query failures are
 * rethrown as a new Exception carrying only the inner message. Excluir returns either the
 * procedure result or the exception message as a string.
 */
using System;
using System.Data;


namespace Negocios
{
    public class PedidoGridMenorNegocio
    {
        /// <summary>
        /// Each business object has its own data-access instance, which holds the parameter list,
        /// so each method clears that list and adds its own parameters before executing.
        /// </summary>
        AcessoBancoDados.AcessoDadosSqlServer acessoDadosSqlServer = new AcessoBancoDados.AcessoDadosSqlServer();

        /// <summary>
        /// Looks up rows by client name for one date; an empty result table yields an empty
        /// collection rather than null.
        /// </summary>
        public Objeto_Transferencia.PedidoGridMenorColecao ConsultarPorNome(string Nome, DateTime Data)
        {
            try
            {
                Objeto_Transferencia.PedidoGridMenorColecao listaobj = new Objeto_Transferencia.PedidoGridMenorColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Nome", Nome, "@Data", Data);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosGridMenorConsultarPorNome");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.PedidoGridMenor objeto = new Objeto_Transferencia.PedidoGridMenor();

                    // A DBNull in any numeric or date column makes its Convert call throw, and the
                    // catch below turns that into the generic consult error.
                    objeto.IdPedido = Convert.ToInt32(dr["IdPedido"]);
                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    objeto.Quantidade = Convert.ToDecimal(dr["Quantidade"]);
                    objeto.PipetaPorca = Convert.ToDecimal(dr["PipetaPorca"]);
                    objeto.PipetaLeitoa = Convert.ToDecimal(dr["PipetaLeitoa"]);
                    objeto.Cateter = Convert.ToDecimal(dr["Cateter"]);

                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                    objeto.ClienteFornecedor = Convert.ToString(dr["ClienteFornecedor"]);
                    objeto.Nome = Convert.ToString(dr["Nome"]);

                    listaobj.Add(objeto);

                }
                return listaobj;
            }
            catch (Exception ex)
            {
                // The original exception is not kept as InnerException; only its Message text is
                // appended to the fixed prefix.
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" +
                    ex.Message);
            }
        }

        /// <summary>
        /// Uses the same row mapping as ConsultarPorNome, but is keyed by IdCliente and runs a
        /// different stored procedure.
        /// </summary>
        public Objeto_Transferencia.PedidoGridMenorColecao ConsultarPorId(int IdCliente,DateTime Data)
        {
            try
            {
                Objeto_Transferencia.PedidoGridMenorColecao listaobj = new Objeto_Transferencia.PedidoGridMenorColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente", IdCliente, "@Data", Data);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidosGridMenorConsultarPorId");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.PedidoGridMenor objeto = new Objeto_Transferencia.PedidoGridMenor();

                    objeto.IdPedido = Convert.ToInt32(dr["IdPedido"]);
                    objeto.DataProducao = Convert.ToDateTime(dr["DataProducao"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    objeto.Quantidade = Convert.ToDecimal(dr["Quantidade"]);
                    objeto.PipetaPorca = Convert.ToDecimal(dr["PipetaPorca"]);
                    objeto.PipetaLeitoa = Convert.ToDecimal(dr["PipetaLeitoa"]);
                    objeto.Cateter = Convert.ToDecimal(dr["Cateter"]);

                    objeto.IdCliente = Convert.ToInt32(dr["IdCliente"]);
                    objeto.ClienteFornecedor = Convert.ToString(dr["ClienteFornecedor"]);
                    objeto.Nome = Convert.ToString(dr["Nome"]);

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
        /// Only IdPedido is read from the object. The procedure result is turned into a string, and
        /// on failure the exception message is returned instead, so callers get a string either
        /// way.
        /// </summary>
        public string Excluir(Objeto_Transferencia.PedidoGridMenor pedido)
        {

            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedido", pedido.IdPedido);

                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblPedidosGridMenorExcluir").ToString();

                return retorno;

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

    }
}
