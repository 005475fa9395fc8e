/*
 * Sends an IdReprodutor and its Bloqueado flag to one update procedure on a data-access instance
 * held by the class. It returns the procedure's result as text, or, if anything throws, the
 * exception message in the same string.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;


namespace Negocios
{
    public class TransferenciaReprodutorNegocio
    {
       
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        public string Alterar(TransferenciaReprodutor entradaReprodutor)
        {
            try
            {
                // Cleared first so no parameter from an earlier call on this instance goes along.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", entradaReprodutor.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Bloqueado", entradaReprodutor.Bloqueado);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransferenciaReprodutorAlterar");

                return retorno.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }
        }
    }
}
