// Runs T-SQL batches and stored procedures on SQLite for the SQL Server stand-in: statements,
// DECLARE/SET/IF/BEGIN..END/RETURN/EXEC, transactions in text, the schema of a new database, and the
// scalar functions it creates (kept per database; the translator inlines their calls).
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string msg) : base(msg) { Number = number; }
}

sealed class Result
{
    public List<string> Names = new();
    public List<string> Types = new();   // declared T-SQL type, or null
    public List<object[]> Rows = new();
}

/// <summary>One thing a batch gave back, in order: rows, a row count, a transaction change, an error.</summary>
sealed class Out
{
    public Result Rows;
    public int Cmd;              // DONE curcmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update
    public long Count;
    public bool HasCount;
    public int Env;              // 8 begin, 9 commit, 10 rollback transaction
    public SqlError Error;
}

// ---------- statements ----------
abstract class St { }
sealed class SqlSt : St { public List<Tok> T; }
sealed class DeclareSt : St { public List<(string Name, string Type, List<Tok> Init)> Vars = new(); }
sealed class SetSt : St { public string Var; public List<Tok> Expr; }
sealed class NocountSt : St { public bool On; }
sealed class IfSt : St { public List<Tok> Cond; public St Then, Else; }
sealed class BlockSt : St { public List<St> Body = new(); }
sealed class ReturnSt : St { public List<Tok> Expr; }
sealed class ExecSt : St { public string Name, RetVar; public List<(string Name, List<Tok> Expr)> Args = new(); }
sealed class TranSt : St { public string Kind; }
sealed class ProcSt : St { public string Name, Text; public bool Function; }
sealed class NoopSt : St { }

