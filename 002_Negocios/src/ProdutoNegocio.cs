/*
 * Adds, updates, deletes and searches products through stored procedures, all on one data-access
 * object kept in a field. Each method clears the parameters first, so values from an earlier call
 * on the same instance are not sent again. The three write methods return the procedure's result
 * as text, or the exception message if anything throws. The name search builds a ProdutoColecao
 * from the returned rows and rethrows failures with a fixed prefix.
 */
using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class ProdutoNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        public string Inserir(Produto prod)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                // The product name travels as @Produto and comes back from the search in a column
                // with that same name, not NomeProduto.
                acessoDadosSqlServer.AdicionarParametros("@Produto", prod.NomeProduto);
                acessoDadosSqlServer.AdicionarParametros("@Preco", prod.Preco);

                acessoDadosSqlServer.AdicionarParametros("@Ativo", prod.Ativo);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProdutoInserir");

                // The result is converted to text for the caller; a result of 15 becomes "15".
                return novoId.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }
        }
        public string Alterar(Produto pro)
        {
            try
            {
                // The update sends the key together with every editable field, all taken from the
                // passed Produto.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("IdProduto", pro.IdProduto);
                acessoDadosSqlServer.AdicionarParametros("@Produto", pro.NomeProduto);
                acessoDadosSqlServer.AdicionarParametros("@Preco", pro.Preco);

                acessoDadosSqlServer.AdicionarParametros("@Ativo", pro.Ativo);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProdutoAlterar");

                return retorno.ToString();

            }
            catch (Exception ex)
            {


                return ex.Message;
            }
        }
        public string Excluir(Produto produto)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdProduto", produto.IdProduto);

                // Only the key is sent; which rows go is decided by the procedure.
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProdutoExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public ProdutoColecao ConsultarPorNome(string Nome)
        {

            try
            {
                ProdutoColecao produtos = new ProdutoColecao();
                acessoDadosSqlServer.LimparParametros();
                // The filter is passed through unchanged; how it matches names is up to the
                // procedure.
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblProdutoConsultarPorNome");
                // When no row comes back, the method returns the empty collection it created, not
                // null.
                foreach (DataRow item in dataTable.Rows)
                {
                    Produto pro =      new Produto();
                    pro.IdProduto      = Convert.ToInt32(item["IdProduto"]);
                    pro.NomeProduto    = Convert.ToString(item["Produto"]);

                    pro.Preco          = Convert.ToDecimal(item["Preco"]);

                    // Convert.ToBoolean accepts a bit column's bool or a 0/1 number, but a NULL
                    // makes it throw and sends control to the catch.
                    pro.Ativo          = Convert.ToBoolean(item["Ativo"]);

                    produtos.Add(pro);
                }
                return produtos;
            }
            catch (Exception ex)
            {
                // The message of the original exception is appended after the fixed text; nothing
                // else from it is kept.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }
        }





    }
}
