/*
 * Supplies lists for selection controls and manages per-client breeder restriction records. The
 * two list methods open their own SqlConnection from AcessoDadosSqlServer.getConexao, run
 * parameterized SQL and read with SqlDataReader, closing the connection in finally. The
 * restriction methods instead use the shared AcessoDadosSqlServer instance with inline SQL text. A
 * restriction row links a client, a breeder and a date, so ConsultarRestricao and ExcluirRestricao
 * select by those keys.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Negocios
{
    public class ComboClienteNegocio
    {
        #region Instanciacao da classe AcessoDadosSqlServer
        /// <summary>
        /// Used only by Inserir, ConsultarRestricao and ExcluirRestricao. The two list methods do
        /// not touch it and make their own connections.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();
        #endregion


        /// <summary>
        /// Returns the clients of user codigo whose CompradorSemen is true. Only IdCliente,
        /// ClienteFornecedor and IdRaca are filled, and an empty List when nothing matches.
        /// </summary>
        public List<Cliente> listar(int codigo)
        {
            // Although SELECT * fetches every column, the loop reads only three of them.
            string comando = "SELECT * FROM TblCliente Where CompradorSemen = 'true' and IdUsuario = @codigo";
            List<Cliente> clienteLista = new List<Cliente>();
            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand cmd = new SqlCommand(comando, conexao);
            cmd.Parameters.AddWithValue("@codigo", codigo);


            try
            {

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    Cliente clientes = new Cliente();
                    // A customer without IdRaca is listed with IdRaca 0.
                    clientes.IdCliente = int.Parse(dr["IdCliente"].ToString());
                    clientes.ClienteFornecedor = dr["ClienteFornecedor"].ToString();
                    // IdRaca is tested for DBNull before parsing because int.Parse("") would
                    // throw, and "" is what DBNull.ToString() yields.
                    clientes.IdRaca = dr["IdRaca"] == DBNull.Value ? 0 : int.Parse(dr["IdRaca"].ToString());
                    clienteLista.Add(clientes);
                }
            }
            catch (Exception erro)
            {
                throw erro;

            }
            finally
            {

                // Runs whether the loop completes or throws, so the connection opened above is
                // closed on both paths.
                conexao.Close();

            }
            return clienteLista;

        }

        /// <summary>
        /// Lists the active breeders of race Raca, sorted by Tatuagem ascending. Nome holds the
        /// race name from TblRacas, not a breeder name.
        /// </summary>
        public List<EntradaReprodutor> listarRepro(int Raca)
        {

            string comando = "SELECT entra.IdReprodutor,entra.Tatuagem,rac.Nome,entra.TSI,entra.ScreenCode FROM TblEntradaReprodutor as entra INNER JOIN TblRacas as rac on entra.IdRaca = rac.IdRaca " +
              "  WHERE entra.Ativo = 'True' and entra.IdRaca = @Raca order by entra.Tatuagem Asc";

            List<EntradaReprodutor> reprodutorLista = new List<EntradaReprodutor>();
            SqlConnection conexao = AcessoDadosSqlServer.getConexao();
            conexao.Open();
            SqlCommand cmd = new SqlCommand(comando, conexao);
            cmd.Parameters.AddWithValue("@Raca", Raca);


            try
            {

                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    EntradaReprodutor reprodutor = new EntradaReprodutor();
                    // A NULL IdReprodutor becomes "" through ToString, which int.Parse rejects
                    // with FormatException.
                    reprodutor.IdReprodutor = int.Parse(dr["IdReprodutor"].ToString());
                    reprodutor.Tatuagem = Convert.ToString(dr["Tatuagem"]);
                    reprodutor.Nome = Convert.ToString(dr["Nome"]);
                    // TSI is turned into text and parsed back. Convert.ToDecimal(string) uses the
                    // current culture, so the decimal separator in that text must match the
                    // culture's.
                    reprodutor.TSI = Convert.ToDecimal(dr["TSI"].ToString());
                    reprodutor.ScreenCode = Convert.ToString(dr["ScreenCode"]);
                    reprodutorLista.Add(reprodutor);
                }
            }
            catch (Exception erro)
            {
                throw erro;

            }
            finally
            {

                conexao.Close();

            }
            return reprodutorLista;
        }

      /// <summary>
      /// Inserts one TblReprodutorRestricaoCobertura row from the fields of restricao. QNDrestricao
      /// goes to column Qnd and DataProducao to Data. It returns the command result as text, or
      /// ex.Message on failure.
      /// </summary>
      public string Inserir(EntradaReprodutor restricao)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", restricao.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Idreprodutor", restricao.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Qnd", restricao.QNDrestricao);
                acessoDadosSqlServer.AdicionarParametros("@Data", restricao.DataProducao);
                acessoDadosSqlServer.AdicionarParametros("@Tipo", restricao.Tipo);
                // The trailing SELECT @@ROWCOUNT makes the batch yield the number of inserted
                // rows. A successful single insert gives "1" if ExecutarManipulacao returns that
                // selected value.
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "INSERT INTO TblReprodutorRestricaoCobertura (IdCliente,IdReprodutor,Qnd,Data,Tipo) Values(@IdCliente,@IdReprodutor,@Qnd,@Data,@Tipo) SELECT @@ROWCOUNT");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {
                return ex.Message;

            }
        }

        /// <summary>
        /// Returns every restriction of client IdCliente on the date DataProducao, joined with the
        /// client name, breeder tattoo and race name.
        /// </summary>
        public EntradaReprodutorColecao ConsultarRestricao(DateTime DataProducao,int IdCliente)
        {
            try
            {
                EntradaReprodutorColecao EntradaReprodutorColecao = new EntradaReprodutorColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros2("@DataProducao", DataProducao,"@IdCliente",IdCliente);
                // Data is compared with plain equality, so the time part of DataProducao counts.
                // Midnight and 10:00 on the same day match different rows.
                DataTable dataTableRestricao = acessoDadosSqlServer.ExecutarConsulta(CommandType.Text, "Select cli.ClienteFornecedor,cb.Data,rep.Tatuagem,rac.Nome,cb.IdCliente,cb.IdReprodutor,cb.Qnd,cb.Tipo From TblReprodutorRestricaoCobertura as cb "+
                    "INNER JOIN TblCliente as cli on cb.IdCliente = cli.IdCliente INNER JOIN TblEntradaReprodutor as rep on cb.IdReprodutor = rep.IdReprodutor INNER JOIN TblRacas as rac on rep.IdRaca = rac.IdRaca " +
                    " Where cb.IdCliente=@IdCliente and Data =@DataProducao") ;
                foreach (DataRow linha in dataTableRestricao.Rows)
                {
                    EntradaReprodutor restricao = new EntradaReprodutor();
                    restricao.ClienteFornecedor = Convert.ToString(linha["ClienteFornecedor"]);
                    restricao.DataProducao = Convert.ToDateTime(linha["Data"]);
                    restricao.Tatuagem = Convert.ToString (linha["Tatuagem"]);
                    restricao.Nome = Convert.ToString(linha["Nome"]);
                    restricao.IdCliente = Convert.ToInt32(linha["IdCliente"]);
                    restricao.IdReprodutor = Convert.ToInt32(linha["IdReprodutor"]);
                    // Qnd goes into QNDrestricao as a decimal, the same property Inserir writes
                    // back to the column.
                    restricao.QNDrestricao =Convert.ToDecimal(linha["Qnd"]);
                    restricao.Tipo = Convert.ToString(linha["Tipo"]);




                    EntradaReprodutorColecao.Add(restricao);

                }

                return EntradaReprodutorColecao;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);

            }
        }
        /// <summary>
        /// Deletes the rows matching the breeder, client and date of repro, then returns the row
        /// count as text. If no row matched, that is "0".
        /// </summary>
        public string ExcluirRestricao(EntradaReprodutor repro)
        {

            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@IdReprodutor", repro.IdReprodutor,"@IdCliente",repro.IdCliente,"DataProducao",repro.DataProducao);
                var result = acessoDadosSqlServer.ExecutarManipulacao(CommandType.Text, "DELETE FROM TblReprodutorRestricaoCobertura Where IdReprodutor = @IdReprodutor and IdCliente = @IdCliente and Data = @DataProducao SELECT @@ROWCOUNT");
                string Res = result.ToString();
                return Res;
            }
            catch (Exception ex)
            {

                return ex.Message;
            }


        }
    }
}