sealed class Parser
{
    readonly List<Tok> t; int i;
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","INSERT","UPDATE","DELETE","SET","DECLARE","IF","BEGIN","COMMIT","ROLLBACK","EXEC","EXECUTE",
        "RETURN","PRINT","CREATE","ALTER","DROP","TRUNCATE","WHILE","GO","USE"
    };
    public Parser(List<Tok> toks) { t = toks; }
    Tok P(int k) => i + k < t.Count ? t[i + k] : new Tok(TK.Semi, ";");

    public List<St> All()
    {
        var r = new List<St>();
        // A batch that starts with a name followed by nothing or by arguments runs that procedure.
        int n = 1;
        while (n + 1 < t.Count && t[n].IsOp(".") && t[n + 1].K is TK.Word or TK.QId) n += 2;
        if (t.Count > 0 && (t[0].K == TK.QId || (t[0].K == TK.Word && !Starters.Contains(t[0].S)))
            && (n == t.Count || t[n].K is TK.Num or TK.Str or TK.Var or TK.Semi || t[n].IsOp("-")))
            t.Insert(0, new Tok(TK.Word, "EXEC"));
        while (i < t.Count) { var s = One(); if (s != null) r.Add(s); }
        return r;
    }

    St One()
    {
        while (i < t.Count && t[i].K == TK.Semi) i++;
        if (i >= t.Count) return null;
        var k = t[i];
        if (k.Is("BEGIN"))
        {
            if (P(1).Is("TRAN") || P(1).Is("TRANSACTION")) { i += 2; SkipName(); return new TranSt { Kind = "begin" }; }
            i++;
            var b = new BlockSt();
            while (i < t.Count && !t[i].Is("END")) { var s = One(); if (s != null) b.Body.Add(s); }
            i++;
            return b;
        }
        if (k.Is("COMMIT") || k.Is("ROLLBACK"))
        {
            i++;
            if (P(0).Is("TRAN") || P(0).Is("TRANSACTION") || P(0).Is("WORK")) i++;
            SkipName();
            return new TranSt { Kind = k.S.ToLowerInvariant() };
        }
        if (k.Is("IF"))
        {
            i++;
            var cond = Until(null);
            var th = One();
            while (i < t.Count && t[i].K == TK.Semi) i++;
            St el = null;
            if (i < t.Count && t[i].Is("ELSE")) { i++; el = One(); }
            return new IfSt { Cond = cond, Then = th, Else = el };
        }
        if (k.Is("DECLARE"))
        {
            i++;
            var d = new DeclareSt();
            foreach (var part in SplitTop(Until(null)))
            {
                if (part.Count == 0 || part[0].K != TK.Var) continue;
                int eq = part.FindIndex(x => x.IsOp("="));
                var type = eq < 0 ? part.Skip(1).ToList() : part.Skip(1).Take(eq - 1).ToList();
                if (type.Count > 0 && type[0].Is("AS")) type.RemoveAt(0);
                d.Vars.Add((part[0].S, Lexer.Emit(type), eq < 0 ? null : part.Skip(eq + 1).ToList()));
            }
            return d;
        }
        if (k.Is("SET"))
        {
            if (P(1).K == TK.Var && P(2).IsOp("=")) { string v = P(1).S; i += 3; return new SetSt { Var = v, Expr = Until(null) }; }
            i++;
            var rest = Until(null);
            if (rest.Count >= 2 && rest[0].Is("NOCOUNT")) return new NocountSt { On = rest[1].Is("ON") };
            return new NoopSt();
        }
        if (k.Is("EXEC") || k.Is("EXECUTE"))
        {
            i++;
            var body = Until(null);
            var e = new ExecSt();
            int p = 0;
            if (body.Count > 2 && body[0].K == TK.Var && body[1].IsOp("=")) { e.RetVar = body[0].S; p = 2; }
            var name = new List<Tok>();
            while (p < body.Count && (body[p].K is TK.Word or TK.QId || body[p].IsOp("."))) name.Add(body[p++]);
            e.Name = name.Count > 0 ? name[^1].S : "";
            foreach (var a in SplitTop(body.Skip(p).ToList()))
            {
                if (a.Count == 0) continue;
                if (a.Count > 2 && a[0].K == TK.Var && a[1].IsOp("=")) e.Args.Add((a[0].S, Strip(a.Skip(2).ToList())));
                else e.Args.Add((null, Strip(a)));
            }
            return e;
        }
        if (k.Is("RETURN")) { i++; return new ReturnSt { Expr = Until(null) }; }
        // PRINT and USE are read and dropped here: the PRINT text is never sent back, and the
        // session keeps its current database. SQL Server sends the PRINT text as an informational
        // message and switches the database on USE.
        if (k.Is("PRINT") || k.Is("USE") || k.Is("GO")) { i++; Until(null); return new NoopSt(); }
        if ((k.Is("CREATE") || k.Is("ALTER")) && (P(1).Is("PROCEDURE") || P(1).Is("PROC") || P(1).Is("FUNCTION")))
        {
            var name = P(2).S;
            if (P(3).IsOp(".")) name = P(4).S;
            var text = Lexer.Emit(t.Skip(i));
            bool fn = P(1).Is("FUNCTION");
            i = t.Count;
            return new ProcSt { Name = name, Text = text, Function = fn };
        }
        if (k.Is("TRUNCATE") && P(1).Is("TABLE"))
        {
            i += 2;
            var rest = Until(null);
            // TRUNCATE TABLE is rewritten to DELETE FROM, so RunSql reports it as a DELETE with
            // the number of rows removed. SQL Server's TRUNCATE gives no row count.
            rest.InsertRange(0, new[] { new Tok(TK.Word, "DELETE"), new Tok(TK.Word, "FROM") });
            return new SqlSt { T = rest };
        }
        i++;
        var stmt = Until(k);
        stmt.Insert(0, k);
        return new SqlSt { T = stmt };
    }

    static List<Tok> Strip(List<Tok> a)
    {
        // OUTPUT or OUT is only cut off the argument. The argument is passed in as a value, and
        // CallProc never writes the parameter's final value back to the caller's variable. SQL
        // Server copies OUTPUT parameter values back to the caller when the procedure ends.
        if (a.Count > 0 && (a[^1].Is("OUTPUT") || a[^1].Is("OUT"))) a.RemoveAt(a.Count - 1);
        return a;
    }

    void SkipName() { if (i < t.Count && (t[i].K is TK.QId || (t[i].K == TK.Word && !Starters.Contains(t[i].S) && !t[i].Is("END") && !t[i].Is("ELSE")))) i++; }

    /// <summary>Tokens of one statement from i on, up to where the next statement starts.</summary>
    List<Tok> Until(Tok first)
    {
        var r = new List<Tok>();
        int depth = 0, cases = 0;
        bool isUpdate = first != null && first.Is("UPDATE"), isInsert = first != null && (first.Is("INSERT") || first.Is("CREATE"));
        bool seenSet = false, seenBody = false;
        while (i < t.Count)
        {
            var k = t[i];
            if (depth == 0 && cases == 0)
            {
                if (k.K == TK.Semi) { i++; break; }
                if (k.Is("END") || k.Is("ELSE")) break;
                if (k.K == TK.Word && Starters.Contains(k.S))
                {
                    bool belongs = false;
                    if (k.Is("SET") && isUpdate && !seenSet) { belongs = true; seenSet = true; }
                    if ((k.Is("ALTER") || k.Is("DROP")) && first != null && first.Is("ALTER")) belongs = true;
                    if (k.Is("SELECT"))
                    {
                        var prev = r.Count > 0 ? r[^1] : null;
                        if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) belongs = true;
                        else if (isInsert && !seenBody) { belongs = true; seenBody = true; }
                    }
                    if (!belongs) break;
                }
                if (k.Is("VALUES")) seenBody = true;
            }
            if (k.K == TK.LP) depth++;
            else if (k.K == TK.RP) depth--;
            else if (k.Is("CASE")) cases++;
            else if (k.Is("END") && cases > 0) cases--;
            r.Add(k);
            i++;
        }
        return r;
    }

    public static List<List<Tok>> SplitTop(List<Tok> l)
    {
        var r = new List<List<Tok>> { new() };
        int depth = 0;
        foreach (var k in l)
        {
            if (k.K == TK.LP) depth++;
            if (k.K == TK.RP) depth--;
            if (k.K == TK.Comma && depth == 0) { r.Add(new()); continue; }
            r[^1].Add(k);
        }
        return r;
    }
}

