/*
 * Manages TblPedidoFixo rows: inserting, updating, switching the Ativo flag, deleting, logging a
 * deletion to TblPedidoFixoExcluir, and two lookups. All methods share one AcessoDadosSqlServer
 * instance and follow the same order of clearing parameters, adding them and running one command,
 * which is either a stored procedure or inline SQL text. Write methods return text holding either
 * the command's result or an exception message, while the lookups map rows into a
 * PedidoFixoColecao and rethrow failures as a plain Exception. RegistroExclusao and Excluir are
 * separate calls, so logging a deletion and performing it are not tied together here.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;

namespace Negocios
{
    public class PedidoFixoNegocio
    {
        private AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();

        public string Inserir(PedidoFixo ped)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", ped.Data);
                // Hora is kept as a string, matching how both lookups read it back with
                // Convert.ToString.
                acessoDadosSqlServer.AdicionarParametros("@Hora", ped.Hora);
                acessoDadosSqlServer.AdicionarParametros("@DiaSemana",ped.DiaSemana );
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", ped.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", ped.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", ped.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", ped.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", ped.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa", ped.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@CAT", ped.CAT);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", ped.Ativo);
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", ped.IdUsuario);

                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "INSERT INTO TblPedidoFixo ( Data,Hora,DiaSemana,IdCliente,IdRaca,Tipo,Quantidade,PipetaPorca,PipetaLeitoa,CAT,Ativo,IdUsuario) VALUES( @Data,@Hora,@DiaSemana,@IdCliente,@IdRaca,@Tipo,@Quantidade,@PipetaPorca,@PipetaLeitoa,@CAT,@Ativo,@IdUsuario) SELECT @@IDENTITY AS Retorno").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string RegistroExclusao(PedidoFixo ped)
        {
            try
            {

                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedido",ped.IdPedidoAuto);
                // Data is today at midnight and Hora is the current time from ToShortTimeString,
                // whose format follows the current culture, for example 14:05 under pt-BR or 2:05
                // PM under en-US. Both come from the machine clock, not from ped.
                acessoDadosSqlServer.AdicionarParametros("@Data", DateTime.Today);
                acessoDadosSqlServer.AdicionarParametros("@Hora", DateTime.Now.ToShortTimeString());
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario",ped.IdUsuario);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", ped.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", ped.Quantidade);
                // This DiaSemana column receives ped.DiaNome, the day name text filled by
                // ConsultarPorNome, not the numeric DiaSemana stored in TblPedidoFixo.
                acessoDadosSqlServer.AdicionarParametros("@DiaSemana",ped.DiaNome);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "INSERT INTO TblPedidoFixoExcluir (IdPedido,Data,Hora,IdUsuario,Tipo,Quantidade,DiaSemana) VALUES( @IdPedido,@Data,@Hora,@IdUsuario,@Tipo,@Quantidade,@DiaSemana) SELECT @@IDENTITY AS Retorno").ToString();
                return Retorno;
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }
        }
        /// <summary>
        /// Updates through uspTblPedidoFixoAlterar with eleven values keyed on IdPedidoAuto. Ativo
        /// and IdUsuario are not sent, so among these methods Ativo changes after insert only
        /// through AlterarAtivo.
        /// </summary>
        public string Alterar(PedidoFixo pedi)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedidoAuto", pedi.IdPedidoAuto);
                acessoDadosSqlServer.AdicionarParametros("@Data", pedi.Data);
                acessoDadosSqlServer.AdicionarParametros("@Hora",pedi.Hora);
                acessoDadosSqlServer.AdicionarParametros("@DiaSemana", pedi.DiaSemana);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente",pedi.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca",pedi.IdRaca );
                acessoDadosSqlServer.AdicionarParametros("@Tipo", pedi.Tipo);
                acessoDadosSqlServer.AdicionarParametros("@Quantidade", pedi.Quantidade);
                acessoDadosSqlServer.AdicionarParametros("@PipetaPorca", pedi.PipetaPorca);
                acessoDadosSqlServer.AdicionarParametros("@PipetaLeitoa",pedi.PipetaLeitoa);
                acessoDadosSqlServer.AdicionarParametros("@CAT", pedi.CAT);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblPedidoFixoAlterar").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }       
        /// <summary>
        /// Deletes by IdPedidoAuto through a stored procedure; nothing is written to
        /// TblPedidoFixoExcluir here.
        /// </summary>
        public string Excluir(PedidoFixo pedido)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedidoAuto", pedido.IdPedidoAuto);
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblPedidoFixoExcluir").ToString();
                return Retorno;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }        
        /// <summary>
        /// Looks up orders by client and date through uspTblPedidoFixoConsultarPorId, passing both
        /// values with AdicionarParametros2. DiaNome, Ativo, IdUsuario and NomeUsuario are not read
        /// here, so they stay as the PedidoFixo constructor leaves them.
        /// </summary>
        public PedidoFixoColecao ConsultarPorId(int IdCliente, DateTime Data)
        {
            try
            {
                PedidoFixoColecao PedidoFixoColecao = new PedidoFixoColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@IdCliente",IdCliente,"@Data", Data);
                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblPedidoFixoConsultarPorId");

                foreach (DataRow Linha in tabela.Rows)
                {
                    PedidoFixo ped = new PedidoFixo();
                    ped.IdPedidoAuto = Convert.ToInt32(Linha["IdPedidoAuto"]);
                    ped.Data = Convert.ToDateTime(Linha["Data"]);
                    ped.Hora = Convert.ToString(Linha["Hora"]);
                    ped.DiaSemana = Convert.ToInt32(Linha["DiaSemana"]);
                    ped.IdCliente =Convert.ToInt32(Linha["IdCliente"]);
                    ped.ClienteFornecedor  = Convert.ToString(Linha["ClienteFornecedor"]);
                    ped.IdRaca = Convert.ToInt32(Linha["IdRaca"]);
                    ped.Nome = Convert.ToString(Linha["Nome"]);
                    ped.IdTransporte = Convert.ToInt32(Linha["IdTransporte"]);
                    ped.IdEntrega  = Convert.ToString(Linha["IdEntrega"]);
                    ped.Tipo = Convert.ToString(Linha["Tipo"]);
                    // Unlike the inline query below, nothing here maps null to 0, so these
                    // conversions rely on the procedure returning values; Convert.ToDecimal throws
                    // on DBNull.
                    ped.Quantidade =  Convert.ToDecimal(Linha["Quantidade"]);
                    ped.PipetaPorca = Convert.ToDecimal(Linha["PipetaPorca"]);
                    ped.PipetaLeitoa = Convert.ToDecimal(Linha["PipetaLeitoa"]);
                    ped.CAT  = Convert.ToDecimal(Linha["CAT"]);

                    PedidoFixoColecao.Add(ped);
                }
                return PedidoFixoColecao;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" + ex.Message);
            }
        }
        /// <summary>
        /// Despite the name, this filters on the client's owner. WHERE compares cli.IdUsuario, and
        /// the IdUsuario column read back is also the client's, while NomeUsuario comes from the
        /// user joined on fix.IdUsuario, so the two can refer to different users.
        /// </summary>
        public PedidoFixoColecao ConsultarPorNome(int IdUsuario)
        {
            try
            {
                PedidoFixoColecao pedidoFixoColecao = new PedidoFixoColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdUsuario", IdUsuario);
                // The four INNER JOINs drop any order whose TblCliente, TblUsuarios, TblRacas or
                // tblDiaSemana row is missing. isnull turns null PipetaPorca, PipetaLeitoa and CAT
                // into 0, so the Convert.ToDecimal calls below do not meet DBNull. Rows come
                // sorted by weekday number, then by client name.
                DataTable tabela =
                acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "SELECT " +
                "fix.IdPedidoAuto,fix.Data,fix.Hora,fix.DiaSemana,sem.DiaNome,fix.IdCliente,cli.ClienteFornecedor,cli.IdTransporte,cli.IdEntrega,fix.IdRaca,entra.Nome,fix.Tipo,fix.Quantidade," +
                "isnull((fix.PipetaPorca),0) as PipetaPorca,isnull((fix.PipetaLeitoa),0) as PipetaLeitoa,isnull((fix.CAT),0) as CAT,fix.Ativo, usu.NomeUsuario, cli.IdUsuario " +
                "FROM TblPedidoFixo as fix INNER JOIN TblCliente as cli on fix.IdCliente = cli.IdCliente INNER JOIN TblUsuarios as usu on fix.IdUsuario = usu.IdUsuario " +
                "INNER JOIN TblRacas as entra on fix.IdRaca = entra.IdRaca INNER JOIN tblDiaSemana as sem on fix.DiaSemana = sem.IdDiaSemana WHERE cli.IdUsuario = @IdUsuario order by fix.DiaSemana asc,cli.ClienteFornecedor asc");
                              

                foreach (DataRow linha in tabela.Rows)
                {
                    PedidoFixo ped = new PedidoFixo();
                    ped.IdPedidoAuto = Convert.ToInt32(linha["IdPedidoAuto"]);
                    ped.Data = Convert.ToDateTime(linha["Data"]);
                    ped.Hora = Convert.ToString(linha["Hora"]);
                    ped.DiaSemana  = Convert.ToInt32(linha["DiaSemana"]);
                    ped.DiaNome = Convert.ToString(linha["DiaNome"]);
                    ped.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    ped.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    ped.IdRaca  = Convert.ToInt32(linha["IdRaca"]);
                    ped.Nome = Convert.ToString(linha["Nome"]);
                    ped.IdTransporte = Convert.ToInt32(linha["IdTransporte"]);
                    ped.IdEntrega = Convert.ToString(linha["IdEntrega"]);
                    ped.Tipo = Convert.ToString(linha["Tipo"]);
                    ped.Quantidade = Convert.ToDecimal(linha["Quantidade"]);
                    ped.PipetaPorca = Convert.ToDecimal(linha["PipetaPorca"]);
                    ped.PipetaLeitoa = Convert.ToDecimal(linha["PipetaLeitoa"]);
                    ped.CAT = Convert.ToDecimal(linha["CAT"]);
                    ped.Ativo = Convert.ToBoolean(linha["Ativo"]);
                    ped.IdUsuario = Convert.ToInt32(linha["IdUsuario"]);
                    ped.NomeUsuario = Convert.ToString(linha["NomeUsuario"]);
                    pedidoFixoColecao.Add(ped);
                }
                return pedidoFixoColecao;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome.Detalhes:" + ex.Message);
            }
        }

        /// <summary>
        /// Changes only the Ativo column of one order by IdPedidoAuto. The value from
        /// ExecutarManipulacao is overwritten, so the method returns "1" whenever the update runs
        /// without an exception, whatever the row count, and the exception message otherwise.
        /// </summary>
        public string AlterarAtivo(PedidoFixo pedi)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdPedidoAuto",pedi.IdPedidoAuto);
                acessoDadosSqlServer.AdicionarParametros("@Ativo",pedi.Ativo );                
                string Retorno = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "UPDATE TblPedidoFixo Set Ativo = @Ativo Where IdPedidoAuto = @IdPedidoAuto").ToString();
                Retorno = "1";
                return Retorno;                
            }
            catch (Exception ex)
            {
                return ex.Message;                
            }
        }
    }
}
