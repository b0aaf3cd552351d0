// Turns the T-SQL text that the program sends into SQLite's, on the text alone (part of the
// SQL Server stand-in; the program's SQL is never changed, only what runs here).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Splits T-SQL text into tokens, groups them into a tree of ( ) and CASE ... END nodes, and
/// rewrites that tree into SQLite forms, then prints the tokens back as text. The rewrites cover
/// functions, TOP, + between strings, datetime operands, UPDATE ... FROM, SELECT ... INTO and
/// CREATE TABLE. The rewriting is done on the text alone, with ISchemaInfo giving column kinds and
/// kept functions. Where SQL Server's own behaviour differs from what runs here, the comments below
/// say so.
/// </summary>
enum TK { Word, QId, Str, Num, Var, Op, LP, RP, Comma, Semi, Blob }

sealed class Tok
{
    public TK K; public string S; public bool Sp;
    public Tok(TK k, string s, bool sp = true) { K = k; S = s; Sp = sp; }
    public bool Is(string w) => K == TK.Word && string.Equals(S, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => K == TK.Op && S == o;
    public override string ToString() => K switch
    {
        TK.Str => "'" + S.Replace("'", "''") + "'",
        TK.QId => "\"" + S.Replace("\"", "\"\"") + "\"",
        _ => S
    };
}

/// <summary>A node of a statement: a token, a ( ) group or a CASE ... END group.</summary>
sealed class Node
{
    public Tok T;            // a plain token
    public List<Node> G;     // children of a ( ) group, or of CASE ... END (without CASE and END)
    public bool IsCase, Sp;
    public Node(Tok t) { T = t; }
    public Node(List<Node> g, bool isCase = false) { G = g; IsCase = isCase; }
    public bool Is(string w) => T != null && T.Is(w);
    public bool IsOp(string o) => T != null && T.IsOp(o);
    public bool IsParen => G != null && !IsCase;
}

static class Lexer
{
    static readonly string[] Ops2 = { "<=", ">=", "<>", "!=", "!<", "!>", "||" };

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        bool sp = false;
        while (i < n)
        {
            char c = s[i];
            char nx = i + 1 < n ? s[i + 1] : '\0';
            if (char.IsWhiteSpace(c)) { sp = true; i++; continue; }
            if (c == '-' && nx == '-') { while (i < n && s[i] != '\n') i++; sp = true; continue; }
            if (c == '/' && nx == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; sp = true; continue; }
            int st = i;
            if ((c == 'N' || c == 'n') && nx == '\'') { i++; c = '\''; }
            if (c == '\'' || c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                i++;
                // A quote or bracket that is never closed takes the rest of the text as its value.
                // SQL Server rejects such text with an unclosed quotation mark error.
                while (i < n)
                {
                    if (s[i] == close)
                    {
                        if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                        i++; break;
                    }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(c == '\'' ? TK.Str : TK.QId, sb.ToString(), sp));
            }
            else if (c == '@')
            {
                i++;
                while (i < n && (s[i] == '@' || IsIdChar(s[i]))) i++;
                r.Add(new Tok(TK.Var, s.Substring(st, i - st), sp));
            }
            else if (c == '0' && (nx == 'x' || nx == 'X'))
            {
                i += 2;
                while (i < n && Uri.IsHexDigit(s[i])) i++;
                r.Add(new Tok(TK.Blob, "X'" + s.Substring(st + 2, i - st - 2) + "'", sp));
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(nx)))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                {
                    i += 2;
                    while (i < n && char.IsDigit(s[i])) i++;
                }
                r.Add(new Tok(TK.Num, s.Substring(st, i - st), sp));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && IsIdChar(s[i])) i++;
                string w = s.Substring(st, i - st);
                r.Add(w.StartsWith('#') ? new Tok(TK.QId, w, sp) : new Tok(TK.Word, w, sp));
            }
            else
            {
                i++;
                TK k = c switch { '(' => TK.LP, ')' => TK.RP, ',' => TK.Comma, ';' => TK.Semi, _ => TK.Op };
                string o = c.ToString();
                if (k == TK.Op && Array.IndexOf(Ops2, s.Substring(st, Math.Min(2, n - st))) >= 0) { o = s.Substring(st, 2); i++; }
                r.Add(new Tok(k, o, sp));
            }
            sp = false;
        }
        return r;
    }

    static bool IsIdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

    public static string Emit(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder();
        Tok prev = null;
        foreach (var t in toks)
        {
            if (prev != null && (t.Sp || (Wordish(prev) && Wordish(t)))) sb.Append(' ');
            sb.Append(t.ToString());
            prev = t;
        }
        return sb.ToString();
    }

    static bool Wordish(Tok t) => t.K is TK.Word or TK.QId or TK.Str or TK.Num or TK.Var or TK.Blob;

    /// <summary>Drops table hints ((nolock), with(nolock), ...) and the dbo. schema prefix.</summary>
    public static List<Tok> Clean(List<Tok> t)
    {
        // A hint group is dropped only when every word in it is from this list, so the locking or
        // isolation those hints ask for in SQL Server has no effect here. A group holding any
        // other word is kept as written.
        var hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK", "NOWAIT" };
        var r = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
        {
            // SELECT x AS 'Name': a column alias written as a string (SQLite would read it as an expression's text).
            if (t[i].K == TK.Str && r.Count > 0 && r[^1].Is("AS")) t[i].K = TK.QId;
            if (t[i].K == TK.LP)
            {
                int j = i + 1; bool ok = false;
                while (j < t.Count && t[j].K == TK.Word && hints.Contains(t[j].S))
                {
                    j++; ok = true;
                    if (j < t.Count && t[j].K == TK.Comma) j++; else break;
                }
                if (ok && j < t.Count && t[j].K == TK.RP)
                {
                    if (r.Count > 0 && r[^1].Is("WITH")) r.RemoveAt(r.Count - 1);
                    i = j;
                    if (i + 1 < t.Count) t[i + 1].Sp = true;
                    continue;
                }
            }
            // Only the dbo prefix is removed. A table named with any other schema keeps that
            // prefix in front of it.
            if (t[i].Is("dbo") && i + 1 < t.Count && t[i + 1].IsOp(".") && i + 2 < t.Count && t[i + 2].K is TK.Word or TK.QId)
            {
                t[i + 2].Sp = t[i].Sp; i++; continue;
            }
            r.Add(t[i]);
        }
        return r;
    }
}