// ---------- one database file ----------
sealed class Database : ISchemaInfo
{
    public readonly string Name, Path;
    readonly object sync = new();
    Dictionary<string, char> kinds;
    Dictionary<string, string> types;   // "table.column" -> declared type
    Dictionary<string, string> functions;   // name -> CREATE FUNCTION text
    public Database(string name, string path) { Name = name; Path = path; }

    public void Invalidate() { lock (sync) { kinds = null; types = null; functions = null; } }

    void Load()
    {
        lock (sync)
        {
            if (kinds != null) return;
            using var c = new SqliteConnection("Data Source=" + Path + ";Pooling=False");
            c.Open();
            Funcs.Register(c, () => null, () => 0);
            var k = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);
            var ty = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var tables = new List<string>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\'";
                using var r = cmd.ExecuteReader();
                while (r.Read()) tables.Add(r.GetString(0));
            }
            foreach (var tb in tables)
            {
                using var cmd = c.CreateCommand();
                cmd.CommandText = "PRAGMA table_info(\"" + tb.Replace("\"", "\"\"") + "\")";
                using var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    string col = r.GetString(1), type = r.IsDBNull(2) ? "" : r.GetString(2);
                    ty[tb + "." + col] = type;
                    char kd = Funcs.IsCharType(type) ? 'T' : Funcs.IsDateType(type) ? 'D' : type.Length > 0 ? 'N' : '\0';
                    if (k.TryGetValue(col, out var old) && old != kd) k[col] = '\0'; else k[col] = kd;
                }
            }
            var fn = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT name, body FROM __functions";
                try { using var r = cmd.ExecuteReader(); while (r.Read()) fn[r.GetString(0)] = r.GetString(1); }
                catch (SqliteException) { }   // a database of no function yet
            }
            kinds = k; types = ty; functions = fn;
        }
    }

    public string Function(string name)
    {
        Load();
        lock (sync) return functions.TryGetValue(name, out var f) ? f : null;
    }

    public char ColumnKind(string name)
    {
        Load();
        lock (sync) return kinds.TryGetValue(name, out var k) ? k : '\0';
    }

    public bool HasColumn(string table, string col)
    {
        Load();
        lock (sync) return types.ContainsKey(table + "." + col);
    }

    public string DeclType(string table, string col)
    {
        Load();
        lock (sync) return types.TryGetValue(table + "." + col, out var t) ? t : null;
    }
}

