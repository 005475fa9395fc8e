// SQL Server stand-in, the T-SQL side: turns T-SQL batches and stored procedures into SQLite
// statements, runs them on one SQLite database and hands back typed result sets. It is a
// replacement for SQL Server on machines that have none, not a SQL Server.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

public enum SqlType { Int, BigInt, Bit, Decimal, Float, DateTime, NVarChar }

public sealed class Column
{
    public string Name = "";
    public SqlType Type;
    public byte Scale;
}

public sealed class ResultSet
{
    public List<Column> Columns = new();
    public List<object?[]> Rows = new();
}

/// <summary>What one statement gave: a result set, or a count of rows changed.</summary>
public sealed class StatementResult
{
    public ResultSet? Result;
    public int RowCount;
    public ushort Command;
}

public sealed class SqlError : Exception
{
    public SqlError(string message) : base(message) { }
}

enum Kind { Word, Str, Num, Var, Sym }

sealed record Tok(Kind K, string T)
{
    public bool Is(string word) => (K == Kind.Word) && T.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsSym(string s) => K == Kind.Sym && T == s;
}

public sealed class Engine
{
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex CanonicalDate = new(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");
    static readonly Regex IsoDate = new(@"^\d{4}-\d{1,2}-\d{1,2}(?:[ T]\d{1,2}:\d{2}(?::\d{2}(?:\.\d{1,7})?)?)?$");
    static readonly Regex DayFirstDate = new(@"^\d{1,2}/\d{1,2}/\d{4}(?: \d{1,2}:\d{2}(?::\d{2}(?:\.\d{1,7})?)?)?$");
    static readonly Regex PlainNumber = new(@"^-?(?:0|[1-9]\d*)(?:\.\d+)?$");
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE" };
    static readonly CompareInfo Collation = Inv.CompareInfo;

    readonly SqliteConnection connection;
    readonly sqlite3 db;
    readonly object gate = new();
    long identity;
    int rowCount;

    public Engine()
    {
        connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        db = connection.Handle!;
        // Unlike SQL Server's GETDATE, which yields a datetime, this gives local time as text in
        // the canonical format. A result column is typed datetime from it only through Type's
        // declared-type or canonical-text checks.
        connection.CreateFunction("getdate", () => DateTime.Now.ToString(DateFormat, Inv), false);
        connection.CreateFunction("date_only", (string? d) => d == null ? null : ToDate(d)?[..10] + " 00:00:00.000", false);
        // Sunday is always 1 here, as under SQL Server's DATEFIRST 7; other DATEFIRST settings
        // have no counterpart.
        connection.CreateFunction("weekday_of", (string? d) => d == null ? (long?)null : (long)DateTime.Parse(ToDate(d)!, Inv).DayOfWeek + 1, false);
        // SQL_Latin1_General_CP1_CI_AS: case-insensitive for every letter, accents count; LIKE the same.
        connection.CreateCollation("CI_AS", (a, b) => Collation.Compare(a, b, CompareOptions.IgnoreCase));
        // Unlike SQL Server's LIKE, brackets are escaped as literal characters. A pattern such as
        // [a-c]% therefore matches only text starting with those bracket characters, not a
        // character range.
        connection.CreateFunction("like", (string? pattern, string? value) => pattern == null || value == null ? (bool?)null
            : Regex.IsMatch(value, "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline), true);
        Run("CREATE TABLE IF NOT EXISTS __procedures (Name TEXT PRIMARY KEY COLLATE NOCASE, Body TEXT)", new());
    }

    /// <summary>Runs a script file: batches separated by lines holding only GO.</summary>
    public void LoadScript(string path)
    {
        foreach (string batch in Regex.Split(File.ReadAllText(path), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            if (batch.Trim().Length == 0) continue;
            ExecuteBatch(batch, new(), _ => { });
        }
    }

    /// <summary>An SQL batch, or the statement of sp_executesql with its parameters.</summary>
    public void ExecuteBatch(string sql, Dictionary<string, object?> parameters, Action<StatementResult> output)
    {
        lock (gate)
        {
            List<Tok> tokens = Tokenize(sql);
            if (tokens.Count > 1 && tokens[0].Is("CREATE") && (tokens[1].Is("PROC") || tokens[1].Is("PROCEDURE")))
            {
                CreateProcedure(tokens, sql);
                return;
            }
            var values = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            // Every string parameter that reads as a date is rewritten to the canonical date text,
            // even for an nvarchar parameter, where SQL Server would keep the text as sent.
            foreach (var p in parameters) values[Normalize(p.Key)] = ToSqlite(p.Value, true);
            RunStatements(Split(tokens), values, output);
        }
    }

    /// <summary>A stored procedure called by name, with the caller's parameters.</summary>
    public void ExecuteProcedure(string name, List<(string Name, object? Value, bool Default)> arguments, Action<StatementResult> output)
    {
        lock (gate)
        {
            string? text = null;
            Query("SELECT Body FROM __procedures WHERE Name = @n", new() { ["@n"] = name }, row => text = (string)row[0]!);
            if (text == null) throw new SqlError($"Could not find stored procedure '{name}'.");
            var (declared, body) = ParseProcedure(Tokenize(text));
            var given = new Dictionary<string, (object? Value, bool Default)>(StringComparer.OrdinalIgnoreCase);
            foreach (var a in arguments)
            {
                string key = a.Name.StartsWith('@') ? a.Name : "@" + a.Name;
                if (!declared.Any(d => d.Name.Equals(key, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError($"{key} is not a parameter for procedure {name}.");
                given[key] = (a.Value, a.Default);
            }
            var values = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
            foreach (var d in declared)
            {
                if (given.TryGetValue(d.Name, out var v) && !v.Default) values[Normalize(d.Name)] = Convert(v.Value, d.Type);
                else if (d.DefaultValue != null) values[Normalize(d.Name)] = Literal(d.DefaultValue);
                else throw new SqlError($"Procedure or function '{name}' expects parameter '{d.Name}', which was not supplied.");
            }
            RunStatements(Split(body), values, output);
        }
    }

    static string Normalize(string name) => (name.StartsWith('@') ? name : "@" + name).ToLowerInvariant();

    void RunStatements(List<List<Tok>> statements, Dictionary<string, object?> values, Action<StatementResult> output)
    {
        foreach (var st in statements)
        {
            Tok first = st[0];
            if (first.Is("CREATE") && st.Count > 1 && st[1].Is("TABLE"))
            {
                foreach (string statement in CreateTable(st)) Run(statement, new());
                continue;
            }
            if (first.Is("CREATE") && st.Count > 1 && st[1].Is("VIEW"))
            {
                Run(Translate(st, values, out _), new());
                continue;
            }
            // Only these statements and CREATE TABLE, VIEW or PROCEDURE run. DECLARE, SET, IF,
            // BEGIN TRAN and the like give a syntax error here, unlike SQL Server.
            if (!(first.Is("SELECT") || first.Is("INSERT") || first.Is("UPDATE") || first.Is("DELETE")))
                throw new SqlError($"Incorrect syntax near '{first.T}'.");
            string sql = Translate(st, values, out var used);
            var bind = new Dictionary<string, object?>();
            foreach (string v in used)
            {
                // identity and rowCount are Engine fields, so @@IDENTITY and @@ROWCOUNT are shared
                // by every session rather than kept per connection as in SQL Server.
                if (v == "@__identity") bind[v] = identity == 0 ? null : identity;
                else if (v == "@__rowcount") bind[v] = (long)rowCount;
                else if (values.TryGetValue(v, out var value)) bind[v] = value;
                else throw new SqlError($"Must declare the scalar variable \"{v}\".");
            }
            var result = Run(sql, bind);
            if (first.Is("INSERT"))
            {
                string table = st.Skip(st[1].Is("INTO") ? 2 : 1).TakeWhile(t => !t.IsSym("(") && !t.Is("VALUES") && !t.Is("SELECT")).Last().T;
                bool hasIdentity = false;
                Query("SELECT 1 FROM sqlite_master WHERE name = 'sqlite_sequence'", new(), _ => hasIdentity = true);
                if (hasIdentity)
                {
                    hasIdentity = false;
                    Query("SELECT 1 FROM sqlite_sequence WHERE name = @t COLLATE NOCASE", new() { ["@t"] = table }, _ => hasIdentity = true);
                }
                identity = hasIdentity ? raw.sqlite3_last_insert_rowid(db) : 0;
            }
            result.Command = first.Is("SELECT") ? (ushort)0xC1 : first.Is("INSERT") ? (ushort)0xC3 : first.Is("DELETE") ? (ushort)0xC4 : (ushort)0xC5;
            rowCount = result.Result?.Rows.Count ?? result.RowCount;
            output(result);
        }
    }

    void Query(string sql, Dictionary<string, object?> bind, Action<object?[]> row)
    {
        var r = Run(sql, bind);
        if (r.Result != null) foreach (var values in r.Result.Rows) row(values);
    }

    /// <summary>Prepares and steps one SQLite statement; a SELECT gives typed rows.</summary>
    StatementResult Run(string sql, Dictionary<string, object?> bind)
    {
        if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt, out string _) != raw.SQLITE_OK)
            throw Error();
        try
        {
            foreach (var b in bind)
            {
                int i = raw.sqlite3_bind_parameter_index(stmt, b.Key);
                if (i == 0) continue;
                switch (b.Value)
                {
                    case null: raw.sqlite3_bind_null(stmt, i); break;
                    case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                    case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                    default: raw.sqlite3_bind_text(stmt, i, (string)b.Value); break;
                }
            }
            int count = raw.sqlite3_column_count(stmt);
            var rows = new List<object?[]>();
            int rc;
            while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
            {
                var row = new object?[count];
                for (int i = 0; i < count; i++)
                {
                    row[i] = raw.sqlite3_column_type(stmt, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                        _ => null
                    };
                }
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Error();
            if (count == 0) return new StatementResult { RowCount = raw.sqlite3_changes(db) };
            var set = new ResultSet { Rows = rows };
            for (int i = 0; i < count; i++)
            {
                string name = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                set.Columns.Add(Type(Regex.IsMatch(name, @"^[\w#$@]+$") ? name : "", raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), rows, i));
            }
            return new StatementResult { Result = set };
        }
        finally
        {
            raw.sqlite3_finalize(stmt);
        }
    }

    SqlError Error()
    {
        string message = raw.sqlite3_errmsg(db).utf8_to_string();
        var missing = Regex.Match(message, "^no such table: (?:main\\.)?(.+)$");
        if (missing.Success) message = $"Invalid object name '{missing.Groups[1].Value}'.";
        if (message.StartsWith("CHECK constraint failed")) message = "Conversion failed when converting date and/or time from character string.";
        return new SqlError(message);
    }

    /// <summary>
    /// The column's SQL Server type: from the declared type where SQLite knows it (a column of a
    /// table or view), else from the values; values are converted to it.
    /// </summary>
    static Column Type(string name, string? declared, List<object?[]> rows, int i)
    {
        var col = new Column { Name = name };
        var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
        string decl = (declared ?? "").ToLowerInvariant();
        string baseType = Regex.Match(decl, @"^[a-z0-9]*").Value;
        var args = Regex.Matches(decl, @"\d+").Select(m => int.Parse(m.Value)).ToList();
        if (baseType is "bit") col.Type = SqlType.Bit;
        else if (baseType is "bigint") col.Type = SqlType.BigInt;
        else if (baseType is "int" or "integer")
            col.Type = values.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
        else if (baseType is "decimal")
        {
            col.Type = SqlType.Decimal;
            col.Scale = (byte)(args.Count > 1 ? args[1] : 0);
        }
        else if (baseType is "datetime") col.Type = SqlType.DateTime;
        else if (baseType.Contains("char")) col.Type = SqlType.NVarChar;
        else if (values.Count > 0 && values.All(v => v is long)) col.Type = values.All(v => (long)v! >= int.MinValue && (long)v! <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
        else if (values.Count > 0 && values.All(v => v is long or double)) col.Type = SqlType.Float;
        else if (values.Count > 0 && values.All(v => v is string s && CanonicalDate.IsMatch(s))) col.Type = SqlType.DateTime;
        else col.Type = SqlType.NVarChar;
        foreach (var row in rows)
        {
            if (row[i] == null) continue;
            try
            {
                row[i] = col.Type switch
                {
                    SqlType.Int => (object)System.Convert.ToInt32(row[i], Inv),
                    SqlType.BigInt => System.Convert.ToInt64(row[i], Inv),
                    SqlType.Bit => System.Convert.ToInt64(row[i], Inv) != 0,
                    SqlType.Decimal => Math.Round(System.Convert.ToDecimal(row[i], Inv), col.Scale),
                    SqlType.Float => System.Convert.ToDouble(row[i], Inv),
                    SqlType.DateTime => DateTime.ParseExact(ToDate(row[i]) ?? "", DateFormat, Inv),
                    _ => row[i] is double d ? d.ToString(Inv) : row[i]!.ToString()
                };
            }
            catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
            {
                throw new SqlError($"Conversion failed when converting the value '{row[i]}' to data type {decl}.");
            }
        }
        return col;
    }

    /// <summary>A date string as SQLite keeps it; day-first text is read as the Brazilian
    /// language setting reads it.</summary>
    static string? ToDate(object? value)
    {
        if (value is DateTime dt) return dt.ToString(DateFormat, Inv);
        if (value is not string s) return null;
        s = s.Trim();
        if (IsoDate.IsMatch(s)) return DateTime.Parse(s, Inv).ToString(DateFormat, Inv);
        if (DayFirstDate.IsMatch(s) && DateTime.TryParse(s, CultureInfo.GetCultureInfo("pt-BR"), DateTimeStyles.None, out var d))
            return d.ToString(DateFormat, Inv);
        return null;
    }

    /// <summary>A client value as SQLite stores it.</summary>
    static object? ToSqlite(object? value, bool datesFromText) => value switch
    {
        null or DBNull => null,
        bool b => b ? 1L : 0L,
        int or long => System.Convert.ToInt64(value),
        decimal m => decimal.Truncate(m) == m && m >= long.MinValue && m <= long.MaxValue ? (long)m : (object)(double)m,
        DateTime dt => dt.ToString(DateFormat, Inv),
        string s when datesFromText => ToDate(s) ?? s,
        _ => value
    };

    /// <summary>A procedure argument converted to the parameter's declared type.</summary>
    static object? Convert(object? value, string type)
    {
        if (value == null || value is DBNull) return null;
        try
        {
            switch (Regex.Match(type.ToLowerInvariant(), @"^[a-z0-9]*").Value)
            {
                case "bit":
                    // A string other than true or 1 gives 0 here. SQL Server gives 1 for '2' and
                    // raises a conversion error for text that is neither a number nor true/false.
                    return value is string s ? (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1" ? 1L : 0L) : System.Convert.ToDecimal(value, Inv) != 0 ? 1L : 0L;
                case "int" or "bigint":
                    // int and bigint both become a 64-bit value, so an int parameter accepts
                    // values past the int range that SQL Server would reject with an overflow.
                    return (long)decimal.Truncate(System.Convert.ToDecimal(value is bool b1 ? (b1 ? 1 : 0) : value, Inv));
                case "decimal":
                    // The declared precision and scale are not applied: decimal(10,2) given 1.235
                    // keeps 1.235, where SQL Server rounds it to 1.24.
                    return ToSqlite(System.Convert.ToDecimal(value is bool b2 ? (b2 ? 1 : 0) : value, Inv), false);
                case "datetime":
                    return ToDate(value) ?? throw new FormatException();
                case "varchar":
                    // The declared length is not applied, so a string longer than varchar(n) is
                    // kept whole; SQL Server truncates it to n for a procedure parameter.
                    return value is IFormattable f ? f.ToString(null, Inv) : value.ToString();
                default:
                    return ToSqlite(value, false);
            }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new SqlError($"Error converting data type {value.GetType().Name} to {type}.");
        }
    }

    static object? Literal(Tok t) => t.K switch
    {
        Kind.Num => t.T.Contains('.') ? double.Parse(t.T, Inv) : long.Parse(t.T, Inv),
        Kind.Str => t.T,
        _ => null
    };

    // ---- Tokens -------------------------------------------------------------------------------

    static List<Tok> Tokenize(string sql)
    {
        var list = new List<Tok>();
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(sql, i + 1) == '-') { while (i < sql.Length && sql[i] != '\n') i++; continue; }
            if (c == '/' && At(sql, i + 1) == '*')
            {
                int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? sql.Length : end + 2;
                continue;
            }
            if (c == '\'')
            {
                var sb = new StringBuilder();
                i++;
                while (i < sql.Length)
                {
                    if (sql[i] == '\'' && At(sql, i + 1) == '\'') { sb.Append('\''); i += 2; }
                    else if (sql[i] == '\'') { i++; break; }
                    else sb.Append(sql[i++]);
                }
                list.Add(new Tok(Kind.Str, sb.ToString()));
                continue;
            }
            if (c == '@')
            {
                int start = i++;
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '@' or '#' or '$')) i++;
                list.Add(new Tok(Kind.Var, sql[start..i]));
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(sql, i + 1))))
            {
                int start = i;
                while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                list.Add(new Tok(Kind.Num, sql[start..i]));
                continue;
            }
            if (char.IsLetter(c) || c is '_' or '#')
            {
                int start = i;
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '#' or '$')) i++;
                list.Add(new Tok(Kind.Word, sql[start..i]));
                continue;
            }
            string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
            if (two is "<=" or ">=" or "<>" or "!=")
            {
                list.Add(new Tok(Kind.Sym, two));
                i += 2;
                continue;
            }
            list.Add(new Tok(Kind.Sym, c.ToString()));
            i++;
        }
        return list;
    }

    static char At(string s, int i) => i < s.Length ? s[i] : '\0';

    /// <summary>
    /// Splits a batch into statements. T-SQL needs no semicolons: a statement keyword at the top
    /// level starts a new one, except a SELECT that feeds an INSERT or a view.
    /// </summary>
    static List<List<Tok>> Split(List<Tok> tokens)
    {
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0, cases = 0;
        bool seenValues = false, seenSelect = false;
        foreach (var t in tokens)
        {
            if (t.IsSym("(")) depth++;
            if (t.IsSym(")")) depth--;
            if (t.IsSym(";") && depth == 0)
            {
                if (cur.Count > 0) result.Add(cur);
                cur = new List<Tok>();
                continue;
            }
            if (depth == 0 && t.K == Kind.Word)
            {
                if (t.Is("CASE")) cases++;
                else if (t.Is("END") && cases > 0) { cases--; cur.Add(t); continue; }
                if (t.Is("VALUES")) seenValues = true;
                if (Starters.Contains(t.T) && cur.Count > 0)
                {
                    bool joins = t.Is("SELECT") && (cur[^1].Is("AS") || (cur[0].Is("INSERT") && !seenValues && !seenSelect));
                    if (!joins)
                    {
                        result.Add(cur);
                        cur = new List<Tok>();
                        seenValues = seenSelect = false;
                    }
                }
                if (t.Is("SELECT")) seenSelect = true;
            }
            cur.Add(t);
        }
        if (cur.Count > 0) result.Add(cur);
        return result;
    }

    static string Emit(Tok t) => t.K switch
    {
        Kind.Str => "'" + t.T.Replace("'", "''") + "'",
        Kind.Var => t.T.ToLowerInvariant(),
        _ => t.T
    };

    /// <summary>
    /// One T-SQL statement as SQLite runs it: names lose their database and schema, TOP becomes
    /// LIMIT, ISNULL becomes IFNULL, + between strings becomes ||, 'true'/'false' become 1/0,
    /// numbers and dates written as text become the values SQLite compares them as.
    /// </summary>
    static string Translate(List<Tok> st, Dictionary<string, object?> values, out List<string> used)
    {
        used = new List<string>();
        var sb = new StringBuilder();
        var limits = new Dictionary<int, string>();
        int depth = 0;
        bool stringy(Tok? t) => t != null && (t.K == Kind.Str || (t.K == Kind.Var && values.TryGetValue(t.T, out var v) && v is string s && !PlainNumber.IsMatch(s)));
        for (int i = 0; i < st.Count; i++)
        {
            Tok t = st[i];
            // Drops the database and schema of a three-part name, so a table named in another
            // database resolves in the one in-memory database.
            if (t.K == Kind.Word && At(st, i + 1)?.IsSym(".") == true && At(st, i + 3)?.IsSym(".") == true && At(st, i + 4)?.K == Kind.Word)
            {
                i += 3;
                continue;
            }
            if (t.Is("dbo") && At(st, i + 1)?.IsSym(".") == true && At(st, i - 1)?.IsSym(".") != true)
            {
                i++;
                continue;
            }
            if (t.Is("TOP") && At(st, i - 1)?.Is("SELECT") == true)
            {
                if (At(st, i + 1)?.IsSym("(") == true)
                {
                    limits[depth] = Emit(st[i + 2]);
                    i += 3;
                }
                else limits[depth] = Emit(st[++i]);
                continue;
            }
            if (t.IsSym("(")) depth++;
            if (t.IsSym(")"))
            {
                if (limits.Remove(depth, out var inner)) sb.Append(" LIMIT ").Append(inner);
                depth--;
            }
            string text;
            if (t.Is("ISNULL")) text = "ifnull";
            else if (t.Is("CONVERT") && At(st, i + 2)?.Is("date") == true && At(st, i + 3)?.IsSym(",") == true)
            {
                text = "date_only(";
                depth++;
                i += 3;
            }
            else if (t.Is("DATEPART") && (At(st, i + 2)?.Is("weekday") == true || At(st, i + 2)?.Is("dw") == true) && At(st, i + 3)?.IsSym(",") == true)
            {
                text = "weekday_of(";
                depth++;
                i += 3;
            }
            else if (t.K == Kind.Var && t.T.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) text = "@__identity";
            else if (t.K == Kind.Var && t.T.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) text = "@__rowcount";
            else if (t.K == Kind.Str && (t.T.Equals("true", StringComparison.OrdinalIgnoreCase) || t.T.Equals("false", StringComparison.OrdinalIgnoreCase)))
                text = t.T.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0";
            else if (t.K == Kind.Str && PlainNumber.IsMatch(t.T)) text = t.T;
            else if (t.K == Kind.Str && ToDate(t.T) is string date) text = "'" + date + "'";
            else if (t.IsSym("+") && (stringy(At(st, i - 1)) || stringy(At(st, i + 1)))) text = "||";
            else text = Emit(t);
            if (text.StartsWith('@')) used.Add(text);
            sb.Append(text).Append(' ');
        }
        if (limits.Remove(0, out var outer)) sb.Append(" LIMIT ").Append(outer);
        return sb.ToString();
    }

    static Tok? At(List<Tok> list, int i) => i >= 0 && i < list.Count ? list[i] : null;

    // ---- Schema -------------------------------------------------------------------------------

    /// <summary>
    /// CREATE TABLE in SQLite's form: an IDENTITY column becomes the autoincrement key, text
    /// columns compare as under SQL Server's default collation, a datetime column takes only
    /// dates, and the declared T-SQL types stay as they are, so results are typed from them.
    /// Blank text stored in an int, bigint, bit or datetime column becomes the type's zero, as
    /// SQL Server converts it.
    /// </summary>
    static List<string> CreateTable(List<Tok> st)
    {
        int open = st.FindIndex(t => t.IsSym("("));
        string table = st[open - 1].T;
        var defs = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        for (int i = open + 1; i < st.Count; i++)
        {
            Tok t = st[i];
            if (t.IsSym("(")) depth++;
            if (t.IsSym(")") && depth-- == 0) break;
            if (t.IsSym(",") && depth == 0) { defs.Add(cur); cur = new List<Tok>(); continue; }
            cur.Add(t);
        }
        if (cur.Count > 0) defs.Add(cur);
        var columns = new List<string>();
        var zeros = new List<string>();
        foreach (var d in defs)
        {
            if (d.Any(t => t.Is("IDENTITY")))
            {
                // The seed and increment written after IDENTITY are ignored, numbering follows
                // SQLite's AUTOINCREMENT, and the column is made the primary key whether or not it
                // is declared as one.
                columns.Add(Emit(d[0]) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL");
                continue;
            }
            string name = Emit(d[0]);
            var sb = new StringBuilder(name);
            int k = 1;
            string type = d[k++].T;
            sb.Append(' ').Append(type);
            if (k < d.Count && d[k].IsSym("("))
            {
                var args = new List<string>();
                for (k++; k < d.Count && !d[k].IsSym(")"); k++) if (d[k].K == Kind.Num) args.Add(d[k].T);
                k++;
                if (args.Count > 0) sb.Append('(').Append(string.Join(",", args)).Append(')');
            }
            if (type.ToLowerInvariant().Contains("char")) sb.Append(" COLLATE CI_AS");
            string? zero = type.ToLowerInvariant() switch { "int" or "bigint" or "bit" => "0", "datetime" => "'1900-01-01 00:00:00.000'", _ => null };
            if (zero != null) zeros.Add($"{name} = CASE WHEN trim({name}) = '' THEN {zero} ELSE {name} END");
            if (type.Equals("datetime", StringComparison.OrdinalIgnoreCase))
                sb.Append($" CHECK ({name} IS NULL OR trim({name}) = '' OR {name} GLOB '[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9] [0-9][0-9]:[0-9][0-9]:[0-9][0-9].[0-9][0-9][0-9]')");
            for (; k < d.Count; k++) sb.Append(' ').Append(Emit(d[k]));
            columns.Add(sb.ToString());
        }
        var statements = new List<string> { $"CREATE TABLE \"{table}\" ({string.Join(", ", columns)})" };
        if (zeros.Count > 0)
            foreach (string change in new[] { "INSERT", "UPDATE" })
                statements.Add($"CREATE TRIGGER \"{table}_{change}\" AFTER {change} ON \"{table}\" BEGIN UPDATE \"{table}\" SET {string.Join(", ", zeros)} WHERE rowid = NEW.rowid; END");
        return statements;
    }

    void CreateProcedure(List<Tok> tokens, string text)
    {
        string name = tokens[2].T;
        if (At(tokens, 3)?.IsSym(".") == true) name = tokens[4].T;
        ParseProcedure(tokens);
        // INSERT OR REPLACE lets a second CREATE PROCEDURE with the same name replace the first,
        // where SQL Server reports that the object already exists. The schema before the name is
        // dropped.
        Run("INSERT OR REPLACE INTO __procedures (Name, Body) VALUES (@n, @b)", new() { ["@n"] = name, ["@b"] = text });
    }

    sealed record Parameter(string Name, string Type, Tok? DefaultValue);

    /// <summary>The parameters a procedure declares and the statements of its body.</summary>
    static (List<Parameter>, List<Tok>) ParseProcedure(List<Tok> tokens)
    {
        var parameters = new List<Parameter>();
        int i = tokens.FindIndex(2, t => t.K == Kind.Var || t.Is("AS"));
        while (i >= 0 && i < tokens.Count && !tokens[i].Is("AS"))
        {
            if (tokens[i].K != Kind.Var) { i++; continue; }
            string pname = tokens[i].T;
            string type = tokens[i + 1].T;
            i += 2;
            if (tokens[i].IsSym("(")) { while (!tokens[i].IsSym(")")) i++; i++; }
            Tok? def = null;
            if (tokens[i].IsSym("="))
            {
                def = tokens[i + 1];
                i += 2;
            }
            parameters.Add(new Parameter(pname, type, def));
        }
        if (i < 0 || i >= tokens.Count) throw new SqlError("Incorrect syntax: a procedure needs AS before its body.");
        var body = tokens.Skip(i + 1).ToList();
        if (body.Count > 1 && body[0].Is("BEGIN") && body[^1].Is("END")) body = body.GetRange(1, body.Count - 2);
        return (parameters, body);
    }
}
