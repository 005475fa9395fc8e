using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AcessoBancoDados;
using Xunit;

namespace SPERMCONTROL.Tests
{
    /// <summary>
    /// Sobe o substituto do SQL Server (stubs/SqlServer) com bdCPS.sql na porta do app.config dos
    /// testes, uma vez para todos os testes da coleção "Banco".
    /// </summary>
    public sealed class BancoFixture : IDisposable
    {
        private Process servidor;

        public static string Raiz
        {
            get
            {
                var pasta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(pasta.FullName, "SPERMCONTROL.sln"))) pasta = pasta.Parent;
                return pasta.FullName;
            }
        }

        public BancoFixture()
        {
            Iniciar();
        }

        public void Iniciar()
        {
            string porta = new SqlConnectionStringBuilder(AcessoDadosSqlServer.getConexao().ConnectionString).DataSource.Split(',')[1];
            string dll = Directory.GetFiles(Path.Combine(Raiz, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTime).First();
            servidor = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {porta} --stdin \"{Path.Combine(Raiz, "001_AcessoBancoDados", "sql", "bdCPS.sql")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            });
            string linha = servidor.StandardOutput.ReadLine();
            Assert.True(linha != null && linha.Contains("listening"), "O substituto do SQL Server não subiu.");
            SqlConnection.ClearAllPools();
        }

        public void Parar()
        {
            servidor.Kill();
            servidor.WaitForExit();
            SqlConnection.ClearAllPools();
        }

        public void Dispose()
        {
            Parar();
        }
    }

    [CollectionDefinition("Banco")]
    public class BancoCollection : ICollectionFixture<BancoFixture>
    {
    }

    /// <summary>Grava linhas de teste direto no banco, com parâmetros.</summary>
    public static class Banco
    {
        /// <summary>Insere uma linha com os valores do objeto e devolve a identidade nova.</summary>
        public static int Inserir(string tabela, object valores)
        {
            var props = valores.GetType().GetProperties();
            string sql = $"INSERT INTO {tabela} ({string.Join(",", props.Select(p => p.Name))}) VALUES ({string.Join(",", props.Select(p => "@" + p.Name))}) SELECT @@IDENTITY";
            object id = Executar(sql, props.ToDictionary(p => p.Name, p => p.GetValue(valores)));
            return id is DBNull ? 0 : Convert.ToInt32(id);
        }

        public static object Executar(string sql, IDictionary<string, object> parametros = null)
        {
            using (SqlConnection conexao = AcessoDadosSqlServer.getConexao())
            {
                conexao.Open();
                var comando = new SqlCommand(sql, conexao);
                foreach (var p in parametros ?? new Dictionary<string, object>()) comando.Parameters.AddWithValue("@" + p.Key, p.Value ?? DBNull.Value);
                return comando.ExecuteScalar();
            }
        }

        private static readonly Random Sorteio = new Random();

        /// <summary>Um número sorteado, para chaves e brincos que não se repetem entre testes.</summary>
        public static int Numero(int minimo, int maximo)
        {
            lock (Sorteio) return Sorteio.Next(minimo, maximo);
        }

        /// <summary>Um dia só de um teste, para as consultas que pegam tudo de um período.</summary>
        public static DateTime DiaUnico()
        {
            return new DateTime(Numero(2100, 7100), 5, 12);
        }

        /// <summary>Um prefixo novo por teste, para achar as próprias linhas no banco comum.</summary>
        public static string Prefixo()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8) + " ";
        }
    }
}