// ---------- a session: one client connection ----------
sealed class Engine : IDisposable
{
    public static string DataDir, SchemaDir;
    static readonly Dictionary<string, Database> dbs = new(StringComparer.OrdinalIgnoreCase);
    static readonly object dbLock = new();

    public Database Db;
    SqliteConnection conn;
    int tranCount;
    object lastIdentity;
    public bool NoCount;
    readonly Dictionary<string, (List<(string Name, string Type, List<Tok> Def)> Params, List<St> Body, string Text)> procCache = new(StringComparer.OrdinalIgnoreCase);

    sealed class Ctx
    {
        public Dictionary<string, object> Vars = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase);
        public List<Out> Outs;
        public bool Returned, NoCount;
        public object ReturnValue = 0L;
    }

    public static void Log(string s) => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);

    /// <summary>Opens (creating from the schema when missing) the database of that name.</summary>
    public static Engine Open(string dbName)
    {
        if (string.IsNullOrWhiteSpace(dbName)) dbName = "master";
        if (!Regex.IsMatch(dbName, @"^[A-Za-z0-9_\- .]+$")) throw new SqlError(4060, $"Cannot open database \"{dbName}\" requested by the login. The login failed.");
        Database db;
        lock (dbLock)
        {
            if (!dbs.TryGetValue(dbName, out db))
            {
                string path = System.IO.Path.Combine(DataDir, dbName + ".sqlite");
                if (!File.Exists(path)) Create(dbName, path);
                db = new Database(dbName, path);
                dbs[dbName] = db;
            }
        }
        return new Engine(db);
    }

    static void Create(string name, string path)
    {
        string tmp = path + ".new";
        File.Delete(tmp);
        Log($"creating database {name} from {SchemaDir}");
        using (var e = new Engine(new Database(name, tmp)))
        {
            var files = SchemaDir != null && Directory.Exists(SchemaDir)
                ? Directory.GetFiles(SchemaDir, "*.sql").OrderBy(f => System.IO.Path.GetFileName(f), StringComparer.Ordinal).ToList()
                : new List<string>();
            foreach (var f in files)
            {
                Log("schema file " + System.IO.Path.GetFileName(f));
                foreach (var batch in Regex.Split(File.ReadAllText(f), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0) continue;
                    foreach (var o in e.Batch(batch, null))
                        if (o.Error != null) Log($"schema error {o.Error.Number}: {o.Error.Message}");
                }
            }
        }
        SqliteConnection.ClearAllPools();
        File.Move(tmp, path);
        foreach (var x in new[] { "-wal", "-shm" }) if (File.Exists(tmp + x)) File.Delete(tmp + x);
    }

    Engine(Database db)
    {
        Db = db;
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = db.Path, Pooling = false, DefaultTimeout = 30 }.ToString());
        conn.Open();
        Exec("PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000;" +
             "CREATE TABLE IF NOT EXISTS __procedures(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);" +
             "CREATE TABLE IF NOT EXISTS __functions(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT);" +
             "CREATE TABLE IF NOT EXISTS __identity(tbl TEXT PRIMARY KEY COLLATE NOCASE, col TEXT, last INTEGER, inc INTEGER);" +
             "CREATE TEMP VIEW sysobjects AS SELECT name COLLATE NOCASE AS name, (CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'X' END) COLLATE NOCASE AS type, rowid AS id " +
             "FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' UNION ALL SELECT name, 'P', 0 FROM main.__procedures UNION ALL SELECT name, 'FN', 0 FROM main.__functions;");
        Funcs.Register(conn, () => lastIdentity, () => tranCount);
    }

    void Exec(string sql)
    {
        using var c = conn.CreateCommand();
        c.CommandText = sql;
        c.ExecuteNonQuery();
    }

    public void Dispose()
    {
        try { if (tranCount > 0) Exec("ROLLBACK"); } catch { }
        conn.Dispose();
    }

    /// <summary>Rolls back what a pooled connection left open (RESETCONNECTION).</summary>
    public void Reset()
    {
        // Only an open transaction and NOCOUNT are reset here. Variables are per batch, so none
        // carry over. SQL Server's connection reset also restores its other SET options and drops
        // the session's temporary tables.
        if (tranCount > 0) { try { Exec("ROLLBACK"); } catch { } tranCount = 0; }
        NoCount = false;
    }

    // ---------- entry points ----------
    public List<Out> Batch(string sql, Dictionary<string, object> parms)
    {
        var c = new Ctx { Outs = new List<Out>(), NoCount = NoCount };
        if (parms != null) foreach (var p in parms) c.Vars[p.Key] = p.Value;
        try
        {
            foreach (var s in new Parser(Lexer.Clean(Lexer.Lex(sql))).All())
            {
                Run(s, c);
                if (c.Returned) break;
            }
        }
        catch (SqlError e) { c.Outs.Add(new Out { Error = e }); }
        NoCount = c.NoCount;
        return c.Outs;
    }

    /// <summary>An RPC call of a procedure by name; gives its return status.</summary>
    public List<Out> CallRpc(string name, List<(string Name, object Value)> args, out int status)
    {
        var c = new Ctx { Outs = new List<Out>(), NoCount = NoCount };
        status = 0;
        try { status = Convert.ToInt32(CallProc(name, args, c) ?? 0L); }
        catch (SqlError e) { c.Outs.Add(new Out { Error = e }); }
        return c.Outs;
    }

    public void Tran(string kind, List<Out> outs)
    {
        Log("transaction " + kind);
        if (kind == "begin")
        {
            if (tranCount == 0) Run("BEGIN IMMEDIATE");
            tranCount++;
            outs.Add(new Out { Env = 8 });
        }
        else if (kind == "commit")
        {
            if (tranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--tranCount == 0) { Run("COMMIT"); outs.Add(new Out { Env = 9 }); }
        }
        else
        {
            if (tranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            tranCount = 0;
            Run("ROLLBACK");
            outs.Add(new Out { Env = 10 });
        }
        void Run(string s) { try { Exec(s); } catch (SqliteException e) { throw Map(e); } }
    }

    // ---------- interpreter ----------
    void Run(St s, Ctx c)
    {
        if (c.Returned || s == null) return;
        switch (s)
        {
            case BlockSt b:
                foreach (var x in b.Body) { Run(x, c); if (c.Returned) return; }
                break;
            case IfSt f:
                var cond = new List<Tok> { W("SELECT"), W("CASE"), W("WHEN") };
                cond.AddRange(f.Cond);
                cond.AddRange(new[] { W("THEN"), new Tok(TK.Num, "1"), W("ELSE"), new Tok(TK.Num, "0"), W("END") });
                if (Convert.ToInt64(Scalar(cond, c) ?? 0L) != 0) Run(f.Then, c); else Run(f.Else, c);
                break;
            case DeclareSt d:
                foreach (var v in d.Vars)
                {
                    c.Types[v.Name] = v.Type;
                    c.Vars[v.Name] = v.Init == null ? null : Funcs.Coerce(Eval(v.Init, c), v.Type);
                }
                break;
            case SetSt st:
                c.Vars[st.Var] = Funcs.Coerce(Eval(st.Expr, c), c.Types.GetValueOrDefault(st.Var));
                break;
            case NocountSt n: c.NoCount = n.On; break;
            case ReturnSt r:
                c.ReturnValue = r.Expr.Count > 0 ? Eval(r.Expr, c) : 0L;
                c.Returned = true;
                break;
            case ExecSt e:
                {
                    var args = e.Args.Select(a => (a.Name, Eval(a.Expr, c))).ToList();
                    var rv = CallProc(e.Name, args, c);
                    if (e.RetVar != null) c.Vars[e.RetVar] = rv;
                    break;
                }
            case TranSt t: Tran(t.Kind, c.Outs); break;
            case ProcSt p:
                Log((p.Function ? "function " : "stored procedure ") + p.Name);
                using (var cmd = conn.CreateCommand())
                {
                    // INSERT OR REPLACE lets CREATE overwrite an existing procedure or function of
                    // that name, and lets ALTER create one that does not exist. SQL Server fails
                    // both: CREATE with error 2714 when the object exists, and ALTER when it is
                    // missing.
                    cmd.CommandText = "INSERT OR REPLACE INTO " + (p.Function ? "__functions" : "__procedures") + "(name, body) VALUES ($n, $b)";
                    cmd.Parameters.AddWithValue("$n", p.Name);
                    cmd.Parameters.AddWithValue("$b", p.Text);
                    cmd.ExecuteNonQuery();
                }
                if (p.Function) Db.Invalidate();
                break;
            case SqlSt q: RunSql(q.T, c); break;
        }
    }

    static Tok W(string s) => new(TK.Word, s);

    object Eval(List<Tok> expr, Ctx c)
    {
        if (expr.Count == 1 && expr[0].K == TK.Var && !expr[0].S.StartsWith("@@")) return Var(expr[0].S, c);
        var l = new List<Tok> { W("SELECT") };
        l.AddRange(expr);
        return Scalar(l, c);
    }

    object Scalar(List<Tok> toks, Ctx c)
    {
        var (sql, _, _) = Translate(toks);
        using var cmd = Command(sql, c);
        try
        {
            var v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        }
        catch (SqliteException e) { throw Map(e); }
    }

    object Var(string name, Ctx c)
    {
        if (!c.Vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
        return v;
    }

    (string Sql, string IdentityTable, List<string> After) Translate(List<Tok> toks)
    {
        var sql = Translator.Statement(toks, Db, out var ddl);
        string ident = null;
        if (toks.Count > 2 && toks[0].Is("INSERT")) ident = (toks[1].Is("INTO") ? toks[2] : toks[1]).S;
        return (sql, ident, ddl?.After);
    }

    SqliteCommand Command(string sql, Ctx c)
    {
        var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (Match m in Regex.Matches(sql, @"(?<!['\w@])@[A-Za-z_][\w#$]*"))
        {
            if (cmd.Parameters.Contains(m.Value)) continue;
            // A name inside a string literal is not a parameter.
            if (InString(sql, m.Index)) continue;
            var v = Var(m.Value, c);
            cmd.Parameters.AddWithValue(m.Value, v ?? DBNull.Value);
        }
        return cmd;
    }

    static bool InString(string s, int at)
    {
        bool q = false;
        for (int i = 0; i < at; i++) if (s[i] == '\'') q = !q;
        return q;
    }

    void RunSql(List<Tok> toks, Ctx c)
    {
        // SELECT @v = expr, ... [FROM ...]: assigns, gives no rows.
        if (toks.Count > 2 && toks[0].Is("SELECT") && toks[1].K == TK.Var && toks[2].IsOp("="))
        {
            SelectAssign(toks, c);
            return;
        }
        if (toks.Count > 3 && toks[0].Is("ALTER") && toks[1].Is("TABLE") && toks.Skip(3).Any(x => x.Is("ALTER")))
        {
            // Any ALTER TABLE whose statement contains a second ALTER, such as ALTER COLUMN, is
            // logged and skipped, so the column's declared type is left unchanged. SQL Server
            // changes the column's type, length or nullability as written.
            Log("SQL: " + Lexer.Emit(toks) + "\n      -> (nothing: SQLite keeps any length)");
            return;
        }
        string orig = Lexer.Emit(toks);
        var (sql, identTable, after) = Translate(toks);
        Log("SQL: " + orig + (sql != orig ? "\n      -> " + sql : ""));
        if (sql.Length == 0) return;
        string first = toks[0].S.ToUpperInvariant();
        try
        {
            using var cmd = Command(sql, c);
            using var r = cmd.ExecuteReader();
            if (r.FieldCount > 0)
            {
                var res = Read(r, sql);
                c.Outs.Add(new Out { Rows = res, Cmd = 0xC1, Count = res.Rows.Count, HasCount = !c.NoCount });
            }
            else
            {
                r.Close();
                int n = r.RecordsAffected;
                int cmdNo = first switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                if (cmdNo != 0) c.Outs.Add(new Out { Cmd = cmdNo, Count = Math.Max(n, 0), HasCount = !c.NoCount });
                if (first == "INSERT" && identTable != null && n > 0) UpdateIdentity(identTable);
            }
        }
        catch (SqliteException e) { throw Map(e); }
        if (after != null) foreach (var a in after) { Log("      -> " + a); try { Exec(a); } catch (SqliteException e) { throw Map(e); } }
        if (first is "CREATE" or "DROP" or "ALTER") Db.Invalidate();
    }

    void UpdateIdentity(string table)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT last FROM __identity WHERE tbl = $t";
        cmd.Parameters.AddWithValue("$t", table);
        var v = cmd.ExecuteScalar();
        if (v != null && v is not DBNull) lastIdentity = v;
    }

    void SelectAssign(List<Tok> toks, Ctx c)
    {
        // Split the select list (up to FROM at depth 0) into @v = expr items.
        int depth = 0, end = toks.Count;
        for (int i = 1; i < toks.Count; i++)
        {
            if (toks[i].K == TK.LP) depth++;
            else if (toks[i].K == TK.RP) depth--;
            else if (depth == 0 && (toks[i].Is("FROM") || toks[i].Is("WHERE") || toks[i].Is("ORDER") || toks[i].Is("GROUP"))) { end = i; break; }
        }
        var names = new List<string>();
        var sel = new List<Tok> { W("SELECT") };
        foreach (var item in Parser.SplitTop(toks.GetRange(1, end - 1)))
        {
            if (item.Count < 3 || item[0].K != TK.Var || !item[1].IsOp("=")) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            if (names.Count > 0) sel.Add(new Tok(TK.Comma, ",", false));
            names.Add(item[0].S);
            sel.AddRange(item.Skip(2));
        }
        sel.AddRange(toks.Skip(end));
        string orig = Lexer.Emit(toks);
        var (sql, _, _) = Translate(sel);
        Log("SQL: " + orig + "\n      -> " + sql);
        try
        {
            using var cmd = Command(sql, c);
            using var r = cmd.ExecuteReader();
            while (r.Read())
                for (int i = 0; i < names.Count; i++)
                    c.Vars[names[i]] = Funcs.Coerce(r.IsDBNull(i) ? null : r.GetValue(i), c.Types.GetValueOrDefault(names[i]));
        }
        catch (SqliteException e) { throw Map(e); }
    }

    Result Read(SqliteDataReader r, string sql)
    {
        var res = new Result();
        System.Data.DataTable schema = null;
        try { schema = r.GetSchemaTable(); } catch { }
        for (int i = 0; i < r.FieldCount; i++)
        {
            string name = r.GetName(i);
            // An expression without an alias has no name in SQL Server.
            if (name.IndexOfAny("()+-*/' ,|".ToCharArray()) >= 0 && !sql.Contains("\"" + name.Replace("\"", "\"\"") + "\"")) name = "";
            res.Names.Add(name);
            string type = null;
            if (schema != null)
            {
                var row = schema.Rows[i];
                if (row["BaseTableName"] is string tb && row["BaseColumnName"] is string col && tb.Length > 0) type = Db.DeclType(tb, col);
            }
            if (type == null)
            {
                try { type = r.GetDataTypeName(i); } catch { }
                if (type is "INTEGER" or "REAL" or "TEXT" or "BLOB" or "") type = null;
            }
            res.Types.Add(type);
        }
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            res.Rows.Add(row);
        }
        return res;
    }

    object CallProc(string name, List<(string Name, object Value)> args, Ctx caller)
    {
        var p = Proc(name);
        var c = new Ctx { Outs = caller.Outs, NoCount = caller.NoCount };
        Log($"exec {name} " + string.Join(", ", args.Select(a => (a.Name == null ? "" : a.Name + "=") + Funcs.Show(a.Value))));
        int pos = 0;
        foreach (var a in args)
        {
            string pn;
            if (a.Name != null) pn = a.Name;
            else if (pos < p.Params.Count) pn = p.Params[pos++].Name;
            else throw new SqlError(8144, $"Procedure or function {name} has too many arguments specified.");
            var decl = p.Params.FirstOrDefault(x => x.Name.Equals(pn, StringComparison.OrdinalIgnoreCase));
            if (decl.Name == null) throw new SqlError(8145, $"{pn} is not a parameter for procedure {name}.");
            c.Vars[decl.Name] = Funcs.Coerce(a.Value, decl.Type);
        }
        foreach (var d in p.Params)
        {
            c.Types[d.Name] = d.Type;
            if (c.Vars.ContainsKey(d.Name)) continue;
            if (d.Def == null) throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{d.Name}', which was not supplied.");
            c.Vars[d.Name] = Funcs.Coerce(Eval(d.Def, c), d.Type);
        }
        foreach (var s in p.Body) { Run(s, c); if (c.Returned) break; }
        return c.ReturnValue ?? 0L;
    }

    (List<(string Name, string Type, List<Tok> Def)> Params, List<St> Body, string Text) Proc(string name)
    {
        string text;
        using (var cmd = conn.CreateCommand())
        {
            cmd.CommandText = "SELECT body FROM __procedures WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", name);
            text = cmd.ExecuteScalar() as string;
        }
        if (text == null) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        if (procCache.TryGetValue(name, out var hit) && hit.Text == text) return hit;
        var t = Lexer.Lex(text);
        int i = 2;                                   // CREATE PROCEDURE
        i++;                                         // name
        if (i < t.Count && t[i].IsOp(".")) i += 2;
        int asAt = i, depth = 0;
        while (asAt < t.Count && !(depth == 0 && t[asAt].Is("AS")))
        {
            if (t[asAt].K == TK.LP) depth++;
            if (t[asAt].K == TK.RP) depth--;
            asAt++;
        }
        var head = t.GetRange(i, asAt - i);
        if (head.Count > 1 && head[0].K == TK.LP && head[^1].K == TK.RP) head = head.GetRange(1, head.Count - 2);
        var ps = new List<(string, string, List<Tok>)>();
        foreach (var part in Parser.SplitTop(head))
        {
            if (part.Count == 0 || part[0].K != TK.Var) continue;
            var rest = part.Skip(1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT") && !x.Is("AS")).ToList();
            int eq = rest.FindIndex(x => x.IsOp("="));
            ps.Add((part[0].S, Lexer.Emit(eq < 0 ? rest : rest.Take(eq)), eq < 0 ? null : rest.Skip(eq + 1).ToList()));
        }
        var body = new Parser(Lexer.Clean(t.Skip(asAt + 1).ToList())).All();
        var r = (ps, body, text);
        procCache[name] = r;
        return r;
    }

    // ---------- errors ----------
    SqlError Map(SqliteException e)
    {
        string m = e.Message;
        var mm = Regex.Match(m, @"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);
        if (mm.Success) m = mm.Groups[1].Value;
        Match x;
        if ((x = Regex.Match(m, @"#(\d+)#(.*)", RegexOptions.Singleline)).Success) return new SqlError(int.Parse(x.Groups[1].Value), x.Groups[2].Value);
        if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(.+)")).Success) return new SqlError(208, $"Invalid object name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"no such column: (?:.*\.)?(.+)")).Success) return new SqlError(207, $"Invalid column name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"ambiguous column name: (?:.*\.)?(.+)")).Success) return new SqlError(209, $"Ambiguous column name '{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.")).Success)
            return new SqlError(2627, $"Violation of PRIMARY KEY constraint 'PK_{x.Groups[1].Value}'. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.");
        if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
            return new SqlError(515, $"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{Db.Name}.dbo.{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.");
        if ((x = Regex.Match(m, "near \"(.*)\": syntax error")).Success) return new SqlError(102, $"Incorrect syntax near '{x.Groups[1].Value}'.");
        if (m.Contains("incomplete input") || m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax near the end of the statement.");
        if ((x = Regex.Match(m, @"no such function: (\w+)")).Success) return new SqlError(195, $"'{x.Groups[1].Value}' is not a recognized built-in function name.");
        if ((x = Regex.Match(m, @"(?:table|view) ""?(\w+)""? already exists")).Success) return new SqlError(2714, $"There is already an object named '{x.Groups[1].Value}' in the database.");
        if (m.Contains("FOREIGN KEY constraint failed")) return new SqlError(547, "The statement conflicted with a FOREIGN KEY constraint.");
        if (m.Contains("database is locked") || m.Contains("busy")) return new SqlError(1222, "Lock request time out period exceeded.");
        if (e.InnerException is SqlError se) return se;
        return new SqlError(50000, m);
    }
}