/// <summary>What the translator needs to know of the database: the kind of a column by its name.</summary>
interface ISchemaInfo
{
    /// <summary>'T' text, 'N' number, 'D' date, or '\0' when unknown or mixed.</summary>
    char ColumnKind(string name);
    /// <summary>Whether that table (or view) has that column.</summary>
    bool HasColumn(string table, string col);
    /// <summary>The CREATE FUNCTION text of a kept function of that name, or null.</summary>
    string Function(string name);
}

static class Translator
{
    static readonly Regex IsoDate = new(@"^(\d{4})-(\d{2})-(\d{2})(?:[ T](\d{2}):(\d{2})(?::(\d{2})(?:\.(\d{1,7}))?)?)?$", RegexOptions.Compiled);

    /// <summary>Canonical stored form of a date-like literal: yyyy-MM-dd HH:mm:ss.fff (Funcs.FormatDate).</summary>
    public static string CanonDate(string s)
    {
        var m = IsoDate.Match(s.Trim());
        if (!m.Success) return null;
        if (!DateTime.TryParse(s.Trim().Replace('T', ' '), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return null;
        return Funcs.FormatDate(d);
    }

    // ---------- tree ----------
    public static List<Node> Tree(List<Tok> t)
    {
        int i = 0;
        return Level(t, ref i, false);
    }

    static List<Node> Level(List<Tok> t, ref int i, bool inCase)
    {
        var r = new List<Node>();
        while (i < t.Count)
        {
            var k = t[i];
            if (k.K == TK.RP) { if (!inCase) { i++; return r; } return r; }
            if (inCase && k.Is("END")) return r;
            i++;
            if (k.K == TK.LP) { var g = Level(t, ref i, false); r.Add(new Node(g) { Sp = k.Sp }); continue; }
            if (k.Is("CASE"))
            {
                var g = Level(t, ref i, true);
                if (i < t.Count && t[i].Is("END")) i++;
                r.Add(new Node(g, true) { Sp = k.Sp });
                continue;
            }
            r.Add(new Node(k));
        }
        return r;
    }

    public static void Flat(List<Node> l, List<Tok> o)
    {
        foreach (var n in l)
        {
            if (n.T != null) { o.Add(n.T); continue; }
            if (n.IsCase) { o.Add(new Tok(TK.Word, "CASE", n.Sp)); Flat(n.G, o); o.Add(new Tok(TK.Word, "END")); }
            else { o.Add(new Tok(TK.LP, "(", n.Sp)); Flat(n.G, o); o.Add(new Tok(TK.RP, ")", false)); }
        }
    }

    public static string Emit(List<Node> l) { var o = new List<Tok>(); Flat(l, o); return Lexer.Emit(o); }

    // ---------- expressions ----------
    /// <summary>Translates a list of nodes (one level) in place, children first. scope: the tables of
    /// the nearest FROM around, that a bare column in a function's argument belongs to.</summary>
    public static List<Node> Expr(List<Node> l, ISchemaInfo db, List<(string Table, string Alias)> scope = null)
    {
        if (l.Any(n => n.Is("FROM"))) scope = Sources(l, null);
        foreach (var n in l) if (n.G != null) { var g = Expr(n.G, db, scope); n.G.Clear(); n.G.AddRange(g); }
        if (db != null) QualifyOn(l, db);
        var r = new List<Node>();
        for (int i = 0; i < l.Count; i++)
        {
            var n = l[i];
            var next = i + 1 < l.Count ? l[i + 1] : null;
            bool call = next != null && next.IsParen;
            if (n.T != null && n.T.K == TK.Var && n.T.S.StartsWith("@@"))
            {
                string v = n.T.S.ToUpperInvariant();
                // @@ERROR is always 0 here, while SQL Server gives the number of the last
                // statement's error. @@VERSION is a fixed text. @@ROWCOUNT maps to SQLite's
                // changes(), which counts only rows changed by INSERT, UPDATE or DELETE, while SQL
                // Server also counts the rows a SELECT returned.
                string f = v switch { "@@IDENTITY" => "last_identity()", "@@ROWCOUNT" => "changes()", "@@TRANCOUNT" => "trancount()", "@@ERROR" => "0", "@@VERSION" => "'stand-in for SQL Server'", _ => null };
                if (f != null) { r.Add(W(f, n.T.Sp)); continue; }
            }
            // Every string literal shaped like an ISO date or date-time is rewritten to the
            // canonical datetime text, wherever it stands. Selecting such a literal therefore
            // gives the longer form here, while SQL Server returns the string as written.
            if (n.T != null && n.T.K == TK.Str) { var c = CanonDate(n.T.S); if (c != null) n.T.S = c; }
            if (n.T != null && n.T.K == TK.Word && call && db?.Function(n.T.S) is string fn)
            {
                r.Add(Inline(fn, next.G, db, scope, n.T.Sp));
                i++;
                continue;
            }
            if (n.T != null && n.T.K == TK.Word && call)
            {
                string name = n.T.S.ToLowerInvariant();
                switch (name)
                {
                    case "isnull": n.T.S = "ifnull"; break;
                    // SCOPE_IDENTITY() and @@IDENTITY both end in the same last_identity function
                    // here. In SQL Server, @@IDENTITY also reflects inserts made by triggers,
                    // while SCOPE_IDENTITY() does not.
                    case "scope_identity": n.T.S = "last_identity"; break;
                    case "left": n.T.S = "tsql_left"; break;
                    case "right": n.T.S = "tsql_right"; break;
                    case "datediff": case "dateadd": case "datepart": case "datename":
                        if (next.G.Count > 0 && next.G[0].T != null && next.G[0].T.K == TK.Word)
                            next.G[0].T = new Tok(TK.Str, next.G[0].T.S.ToLowerInvariant(), next.G[0].T.Sp);
                        break;
                    case "convert":
                        {
                            var parts = Split(next.G);
                            if (parts.Count >= 2)
                            {
                                var a = new List<Node> { Str(Emit(parts[0])) };
                                for (int p = 1; p < parts.Count; p++) { a.Add(new Node(new Tok(TK.Comma, ",", false))); a.AddRange(parts[p]); }
                                n.T.S = "tsql_convert"; next.G.Clear(); next.G.AddRange(a);
                            }
                            break;
                        }
                    case "cast":
                        {
                            int asAt = next.G.FindLastIndex(x => x.Is("AS"));
                            if (asAt > 0)
                            {
                                var a = new List<Node> { Str(Emit(next.G.Skip(asAt + 1).ToList())), new(new Tok(TK.Comma, ",", false)) };
                                a.AddRange(next.G.Take(asAt));
                                n.T.S = "tsql_convert"; next.G.Clear(); next.G.AddRange(a);
                            }
                            break;
                        }
                }
            }
            r.Add(n);
        }
        r = Top(r);
        r = Plus(r, db);
        r = ForXml(r);
        if (db != null) Dates(r, db);
        return r;
    }

    /// <summary>
    /// A string (parameter, variable or literal) compared with a datetime column, set into one or put
    /// into one by INSERT ... VALUES is converted to datetime, as SQL Server does: here to the text form
    /// that every stored datetime has (Funcs.FormatDate), so that comparing the texts compares the dates.
    /// </summary>
    static void Dates(List<Node> l, ISchemaInfo db)
    {
        for (int i = 1; i < l.Count; i++)
        {
            var n = l[i];
            if (n.T != null && n.T.K == TK.Op && CmpOps.Contains(n.T.S) && n.T.S != "||")
            {
                if (DateColumnBefore(l, i, db)) ToDateTime(l, i + 1);
                else if (DateColumnAfter(l, i, db)) ToDateTime(l, i - 1);
            }
            else if (n.Is("BETWEEN") && DateColumnBefore(l, i, db))
            {
                ToDateTime(l, i + 1);
                if (i + 3 < l.Count && l[i + 2].Is("AND")) ToDateTime(l, i + 3);
            }
        }
        // INSERT [INTO] t (columns) VALUES (values)[, (values)...]
        int v = l.FindIndex(x => x.Is("VALUES"));
        if (v < 3 || !l[0].Is("INSERT") || !l[v - 1].IsParen) return;
        var table = l[v - 2].T;
        if (table == null) return;
        var cols = Split(l[v - 1].G);
        for (int j = v + 1; j < l.Count && l[j].IsParen; j += 2)
        {
            var vals = Split(l[j].G);
            for (int k = 0; k < cols.Count && k < vals.Count; k++)
                if (cols[k].Count == 1 && cols[k][0].T != null && IsDateColumn(cols[k][0].T.S, db) && db.HasColumn(table.S, cols[k][0].T.S)
                    && vals[k].Count == 1 && vals[k][0].T?.K is TK.Var or TK.Str)
                    vals[k][0] = Converted(vals[k][0]);
            var g = new List<Node>();
            foreach (var x in vals) { if (g.Count > 0) g.Add(new Node(new Tok(TK.Comma, ",", false))); g.AddRange(x); }
            l[j].G.Clear(); l[j].G.AddRange(g);
            if (j + 1 >= l.Count || l[j + 1].T?.K != TK.Comma) break;
        }
    }

    static bool IsDateColumn(string name, ISchemaInfo db) => db.ColumnKind(name) == 'D';

    /// <summary>Whether a whole operand that is a datetime column ([alias.]column) ends just before i.</summary>
    static bool DateColumnBefore(List<Node> l, int i, ISchemaInfo db)
    {
        int s = i - 1;
        if (s < 0 || l[s].T == null || l[s].T.K is not (TK.Word or TK.QId) || IsBoundary(l[s]) || !IsDateColumn(l[s].T.S, db)) return false;
        if (s >= 2 && l[s - 1].IsOp(".")) s -= 2;
        return s == 0 || IsBoundary(l[s - 1]);
    }

    /// <summary>Whether a whole operand that is a datetime column ([alias.]column) starts just after i.</summary>
    static bool DateColumnAfter(List<Node> l, int i, ISchemaInfo db)
    {
        int e = i + 1;
        if (e + 2 < l.Count && l[e + 1].IsOp(".")) e += 2;
        if (e >= l.Count || l[e].T == null || l[e].T.K is not (TK.Word or TK.QId) || IsBoundary(l[e]) || !IsDateColumn(l[e].T.S, db)) return false;
        return e + 1 == l.Count || IsBoundary(l[e + 1]);
    }

    /// <summary>The operand at j, when it is one string or variable alone, becomes tsql_convert('datetime', it).</summary>
    static void ToDateTime(List<Node> l, int j)
    {
        if (j < 0 || j >= l.Count || l[j].T?.K is not (TK.Var or TK.Str)) return;
        if ((j > 0 && !IsBoundary(l[j - 1])) || (j + 1 < l.Count && !IsBoundary(l[j + 1]))) return;
        l[j] = Converted(l[j]);
    }

    /// <summary>(tsql_convert('datetime', n)); a literal that CanonDate already gave its datetime form stays as it is.</summary>
    static Node Converted(Node n) => n.T.K == TK.Str && CanonDate(n.T.S) == n.T.S ? n
        : new(new List<Node> { W("tsql_convert", false), new(new List<Node> { Str("datetime"), new(new Tok(TK.Comma, ",", false)), new(n.T) }) { Sp = false } }) { Sp = n.T.Sp };

    static Node W(string s, bool sp = true) => new(new Tok(TK.Word, s, sp));
    static Node Str(string s) => new(new Tok(TK.Str, s, false));

    /// <summary>
    /// A call of a kept scalar function (CREATE FUNCTION name (@p type, ...) RETURNS type AS [BEGIN] RETURN
    /// expr [END]) becomes (expr), translated, with each @p replaced by its (argument). A bare column in an
    /// argument is qualified with the table of the caller's FROM that has it, so that a table of the
    /// function's own SELECT does not take it over.
    /// </summary>
    static Node Inline(string text, List<Node> argNodes, ISchemaInfo db, List<(string Table, string Alias)> scope, bool sp)
    {
        var t = Tree(Lexer.Clean(Lexer.Lex(text)).Where(x => x.K != TK.Semi).ToList());
        int ps = t.FindIndex(x => x.IsParen), ret = t.FindIndex(x => x.Is("RETURN"));
        var names = ps >= 0 && ps < ret ? Split(t[ps].G).Where(p => p.Count > 0 && p[0].T?.K == TK.Var).Select(p => p[0].T.S).ToList() : new List<string>();
        var body = t.Skip(ret + 1).ToList();
        if (t.Any(x => x.Is("BEGIN")) && body.Count > 0 && body[^1].Is("END")) body.RemoveAt(body.Count - 1);
        body = Expr(body, db);
        var args = argNodes.Count == 0 ? new List<List<Node>>() : Split(argNodes);
        for (int k = 0; k < args.Count; k++)
        {
            var a = args[k];
            for (int j = a.Count - 1; j >= 0; j--)
            {
                var n = a[j];
                if (scope == null || n.T == null || n.T.K is not (TK.Word or TK.QId) || Bound.Contains(n.T.S) || n.Is("NULL")) continue;
                if ((j > 0 && a[j - 1].IsOp(".")) || (j + 1 < a.Count && (a[j + 1].IsOp(".") || a[j + 1].IsParen))) continue;
                var has = scope.Where(x => x.Table != null && db.HasColumn(x.Table, n.T.S)).ToList();
                if (has.Count != 1) continue;
                string al = has[0].Alias;
                a.Insert(j, new Node(new Tok(TK.Op, ".", false)));
                a.Insert(j, new Node(new Tok(Regex.IsMatch(al, "^[A-Za-z_][A-Za-z0-9_]*$") ? TK.Word : TK.QId, al, n.T.Sp)));
                n.T.Sp = false;
            }
        }
        Bind(body, names, args);
        return new Node(body) { Sp = sp };
    }

    static void Bind(List<Node> l, List<string> names, List<List<Node>> args)
    {
        for (int j = 0; j < l.Count; j++)
        {
            if (l[j].G != null) { Bind(l[j].G, names, args); continue; }
            int k = l[j].T.K == TK.Var ? names.FindIndex(x => x.Equals(l[j].T.S, StringComparison.OrdinalIgnoreCase)) : -1;
            if (k < 0) continue;
            if (k >= args.Count) throw new SqlError(313, "An insufficient number of arguments were supplied for the procedure or function.");
            l[j] = new Node(args[k].Select(Clone).ToList()) { Sp = l[j].T.Sp };
        }
    }

    static Node Clone(Node n) => n.T != null ? new Node(new Tok(n.T.K, n.T.S, n.T.Sp)) : new Node(n.G.Select(Clone).ToList(), n.IsCase) { Sp = n.Sp };

    /// <summary>Splits a level at its commas.</summary>
    public static List<List<Node>> Split(List<Node> l)
    {
        var r = new List<List<Node>> { new() };
        foreach (var n in l) if (n.T != null && n.T.K == TK.Comma) r.Add(new()); else r[^1].Add(n);
        return r;
    }

    /// <summary>TOP n / TOP (n) after SELECT [DISTINCT] becomes LIMIT n at the end of the level.</summary>
    static List<Node> Top(List<Node> l)
    {
        for (int i = 0; i < l.Count; i++)
        {
            if (!l[i].Is("TOP") || i == 0) continue;
            if (!(l[i - 1].Is("SELECT") || l[i - 1].Is("DISTINCT"))) continue;
            if (i + 1 >= l.Count) continue;
            var n = l[i + 1];
            l.RemoveRange(i, 2);
            // PERCENT is dropped and n kept as a row count: TOP 10 PERCENT becomes LIMIT 10,
            // giving at most ten rows, while SQL Server gives ten percent of the rows.
            if (i < l.Count && l[i].Is("PERCENT")) l.RemoveAt(i);
            if (i < l.Count && l[i].Is("DISTINCT") && l[i - 1].Is("SELECT")) { }
            int end = l.Count;
            while (end > 0 && l[end - 1].T != null && l[end - 1].T.K == TK.Semi) end--;
            l.Insert(end, W("LIMIT"));
            l.Insert(end + 1, n);
            break;
        }
        return l;
    }

    /// <summary>(SELECT [DISTINCT] x AS [text()] FROM ... FOR XML PATH('')) becomes a group_concat.</summary>
    static List<Node> ForXml(List<Node> l)
    {
        int f = l.FindIndex(n => n.Is("FOR"));
        if (f < 0 || f + 3 > l.Count || !l[f + 1].Is("XML") || !l[f + 2].Is("PATH") || l.Count == 0 || !l[0].Is("SELECT")) return l;
        int from = l.FindIndex(n => n.Is("FROM"));
        if (from < 0) return l;
        int s = l[1].Is("DISTINCT") ? 2 : 1;
        var item = l.GetRange(s, from - s);
        if (item.Count >= 2 && item[^2].Is("AS")) item.RemoveRange(item.Count - 2, 2);
        var inner = new List<Node>(l.GetRange(0, s));
        inner.AddRange(item);
        inner.Add(W("AS")); inner.Add(W("__x"));
        inner.AddRange(l.GetRange(from, f - from));
        int after = f + 3 + (f + 3 < l.Count && l[f + 3].IsParen ? 1 : 0);
        inner.AddRange(l.Skip(after));
        // The values are concatenated as plain text with an empty separator. SQL Server's FOR XML
        // PATH('') escapes characters such as & and < as XML entities, which is not done here.
        var r = new List<Node> { W("SELECT"), W("group_concat"), new(new List<Node> { W("__x", false), new(new Tok(TK.Comma, ",", false)), Str("") }) { Sp = false }, W("FROM"), new(inner) };
        return r;
    }

    // ---------- ON clauses ----------
    static readonly HashSet<string> FromEnd = new(StringComparer.OrdinalIgnoreCase) { "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "LIMIT", "FOR", "SET" };

    /// <summary>
    /// An ON clause sees only the tables joined so far in SQL Server, but every table of the FROM in
    /// SQLite: a bare column that only one of the tables so far has, but a later one has too, is
    /// qualified with its alias, so SQLite does not find it ambiguous.
    /// </summary>
    static void QualifyOn(List<Node> l, ISchemaInfo db)
    {
        int from = l.FindIndex(n => n.Is("FROM"));
        if (from < 0 || !l.Skip(from).Any(n => n.Is("ON"))) return;
        var ons = new List<(int Start, int End, int Visible)>();
        var sources = Sources(l, ons);
        for (int k = ons.Count - 1; k >= 0; k--)
            QualifyRange(l, ons[k].Start, ons[k].End, sources.Take(ons[k].Visible).ToList(), sources, db);
    }

    /// <summary>The tables (with their aliases) of the level's FROM, and where its ON clauses lie.</summary>
    static List<(string Table, string Alias)> Sources(List<Node> l, List<(int Start, int End, int Visible)> ons)
    {
        var sources = new List<(string Table, string Alias)>();
        int from = l.FindIndex(n => n.Is("FROM"));
        if (from < 0) return sources;
        int i = from + 1;
        while (i < l.Count)
        {
            var n = l[i];
            if (FromEnd.Contains(n.T?.S ?? "")) break;
            if (JoinWords.Contains(n.T?.S ?? "") || n.T?.K == TK.Comma) { i++; continue; }
            if (n.Is("ON"))
            {
                int s = ++i;
                while (i < l.Count && !JoinWords.Contains(l[i].T?.S ?? "") && !FromEnd.Contains(l[i].T?.S ?? "") && l[i].T?.K != TK.Comma) i++;
                ons?.Add((s, i, sources.Count));
                continue;
            }
            string table = n.T?.S;
            i++;
            if (i + 1 < l.Count && l[i].IsOp(".")) { table = l[i + 1].T?.S; i += 2; }
            if (i < l.Count && l[i].Is("AS")) i++;
            string alias = table;
            if (i < l.Count && l[i].T != null && l[i].T.K is TK.Word or TK.QId && !JoinWords.Contains(l[i].T.S) && !l[i].Is("ON") && !FromEnd.Contains(l[i].T.S))
                alias = l[i++].T.S;
            sources.Add((table, alias));
        }
        return sources;
    }

    static void QualifyRange(List<Node> l, int s, int e, List<(string Table, string Alias)> visible, List<(string Table, string Alias)> all, ISchemaInfo db)
    {
        for (int j = e - 1; j >= s; j--)
        {
            var n = l[j];
            if (n.G != null) { if (!(n.G.Count > 0 && n.G[0].Is("SELECT"))) QualifyRange(n.G, 0, n.G.Count, visible, all, db); continue; }
            if (n.T.K is not (TK.Word or TK.QId) || Bound.Contains(n.T.S) || n.Is("NULL")) continue;
            if ((j > 0 && l[j - 1].IsOp(".")) || (j + 1 < l.Count && (l[j + 1].IsOp(".") || l[j + 1].IsParen))) continue;
            var seen = visible.Where(x => x.Table != null && db.HasColumn(x.Table, n.T.S)).ToList();
            if (seen.Count != 1 || all.Count(x => x.Table != null && db.HasColumn(x.Table, n.T.S)) < 2) continue;
            string a = seen[0].Alias;
            var at = new Tok(Regex.IsMatch(a, "^[A-Za-z_][A-Za-z0-9_]*$") ? TK.Word : TK.QId, a, n.T.Sp);
            n.T.Sp = false;
            l.Insert(j, new Node(new Tok(TK.Op, ".", false)));
            l.Insert(j, new Node(at));
        }
    }

    // ---------- statements ----------
    /// <summary>Translates one plain statement (no control flow) to SQLite text.</summary>
    public static string Statement(List<Tok> toks, ISchemaInfo db, out Ddl ddl)
    {
        ddl = null;
        if (toks.Count == 0) return "";
        if (toks[0].Is("CREATE")) toks = toks.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
        if (toks.Count > 3 && toks[0].Is("CREATE") && toks[1].Is("TABLE")) return CreateTable(toks, out ddl);
        var l = Expr(Tree(toks), db);
        if (l.Count > 0 && l[0].Is("SELECT")) l = SelectInto(l);
        if (l.Count > 0 && l[0].Is("UPDATE")) l = UpdateFrom(l);
        if (l.Count > 2 && l[0].Is("ALTER") && l[1].Is("TABLE"))
        {
            int add = l.FindIndex(n => n.Is("ADD"));
            // One COLUMN word is inserted after ADD. SQL Server accepts several comma-separated
            // columns after a single ADD, but here only the first one gets COLUMN in front of it.
            if (add > 0 && add + 1 < l.Count && !l[add + 1].Is("COLUMN") && !l[add + 1].Is("CONSTRAINT")) l.Insert(add + 1, W("COLUMN"));
        }
        return Emit(l);
    }

    /// <summary>SELECT ... INTO t FROM ... becomes CREATE TABLE t AS SELECT ... FROM ...</summary>
    static List<Node> SelectInto(List<Node> l)
    {
        int into = l.FindIndex(n => n.Is("INTO"));
        int from = l.FindIndex(n => n.Is("FROM"));
        if (into < 0 || into + 1 >= l.Count || (from >= 0 && from < into)) return l;
        var name = l[into + 1];
        bool temp = name.T != null && name.T.S.StartsWith('#');
        var r = new List<Node> { W("CREATE", false) };
        if (temp) r.Add(W("TEMP"));
        r.Add(W("TABLE")); r.Add(name); r.Add(W("AS"));
        r.AddRange(l.Take(into));
        r.AddRange(l.Skip(into + 2));
        return r;
    }

    static readonly HashSet<string> JoinWords = new(StringComparer.OrdinalIgnoreCase) { "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", "OUTER" };

    /// <summary>UPDATE a SET ... FROM T a JOIN U b ON c WHERE w becomes UPDATE T AS a SET ... FROM U b WHERE c AND (w).</summary>
    static List<Node> UpdateFrom(List<Node> l)
    {
        int set = l.FindIndex(n => n.Is("SET"));
        int from = l.FindIndex(n => n.Is("FROM"));
        if (set < 0) return l;
        // SET a.col = x: SQLite takes no qualifier on the left.
        for (int i = set + 1; i + 2 < l.Count && (from < 0 || i < from); i++)
            if ((l[i - 1].Is("SET") || l[i - 1].T?.K == TK.Comma) && l[i + 1].IsOp(".") && l[i + 3 < l.Count ? i + 3 : i].IsOp("="))
            { l.RemoveRange(i, 2); if (from > 0) from -= 2; }
        if (from < 0) return l;
        int where = l.FindIndex(from, n => n.Is("WHERE"));
        int fromEnd = where < 0 ? l.Count : where;
        string target = l[1].T?.S;
        var src = l.GetRange(from + 1, fromEnd - from - 1);
        // the first source: table [AS] alias
        int k = 0;
        var table = src[k++];
        if (k < src.Count && src[k].Is("AS")) k++;
        Node alias = k < src.Count && src[k].T != null && src[k].T.K is TK.Word or TK.QId && !JoinWords.Contains(src[k].T.S) && !src[k].Is("ON") ? src[k++] : null;
        bool isTarget = target != null && (string.Equals(table.T?.S, target, StringComparison.OrdinalIgnoreCase) || string.Equals(alias?.T?.S, target, StringComparison.OrdinalIgnoreCase));
        if (!isTarget) return l;
        var r = new List<Node> { l[0], table };
        if (alias != null) { r.Add(W("AS")); r.Add(alias); }
        r.AddRange(l.GetRange(2, from - 2));      // SET ...
        var rest = src.Skip(k).ToList();
        List<Node> on = null;
        if (rest.Count > 0)
        {
            while (rest.Count > 0 && JoinWords.Contains(rest[0].T?.S ?? "")) rest.RemoveAt(0);
            if (rest.Count > 0 && rest[0].T?.K == TK.Comma) rest.RemoveAt(0);
            int onAt = rest.FindIndex(n => n.Is("ON"));
            if (onAt >= 0)
            {
                int onEnd = rest.FindIndex(onAt + 1, n => n.Is("JOIN") || n.Is("INNER") || n.Is("LEFT") || n.Is("RIGHT") || n.Is("CROSS") || n.Is("FULL"));
                if (onEnd < 0) onEnd = rest.Count;
                on = rest.GetRange(onAt + 1, onEnd - onAt - 1);
                rest.RemoveRange(onAt, onEnd - onAt);
            }
            r.Add(W("FROM")); r.AddRange(rest);
        }
        var conds = new List<List<Node>>();
        if (on != null) conds.Add(on);
        if (where >= 0) conds.Add(l.Skip(where + 1).ToList());
        if (conds.Count > 0)
        {
            r.Add(W("WHERE"));
            for (int i = 0; i < conds.Count; i++) { if (i > 0) r.Add(W("AND")); r.Add(new Node(conds[i])); }
        }
        return r;
    }

    /// <summary>CREATE TABLE: keeps the declared type names, adds NOCASE to text, IDENTITY by a trigger.</summary>
    static string CreateTable(List<Tok> toks, out Ddl ddl)
    {
        ddl = new Ddl();
        var l = Tree(toks);
        int g = l.FindIndex(n => n.IsParen);
        string table = l[g - 1].T.S;
        var cols = new List<string>();
        foreach (var part in Split(l[g].G))
        {
            if (part.Count == 0) continue;
            var first = part[0];
            if (first.Is("CONSTRAINT") || first.Is("PRIMARY") || first.Is("UNIQUE") || first.Is("FOREIGN") || first.Is("CHECK"))
            {
                int w = part.FindIndex(n => n.Is("WITH"));
                cols.Add(Emit(w > 0 ? part.Take(w).ToList() : part));
                continue;
            }
            var o = new List<Node> { part[0] };
            int i = 1;
            var type = new List<Node>();
            if (i < part.Count && part[i].T != null && part[i].T.K is TK.Word or TK.QId) type.Add(part[i++]);
            if (i < part.Count && part[i].IsParen) type.Add(part[i++]);
            string typeText = Emit(type).Replace("\"", "");
            typeText = Regex.Replace(typeText, @"\(\s*max\s*\)", "(-1)", RegexOptions.IgnoreCase);
            // decimal, numeric and money keep their fraction in arithmetic, as in SQL Server: under SQLite's
            // NUMERIC affinity 2782.00 is stored as the integer 2782 and 2782*7/100 divides whole. A second
            // word gives them REAL affinity ("decimal real(18,2)"); Tds reads the first.
            typeText = Regex.Replace(typeText, @"^(decimal|numeric|money|smallmoney)\b", "$1 real", RegexOptions.IgnoreCase);
            if (typeText.Length > 0) o.Add(W(typeText));
            if (Funcs.IsCharType(typeText)) { o.Add(W("COLLATE")); o.Add(W("NOCASE")); }
            bool identity = false;
            for (; i < part.Count; i++)
            {
                var n = part[i];
                if (n.Is("IDENTITY"))
                {
                    identity = true;
                    long seed = 1, inc = 1;
                    if (i + 1 < part.Count && part[i + 1].IsParen)
                    {
                        var a = Split(part[i + 1].G);
                        if (a.Count == 2) { long.TryParse(Emit(a[0]), out seed); long.TryParse(Emit(a[1]), out inc); }
                        i++;
                    }
                    string q = "\"" + table.Replace("\"", "\"\"") + "\"", c = "\"" + part[0].T.S.Replace("\"", "\"\"") + "\"", s = "'" + table.Replace("'", "''") + "'";
                    // The counter starts at seed - inc, so the first generated value is the seed;
                    // for example, IDENTITY(100, 5) stores 95, and the first row gets 100.
                    ddl.After.Add($"INSERT OR REPLACE INTO __identity(tbl, col, last, inc) VALUES ({s}, '{part[0].T.S.Replace("'", "''")}', {seed - inc}, {inc})");
                    // A row inserted with an explicit value in the identity column keeps that
                    // value, and max() moves the counter up to it. SQL Server refuses an explicit
                    // identity value unless IDENTITY_INSERT is on for the table.
                    ddl.After.Add($"CREATE TRIGGER \"{table}__identity\" AFTER INSERT ON {q} BEGIN " +
                        $"UPDATE __identity SET last = CASE WHEN NEW.{c} IS NULL THEN last + inc ELSE max(last, NEW.{c}) END WHERE tbl = {s}; " +
                        $"UPDATE {q} SET {c} = (SELECT last FROM __identity WHERE tbl = {s}) WHERE rowid = NEW.rowid AND NEW.{c} IS NULL; END");
                    continue;
                }
                // NOT NULL is dropped for an identity column so that a row can be inserted with
                // NULL and filled in by the trigger. As a result, the column accepts a later
                // UPDATE to NULL, which SQL Server's identity column does not.
                if (n.Is("NOT") && i + 1 < part.Count && part[i + 1].Is("NULL") && identity) { i++; continue; }
                if (n.Is("DEFAULT") && i + 1 < part.Count)
                {
                    var d = new List<Node> { part[++i] };
                    if (i + 1 < part.Count && part[i + 1].IsParen && d[0].T != null) d.Add(part[++i]);
                    string dt = Emit(d);
                    o.Add(W("DEFAULT"));
                    // getdate() as a default: in SQLite's own functions (the file stays usable from sqlite3), whole seconds in FormatDate's form.
                    o.Add(W(dt.Contains("getdate", StringComparison.OrdinalIgnoreCase) ? "(strftime('%Y-%m-%d %H:%M:%S.000','now','localtime'))" : d.Count == 1 && d[0].T == null ? dt : "(" + dt + ")"));
                    continue;
                }
                o.Add(n);
            }
            cols.Add(Emit(o));
        }
        return "CREATE TABLE " + new Tok(TK.QId, table) + " (" + string.Join(", ", cols) + ")";
    }

    // ---------- + between strings ----------
    static readonly HashSet<string> Bound = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT","DISTINCT","FROM","WHERE","AND","OR","NOT","AS","ON","JOIN","INNER","LEFT","RIGHT","OUTER","FULL","CROSS",
        "GROUP","ORDER","BY","HAVING","UNION","ALL","SET","VALUES","INTO","INSERT","UPDATE","DELETE","WHEN","THEN","ELSE",
        "BETWEEN","IN","LIKE","IS","EXISTS","ASC","DESC","LIMIT","TOP","COLLATE","ESCAPE","OVER","PARTITION","RETURN","IF","PRINT"
    };
    static readonly HashSet<string> CmpOps = new() { "=", "<", ">", "<=", ">=", "<>", "!=", "!<", "!>", "||" };
    static readonly HashSet<string> StrFuncs = new(StringComparer.OrdinalIgnoreCase)
        { "datename", "tsql_left", "tsql_right", "substring", "upper", "lower", "ltrim", "rtrim", "replace", "str", "char", "space", "newid", "replicate", "trim" };
    static readonly HashSet<string> NumFuncs = new(StringComparer.OrdinalIgnoreCase)
        { "count", "sum", "avg", "datediff", "len", "charindex", "year", "month", "day", "datepart", "round", "abs", "floor", "ceiling", "last_identity" };

    static bool IsBoundary(Node n) =>
        n.T != null && (n.T.K is TK.Comma or TK.Semi || (n.T.K == TK.Op && CmpOps.Contains(n.T.S)) || (n.T.K == TK.Word && Bound.Contains(n.T.S)));

    static List<Node> Plus(List<Node> l, ISchemaInfo db)
    {
        if (!l.Any(n => n.IsOp("+"))) return l;
        var r = new List<Node>();
        int i = 0;
        while (i < l.Count)
        {
            if (IsBoundary(l[i])) { r.Add(l[i]); i++; continue; }
            int j = i;
            while (j < l.Count && !IsBoundary(l[j])) j++;
            r.AddRange(Region(l.GetRange(i, j - i), db));
            i = j;
        }
        return r;
    }

    /// <summary>One run of nodes between boundaries: chains of operands joined by + and -.</summary>
    static List<Node> Region(List<Node> l, ISchemaInfo db)
    {
        var r = new List<Node>();
        int i = 0;
        while (i < l.Count)
        {
            var first = Operand(l, ref i);
            if (first == null) { r.Add(l[i++]); continue; }
            var operands = new List<List<Node>> { first };
            var ops = new List<string>();
            while (i < l.Count && (l[i].IsOp("+") || l[i].IsOp("-")))
            {
                int save = i++;
                var nx = Operand(l, ref i);
                if (nx == null) { i = save; break; }
                ops.Add(l[save].T.S); operands.Add(nx);
            }
            r.AddRange(Chain(operands, ops, db));
        }
        return r;
    }

    /// <summary>[unary] atom ((* / %) [unary] atom)*, or null when no atom starts at i.</summary>
    static List<Node> Operand(List<Node> l, ref int i)
    {
        int s = i;
        while (i < l.Count && (l[i].IsOp("-") || l[i].IsOp("+") || l[i].IsOp("~"))) i++;
        if (!Atom(l, ref i)) { i = s; return null; }
        while (i < l.Count && (l[i].IsOp("*") || l[i].IsOp("/") || l[i].IsOp("%")))
        {
            int sv = i++;
            while (i < l.Count && (l[i].IsOp("-") || l[i].IsOp("+"))) i++;
            if (!Atom(l, ref i)) { i = sv; break; }
        }
        return l.GetRange(s, i - s);
    }

    static bool Atom(List<Node> l, ref int i)
    {
        if (i >= l.Count) return false;
        var n = l[i];
        if (n.G != null || n.T.K is TK.Num or TK.Str or TK.Var or TK.Blob) { i++; return true; }
        if (n.T.K is not (TK.Word or TK.QId) || IsBoundary(n)) return false;
        i++;
        while (i + 1 < l.Count && l[i].IsOp(".") && l[i + 1].T != null && l[i + 1].T.K is TK.Word or TK.QId) i += 2;
        if (i < l.Count && l[i].IsParen) i++;
        return true;
    }

    static List<Node> Chain(List<List<Node>> operands, List<string> ops, ISchemaInfo db)
    {
        var flat = new List<Node>(operands[0]);
        for (int k = 0; k < ops.Count; k++) { flat.Add(new Node(new Tok(TK.Op, ops[k]))); flat.AddRange(operands[k + 1]); }
        if (!ops.Contains("+")) return flat;
        var kinds = operands.Select(o => Kind(o, db)).ToList();
        bool sp = operands[0][0].Sp || (operands[0][0].T?.Sp ?? false);
        if (kinds.All(k => k == 'N')) return flat;
        bool str = kinds.Contains('T');
        foreach (var o in operands) { o[0].Sp = false; if (o[0].T != null) o[0].T.Sp = false; }
        List<Node> acc = operands[0];
        for (int k = 0; k < ops.Count; k++)
        {
            var b = operands[k + 1];
            if (ops[k] == "-") { acc = new List<Node> { new(acc), new(new Tok(TK.Op, "-")), new(b) { Sp = true } }; continue; }
            if (str) acc = new List<Node> { new(acc), new(new Tok(TK.Op, "||")), new(b) { Sp = true } };
            else acc = new List<Node> { W("tsql_add"), new(Join(acc, b)) { Sp = false } };
        }
        acc[0].Sp = sp;
        return acc;
    }

    static List<Node> Join(List<Node> a, List<Node> b)
    {
        var r = new List<Node>(a) { new(new Tok(TK.Comma, ",", false)) };
        b[0].Sp = true; if (b[0].T != null) b[0].T.Sp = true;
        r.AddRange(b);
        return r;
    }

    /// <summary>'T' string, 'N' number, '\0' unknown.</summary>
    static char Kind(List<Node> o, ISchemaInfo db)
    {
        if (o.Count == 1 && o[0].T != null)
        {
            var t = o[0].T;
            if (t.K == TK.Str) return 'T';
            if (t.K == TK.Num) return 'N';
            if (t.K is TK.Word or TK.QId) { var k = db?.ColumnKind(t.S) ?? '\0'; return k == 'D' ? '\0' : k; }
        }
        if (o.Count == 3 && o[1].IsOp(".") && o[2].T != null && o[2].T.K is TK.Word or TK.QId)
        {
            var k = db?.ColumnKind(o[2].T.S) ?? '\0'; return k == 'D' ? '\0' : k;
        }
        if (o.Count == 2 && o[0].T != null && o[0].T.K == TK.Word && o[1].IsParen)
        {
            string f = o[0].T.S;
            if (StrFuncs.Contains(f)) return 'T';
            if (NumFuncs.Contains(f)) return 'N';
            if (f.Equals("tsql_convert", StringComparison.OrdinalIgnoreCase) && o[1].G.Count > 0 && o[1].G[0].T?.K == TK.Str)
                return Funcs.IsCharType(o[1].G[0].T.S) ? 'T' : '\0';
            if (f.Equals("ifnull", StringComparison.OrdinalIgnoreCase) || f.Equals("coalesce", StringComparison.OrdinalIgnoreCase))
            {
                var parts = Split(o[1].G);
                var ks = parts.Select(p => Kind(p, db)).ToList();
                if (ks.Contains('T')) return 'T';
                if (ks.All(k => k == 'N')) return 'N';
            }
        }
        if (o.Count == 1 && o[0].IsParen)
        {
            // (a + b): the kind of its own chain
            var inner = o[0].G;
            if (inner.Count == 3 && inner[1].IsOp("||")) return 'T';
            if (inner.Count > 0 && inner.Any(n => n.IsOp("||"))) return 'T';
            if (inner.Count == 2 && inner[0].Is("tsql_add")) return '\0';
            if (!inner.Any(IsBoundary)) return Kind(inner, db);
        }
        if (o.Count >= 1 && o.All(n => n.T == null || n.T.K != TK.Str) && o.Any(n => n.IsOp("*") || n.IsOp("/") || n.IsOp("%")))
            return 'N';
        return '\0';
    }
}

/// <summary>What a CREATE TABLE needs run after it (identity triggers).</summary>
sealed class Ddl { public List<string> After = new(); }
