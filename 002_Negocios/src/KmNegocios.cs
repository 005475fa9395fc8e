/*
 * Stores and reads Km records (departure and arrival km, km and cost figures, doses, and initial
 * and final temperatures) through one AcessoDadosSqlServer. Each call clears its parameter list,
 * adds named values and runs a stored procedure. Insert, the two updates and delete return the
 * procedure result as a string, or the exception message on failure. The two reads rethrow
 * failures as a new Exception with the original message appended. One read maps rows into a
 * KmColecao; the other returns the raw DataTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Objeto_Transferencia;
using AcessoBancoDados;

namespace Negocios
{
   public class KmNegocios
    {
        /// <summary>
        /// Shared by all six methods. Its parameter list is cleared at the start of each call, so
        /// calls on one instance should not overlap.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// No IdKm is sent, so the new row's id must come from the procedure or the table. KmDevido
        /// and CustoDevido are passed as supplied; they are not computed here from KmSaida,
        /// KmChegada or CustoKm.
        /// </summary>
        public string Inserir(Km km)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", km.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", km.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@CustoKm", km.CustoKm);
                acessoDadosSqlServer.AdicionarParametros("@KmSaida", km.KmSaida);
                acessoDadosSqlServer.AdicionarParametros("@KmChegada", km.KmChegada);
                acessoDadosSqlServer.AdicionarParametros("@KmDevido", km.KmDevido);
                acessoDadosSqlServer.AdicionarParametros("@CustoDevido", km.CustoDevido);
                acessoDadosSqlServer.AdicionarParametros("@DoseTrans", km.DoseTrans);
                acessoDadosSqlServer.AdicionarParametros("@TempInicial", km.TempInicial);
                acessoDadosSqlServer.AdicionarParametros("@TempFinal", km.TempFinal);




                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorKmInserir").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Sends every field of the record identified by IdKm to uspTblTransporteKmAlterar.
        /// </summary>
        public string Alterar(Km km)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKm", km.IdKm);
                acessoDadosSqlServer.AdicionarParametros("@Data", km.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", km.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@CustoKm", km.CustoKm);
                acessoDadosSqlServer.AdicionarParametros("@KmSaida", km.KmSaida);
                acessoDadosSqlServer.AdicionarParametros("@KmChegada", km.KmChegada);
                acessoDadosSqlServer.AdicionarParametros("@KmDevido", km.KmDevido);
                acessoDadosSqlServer.AdicionarParametros("@CustoDevido", km.CustoDevido);
                acessoDadosSqlServer.AdicionarParametros("@DoseTrans", km.DoseTrans);
                acessoDadosSqlServer.AdicionarParametros("@TempInicial", km.TempInicial);
                acessoDadosSqlServer.AdicionarParametros("@TempFinal", km.TempFinal);
              

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransporteKmAlterar").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Sends only IdKm and the two temperatures, so the km and cost values are not passed to
        /// this procedure at all.
        /// </summary>
        public string Alterar2(Km km)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKm", km.IdKm);
                acessoDadosSqlServer.AdicionarParametros("@TempInicial", km.TempInicial);
                acessoDadosSqlServer.AdicionarParametros("@TempFinal", km.TempFinal);


                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransporteKmAlterar2").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Only IdKm is read from the argument.
        /// </summary>
        public string Excluir(Km km)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKm", km.IdKm);

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorKmExcluir").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Passes a name, a date range and IdUsuario to uspTblTransportadorKmConsultarPorNomeApp;
        /// any filtering on them happens inside that procedure. Each row becomes one Km with
        /// NomeTransporte filled. A DBNull in any numeric column throws and is rethrown wrapped.
        /// </summary>
        public KmColecao ConsultarPorNome(string Nome, DateTime Data1, DateTime Data2,int IdUsuario)
        {
            try
            {
                KmColecao kmColecao = new KmColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros4("@Nome", Nome, "@Data1", Data1, "@Data2", Data2,"@IdUsuario",IdUsuario);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblTransportadorKmConsultarPorNomeApp");

                foreach (DataRow linha in tabela.Rows)
                {
                    Km km = new Km();
                    km.IdKm = Convert.ToInt32(linha["IdKm"]);
                    km.Data = Convert.ToDateTime(linha["Data"]);
                    km.IdTransporte = Convert.ToInt32(linha["IdTransporte"]);
                    km.CustoKm = Convert.ToDecimal(linha["CustoKm"]);
                    km.KmSaida = Convert.ToDecimal(linha["KmSaida"]);
                    km.KmChegada = Convert.ToDecimal(linha["KmChegada"]);
                    km.KmDevido = Convert.ToDecimal(linha["KmDevido"]);
                    km.CustoDevido = Convert.ToDecimal(linha["CustoDevido"]);
                    km.NomeTransporte = Convert.ToString(linha["NomeTransporte"]);
                    km.DoseTrans = Convert.ToDecimal(linha["DoseTrans"]);
                    km.TempInicial = Convert.ToDecimal(linha["TempInicial"]);
                    km.TempFinal = Convert.ToDecimal(linha["TempFinal"]);
                    kmColecao.Add(km);
                }
                return kmColecao;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar por nome." + "Detalhes:" + erro.Message);
            }
        }

        /// <summary>
        /// Callers receive the DataTable exactly as uspTblTransporteKmConsultarPorId returned it,
        /// not a collection of Km objects.
        /// </summary>
        public DataTable ConsultarPorId(int IdTransporte,DateTime Data1,DateTime Data2)
        {
            // A single Km, created before the try. Each row's values overwrite the previous row's
            // values in it.
            Km km = new Km();
            try
            {
                KmColecao kmColecao = new KmColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("IdTransporte", IdTransporte,"Data1",Data1,"Data2",Data2);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblTransporteKmConsultarPorId");

                // The conversions still run on every row. A DBNull in a numeric or date column
                // therefore throws, even though the returned table could hold that value.
                foreach (DataRow linha in tabela.Rows)
                {
                    km.Data = Convert.ToDateTime(linha["Data"]);
                    km.NomeTransporte = Convert.ToString(linha["NomeTransporte"]);
                    km.CustoKm = Convert.ToDecimal(linha["CustoKm"]);
                    km.KmSaida = Convert.ToDecimal(linha["KmSaida"]);
                    km.KmChegada = Convert.ToDecimal(linha["KmChegada"]);                    
                    km.KmDevido = Convert.ToDecimal(linha["KmDevido"]);
                    km.CustoDevido = Convert.ToDecimal(linha["CustoDevido"]);
                    km.DoseTrans = Convert.ToDecimal(linha["DoseTrans"]);
                    km.TempInicial = Convert.ToDecimal(linha["TempInicial"]);
                    km.TempFinal = Convert.ToDecimal(linha["TempFinal"]);

                }
                // Runs once, after the loop, so even an empty table adds one default Km to the
                // local collection.
                kmColecao.Add(km);
                return tabela;

            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar a raca por codigo." + "Detalhes:" + erro.Message);
                
            }
        }
    }
}
