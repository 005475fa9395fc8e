using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class ProducaoColetasNegocio
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        public string Inserir(ProducaoColeta prod)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", prod.Data);
                
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", prod.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", prod.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", prod.Quantidade);
                var novoID = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProducaoColetaInserir");

                return novoID.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public ProducaoColetaColecao ConsultarPorNome(DateTime Data1, DateTime Data2)
        {
            try
            {
                ProducaoColetaColecao cole = new ProducaoColetaColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@Data1", Data1, "@Data2", Data2);

                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblProducaoColetaConsultarPorNome");
                foreach (DataRow item in dataTable.Rows)
                {
                    ProducaoColeta s   = new ProducaoColeta();
                    s.IdProduzido      = Convert.ToInt32(  item["IdProduzido"]);
                    s.Data             = Convert.ToDateTime(item["Data"]);
                    s.IdRaca           = Convert.ToInt32(  item["IdRaca"]);
                    s.Nome             = Convert.ToString( item["Nome"]);
                    s.Tipo             = Convert.ToString( item["Tipo"]);
                    s.Quantidade       = Convert.ToDecimal(item["QuantidadeCol"]);
                    cole.Add(s);
                }
                return cole;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }

        }
        public String Excluir(ProducaoColeta pro)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdProduzido", pro.IdProduzido);
                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblProducaoColetaExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
