/*
 * Keeps a list of named values on the instance and runs one SQL Server text command or stored
 * procedure with them per call. Callers clear the list with LimparParametros, add values through
 * AdicionarParametros or its two-, three- and four-pair forms, then call ExecutarManipulacao for a
 * single value or ExecutarConsulta for a table. CriarComando copies the stored values onto a fresh
 * command, on a connection built from the application configuration.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace AcessoBancoDados
{
    /// <summary>
    /// Acesso ao SQL Server do programa. Os parametros ficam guardados na instancia ate
    /// LimparParametros, e cada execucao abre e fecha a sua propria conexao.
    /// </summary>
    public class AcessoDadosSqlServer
    {
        /// <summary>
        /// Entrada de connectionStrings que o Visual Studio grava para a configuracao ConexaoNuvem.
        /// </summary>
        private const string NomeConexao = "SPERMCONTROL_6._0_PED.Properties.Settings.ConexaoNuvem";

        /// <summary>
        /// Used only as a store. A SqlParameter can belong to one collection at a time, so
        /// CriarComando copies these entries onto each command instead of moving them.
        /// </summary>
        private SqlParameterCollection sqlParameterCollection = new SqlCommand().Parameters;

        public static SqlConnection getConexao()
        {
            // ConnectionStrings gives null for a name absent from the configuration file, and
            // reading ConnectionString then throws NullReferenceException.
            return new SqlConnection(ConfigurationManager.ConnectionStrings[NomeConexao].ConnectionString);
        }

        public void LimparParametros()
        {
            sqlParameterCollection.Clear();
        }

        public void AdicionarParametros(string nomeParametro, object valorParametro)
        {
            sqlParameterCollection.Add(new SqlParameter(nomeParametro, valorParametro));
        }

        public void AdicionarParametros2(string nomeParametro1, object valorParametro1, string nomeParametro2, object valorParametro2)
        {
            AdicionarParametros(nomeParametro1, valorParametro1);
            AdicionarParametros(nomeParametro2, valorParametro2);
        }

        public void AdicionarParametros3(string nomeParametro1, object valorParametro1, string nomeParametro2, object valorParametro2, string nomeParametro3, object valorParametro3)
        {
            // The numbered forms call down to the single form in argument order, so
            // AdicionarParametros3 adds the first two pairs before the third.
            AdicionarParametros2(nomeParametro1, valorParametro1, nomeParametro2, valorParametro2);
            AdicionarParametros(nomeParametro3, valorParametro3);
        }

        public void AdicionarParametros4(string nomeParametro1, object valorParametro1, string nomeParametro2, object valorParametro2, string nomeParametro3, object valorParametro3, string nomeParametro4, object valorParametro4)
        {
            AdicionarParametros3(nomeParametro1, valorParametro1, nomeParametro2, valorParametro2, nomeParametro3, valorParametro3);
            AdicionarParametros(nomeParametro4, valorParametro4);
        }

        private SqlCommand CriarComando(SqlConnection sqlConnection, CommandType commandType, string nomeStoredProcedureOuTextoSql)
        {
            SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandType = commandType;
            sqlCommand.CommandText = nomeStoredProcedureOuTextoSql;
            foreach (SqlParameter sqlParameter in sqlParameterCollection)
            {
                // Copies carry only the name and value, so the SQL type is inferred again from the
                // value's .NET type.
                sqlCommand.Parameters.Add(new SqlParameter(sqlParameter.ParameterName, sqlParameter.Value));
            }
            return sqlCommand;
        }

        /// <summary>
        /// Insere, altera ou exclui. Devolve a primeira coluna da primeira linha selecionada, ou
        /// texto vazio quando o comando nao seleciona nada.
        /// </summary>
        public object ExecutarManipulacao(CommandType commandType, string nomeStoredProcedureOuTextoSql)
        {
            using (SqlConnection sqlConnection = getConexao())
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = CriarComando(sqlConnection, commandType, nomeStoredProcedureOuTextoSql);
                // ExecuteScalar returns null when no row comes back, and that becomes empty text.
                // A NULL in the first column arrives as DBNull and is returned unchanged.
                return sqlCommand.ExecuteScalar() ?? string.Empty;
            }
        }

        /// <summary>
        /// Consulta: devolve as linhas selecionadas numa DataTable.
        /// </summary>
        public DataTable ExecutarConsulta(CommandType commandType, string nomeStoredProcedureOuTextoSql)
        {
            using (SqlConnection sqlConnection = getConexao())
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = CriarComando(sqlConnection, commandType, nomeStoredProcedureOuTextoSql);
                DataTable dataTable = new DataTable();
                // Fill leaves an already opened connection open, so the using block is what closes
                // it, also when Fill throws.
                new SqlDataAdapter(sqlCommand).Fill(dataTable);
                return dataTable;
            }
        }
    }
}
