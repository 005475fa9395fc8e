/*
 * Records a fixed-order control entry by sending Insertar, Hora and IdCliente to
 * uspTblControlePedidoFixoInserir through a private AcessoDadosSqlServer instance.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;
using System.Data.SqlClient;

namespace Negocios
{
    public class ControlePedFixoNegocio
    {
        #region Instanciacao da classe AcessoDadosSqlServer
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        #endregion

       
              /// <summary>
              /// Returns the stored procedure's result as text. If any step throws, it returns the
              /// exception message, so callers need to inspect the string.
              /// </summary>
              public string Inserir(ControlePedFixo controle)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Insertar", controle.Insertar);
                acessoDadosSqlServer.AdicionarParametros("@Hora", controle.Hora);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", controle.IdCliente);
               
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblControlePedidoFixoInserir");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }

    }
}
