// SQL Server stand-in: listens on 127.0.0.1 for System.Data.SqlClient (TDS 7.4) and runs the
// program's T-SQL on SQLite. It replaces SQL Server on machines that have none.
// Usage: SqlServer <port> [--stdin] <script.sql>...
//   Scripts run in order (the schema, then any rows), batches separated by GO, into a database in
//   memory. With --stdin it stops when its standard input closes, as when the process that started
//   it ends.
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

int port = int.Parse(args[0]);
var scripts = new List<string>();
for (int i = 1; i < args.Length; i++)
{
    if (args[i] == "--stdin") new Thread(() => { Console.In.ReadToEnd(); Environment.Exit(0); }) { IsBackground = true }.Start();
    else scripts.Add(args[i]);
}
var engine = new Engine();
foreach (string script in scripts) engine.LoadScript(script);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var session = new TdsSession(listener.AcceptTcpClient(), engine);
    new Thread(session.Run) { IsBackground = true }.Start();
}
