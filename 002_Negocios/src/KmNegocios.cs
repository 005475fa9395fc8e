using System;
using System.Data;
using System.Data.SqlClient;
using Objeto_Transferencia;
using AcessoBancoDados;

namespace Negocios
{
   /// <summary>
   /// Business operations for carrier trip records: mileage, cost, doses carried and start and end
   /// temperatures. It shares one data-access instance, as KanbanNegocio does.
   /// </summary>
   public class KmNegocios
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        /// <summary>
        /// Inserts a trip without an IdKm, so the key is assigned on the database side. KmDevido
        /// and CustoDevido are stored as given and are not computed here. Errors come back as the
        /// message string.
        /// </summary>
        public string Inserir(Km trans)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", trans.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", trans.IdTransporte);
                acessoDadosSqlServer.AdicionarParametros("@CustoKm", trans.CustoKm);
                acessoDadosSqlServer.AdicionarParametros("@KmSaida", trans.KmSaida);
                acessoDadosSqlServer.AdicionarParametros("@KmChegada", trans.KmChegada);
                acessoDadosSqlServer.AdicionarParametros("@KmDevido", trans.KmDevido);
                acessoDadosSqlServer.AdicionarParametros("@CustoDevido", trans.CustoDevido);
                acessoDadosSqlServer.AdicionarParametros("@DoseTrans", trans.DoseTrans);
                acessoDadosSqlServer.AdicionarParametros("@TempInicial", trans.TempInicial);
                acessoDadosSqlServer.AdicionarParametros("@TempFinal", trans.TempFinal);




                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorKmInserir").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Full update keyed by IdKm. Every column is overwritten with the values on the argument.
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
        /// Updates only the two temperatures of an existing trip.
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
        /// Deletes by IdKm only. Errors come back as the message string.
        /// </summary>
        public string Excluir(Km porte)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdKm", porte.IdKm);

                string resultado = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransportadorKmExcluir").ToString();

                return resultado;
            }
            catch (Exception erro)
            {
                return erro.Message;
            }
        }

        /// <summary>
        /// Lists trips filtered by name, date range and user through a stored procedure. Every
        /// numeric column must be non-NULL, or Convert throws and the call fails with the wrapped
        /// message.
        /// </summary>
        public KmColecao ConsultarPorNome(string Nome, DateTime Data1, DateTime Data2,int IdUsuario)
        {
            try
            {
                KmColecao kolect = new KmColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros4("@Nome", Nome, "@Data1", Data1, "@Data2", Data2,"@IdUsuario",IdUsuario);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblTransportadorKmConsultarPorNomeApp");

                foreach (DataRow linha in tabela.Rows)
                {
                    Km tran = new Km();
                    tran.IdKm = Convert.ToInt32(linha["IdKm"]);
                    tran.Data = Convert.ToDateTime(linha["Data"]);
                    tran.IdTransporte = Convert.ToInt32(linha["IdTransporte"]);
                    tran.CustoKm = Convert.ToDecimal(linha["CustoKm"]);
                    tran.KmSaida = Convert.ToDecimal(linha["KmSaida"]);
                    tran.KmChegada = Convert.ToDecimal(linha["KmChegada"]);
                    tran.KmDevido = Convert.ToDecimal(linha["KmDevido"]);
                    tran.CustoDevido = Convert.ToDecimal(linha["CustoDevido"]);
                    tran.NomeTransporte = Convert.ToString(linha["NomeTransporte"]);
                    tran.DoseTrans = Convert.ToDecimal(linha["DoseTrans"]);
                    tran.TempInicial = Convert.ToDecimal(linha["TempInicial"]);
                    tran.TempFinal = Convert.ToDecimal(linha["TempFinal"]);
                    kolect.Add(tran);
                }
                return kolect;
            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar por nome." + "Detalhes:" + erro.Message);
            }
        }

        /// <summary>
        /// Returns the raw DataTable from the procedure. The loop below reads each row into one Km
        /// object, which keeps only the last row's values.
        /// </summary>
        public DataTable ConsultarPorId(int IdTransporte,DateTime Data1,DateTime Data2)
        {
            Km Trans = new Km();
            try
            {
                KmColecao Kolect = new KmColecao();

                acessoDadosSqlServer.LimparParametros();
                // These names carry no "@" prefix, unlike the other calls in this file.
                acessoDadosSqlServer.AdicionarParametros3("IdTransporte", IdTransporte,"Data1",Data1,"Data2",Data2);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblTransporteKmConsultarPorId");

                foreach (DataRow linha in tabela.Rows)
                {
                    Trans.Data = Convert.ToDateTime(linha["Data"]);
                    Trans.NomeTransporte = Convert.ToString(linha["NomeTransporte"]);
                    Trans.CustoKm = Convert.ToDecimal(linha["CustoKm"]);
                    Trans.KmSaida = Convert.ToDecimal(linha["KmSaida"]);
                    Trans.KmChegada = Convert.ToDecimal(linha["KmChegada"]);                    
                    Trans.KmDevido = Convert.ToDecimal(linha["KmDevido"]);
                    Trans.CustoDevido = Convert.ToDecimal(linha["CustoDevido"]);
                    Trans.DoseTrans = Convert.ToDecimal(linha["DoseTrans"]);
                    Trans.TempInicial = Convert.ToDecimal(linha["TempInicial"]);
                    Trans.TempFinal = Convert.ToDecimal(linha["TempFinal"]);

                }
                Kolect.Add(Trans);
                return tabela;

            }
            catch (Exception erro)
            {
                throw new Exception("Não foi possível consultar a raca por codigo." + "Detalhes:" + erro.Message);
                
            }
        }
    }
}
