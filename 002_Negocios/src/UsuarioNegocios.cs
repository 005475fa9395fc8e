using System;
using Objeto_Transferencia;
using System.Data;
using AcessoBancoDados;
namespace Negocios
{
    public class UsuarioNegocios
    {
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        public string Inserir(Usuario Cliente)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Habilitacao", Cliente.Habilitacao);
                acessoDadosSqlServer.AdicionarParametros("@NomeUsuario", Cliente.NomeUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Senha", Cliente.Senha);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", Cliente.Ativo);
                var novoId = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblUsuarioInserir");

                return novoId.ToString();

            }
            catch (Exception ex)
            {

                return ex.Message;
            }
        }
        public string Alterar(Usuario Cliente)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", Cliente.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Habilitacao", Cliente.Habilitacao);
                acessoDadosSqlServer.AdicionarParametros("@NomeUsuario", Cliente.NomeUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Senha", Cliente.Senha);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", Cliente.Ativo);
                var lin = acessoDadosSqlServer.ExecutarManipulacao(System.Data.CommandType.StoredProcedure, "uspTblUsuarioAlterar");
                return lin.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Excluir(Usuario Cliente)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", Cliente.IdUsuario);


                var retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblUsuarioExcluir");
                return retorno.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public UsuarioColecao ConsultarPorNome(string Nome)
        {

            try
            {
                UsuarioColecao Clientes = new UsuarioColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Nome", Nome);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblUsuarioConsultarPorNome");
                foreach (DataRow item in dataTable.Rows)
                {
                    Usuario usu = new Usuario();
                    usu.IdUsuario = Convert.ToInt32(item["IdUsuario"]);
                    usu.Habilitacao = Convert.ToString(item["Habilitacao"]);
                    usu.NomeUsuario = Convert.ToString(item["NomeUsuario"]);
                    usu.Senha = Convert.ToString(item["Senha"]);
                    usu.Ativo = Convert.ToBoolean(item["Ativo"]);
                    Clientes.Add(usu);
                }
                return Clientes;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + ex.Message);
            }

        }
        public UsuarioColecao ConsultarEmailsSGR(int IdUsuario)
        {

            try
            {
                UsuarioColecao Email = new UsuarioColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", IdUsuario);
                DataTable dataTable = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "SELECT * FROM TblCliente   WHERE IdUsuario = @IdUsuario");
                foreach (DataRow item in dataTable.Rows)
                {
                    Usuario usu = new Usuario();
                    usu.Email = Convert.ToString(item["Email"]);
                    Email.Add(usu);
                }
                return Email;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + ex.Message);
            }

        }








    }
}
