/*
 * Gives the business operations for breeder entry records: insert, full update, a single-flag
 * update and delete, each through its own stored procedure. It also has two range queries that map
 * rows into EntradaReprodutorColecao. Each method clears the shared AcessoDadosSqlServer
 * parameters before adding its own. Writes return either the procedure result or the exception
 * message as a string, and queries rethrow failures with a Portuguese prefix.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;


namespace Negocios
{
    public class EntradaReprodutorNegocios
    {
        /// <summary>
        /// One data-access object per instance, shared across methods, so calls on the same
        /// instance must not run concurrently.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();


        /// <summary>
        /// Sends ear tag, tattoo, entry and birth dates, breed, client and the three flags; no
        /// IdReprodutor is sent, so the record's id is left to the procedure.
        /// </summary>
        public string Inserir(EntradaReprodutor entradaReprodutor)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Brinco", entradaReprodutor.Brinco);
                acessoDadosSqlServer.AdicionarParametros("@Tatuagem", entradaReprodutor.Tatuagem);              

                acessoDadosSqlServer.AdicionarParametros("@DataEntrada", entradaReprodutor.DataEntrada);
                acessoDadosSqlServer.AdicionarParametros("@DataNascimento", entradaReprodutor.DataNascimento);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", entradaReprodutor.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", entradaReprodutor.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", entradaReprodutor.Ativo);
                acessoDadosSqlServer.AdicionarParametros("@Iniciante", entradaReprodutor.Iniciante);
                acessoDadosSqlServer.AdicionarParametros("@Bloqueado", entradaReprodutor.Bloqueado);

             

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,"uspTblEntradaReprodutorInserir").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                // Errors become the return value instead of an exception, so a caller sees only a
                // string either way.
                return ex.Message;
            }
        }


        /// <summary>
        /// Sends the same fields as Inserir plus IdReprodutor, which selects the record to update.
        /// </summary>
        public string Alterar(EntradaReprodutor entradaReprodutor)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", entradaReprodutor.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Brinco", entradaReprodutor.Brinco);
                acessoDadosSqlServer.AdicionarParametros("@Tatuagem", entradaReprodutor.Tatuagem);
            
                acessoDadosSqlServer.AdicionarParametros("@DataEntrada", entradaReprodutor.DataEntrada);
                acessoDadosSqlServer.AdicionarParametros("@DataNascimento", entradaReprodutor.DataNascimento);
                acessoDadosSqlServer.AdicionarParametros("@IdRaca", entradaReprodutor.IdRaca);
                acessoDadosSqlServer.AdicionarParametros("@IdCliente", entradaReprodutor.IdCliente);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", entradaReprodutor.Ativo);
                acessoDadosSqlServer.AdicionarParametros("@Iniciante", entradaReprodutor.Iniciante);
                acessoDadosSqlServer.AdicionarParametros("@Bloqueado", entradaReprodutor.Bloqueado);



                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblEntradaReprodutorAlterar").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Changes only the Iniciante flag of the breeder given by IdReprodutor, leaving its other
        /// columns to the procedure.
        /// </summary>
        public string Alterar2(EntradaReprodutor entradaReprodutor)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", entradaReprodutor.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Iniciante", entradaReprodutor.Iniciante);
                
                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblEntradaReprodutorAlterar2").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Only IdReprodutor is read from the argument; the other fields do not matter.
        /// </summary>
        public string Excluir(EntradaReprodutor entradaReprodutor)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", entradaReprodutor.IdReprodutor);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure,"uspTblEntradaReprodutorExcluir").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


       

        /// <summary>
        /// Returns every breeder row the procedure yields for the date range and name, with breed
        /// and client names alongside their ids; no rows give an empty collection.
        /// </summary>
        public EntradaReprodutorColecao ConsultarPorNome(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                EntradaReprodutorColecao rep = new EntradaReprodutorColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2, "@Nome", Nome);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblEntradaReprodutorConsultarPorNome");

                foreach (DataRow item in tabela.Rows)
                {
                    EntradaReprodutor rpd = new EntradaReprodutor();
                    // Integer, date and boolean columns all pass through Convert, so a NULL in any
                    // of them throws and ends the whole query through the catch below.
                    rpd.IdReprodutor = Convert.ToInt32(item["IdReprodutor"]);
                    rpd.Brinco = Convert.ToInt32(item["Brinco"]);
                    rpd.Tatuagem = Convert.ToString(item["Tatuagem"]);
                    rpd.DataEntrada = Convert.ToDateTime(item["DataEntrada"]);
                    rpd.DataNascimento = Convert.ToDateTime(item["DataNascimento"]);
                    rpd.IdRaca = Convert.ToInt32(item["IdRaca"]);
                    rpd.Nome = Convert.ToString(item["Nome"]);
                    rpd.IdCliente = Convert.ToInt32(item["IdCliente"]);
                    rpd.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    // Convert.ToBoolean accepts a SQL bit read as bool; the three flags are read
                    // the same way they are written.
                    rpd.Ativo = Convert.ToBoolean(item["Ativo"]);
                    rpd.Iniciante = Convert.ToBoolean(item["Iniciante"]);
                    rpd.Bloqueado = Convert.ToBoolean(item["Bloqueado"]);
                  

                    rep.Add(rpd);
                }

                return rep;
            }

            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar o Reprodutor por nome." + "Detalhes:" + ex.Message);
            }


        }


        /// <summary>
        /// Filters by ear tag number instead of name, passed as the third pair of
        /// AdicionarParametros3. It maps rows the same way as ConsultarPorNome.
        /// </summary>
        public EntradaReprodutorColecao ConsultarPorId(DateTime Data1, DateTime Data2, int Brinco)
        {
            try
            {
                EntradaReprodutorColecao rep = new EntradaReprodutorColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "Data2", Data2, "@Brinco", Brinco);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblEntradaReprodutorConsultarPorId");

                foreach (DataRow item in tabela.Rows)
                {
                    EntradaReprodutor rpd = new EntradaReprodutor();
                    rpd.IdReprodutor = Convert.ToInt32(item["IdReprodutor"]);
                    rpd.Brinco = Convert.ToInt32(item["Brinco"]);
                    rpd.Tatuagem = Convert.ToString(item["Tatuagem"]);
                    rpd.DataEntrada = Convert.ToDateTime(item["DataEntrada"]);
                    rpd.DataNascimento = Convert.ToDateTime(item["DataNascimento"]);
                    rpd.IdRaca = Convert.ToInt32(item["IdRaca"]);
                    rpd.Nome = Convert.ToString(item["Nome"]);
                    rpd.IdCliente = Convert.ToInt32(item["IdCliente"]);
                    rpd.ClienteFornecedor = Convert.ToString(item["ClienteFornecedor"]);
                    rpd.Ativo = Convert.ToBoolean(item["Ativo"]);
                    rpd.Iniciante = Convert.ToBoolean(item["Iniciante"]);
                    rpd.Bloqueado = Convert.ToBoolean(item["Bloqueado"]);
                   
                    rep.Add(rpd);
                }

                return rep;
            }

            catch (Exception ex)
            {
                // Only the inner message is kept in the new exception; its text speaks of a client
                // search by name, whatever this query filtered on.
                throw new Exception("Não foi possível consultar o cliente por nome." + "Detalhes:" + ex.Message);
            }


        }




    }
}
