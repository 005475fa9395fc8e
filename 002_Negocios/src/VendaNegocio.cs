using System;
using Objeto_Transferencia;
using System.Data;


namespace Negocios
{
   /// <summary>
   /// Each method clears the shared parameter list before adding its own, so calls on one instance
   /// must not overlap; a second call mid-way would mix parameter sets.
   /// </summary>
   public class VendaNegocio
    {
         /// <summary>
         /// One data-access object per business instance; its parameter list is state carried
         /// between calls, which is why every method starts by clearing it.
         /// </summary>
         AcessoBancoDados.AcessoDadosSqlServer acessoDadosSqlServer = new AcessoBancoDados.AcessoDadosSqlServer();

        #region Inserir
        /// <summary>
        /// Método para inserir uma Venda no Banco de Dados 
        /// (Caso de certo irá retornar o IDVenda, caso código de erro mande a menságent do erro) 
        /// </summary>
        /// <param name="venda"></param>
        /// <returns>IDVenda ou Message Erro</returns>
        public string Inserir(Objeto_Transferencia.Venda venda)
        {
            // Success and failure both come back as a string, so a caller cannot tell an id from
            // an error message by type alone and has to check the text.
            try
            {
                ///Limpa os parametros adicionados anteriormente
                acessoDadosSqlServer.LimparParametros();


                /// <summary>
                /// Adiciona parametro de Venda, podendo passar diresamente uma string ou um objeto
                /// como é nesta chamada abaixo.
                /// </summary>
                acessoDadosSqlServer.AdicionarParametros("@Data", venda.Data);
                // Parameter names must match the stored procedure's declared names, since they are
                // passed by name.
                acessoDadosSqlServer.AdicionarParametros("@IdProduto", venda.IdProduto);
                acessoDadosSqlServer.AdicionarParametros("@Preco", venda.Preco);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", venda.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", venda.Quantidade);
                // ValorTotal is sent as given and not recomputed here from Preco and Quantidade; a
                // caller passing 2 units at 5.00 must also supply 10.00 itself.
                acessoDadosSqlServer.AdicionarParametros("@ValorTotal", venda.ValorTotal);


                /// <summary>
                /// Executa o comando
                /// </summary>
                string IDVenda = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVendaInserir").ToString();
                return IDVenda;

                /// <summary>
                /// Caso tenha dado erro ele retorna a mensagem do erro 
                /// </summary>
            }
            catch (Exception ex)
            {
                // The exception is swallowed and only its message is returned, so the stack trace
                // and inner exceptions are lost.
                return ex.Message;
            }

        }

        #endregion Inserir

        #region Alterar
        /// <summary>
        /// Método para alterar os dados no Banco de dados 
        /// </summary>
        /// <param name="venda"></param>
        public string Alterar(Objeto_Transferencia.Venda venda)
        {
            try
            {
                /// <summary>
                /// Limpar Parametros caso tenha sido preenchidos
                /// </summary>
                acessoDadosSqlServer.LimparParametros();


                /// <summary>
                ///  Adiciona os Parametros para alterar os dados  e depois executa
                /// </summary>
                #region ParametrosAlterar
                acessoDadosSqlServer.AdicionarParametros("@IdVenda", venda.IdVenda);
                acessoDadosSqlServer.AdicionarParametros("@Data", venda.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdProduto", venda.IdProduto);
                acessoDadosSqlServer.AdicionarParametros("@Preco", venda.Preco);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", venda.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", venda.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@ValorTotal", venda.ValorTotal);
                #endregion ParametrosAlterar


                // The value returned by the procedure is turned into text with ToString, so a null
                // result would throw here and come back as the exception message.
                string Alterar = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVendaAlterar").ToString();
                return Alterar;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion Alterar

        #region Excluir
        /// <summary>
        /// Método para excluir uma Venda 
        /// </summary>
        /// <param name="venda"></param>
        public string Excluir(Venda venda)

        {
            try
            {
                /// <summary>
                /// Limpa os parametros que foram adicionados
                /// </summary>
                acessoDadosSqlServer.LimparParametros();

                /// <summary>
                /// Adiciona os parametros e executa o comando pela storedProcedure 
                /// </summary>
                acessoDadosSqlServer.AdicionarParametros("@IdVenda", venda.IdVenda);
                // Only IdVenda is sent; the other fields of the object are ignored for deletion.
                string Excluir = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblVendaExcluir").ToString();
                return Excluir;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        #endregion Excluir

        #region ConsultarPorNome
        /// <summary>
        /// Método para Consultar o  Venda
        /// </summary>
        /// <returns>VendaColecao</returns>
        public VendaColecao ConsultarPorNome(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                VendaColecao vendaColecao = new VendaColecao();

                //Laço para percorrer e inserir na minha lista de venda
                acessoDadosSqlServer.LimparParametros();
                // Three name/value pairs go in one call, in the order Data1, Data2, Nome.
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "Data2", Data2, "@Nome", Nome);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblVendaConsultarPorNome");

                // An empty result gives an empty collection, not null.
                foreach (DataRow item in tabela.Rows)
                {
                    // Instanciando um objeto da lista Venda
                    Objeto_Transferencia.Venda vendalist = new Objeto_Transferencia.Venda();
                    // Convert.ToInt32 and the other Convert calls throw on a DBNull column, which
                    // ends the whole search through the catch below; every listed column must be
                    // non-null in every row.
                    vendalist.IdVenda = Convert.ToInt32(item["IdVenda"]);
                    vendalist.Data = Convert.ToDateTime(item["Data"]);
                    vendalist.IdProduto = Convert.ToInt32(item["IdProduto"]);
                    // Produto and ClienteFornecedor are columns returned by the procedure and are
                    // not sent on insert or update.
                    vendalist.Produto = Convert.ToString(item["Produto"]);
                    vendalist.Preco = Convert.ToDecimal(item["Preco"]);
                    vendalist.IdCliente = Convert.ToInt32(item["IdCliente"]);
                    vendalist.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    vendalist.Quantidade = Convert.ToDecimal(item["Quantidade"]);
                    vendalist.ValorTotal = Convert.ToDecimal(item["ValorTotal"]);

                    vendaColecao.Add(vendalist);
                }

                return vendaColecao;
            }
            catch (Exception ex)
            {
                // Search failures are rethrown as a new Exception holding only the original
                // message text, unlike the write methods, which return the message.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }
        }
        #endregion ConsultarPorNome

    }
}
