/*
 * Covers the business operations for dose sales: it inserts and deletes sale records through
 * stored procedures and reads sales back into DosesVendasColecao lists. The two full queries,
 * ConsultarPorNome and ConsultarPorNomeFin, also work out unit prices that are not stored. These
 * are ValorUni, ValorPipUni, ValorCatUni and ValorUniSERV, each found by dividing a stored total
 * by a stored quantity, with a zero result wherever a division would be by zero. The lighter
 * queries ConsultarPorNome2 and ConsultarPorId read only counts and identifying fields. Every
 * method clears the shared AcessoDadosSqlServer parameters first; writes return error text, while
 * queries rethrow.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;


namespace Negocios
{
    public class DosesVendasNegocio
    {
        /// <summary>
        /// Shared by all methods of this instance, so one DosesVendasNegocio must not serve
        /// overlapping calls.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();


        /// <summary>
        /// Sends all sixteen stored fields of a sale, including each total and ValorGeral, to
        /// uspTblVendaDosesInserir; unit prices are not sent because the queries derive them on
        /// read.
        /// </summary>
        public string Inserir(DosesVendas venda)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@DataVenda", venda.DataVenda);
                acessoDadosSqlServer.AdicionarParametros("@Hora", venda.Hora);          
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", venda.Idcliente);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", venda.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@IdColeta", venda.Idcoleta);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", venda.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Doses", venda.Doses);
                acessoDadosSqlServer.AdicionarParametros("@ValorTotal", venda.ValorTotal);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", venda.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", venda.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@Cateter", venda.Cateter);
                acessoDadosSqlServer.AdicionarParametros("@ValorTotalPip", venda.ValorTotalPip);
                acessoDadosSqlServer.AdicionarParametros("@ValorTotalCat", venda.ValorTotalCat);
                acessoDadosSqlServer.AdicionarParametros("@ValorTotalSERV", venda.ValorTotalSERV);
                acessoDadosSqlServer.AdicionarParametros("@ValorGeral", venda.ValorGeral);
                acessoDadosSqlServer.AdicionarParametros("@IdTransporte", venda.IdTransporte);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVendaDosesInserir").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                // A failure is returned as the message text in place of a result, so callers must
                // inspect the string.
                return ex.Message;
            }
        }

        /// <summary>
        /// Deletion needs only IdVendas.
        /// </summary>
        public string Excluir(DosesVendas vendas)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdVendas", vendas.IdVendas);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVendaDosesExcluir").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// Builds one DosesVendas per row from the full sale columns and fills in unit prices from
        /// the totals it has just read. An empty result gives an empty collection.
        /// </summary>
        public DosesVendasColecao ConsultarPorNome(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                DosesVendasColecao vendaColec = new DosesVendasColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "Data2", Data2, "@Nome", Nome);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVendadosesConsultarPorNome");

                foreach (DataRow item in tabela.Rows)
                {
                    DosesVendas venda = new DosesVendas();
                     // Integer and date columns go through Convert, so a NULL in any of them
                     // throws and surfaces as the wrapped exception below. String columns become
                     // empty text instead.
                     venda.IdVendas = Convert.ToInt32(item["IdVendas"]);
                     venda.DataVenda = Convert.ToDateTime(item["DataVenda"]);
                     venda.Hora = Convert.ToString(item["Hora"]);
                     venda.Idcliente = Convert.ToInt32(item["Idcliente"]);
                     venda.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                     venda.Idcoleta = Convert.ToInt32(item["IdColeta"]);                
                     venda.Brinco = Convert.ToInt32(item["Brinco"]);
                      venda.Tipo = Convert.ToString(item["Tipo"]);
                     venda.Doses = Convert.ToDecimal(item["Doses"]);
                     venda.ValorTotal = Convert.ToDecimal(item["ValorTotal"]);                   
                         
                    // Unit dose price is the total over the dose count, for example 120 over 40
                    // doses gives 3.
                    if(venda.Doses > 0 && venda.ValorTotal > 0)
                                {
                                    venda.ValorUni = venda.ValorTotal / venda.Doses;
                                }

                                // A zero dose count or total gives a unit price of 0 rather than a
                                // division by zero. Negative values match neither branch, so
                                // ValorUni keeps whatever the new object holds.
                                if(venda.Doses == 0 || venda.ValorTotal == 0)
                                {
                                    venda.ValorUni = 0;
                                }
                   venda.PipetaPorca = Convert.ToDecimal(item["PipetaPorca"]);
                          venda.PipetaLeitoa = Convert.ToDecimal(item["PipetaLeitoa"]);
                          venda.Cateter = Convert.ToDecimal(item["Cateter"]);
                          venda.ValorTotalPip = Convert.ToDecimal(item["ValorTotalPip"]);
                          venda.ValorTotalCat = Convert.ToDecimal(item["ValorTotalCat"]);

                                // Pipette unit price is worked out in up to four steps, and later
                                // steps overwrite earlier ones. This step divides by sow pipettes
                                // alone.
                                if (venda.ValorTotalPip > 0 && venda.PipetaPorca>0)
                                {
                                    venda.ValorPipUni = venda.ValorTotalPip / venda.PipetaPorca;
                                }
                 
                                // A zero total or zero sow pipettes resets the price to 0, even if
                                // gilt pipettes are present; the next step can still set it.
                                if(venda.ValorTotalPip ==0 || venda.PipetaPorca ==0)
                                {
                                    venda.ValorPipUni = 0;
                                }

                                      // When gilt pipettes exist, the price is recomputed over
                                      // both kinds. With total 30, 10 sow and 5 gilt pipettes, the
                                      // first step gives 3 and this step replaces it with 30/15 =
                                      // 2. With 0 sow and 5 gilt pipettes, the previous step gives
                                      // 0 and this one gives 6.
                                      if (venda.ValorTotalPip > 0 && venda.PipetaLeitoa > 0)
                                {
                                    venda.ValorPipUni = venda.ValorTotalPip / (venda.PipetaPorca + venda.PipetaLeitoa);
                                }                     

                                // Zero total or zero combined pipettes ends at 0. With 10 sow and
                                // 0 gilt pipettes and a total of 30, neither this step nor the one
                                // above applies, so the value 3 from the first step stands.
                                if(venda.ValorTotalPip ==0 || venda.PipetaPorca + venda.PipetaLeitoa == 0)
                                {
                                    venda.ValorPipUni = 0;
                                }


                                        // Catheter unit price is the catheter total over the
                                        // catheter count, or 0 when either is zero.
                                        if (venda.ValorTotalCat > 0 && venda.Cateter>0)
                                {
                                    venda.ValorCatUni = venda.ValorTotalCat / venda.Cateter;
                                }

                                if (venda.ValorTotalCat == 0 || venda.Cateter==0)
                                {
                                    venda.ValorCatUni = 0;
                                }

                            venda.ValorTotalSERV = Convert.ToDecimal(item["ValorTotalSERV"]);

                                  // Service unit price is shared over the dose count, for example
                                  // a service total of 80 over 40 doses gives 2, and 0 when either
                                  // is zero.
                                  if (venda.Doses > 0 && venda.ValorTotalSERV> 0)
                                {
                                    venda.ValorUniSERV = venda.ValorTotalSERV / venda.Doses;
                                }

                                if(venda.Doses == 0 || venda.ValorTotalSERV == 0)
                                {
                                    venda.ValorUniSERV =0;
                                }

                            // ValorGeral is taken as stored, not recomputed from the separate
                            // totals.
                            venda.ValorGeral = Convert.ToDecimal(item["ValorGeral"]);
                          venda.Email = Convert.ToString(item["Email"]);
                          venda.IdTransporte = Convert.ToInt32(item["IdTransporte"]);

                    vendaColec.Add(venda);
                }

                return vendaColec;
            }

            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar  por nome." + "Detalhes:" + ex.Message);
            }


        }


        /// <summary>
        /// A shorter view for one name and one date: it reads counts and identifying fields only,
        /// so no totals, unit prices, client id or e-mail are filled.
        /// </summary>
        public DosesVendasColecao ConsultarPorNome2(string Nome, DateTime Data)
        {
            try
            {
                DosesVendasColecao vendaColec = new DosesVendasColecao();
                acessoDadosSqlServer.LimparParametros();
                // AdicionarParametros2 adds the name and date pairs in a single call.
                acessoDadosSqlServer.AdicionarParametros2("@Nome", Nome, "@Data", Data);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVendasGridMenorConsultarPorNome");

                foreach (DataRow item in tabela.Rows)
                {
                    DosesVendas venda = new DosesVendas();
                    venda.IdVendas = Convert.ToInt32(item["IdVendas"]);
                    venda.DataVenda = Convert.ToDateTime(item["DataVenda"]);
                    venda.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    venda.Brinco = Convert.ToInt32(item["Brinco"]);
                    venda.Tipo = Convert.ToString(item["Tipo"]);
                    venda.Doses = Convert.ToDecimal(item["Doses"]);

                    venda.PipetaPorca = Convert.ToDecimal(item["PipetaPorca"]);
                    venda.PipetaLeitoa = Convert.ToDecimal(item["PipetaLeitoa"]);
                    venda.Cateter = Convert.ToDecimal(item["Cateter"]);                 
                                      

                    vendaColec.Add(venda);
                }

                return vendaColec;
            }

            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar  por nome." + "Detalhes:" + ex.Message);
            }


        }



        /// <summary>
        /// Same shape as ConsultarPorNome2 but filtered by client id instead of name, through its
        /// own stored procedure.
        /// </summary>
        public DosesVendasColecao ConsultarPorId(int IdCliente, DateTime Data)
        {
            try
            {
                DosesVendasColecao vendaColec = new DosesVendasColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente", IdCliente, "@Data", Data);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVendasGridMenorConsultarPorId");

                foreach (DataRow item in tabela.Rows)
                {
                    DosesVendas venda = new DosesVendas();
                    venda.IdVendas = Convert.ToInt32(item["IdVendas"]);
                    venda.DataVenda = Convert.ToDateTime(item["DataVenda"]);                  
                     venda.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);                  
                    venda.Brinco = Convert.ToInt32(item["Brinco"]);
                    venda.Tipo = Convert.ToString(item["Tipo"]);
                    venda.Doses = Convert.ToDecimal(item["Doses"]);                  

                    venda.PipetaPorca = Convert.ToDecimal(item["PipetaPorca"]);
                    venda.PipetaLeitoa = Convert.ToDecimal(item["PipetaLeitoa"]);
                    venda.Cateter = Convert.ToDecimal(item["Cateter"]);


                    vendaColec.Add(venda);
                }

                return vendaColec;
            }

            catch (Exception ex)
            {
                // The message says "por nome" although this query filters by client id.
                throw new Exception("Não foi possível consultar  por nome." + "Detalhes:" + ex.Message);
            }


        }


        /// <summary>
        /// Fills every field and derives unit prices exactly as ConsultarPorNome does; the two
        /// differ only in the stored procedure called. Any change to the pricing rules has to be
        /// made in both places.
        /// </summary>
        public DosesVendasColecao ConsultarPorNomeFin(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                DosesVendasColecao vendaColec = new DosesVendasColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "Data2", Data2, "@Nome", Nome);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVendadosesConsultarPorNomeFin");

                foreach (DataRow item in tabela.Rows)
                {
                    DosesVendas venda = new DosesVendas();
                    venda.IdVendas = Convert.ToInt32(item["IdVendas"]);
                    venda.DataVenda = Convert.ToDateTime(item["DataVenda"]);
                    venda.Hora = Convert.ToString(item["Hora"]);
                    venda.Idcliente = Convert.ToInt32(item["Idcliente"]);
                    venda.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    venda.Idcoleta = Convert.ToInt32(item["IdColeta"]);
                    venda.Brinco = Convert.ToInt32(item["Brinco"]);
                    venda.Tipo = Convert.ToString(item["Tipo"]);
                    venda.Doses = Convert.ToDecimal(item["Doses"]);
                    venda.ValorTotal = Convert.ToDecimal(item["ValorTotal"]);

                    if (venda.Doses > 0 && venda.ValorTotal > 0)
                    {
                        venda.ValorUni = venda.ValorTotal / venda.Doses;
                    }

                    if (venda.Doses == 0 || venda.ValorTotal == 0)
                    {
                        venda.ValorUni = 0;
                    }
                    venda.PipetaPorca = Convert.ToDecimal(item["PipetaPorca"]);
                    venda.PipetaLeitoa = Convert.ToDecimal(item["PipetaLeitoa"]);
                    venda.Cateter = Convert.ToDecimal(item["Cateter"]);
                    venda.ValorTotalPip = Convert.ToDecimal(item["ValorTotalPip"]);
                    venda.ValorTotalCat = Convert.ToDecimal(item["ValorTotalCat"]);

                    if (venda.ValorTotalPip > 0 && venda.PipetaPorca > 0)
                    {
                        venda.ValorPipUni = venda.ValorTotalPip / venda.PipetaPorca;
                    }

                    if (venda.ValorTotalPip == 0 || venda.PipetaPorca == 0)
                    {
                        venda.ValorPipUni = 0;
                    }

                    if (venda.ValorTotalPip > 0 && venda.PipetaLeitoa > 0)
                    {
                        // The same overwrite order as in ConsultarPorNome applies: a gilt pipette
                        // count above zero replaces the sow-only price with one spread over both
                        // kinds.
                        venda.ValorPipUni = venda.ValorTotalPip / (venda.PipetaPorca + venda.PipetaLeitoa);
                    }

                    if (venda.ValorTotalPip == 0 || venda.PipetaPorca + venda.PipetaLeitoa == 0)
                    {
                        venda.ValorPipUni = 0;
                    }


                    if (venda.ValorTotalCat > 0 && venda.Cateter > 0)
                    {
                        venda.ValorCatUni = venda.ValorTotalCat / venda.Cateter;
                    }

                    if (venda.ValorTotalCat == 0 || venda.Cateter == 0)
                    {
                        venda.ValorCatUni = 0;
                    }

                    venda.ValorTotalSERV = Convert.ToDecimal(item["ValorTotalSERV"]);

                    if (venda.Doses > 0 && venda.ValorTotalSERV > 0)
                    {
                        venda.ValorUniSERV = venda.ValorTotalSERV / venda.Doses;
                    }

                    if (venda.Doses == 0 || venda.ValorTotalSERV == 0)
                    {
                        venda.ValorUniSERV = 0;
                    }

                    venda.ValorGeral = Convert.ToDecimal(item["ValorGeral"]);
                    venda.Email = Convert.ToString(item["Email"]);
                    venda.IdTransporte = Convert.ToInt32(item["IdTransporte"]);
                    vendaColec.Add(venda);
                }

                return vendaColec;
            }

            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar  por nome." + "Detalhes:" + ex.Message);
            }


        }

    }
}
