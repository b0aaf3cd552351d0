// The TDS 7.4 side of the SQL Server stand-in: one client connection (PRELOGIN, LOGIN7, SQL batch,
// RPC, transaction manager requests, attention) and the tokens that carry results and errors back.
using System.Buffers.Binary;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

sealed class TdsSession : IDisposable
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly DateTime Day0 = new(1900, 1, 1);
    static int nextSpid = 51;

    readonly Stream net;
    readonly string who;
    readonly MemoryStream o = new();
    Engine eng;
    int packetSize = 4096, spid;
    long tranId;

    public TdsSession(Stream s, string who) { net = s; this.who = who; spid = Interlocked.Increment(ref nextSpid); }

    public void Dispose() { eng?.Dispose(); net.Dispose(); }

    public void Run()
    {
        while (true)
        {
            var (type, status, data) = ReadMessage();
            if (data == null) return;
            if ((status & 0x18) != 0) eng?.Reset();   // RESETCONNECTION from the pool
            try
            {
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(data); break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    case 0x0E: TranManager(data); break;
                    // SQL Server cancels the running request before it acknowledges an attention;
                    // here each request has already run to its end before the next message is
                    // read, so the acknowledgement cancels nothing.
                    case 0x06: Done(0xFD, 0x0020, 0, 0, false); Flush(); break;
                    // Request types without a case, bulk load among them, are refused here with
                    // error 50000, while SQL Server accepts bulk load.
                    default: Error(new SqlError(50000, $"Request type 0x{type:X2} is not supported by the stand-in.")); Done(0xFD, 0x02, 0, 0, false); Flush(); break;
                }
            }
            catch (SqlError e) { o.SetLength(0); Error(e); Done(0xFD, 0x02, 0, 0, false); Flush(); }
            catch (Exception e) when (e is not IOException)
            {
                Engine.Log($"[{who}] internal error: {e}");
                o.SetLength(0); Error(new SqlError(50000, "Stand-in internal error: " + e.Message)); Done(0xFD, 0x02, 0, 0, false); Flush();
            }
        }
    }

    // ---------- packets ----------
    (byte Type, byte Status, byte[] Data) ReadMessage()
    {
        var body = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0, first = 0;
        bool firstPacket = true;
        while (true)
        {
            if (!ReadExactly(h, 8)) return (0, 0, null);
            type = h[0]; status = h[1];
            if (firstPacket) { first = status; firstPacket = false; }
            int len = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2));
            var b = new byte[Math.Max(0, len - 8)];
            if (!ReadExactly(b, b.Length)) return (0, 0, null);
            body.Write(b);
            if ((status & 0x01) != 0) break;
        }
        return (type, first, body.ToArray());
    }

    bool ReadExactly(byte[] b, int n)
    {
        int got = 0;
        while (got < n)
        {
            int r;
            try { r = net.Read(b, got, n - got); } catch (IOException) { return false; }
            if (r <= 0) return false;
            got += r;
        }
        return true;
    }

    void Flush()
    {
        var all = o.ToArray();
        o.SetLength(0);
        int max = packetSize - 8, pos = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, all.Length - pos);
            var p = new byte[n + 8];
            p[0] = 0x04;
            p[1] = (byte)(pos + n >= all.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(4), (ushort)spid);
            p[6] = id++;
            Array.Copy(all, pos, p, 8, n);
            net.Write(p, 0, p.Length);
            pos += n;
        } while (pos < all.Length);
        net.Flush();
    }

    // ---------- writing ----------
    void B(int b) => o.WriteByte((byte)b);
    void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); o.Write(s); }
    void I32(int v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(s, v); o.Write(s); }
    void U32(uint v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(s, v); o.Write(s); }
    void I64(long v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(s, v); o.Write(s); }
    void BVar(string s) { B(s.Length); o.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVar(string s) { U16(s.Length); o.Write(Encoding.Unicode.GetBytes(s)); }

    void Done(int token, int status, int cmd, long count, bool more)
    {
        B(token); U16(status | (more ? 0x01 : 0)); U16(cmd); I64(count);
    }

    void Error(SqlError e)
    {
        Engine.Log($"[{who}] error {e.Number}: {e.Message}");
        string msg = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message, srv = "SQLEXPRESS", proc = "";
        int cls = e.Number == 4060 ? 11 : 16;
        B(0xAA);
        U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + proc.Length * 2 + 4);
        I32(e.Number); B(1); B(cls); UsVar(msg); BVar(srv); BVar(proc); I32(1);
    }

    void EnvString(int type, string nw, string old)
    {
        B(0xE3); U16(1 + 1 + nw.Length * 2 + 1 + old.Length * 2); B(type); BVar(nw); BVar(old);
    }

    void EnvTran(int type)
    {
        B(0xE3); U16(1 + 1 + 8 + 1); B(type);
        if (type == 8) { B(8); I64(tranId); B(0); }
        else { B(0); B(8); I64(tranId); }
    }

    // ---------- requests ----------
    void PreLogin()
    {
        // VERSION 15.0.2000, ENCRYPTION = 2 (not supported), INSTOPT = 0 (instance matches), MARS off
        var opts = new (byte Token, byte[] Data)[] {
            (0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (0x01, new byte[] { 0x02 }), (0x02, new byte[] { 0x00 }), (0x04, new byte[] { 0x00 }) };
        int off = opts.Length * 5 + 1;
        foreach (var (t, d) in opts)
        {
            B(t); B(off >> 8); B(off & 0xFF); B(d.Length >> 8); B(d.Length & 0xFF);
            off += d.Length;
        }
        B(0xFF);
        foreach (var (_, d) in opts) o.Write(d);
        Flush();
    }

    static string LoginString(byte[] d, int at)
    {
        int ib = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), cch = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2));
        return ib + cch * 2 <= d.Length ? Encoding.Unicode.GetString(d, ib, cch * 2) : "";
    }

    void Login(byte[] d)
    {
        int size = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        // No password is read and no user is checked, so any login whose database opens is
        // accepted, where SQL Server authenticates it.
        string user = LoginString(d, 40), app = LoginString(d, 48), db = LoginString(d, 68);
        Engine.Log($"[{who}] login user={user} app={app} database={db}");
        try { eng = Engine.Open(db); }
        catch (SqlError e) { Error(e); Done(0xFD, 0x02, 0, 0, false); Flush(); return; }
        EnvString(1, eng.Db.Name, "master");
        B(0xE3); U16(1 + 1 + 5 + 1); B(7); B(5); o.Write(Collation); B(0);
        const string prog = "Microsoft SQL Server";
        B(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4); B(1);
        o.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVar(prog);
        o.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        packetSize = size is >= 512 and <= 32767 ? size : 4096;
        EnvString(4, packetSize.ToString(Inv), "4096");
        Done(0xFD, 0, 0, 0, false);
        Flush();
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(d) : 0;

    void NeedLogin() { if (eng == null) throw new SqlError(18456, "Login failed: no LOGIN7 was received."); }

    void Batch(byte[] d)
    {
        NeedLogin();
        int p = SkipHeaders(d);
        string sql = Encoding.Unicode.GetString(d, p, d.Length - p);
        Engine.Log($"[{who}] batch: {sql.Trim()}");
        Send(eng.Batch(sql, null), false, 0);
    }

    void TranManager(byte[] d)
    {
        NeedLogin();
        int p = SkipHeaders(d);
        int type = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p));
        var outs = new List<Out>();
        try
        {
            switch (type)
            {
                // The isolation level and name in the begin request are not read, so they have no
                // effect here, unlike SQL Server.
                case 5: eng.Tran("begin", outs); break;
                case 7:
                    eng.Tran("commit", outs);
                    p += 2; p += 1 + d[p] * 2;
                    if (p < d.Length && (d[p] & 1) != 0) eng.Tran("begin", outs);
                    break;
                case 8:
                    eng.Tran("rollback", outs);
                    // A save point name on a rollback request is skipped and the whole transaction
                    // is rolled back, where SQL Server rolls back only to that save point.
                    p += 2; p += 1 + d[p] * 2;
                    if (p < d.Length && (d[p] & 1) != 0) eng.Tran("begin", outs);
                    break;
                case 9: break;   // save point: nothing to do
                default: throw new SqlError(50000, $"Transaction request {type} is not supported by the stand-in.");
            }
        }
        catch (SqlError e) { outs.Add(new Out { Error = e }); }
        Send(outs, false, 0);
    }

    void Send(List<Out> outs, bool rpc, int status)
    {
        bool err = false;
        foreach (var x in outs)
        {
            if (x.Error != null) { Error(x.Error); err = true; continue; }
            if (x.Env != 0)
            {
                if (x.Env == 8) tranId++;
                EnvTran(x.Env);
                continue;
            }
            if (x.Rows != null) WriteResult(x.Rows);
            Done(rpc ? 0xFF : 0xFD, x.HasCount ? 0x10 : 0, x.Cmd, x.Count, true);
        }
        if (rpc) { B(0x79); I32(status); Done(0xFE, err ? 0x02 : 0, 0, 0, false); }
        else Done(0xFD, err ? 0x02 : 0, 0, 0, false);
        Flush();
    }

    // ---------- RPC ----------
    void Rpc(byte[] d)
    {
        NeedLogin();
        int p = SkipHeaders(d);
        int nameLen = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
        string proc; int procId = 0;
        if (nameLen == 0xFFFF) { procId = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2; proc = procId == 10 ? "sp_executesql" : procId == 13 ? "sp_prepexec" : "proc#" + procId; }
        else { proc = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2; }
        p += 2;   // option flags
        var args = new List<(string Name, object Value)>();
        while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF && d[p] != 0xFE)
        {
            int n = d[p++];
            string name = Encoding.Unicode.GetString(d, p, n * 2); p += n * 2;
            // Output parameters are read like inputs, and no RETURNVALUE token is ever sent for
            // them, so the client gets no output values back, unlike SQL Server.
            p++;   // status flags
            args.Add((name.Length == 0 ? null : name, ReadValue(d, ref p)));
        }
        // Database and schema prefixes are dropped, so every qualified form of a name reaches the
        // same call, where SQL Server resolves the name in that database and schema.
        string shortName = proc.Contains('.') ? proc.Substring(proc.LastIndexOf('.') + 1) : proc;
        Engine.Log($"[{who}] rpc {proc} " + string.Join(", ", args.Select(a => a.Name + "=" + Funcs.Show(a.Value))));
        if (shortName.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var a in args.Skip(2)) if (a.Name != null) vars[a.Name] = a.Value;
            Send(eng.Batch(Convert.ToString(args[0].Value, Inv) ?? "", vars), true, 0);
            return;
        }
        if (shortName.StartsWith("sp_prep", StringComparison.OrdinalIgnoreCase) || procId != 0)
            throw new SqlError(50000, $"{proc} is not supported by the stand-in (prepared commands are not used by the program).");
        var outs = eng.CallRpc(shortName, args, out int status);
        Send(outs, true, status);
    }

    static object ReadValue(byte[] d, ref int p)
    {
        byte t = d[p++];
        switch (t)
        {
            case 0x1F: return null;
            case 0x30: return (long)d[p++];
            case 0x32: return (long)(d[p++] != 0 ? 1 : 0);
            case 0x34: { long v = BinaryPrimitives.ReadInt16LittleEndian(d.AsSpan(p)); p += 2; return v; }
            case 0x38: { long v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4; return v; }
            case 0x7F: { long v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(p)); p += 8; return v; }
            case 0x3B: { double v = BinaryPrimitives.ReadSingleLittleEndian(d.AsSpan(p)); p += 4; return v; }
            case 0x3E: { double v = BinaryPrimitives.ReadDoubleLittleEndian(d.AsSpan(p)); p += 8; return v; }
            case 0x3C: case 0x7A: case 0x3D: case 0x3A: { int n = t is 0x3C or 0x3D ? 8 : 4; var v = Fixed(t, d, p, n); p += n; return v; }
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    p++;   // max length
                    int n = d[p++];
                    if (n == 0) return null;
                    object v = t switch
                    {
                        0x26 => n switch { 1 => (long)d[p], 2 => BinaryPrimitives.ReadInt16LittleEndian(d.AsSpan(p)), 4 => BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)), _ => BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(p)) },
                        0x68 => (long)(d[p] != 0 ? 1 : 0),
                        0x6D => n == 4 ? BinaryPrimitives.ReadSingleLittleEndian(d.AsSpan(p)) : BinaryPrimitives.ReadDoubleLittleEndian(d.AsSpan(p)),
                        0x24 => new Guid(d.AsSpan(p, 16)).ToString().ToUpperInvariant(),
                        _ => Fixed(t == 0x6E ? (byte)(n == 8 ? 0x3C : 0x7A) : (byte)(n == 8 ? 0x3D : 0x3A), d, p, n),
                    };
                    p += n;
                    return v is int i ? (long)i : v is short s ? (long)s : v is float f ? (double)f : v;
                }
            case 0x6A: case 0x6C:
                {
                    p++; p++; int scale = d[p++];
                    int n = d[p++];
                    if (n == 0) return null;
                    bool pos = d[p] != 0;
                    var mag = new BigInteger(d.AsSpan(p + 1, n - 1), isUnsigned: true);
                    p += n;
                    // Decimal and numeric parameters become doubles, so digits beyond a double's
                    // precision are lost, while SQL Server keeps the exact value up to 38 digits.
                    double v = (double)mag / Math.Pow(10, scale);
                    return pos ? v : -v;
                }
            case 0x28:
                {
                    int n = d[p++];
                    if (n == 0) return null;
                    int days = d[p] | d[p + 1] << 8 | d[p + 2] << 16; p += 3;
                    return Funcs.FormatDate(DateTime.MinValue.AddDays(days));
                }
            case 0x29: case 0x2A: case 0x2B:
                {
                    int scale = d[p++];
                    int n = d[p++];
                    if (n == 0) return null;
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = tl - 1; i >= 0; i--) units = units << 8 | d[p + i];
                    long ticks = units * (long)Math.Pow(10, 7 - scale);
                    DateTime v = DateTime.MinValue;
                    if (t != 0x29) { int days = d[p + tl] | d[p + tl + 1] << 8 | d[p + tl + 2] << 16; v = v.AddDays(days); }
                    p += n;
                    v = v.AddTicks(ticks);
                    // Times are cut to whole milliseconds, while SQL Server keeps time and
                    // datetime2 to 100 ns.
                    v = new DateTime(v.Ticks - v.Ticks % TimeSpan.TicksPerMillisecond);
                    return Funcs.FormatDate(v);
                }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
                    bool text = t is not (0xA5 or 0xAD);
                    if (text) p += 5;
                    byte[] bytes;
                    if (max == 0xFFFF) bytes = Plp(d, ref p);
                    else
                    {
                        int n = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
                        if (n == 0xFFFF) bytes = null; else { bytes = d.AsSpan(p, n).ToArray(); p += n; }
                    }
                    if (bytes == null) return null;
                    if (!text) return bytes;
                    // Single-byte text is decoded as Latin-1 whatever collation it carries, where
                    // SQL Server uses the collation's code page (1252 for the default, which
                    // differs from Latin-1 in bytes 0x80 to 0x9F).
                    return t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                }
            case 0x63: case 0x23: case 0x22:
                {
                    p += 4;
                    if (t != 0x22) p += 5;
                    int n = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4;
                    if (n < 0) return null;
                    var bytes = d.AsSpan(p, n).ToArray(); p += n;
                    return t == 0x63 ? Encoding.Unicode.GetString(bytes) : t == 0x23 ? Encoding.Latin1.GetString(bytes) : bytes;
                }
            default:
                // Parameter types with no case here, such as xml, sql_variant and table-valued
                // parameters, are refused, while SQL Server accepts them.
                throw new SqlError(50000, $"Parameter type 0x{t:X2} is not supported by the stand-in.");
        }
    }

    static object Fixed(byte t, byte[] d, int p, int n)
    {
        switch (t)
        {
            case 0x3C: return (double)((long)BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)) << 32 | BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(p + 4))) / 10000.0;
            case 0x7A: return BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)) / 10000.0;
            case 0x3D:
                {
                    int days = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p));
                    uint ticks = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(p + 4));
                    var v = Day0.AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
                    return Funcs.FormatDate(v);
                }
            default:
                {
                    int days = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)), mins = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p + 2));
                    return Funcs.FormatDate(Day0.AddDays(days).AddMinutes(mins));
                }
        }
    }

    static byte[] Plp(byte[] d, ref int p)
    {
        ulong total = BinaryPrimitives.ReadUInt64LittleEndian(d.AsSpan(p)); p += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4;
            if (n == 0) break;
            ms.Write(d, p, n); p += n;
        }
        return ms.ToArray();
    }

    // ---------- results ----------
    sealed class Col { public string Kind; public int Len; public int Prec = 38, Scale; public bool Plp; }

    static Col Decide(string decl, List<object> vals)
    {
        var nn = vals.Where(v => v != null).ToList();
        var c = new Col();
        string t = (decl ?? "").Trim().ToLowerInvariant();
        string b = System.Text.RegularExpressions.Regex.Match(t, @"^\w*").Value;
        switch (b)
        {
            case "int": case "integer": c.Kind = "int"; c.Len = 4; break;
            case "bigint": c.Kind = "int"; c.Len = 8; break;
            case "smallint": c.Kind = "int"; c.Len = 2; break;
            case "tinyint": c.Kind = "int"; c.Len = 1; break;
            case "bit": c.Kind = "bit"; break;
            case "decimal": case "numeric":
                {
                    c.Kind = "decimal"; c.Prec = 18; c.Scale = 0;
                    var m = System.Text.RegularExpressions.Regex.Match(t, @"\((\d+)\s*(?:,\s*(\d+))?\)");
                    if (m.Success) { c.Prec = int.Parse(m.Groups[1].Value); if (m.Groups[2].Success) c.Scale = int.Parse(m.Groups[2].Value); }
                    break;
                }
            case "money": case "smallmoney": c.Kind = "money"; break;
            case "float": case "real": case "double": c.Kind = "float"; break;
            case "date": case "datetime": case "datetime2": case "smalldatetime": c.Kind = "datetime"; break;
            case "varbinary": case "binary": case "image": case "blob": c.Kind = "binary"; break;
            // With no declared type, the column type is guessed from the rows being sent, so one
            // query can describe a column as int, bigint, decimal or nvarchar from call to call;
            // SQL Server fixes it from the query.
            case "": c.Kind = Infer(nn, c); break;
            // Any other declared type, uniqueidentifier among them, is sent as nvarchar, so such
            // columns reach the client as strings rather than as the types SQL Server sends.
            default: c.Kind = "text"; break;
        }
        if (c.Kind == "text") c.Plp = nn.Any(v => Text(v).Length > 4000);
        if (c.Kind == "binary") c.Plp = nn.Any(v => v is byte[] a && a.Length > 8000);
        return c;
    }

    static string Infer(List<object> nn, Col c)
    {
        if (nn.Count == 0) return "text";
        if (nn.All(v => v is long))
        {
            c.Len = nn.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? 4 : 8;
            return "int";
        }
        if (nn.All(v => v is long or double))
        {
            c.Prec = 38;
            c.Scale = Math.Min(6, nn.Max(v => { var s = Convert.ToDecimal(v, Inv).ToString(Inv); int i = s.IndexOf('.'); return i < 0 ? 0 : s.Length - i - 1; }));
            if (nn.Any(v => Math.Abs(Convert.ToDouble(v)) >= 1e28)) return "float";
            return "decimal";
        }
        if (nn.All(v => v is string s && s.Length > 10 && Funcs.IsDateText(s))) return "datetime";
        if (nn.All(v => v is byte[])) return "binary";
        return "text";
    }

    static string Text(object v) => v switch
    {
        double d => d.ToString(Inv),
        byte[] a => Convert.ToHexString(a),
        _ => Convert.ToString(v, Inv)
    };

    static double Dbl(object v)
    {
        if (v is long l) return l;
        if (v is double d) return d;
        return double.TryParse(Convert.ToString(v, Inv), NumberStyles.Float, Inv, out var r) ? r
            : Convert.ToString(v, Inv).Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
    }

    void WriteResult(Result r)
    {
        var cols = new List<Col>();
        for (int i = 0; i < r.Names.Count; i++) cols.Add(Decide(r.Types[i], r.Rows.Select(x => x[i]).ToList()));
        B(0x81); U16(cols.Count);
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i];
            // Every column is described as nullable with user type 0, whatever the table declares,
            // unlike SQL Server, which reports each column's real nullability.
            U32(0); U16(0x0009);
            switch (c.Kind)
            {
                case "int": B(0x26); B(c.Len); break;
                case "bit": B(0x68); B(1); break;
                case "float": B(0x6D); B(8); break;
                case "money": B(0x6E); B(8); break;
                case "decimal": B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
                // date, datetime2 and smalldatetime are all sent as datetime, so precision drops
                // to 1/300 s and earlier dates are raised to the first day of 1753; SQL Server
                // sends each as its own type.
                case "datetime": B(0x6F); B(8); break;
                case "binary": B(0xA5); U16(c.Plp ? 0xFFFF : 8000); break;
                default: B(0xE7); U16(c.Plp ? 0xFFFF : 8000); o.Write(Collation); break;
            }
            BVar(r.Names[i]);
        }
        foreach (var row in r.Rows)
        {
            B(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], row[i]);
        }
    }

    void Value(Col c, object v)
    {
        switch (c.Kind)
        {
            case "int":
                if (v == null) { B(0); return; }
                long l = v is long x ? x : (long)Math.Truncate(Dbl(v));
                B(c.Len);
                if (c.Len == 1) B((byte)l); else if (c.Len == 2) U16((ushort)(short)l); else if (c.Len == 4) I32((int)l); else I64(l);
                return;
            case "bit":
                if (v == null) { B(0); return; }
                B(1); B(Dbl(v) != 0 ? 1 : 0); return;
            case "float":
                if (v == null) { B(0); return; }
                B(8); I64(BitConverter.DoubleToInt64Bits(Dbl(v))); return;
            case "money":
                {
                    if (v == null) { B(0); return; }
                    long u = (long)Math.Round((decimal)Dbl(v) * 10000m);
                    B(8); I32((int)(u >> 32)); U32((uint)u); return;
                }
            case "decimal":
                {
                    if (v == null) { B(0); return; }
                    decimal m;
                    try { m = v is long lv ? lv : (decimal)Dbl(v); } catch (OverflowException) { m = 0; }
                    m = Math.Round(m, c.Scale, MidpointRounding.AwayFromZero);
                    var mag = new BigInteger(decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, c.Scale)));
                    var bytes = new byte[16];
                    mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                    B(17); B(m >= 0 ? 1 : 0); o.Write(bytes); return;
                }
            case "datetime":
                {
                    DateTime? dt = null;
                    if (v != null) { try { dt = Funcs.ToDate(v); } catch { dt = null; } }
                    if (dt == null) { B(0); return; }
                    var d = dt.Value < new DateTime(1753, 1, 1) ? new DateTime(1753, 1, 1) : dt.Value;
                    int days = (d.Date - Day0).Days;
                    long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    B(8); I32(days); U32((uint)ticks); return;
                }
            case "binary":
                {
                    byte[] a = v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Text(v));
                    Bytes(a, c.Plp); return;
                }
            default:
                Bytes(v == null ? null : Encoding.Unicode.GetBytes(Text(v)), c.Plp); return;
        }
    }

    void Bytes(byte[] a, bool plp)
    {
        if (!plp)
        {
            if (a == null) { U16(0xFFFF); return; }
            U16(a.Length); o.Write(a); return;
        }
        if (a == null) { I64(-1); return; }
        I64(a.Length);
        if (a.Length > 0) { U32((uint)a.Length); o.Write(a); }
        U32(0);
    }
}
