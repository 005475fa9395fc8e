/*
 * Wraps the discard stored procedures in a small business layer: three write methods and one
 * status update send a Descarte's fields as named parameters, and two queries turn result rows
 * into a DescarteColecao. All methods share the one AcessoDadosSqlServer field and clear its
 * parameters before adding their own, so each call starts from an empty set. The write methods
 * report failure by returning the exception message as their result string. The query methods
 * instead rethrow with a Portuguese prefix.
 */
using System;
using System.Data;
using AcessoBancoDados;
using Objeto_Transferencia;


namespace Negocios
{
    public class DescarteNegocio
    {
        /// <summary>
        /// Owned by this instance and reused by every method, so calls on one DescarteNegocio must
        /// not overlap or their parameter sets would mix.
        /// </summary>
        AcessoDadosSqlServer acessoDadosSqlServer = new AcessoDadosSqlServer();


        /// <summary>
        /// Sends date, breeder id and cause id to uspTblDescarteInserir and returns whatever
        /// ExecutarManipulacao yields, turned into text by ToString.
        /// </summary>
        public string Inserir(Descarte desc)
        {
            try
            {
                // Clearing first keeps parameters left over from an earlier call on this instance
                // out of this procedure call.
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@Data", desc.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", desc.IdReprodutor);
                // The procedure parameter is called @Causa but carries the cause id, matching the
                // Causa column that the queries read back into IdCausa.
                acessoDadosSqlServer.AdicionarParametros("@Causa", desc.IdCausa);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblDescarteInserir").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                // Failures come back as ordinary text, so a caller can tell them apart from a
                // successful result only by the content of the string.
                return ex.Message;
            }
        }


        public string Alterar(Descarte desc)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdDescarte", desc.IdDescarte);
                acessoDadosSqlServer.AdicionarParametros("@Data", desc.Data);
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", desc.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Causa", desc.IdCausa);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblDescarteAlterar").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends only the breeder id and the Ativo flag, and calls
        /// uspTblTransferenciaReprodutorAlterar2 rather than a discard procedure.
        /// </summary>
        public string Alterar2(Descarte desc)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdReprodutor", desc.IdReprodutor);
                acessoDadosSqlServer.AdicionarParametros("@Ativo", desc.Ativo);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblTransferenciaReprodutorAlterar2").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// Needs only IdDescarte; the other fields of the Descarte are ignored.
        /// </summary>
        public string Excluir(Descarte desc)
        {
            try
            {
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros("@IdDescarte", desc.IdDescarte);

                string valor = acessoDadosSqlServer.ExecutarManipulacao(CommandType.StoredProcedure, "uspTblDescarteExcluir").ToString();

                return valor;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }





        /// <summary>
        /// Returns every discard the procedure yields for the date range and name, in row order;
        /// with no matching rows it returns an empty collection, not null.
        /// </summary>
        public DescarteColecao ConsultarPorNome(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                DescarteColecao desColec = new DescarteColecao();
                acessoDadosSqlServer.LimparParametros();
                // Passes three name/value pairs in one call: the two range dates and the name
                // filter.
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2, "@Nome", Nome);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblDescarteConsultarPorNome");

                foreach (DataRow item in tabela.Rows)
                {
                    Descarte desc = new Descarte();
                    // A NULL in an integer or date column makes Convert throw, which ends the loop
                    // and reaches the catch below.
                    desc.IdDescarte = Convert.ToInt32(item["IdDescarte"]);
                    desc.Data = Convert.ToDateTime(item["Data"]);
                    desc.IdReprodutor = Convert.ToInt32(item["IdReprodutor"]);
                    // The Causa column holds the cause id, while CausasDescarte holds its text.
                    desc.IdCausa = Convert.ToInt32(item["Causa"]);
                    desc.Brinco = Convert.ToInt32(item["Brinco"]);
                    desc.CausasDescarte = Convert.ToString(item["CausasDescarte"]);
                    desc.Nome = Convert.ToString(item["Nome"]);
                    desColec.Add(desc);
                }

                return desColec;
            }

            catch (Exception ex)
            {
                // Rewrapping keeps only the inner message; the original exception and its stack
                // trace are not attached.
                throw new Exception("Não foi possível consultar o  por nome." + "Detalhes:" + ex.Message);
            }


        }


        /// <summary>
        /// Takes the same arguments as ConsultarPorNome and fills the same fields; only the stored
        /// procedure it runs differs.
        /// </summary>
        public DescarteColecao ConsultarPorId(DateTime Data1, DateTime Data2, string Nome)
        {
            try
            {
                DescarteColecao desColec = new DescarteColecao();
                acessoDadosSqlServer.LimparParametros();
                acessoDadosSqlServer.AdicionarParametros3("@Data1", Data1, "@Data2", Data2, "@Nome", Nome);

                DataTable tabela = acessoDadosSqlServer.ExecutarConsulta(CommandType.StoredProcedure, "uspTblDescarteConsultarPorId");

                foreach (DataRow item in tabela.Rows)
                {
                    Descarte desc = new Descarte();
                    desc.IdDescarte = Convert.ToInt32(item["IdDescarte"]);
                    desc.Data = Convert.ToDateTime(item["Data"]);
                    desc.IdReprodutor = Convert.ToInt32(item["IdReprodutor"]);
                    desc.Brinco = Convert.ToInt32(item["Brinco"]);
                    desc.Nome = Convert.ToString(item["Nome"]);
                    desc.IdCausa = Convert.ToInt32(item["Causa"]);
                    desc.CausasDescarte = Convert.ToString(item["CausasDescarte"]);

                    desColec.Add(desc);
                }

                return desColec;
            }

            catch (Exception ex)
            {
                throw new Exception("Não foi possível consultar por Id." + "Detalhes:" + ex.Message);
            }


        }

    }
}
