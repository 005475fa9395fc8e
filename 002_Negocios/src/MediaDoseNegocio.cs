/*
 * Runs six report stored procedures over a @Data1 to @Data2 date range and maps their rows into
 * MediaDosePrincipal objects collected in a MediaDosePrincipalColecao. All six share one
 * AcessoDadosSqlServer whose parameters are cleared before each call. Each wraps any failure in a
 * new Exception carrying the original message. The same object type serves every report, so which
 * properties get filled, and from which result column, depends on the method.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;



namespace Negocios
{
    public class MediaDoseNegocio
    {
       /// <summary>
       /// Shared by every report method. Its parameters are reset at the start of each call.
       /// </summary>
       AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

       /// <summary>
       /// Reads Id, T and Media from uspRelatorioMediaColeta. Pc, Coleta, Descarte and Total stay
       /// at their defaults.
       /// </summary>
       public MediaDosePrincipalColecao ConsultarPorNomeT(DateTime Data1, DateTime Data2)
       {
           try
           {
               MediaDosePrincipalColecao mediaDoseColecao = new MediaDosePrincipalColecao();

               acessoDadosSqlServer.LimparParametros();
               acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

               DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspRelatorioMediaColeta");

               foreach (DataRow linha in tabela.Rows)
               {
                   MediaDosePrincipal mediaDose = new MediaDosePrincipal();
                   // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so one null in any
                   // mapped column aborts the whole report through the catch.
                   mediaDose.IdColeta = Convert.ToInt32(linha["Id"]);
                   mediaDose.T = Convert.ToDecimal(linha["T"]);
                   mediaDose.Media = Convert.ToDecimal(linha["Media"]);
                   mediaDoseColecao.Add(mediaDose);
               }
               return mediaDoseColecao;
           }
           catch (Exception erro)
           {
               // The message text is the same in all six methods, so the appended details are what
               // identify the failing report.
               throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
           }
       }

       /// <summary>
       /// Works like ConsultarPorNomeT, except the second value comes from a Pc column into the Pc
       /// property, and T stays unset.
       /// </summary>
       public MediaDosePrincipalColecao ConsultarPorNomePc(DateTime Data1, DateTime Data2)
       {
           try
           {
               MediaDosePrincipalColecao mediaDoseColecao = new MediaDosePrincipalColecao();

               acessoDadosSqlServer.LimparParametros();
               acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

               DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspRelatorioMediaColetaPc");

               foreach (DataRow linha in tabela.Rows)
               {
                   MediaDosePrincipal mediaDose = new MediaDosePrincipal();
                   mediaDose.IdColeta = Convert.ToInt32(linha["Id"]);
                   mediaDose.Pc = Convert.ToDecimal(linha["Pc"]);
                   mediaDose.Media = Convert.ToDecimal(linha["Media"]);
                   mediaDoseColecao.Add(mediaDose);
               }
               return mediaDoseColecao;
           }
           catch (Exception erro)
           {
               throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
           }
       }

       /// <summary>
       /// The column-to-property mapping differs here: Total goes into IdColeta and Pc goes into
       /// Media, so callers must read those two properties with this meaning. If Total arrives as a
       /// decimal with a fractional part, Convert.ToInt32 rounds it to the nearest integer, ties to
       /// even: 2.5 becomes 2 and 3.5 becomes 4.
       /// </summary>
       public MediaDosePrincipalColecao ConsultarPorNomePorcentagem(DateTime Data1, DateTime Data2)
       {
           try
           {
               MediaDosePrincipalColecao mediaDoseColecao = new MediaDosePrincipalColecao();

               acessoDadosSqlServer.LimparParametros();
               acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

               DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspRelatorioMediaColetaGrafico");

               foreach (DataRow linha in tabela.Rows)
               {
                   MediaDosePrincipal mediaDose = new MediaDosePrincipal();
                   mediaDose.IdColeta = Convert.ToInt32(linha["Total"]);
                   mediaDose.T = Convert.ToDecimal(linha["T"]);
                   mediaDose.Media = Convert.ToDecimal(linha["Pc"]);
                   mediaDoseColecao.Add(mediaDose);
               }
               return mediaDoseColecao;
           }
           catch (Exception erro)
           {
               throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
           }
       }

       /// <summary>
       /// Reads IdColeta, and a Venda column that is stored in T. Media stays at its default.
       /// </summary>
       public MediaDosePrincipalColecao ConsultarPorNomeVendas(DateTime Data1, DateTime Data2)
       {
           try
           {
               MediaDosePrincipalColecao mediaDoseColecao = new MediaDosePrincipalColecao();

               acessoDadosSqlServer.LimparParametros();
               acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

               DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspRelatorioVendaTelaPrincipal");

               foreach (DataRow linha in tabela.Rows)
               {
                   MediaDosePrincipal mediaDose = new MediaDosePrincipal();
                   mediaDose.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                   mediaDose.T = Convert.ToDecimal(linha["Venda"]);
                  
                   mediaDoseColecao.Add(mediaDose);
               }
               return mediaDoseColecao;
           }
           catch (Exception erro)
           {
               throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
           }
       }

       /// <summary>
       /// Has the same shape as ConsultarPorNomeVendas, including a column named Venda read into T,
       /// but the rows come from uspRelatorioProdTelaPrincipal.
       /// </summary>
       public MediaDosePrincipalColecao ConsultarPorNomeProd(DateTime Data1, DateTime Data2)
       {
           try
           {
               MediaDosePrincipalColecao mediaDoseColecao = new MediaDosePrincipalColecao();

               acessoDadosSqlServer.LimparParametros();
               acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

               DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspRelatorioProdTelaPrincipal");

               foreach (DataRow linha in tabela.Rows)
               {
                   MediaDosePrincipal mediaDose = new MediaDosePrincipal();
                   mediaDose.IdColeta = Convert.ToInt32(linha["IdColeta"]);
                   mediaDose.T = Convert.ToDecimal(linha["Venda"]);

                   mediaDoseColecao.Add(mediaDose);
               }
               return mediaDoseColecao;
           }
           catch (Exception erro)
           {
               throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
           }
       }


       /// <summary>
       /// Fills only Coleta, Descarte and Total. IdColeta stays 0, so rows from this report cannot
       /// be told apart by id.
       /// </summary>
       public MediaDosePrincipalColecao ConsultarPorNomeDescarte(DateTime Data1, DateTime Data2)
       {
           try
           {
               MediaDosePrincipalColecao mediaDoseColecao = new MediaDosePrincipalColecao();

               acessoDadosSqlServer.LimparParametros();
               acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

               DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspRelatorioMediaDescarte");

               foreach (DataRow linha in tabela.Rows)
               {
                   MediaDosePrincipal mediaDose = new MediaDosePrincipal();
                   mediaDose.Coleta = Convert.ToDecimal(linha["Coleta"]);
                   mediaDose.Descarte = Convert.ToDecimal(linha["Descarte"]);
                   mediaDose.Total = Convert.ToDecimal(linha["Total"]);                  
                                     

                   mediaDoseColecao.Add(mediaDose);
               }
               return mediaDoseColecao;
           }
           catch (Exception erro)
           {
               throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + erro.Message);
           }
       }

    }
}
