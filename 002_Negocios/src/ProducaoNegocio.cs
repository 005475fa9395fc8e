/*
 * Records and removes production entries through stored procedures, and reports how far collected
 * amounts differ from produced amounts per race and type over a date range. Each method clears the
 * shared parameter list, binds its parameters and calls the data-access instance. Writes return
 * the result or the exception message as a string, and reports build ProducaoColecao lists from
 * inline SQL.
 */
using System;
using System.Data;


namespace Negocios
{
    public class ProducaoNegocio
    {
        /// <summary>
        /// Parameter state lives on this instance, so each method clears it before binding its own
        /// values.
        /// </summary>
        AcessoBancoDados.AcessoDadosSqlServer acessoDadosSqlServer = new AcessoBancoDados.AcessoDadosSqlServer();

        /// <summary>
        /// Sends IdProduzido with the other fields, so the caller supplies the key as well as Data,
        /// IdRaca, Tipo, Quantidade and IdCliente.
        /// </summary>
        public string Inserir(Objeto_Transferencia.Producao prod)
        {

            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdProduzido", prod.IdProduzido);
                acessoDadosSqlServer.AdicionarParametros("@Data", prod.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", prod.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", prod.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", prod.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", prod.IdCliente);


                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblProducaoInserir").ToString();

                return retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }


        /// <summary>
        /// Deletes by IdProduzido alone; the other fields of the object are ignored, and failures
        /// come back as the message text.
        /// </summary>
        public string Excluir(Objeto_Transferencia.Producao pro)
        {

            try
            {


                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdProduzido", pro.IdProduzido);

                string retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,
                    "uspTblProducaoExcluir").ToString();

                return retorno;

            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public Objeto_Transferencia.ProducaoColecao ConsultarPorNome(DateTime Data1, DateTime Data2)
        {
            try
            {
                Objeto_Transferencia.ProducaoColecao listaobj = new Objeto_Transferencia.ProducaoColecao();

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);
                // Two grouped subqueries are matched in the WHERE clause: ped sums TblProducao and
                // col sums TblProducaoColeta per IdRaca and Tipo, so only race/type pairs present
                // on both sides appear. Resultado is Coletado minus Pedido; for example, 12
                // collected against 10 ordered gives 2, and 8 against 10 gives -2. ISNULL turns a
                // null difference into 0.
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, 
                    "Select ped.Nome,ped.Tipo,ped.Pedido,col.Coletado,isnull(col.Coletado - ped.Pedido,0) as Resultado from" +
                    "(select pro.IdRaca,rac.Nome,pro.Tipo,Sum(Quantidade) as Pedido from TblProducao as pro INNER JOIN bdRENDAREN.dbo.TblRacas as rac on pro.IdRaca = rac.IdRaca where Data between " +
                    "@Data1 and @Data2 group by pro.IdRaca,rac.Nome,pro.Tipo) ped,(select IdRaca,Tipo,isnull(Sum(Quantidade),0) as Coletado" +
                    " from TblProducaoColeta where Data between @Data1 and @Data2 group by IdRaca,Tipo) col " +
                    "Where col.IdRaca = ped.IdRaca and col.Tipo = ped.Tipo order by Nome Asc");


                // An empty range yields an empty collection; a DBNull in Nome converts without
                // throwing, and ISNULL has already made Resultado non-null.
                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Producao objeto = new Objeto_Transferencia.Producao();

                    objeto.Nome = Convert.ToString(dr["Nome"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    // In objects returned by this report, Quantidade carries the difference rather
                    // than an amount.
                    objeto.Quantidade = Convert.ToDecimal(dr["Resultado"]);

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
        /// Runs the same report, restricted to clients whose Idtransporte equals IdTrans. The
        /// filter applies only to the ped side, while col still sums all collections for the race
        /// and type in the range.
        /// </summary>
        public Objeto_Transferencia.ProducaoColecao ConsultarPorTransportador(DateTime Data1, DateTime Data2,int IdTrans)
        {
            try
            {
                Objeto_Transferencia.ProducaoColecao listaobj = new Objeto_Transferencia.ProducaoColecao();

                acessoDadosSqlServer.LimparParametros();
                // The parameter is named @Idtrans here, matching its use in the query text.
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2, "@Idtrans", IdTrans);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text,
                    "Select ped.Nome,ped.Tipo,ped.Pedido,col.Coletado,isnull(col.Coletado - ped.Pedido,0) as Resultado from" +
                    "(select pro.IdRaca,rac.Nome,pro.Tipo,Sum(Quantidade) as Pedido from TblProducao as pro INNER JOIN bdRENDAREN.dbo.TblCliente as cli on cli.IdCliente = pro.IdCliente INNER JOIN bdRENDAREN.dbo.TblRacas as rac" +
                    " on pro.IdRaca = rac.IdRaca where Data between " +
                    "@Data1 and @Data2 and cli.Idtransporte = @Idtrans group by pro.IdRaca,rac.Nome,pro.Tipo) ped,(select IdRaca,Tipo,isnull(Sum(Quantidade),0) as Coletado" +
                    " from TblProducaoColeta where Data between @Data1 and @Data2 group by IdRaca,Tipo) col " +
                    "Where col.IdRaca = ped.IdRaca and col.Tipo = ped.Tipo order by Nome Asc");


                foreach (DataRow dr in dataTable.Rows)
                {
                    Objeto_Transferencia.Producao objeto = new Objeto_Transferencia.Producao();

                    objeto.Nome = Convert.ToString(dr["Nome"]);
                    objeto.Tipo = Convert.ToString(dr["Tipo"]);
                    objeto.Quantidade = Convert.ToDecimal(dr["Resultado"]);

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
