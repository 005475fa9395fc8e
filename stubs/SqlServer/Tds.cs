// SQL Server stand-in, the wire side: the parts of TDS 7.4 that System.Data.SqlClient uses
// (PRELOGIN without encryption, LOGIN7, SQL batches, RPC by procedure name and sp_executesql).
// It serves the Engine's results; it is a replacement for SQL Server, not a SQL Server.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

public sealed class TdsSession
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime BaseDate = new(1900, 1, 1);
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;

    readonly NetworkStream stream;
    readonly Engine engine;
    int packetSize = 4096;
    int nextPacketSize;

    public TdsSession(TcpClient client, Engine engine)
    {
        stream = client.GetStream();
        this.engine = engine;
    }

    /// <summary>
    /// Any message type the switch does not list, a cancel request among them, is answered with an
    /// error reply. SQL Server, by contrast, acknowledges a cancel and stops the running request.
    /// </summary>
    public void Run()
    {
        try
        {
            while (ReadMessage() is var (type, data))
            {
                var w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(w, data); break;
                    case 0x01: Execute(w, false, () => engine.ExecuteBatch(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data)), new(), r => Result(w, r, false))); break;
                    case 0x03: Rpc(w, data); break;
                    default: Execute(w, false, () => throw new SqlError($"Unsupported TDS message type {type}.")); break;
                }
                Send(((MemoryStream)w.BaseStream).ToArray());
                if (nextPacketSize > 0) packetSize = nextPacketSize;
            }
        }
        catch (Exception) { }
        finally { stream.Dispose(); }
    }

    (byte, byte[])? ReadMessage()
    {
        var data = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return null;
            var payload = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(payload)) return null;
            data.Write(payload);
            if ((header[1] & 0x01) != 0) return (header[0], data.ToArray());
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    /// <summary>Sends a reply as tabular-result packets of the negotiated size.</summary>
    void Send(byte[] body)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, body.Length - offset);
            bool last = offset + n == body.Length;
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Array.Copy(body, offset, packet, 8, n);
            stream.Write(packet);
            offset += n;
        } while (offset < body.Length);
    }

    static int Headers(byte[] data) => BitConverter.ToInt32(data, 0);

    void PreLogin(BinaryWriter w)
    {
        // Options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the data.
        byte[][] values = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            w.Write((byte)i);
            w.Write((byte)(offset >> 8));
            w.Write((byte)offset);
            w.Write((byte)0);
            w.Write((byte)values[i].Length);
            offset += values[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var v in values) w.Write(v);
    }

    /// <summary>
    /// Only the requested packet size and the database name are read from LOGIN7. User name and
    /// password are never checked, and any database name is accepted and echoed back, whereas SQL
    /// Server authenticates the login and refuses a database it does not have.
    /// </summary>
    void Login(BinaryWriter w, byte[] data)
    {
        int requested = BitConverter.ToInt32(data, 8);
        // The database the connection string names (ibDatabase, cchDatabase).
        string database = Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, 68), 2 * BitConverter.ToUInt16(data, 70));
        EnvChange(w, 1, database.Length > 0 ? database : "master", "master");
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5 });
        w.Write(Collation);
        w.Write((byte)0);
        var ack = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
        ack.Write((byte)1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(ack, "SQL Server stand-in");
        ack.Write(new byte[] { 16, 0, 0, 0 });
        byte[] body = ((MemoryStream)ack.BaseStream).ToArray();
        w.Write((byte)0xAD);
        w.Write((ushort)body.Length);
        w.Write(body);
        if (requested >= 512 && requested <= 32767)
        {
            EnvChange(w, 4, requested.ToString(), packetSize.ToString());
            nextPacketSize = requested;
        }
        Done(w, 0xFD, 0, 0, 0);
    }

    static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
        w.Write(type);
        BVarChar(w, newValue);
        BVarChar(w, oldValue);
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort command, long rows)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }

    /// <summary>Runs a request; a failure goes back as an ERROR token and a DONE marked in
    /// error, so the client raises SqlException with the message.</summary>
    static void Execute(BinaryWriter w, bool procedure, Action action)
    {
        try
        {
            action();
            if (procedure)
            {
                w.Write((byte)0x79);
                w.Write(0);
            }
            Done(w, (byte)(procedure ? 0xFE : 0xFD), 0, 0, 0);
        }
        catch (Exception e) when (e is not IOException)
        {
            var error = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            error.Write(50000);
            error.Write((byte)1);
            error.Write((byte)16);
            error.Write((ushort)e.Message.Length);
            error.Write(Encoding.Unicode.GetBytes(e.Message));
            BVarChar(error, "localhost");
            BVarChar(error, "");
            error.Write(1);
            byte[] body = ((MemoryStream)error.BaseStream).ToArray();
            w.Write((byte)0xAA);
            w.Write((ushort)body.Length);
            w.Write(body);
            Done(w, (byte)(procedure ? 0xFE : 0xFD), DoneError, 0, 0);
        }
    }

    void Rpc(BinaryWriter w, byte[] data)
    {
        var r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
        r.BaseStream.Position = Headers(data);
        ushort nameLength = r.ReadUInt16();
        string? name = null;
        int procId = 0;
        if (nameLength == 0xFFFF) procId = r.ReadUInt16();
        else name = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        var args = new List<(string Name, object? Value, bool Default)>();
        while (r.BaseStream.Position < data.Length)
        {
            string pname = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            byte status = r.ReadByte();
            args.Add((pname, ReadValue(r), (status & 0x02) != 0));
        }
        // Of the procedures a client may call by id instead of by name, only id 10 is served. It
        // takes the first argument as the SQL text and the arguments after the second as
        // parameters. Any other id fails here, unlike SQL Server, which runs its other special
        // procedures by id as well.
        if (name == null && procId == 10)
        {
            var parameters = args.Skip(2).ToDictionary(a => a.Name, a => a.Value, StringComparer.OrdinalIgnoreCase);
            Execute(w, true, () => engine.ExecuteBatch((string)args[0].Value!, parameters, res => Result(w, res, true)));
        }
        else if (name == null)
            Execute(w, true, () => throw new SqlError($"Unsupported system procedure id {procId}."));
        else
            Execute(w, true, () => engine.ExecuteProcedure(name, args, res => Result(w, res, true)));
    }

    /// <summary>One parameter value: its TYPE_INFO, then the value in that type. SqlClient sends
    /// the program's int and long as INTN, bool as BITN, decimal as NUMERICN, DateTime as
    /// DATETIMN and string as NVARCHAR.</summary>
    static object? ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26:
            case 0x68:
            case 0x6F:
            {
                r.ReadByte();
                int length = r.ReadByte();
                if (length == 0) return null;
                return (type, length) switch
                {
                    (0x26, 4) => r.ReadInt32(),
                    (0x26, _) => r.ReadInt64(),
                    (0x68, _) => r.ReadByte() != 0,
                    _ => Date(r.ReadInt32(), r.ReadUInt32())
                };
            }
            case 0x6C:
            {
                r.ReadByte();
                r.ReadByte();
                byte scale = r.ReadByte();
                int length = r.ReadByte();
                if (length == 0) return null;
                bool positive = r.ReadByte() == 1;
                var magnitude = new BigInteger(r.ReadBytes(length - 1).Concat(new byte[] { 0 }).ToArray());
                decimal value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                return positive ? value : -value;
            }
            case 0xE7:
            {
                r.ReadBytes(7);
                ushort length = r.ReadUInt16();
                return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
            }
            // A parameter of any type not listed above fails the whole request. SQL Server accepts
            // every TDS parameter type.
            default:
                throw new SqlError($"Unsupported parameter type 0x{type:X2}.");
        }
    }

    static DateTime Date(int days, uint ticks) => BaseDate.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));

    /// <summary>A statement's output: column metadata, rows and DONE, or a DONE with the
    /// count of rows it changed.</summary>
    static void Result(BinaryWriter w, StatementResult result, bool procedure)
    {
        byte done = (byte)(procedure ? 0xFF : 0xFD);
        if (result.Result == null)
        {
            Done(w, done, DoneMore | DoneCount, result.Command, result.RowCount);
            return;
        }
        var columns = result.Result.Columns;
        w.Write((byte)0x81);
        w.Write((ushort)columns.Count);
        foreach (var c in columns)
        {
            w.Write(0);
            w.Write((ushort)0x0001);
            switch (c.Type)
            {
                case SqlType.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case SqlType.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                case SqlType.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                case SqlType.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                case SqlType.Decimal: w.Write(new byte[] { 0x6C, 17, 38, c.Scale }); break;
                case SqlType.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                default:
                    w.Write((byte)0xE7);
                    w.Write((ushort)0xFFFF);
                    w.Write(Collation);
                    break;
            }
            BVarChar(w, c.Name);
        }
        foreach (var row in result.Result.Rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) WriteValue(w, columns[i], row[i]);
        }
        Done(w, done, DoneMore | DoneCount, 0xC1, result.Result.Rows.Count);
    }

    static void WriteValue(BinaryWriter w, Column c, object? value)
    {
        if (c.Type == SqlType.NVarChar)
        {
            if (value == null) { w.Write(ulong.MaxValue); return; }
            byte[] bytes = Encoding.Unicode.GetBytes((string)value);
            w.Write((ulong)bytes.Length);
            if (bytes.Length > 0)
            {
                w.Write(bytes.Length);
                w.Write(bytes);
            }
            w.Write(0);
            return;
        }
        if (value == null) { w.Write((byte)0); return; }
        switch (c.Type)
        {
            case SqlType.Int: w.Write((byte)4); w.Write((int)value); break;
            case SqlType.BigInt: w.Write((byte)8); w.Write((long)value); break;
            case SqlType.Bit: w.Write((byte)1); w.Write((bool)value ? (byte)1 : (byte)0); break;
            case SqlType.Float: w.Write((byte)8); w.Write((double)value); break;
            case SqlType.Decimal:
            {
                decimal d = (decimal)value;
                byte[] magnitude = new BigInteger(decimal.Truncate(Math.Abs(d) * (decimal)BigInteger.Pow(10, c.Scale))).ToByteArray();
                w.Write((byte)17);
                w.Write((byte)(d < 0 ? 0 : 1));
                w.Write(magnitude.Concat(new byte[16]).Take(16).ToArray());
                break;
            }
            case SqlType.DateTime:
            {
                var dt = (DateTime)value;
                w.Write((byte)8);
                w.Write((int)(dt.Date - BaseDate).TotalDays);
                w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            }
        }
    }
}
