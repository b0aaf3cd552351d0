// The T-SQL functions that SQLite lacks, registered on each connection of the SQL Server stand-in
// and doing the real work; a datetime is text 'yyyy-MM-dd HH:mm:ss.fff' (FormatDate).
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class Funcs
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex DateText = new(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d{1,7})?)?$", RegexOptions.Compiled);

    /// <summary>
    /// The one text form of every datetime the stand-in stores or compares, so that text order is date
    /// order: yyyy-MM-dd HH:mm:ss.fff, rounded as SQL Server's datetime is, to 1/300 s, and given in the
    /// whole milliseconds that SqlClient reads back from it (.000, .003, .007, .010, ...).
    /// </summary>
    public static string FormatDate(DateTime d)
    {
        long k = (long)(d.TimeOfDay.Ticks * 0.3 / TimeSpan.TicksPerMillisecond + 0.5);
        return d.Date.AddMilliseconds((long)(k / 0.3 + 0.5)).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    }

    public static bool IsDateText(object v) => v is string s && DateText.IsMatch(s);

    public static bool IsCharType(string t)
    {
        t = (t ?? "").ToLowerInvariant();
        return t.StartsWith("varchar") || t.StartsWith("nvarchar") || t.StartsWith("char") || t.StartsWith("nchar")
            || t.StartsWith("text") || t.StartsWith("ntext") || t.StartsWith("uniqueidentifier") || t.StartsWith("sysname");
    }

    public static bool IsDateType(string t)
    {
        t = (t ?? "").ToLowerInvariant();
        return t.StartsWith("date") || t.StartsWith("smalldatetime") || t.StartsWith("time");
    }

    static Exception Fail(int n, string msg) => new InvalidOperationException($"#{n}#{msg}");

    public static string Show(object v) => v == null ? "NULL" : v is string s ? "'" + s + "'" : Convert.ToString(v, Inv);

    public static DateTime? ToDate(object v, int style = 0)
    {
        if (v == null || v is DBNull) return null;
        if (v is DateTime dt) return dt;
        if (v is long or double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v));
        var s = Convert.ToString(v, Inv).Trim();
        if (s.Length == 0) return new DateTime(1900, 1, 1);
        string[] fmts = style switch
        {
            103 or 3 => new[] { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yy" },
            104 or 4 => new[] { "dd.MM.yyyy", "d.M.yyyy" },
            105 or 5 => new[] { "dd-MM-yyyy", "d-M-yyyy" },
            101 or 1 => new[] { "MM/dd/yyyy", "M/d/yyyy" },
            _ => Array.Empty<string>()
        };
        if (fmts.Length > 0 && DateTime.TryParseExact(s, fmts, Inv, DateTimeStyles.AllowWhiteSpaces, out var d1)) return d1;
        if (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out var d2)) return d2;
        // When style 0 parses nothing, text such as 25/12/2020 is still read day-first here, where
        // SQL Server under the default month-first date format raises error 241.
        if (DateTime.TryParseExact(s, new[] { "yyyyMMdd", "dd/MM/yyyy", "dd-MMM-yyyy", "dd MMM yyyy" }, Inv, DateTimeStyles.None, out var d3)) return d3;
        throw Fail(241, "Conversion failed when converting date and/or time from character string.");
    }

    static double Num(object v, string type = "numeric")
    {
        if (v is long l) return l;
        if (v is double d) return d;
        var s = Convert.ToString(v, Inv).Trim();
        if (s.Length == 0 && type.StartsWith("int")) return 0;
        if (double.TryParse(s, NumberStyles.Float, Inv, out var r)) return r;
        // 'true' and 'false' become 1 and 0 for every numeric type here; SQL Server accepts them
        // only for bit and fails for int or decimal.
        if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1;
        if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0;
        throw Fail(245, $"Conversion failed when converting the varchar value '{s}' to data type {type}.");
    }

    static string Text(object v)
    {
        if (v is double d) return d.ToString(Inv);
        return Convert.ToString(v, Inv);
    }

    /// <summary>Value in the form a variable of that declared type holds.</summary>
    public static object Coerce(object v, string type)
    {
        if (v == null || v is DBNull) return null;
        if (string.IsNullOrEmpty(type)) return v;
        // A declared type of plain varchar gets 30 characters here through Convert_, where SQL
        // Server gives a variable declared varchar with no length just 1 character.
        return Convert_(type, v, null);
    }

    static readonly string[] Months = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames;

    public static string DateStyle(DateTime d, int style)
    {
        string mon = d.ToString("MMM", Inv);
        switch (style)
        {
            case 1: return d.ToString("MM/dd/yy", Inv);
            case 3: return d.ToString("dd/MM/yy", Inv);
            case 101: return d.ToString("MM/dd/yyyy", Inv);
            case 103: return d.ToString("dd/MM/yyyy", Inv);
            case 104: return d.ToString("dd.MM.yyyy", Inv);
            case 105: return d.ToString("dd-MM-yyyy", Inv);
            case 106: return d.ToString("dd MMM yyyy", Inv);
            case 107: return d.ToString("MMM dd, yyyy", Inv);
            case 108: return d.ToString("HH:mm:ss", Inv);
            case 110: return d.ToString("MM-dd-yyyy", Inv);
            case 111: return d.ToString("yyyy/MM/dd", Inv);
            case 112: return d.ToString("yyyyMMdd", Inv);
            case 113: return d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv);
            case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
            case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
            case 23: return d.ToString("yyyy-MM-dd", Inv);
            default:   // 0 and 100: mon dd yyyy hh:miAM
                return $"{mon} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{d.Minute:00}{(d.Hour < 12 ? "AM" : "PM")}";
        }
    }

    /// <summary>CONVERT(type, value, style) and CAST(value AS type).</summary>
    static object Convert_(string type, object v, object style)
    {
        if (v == null || v is DBNull) return null;
        var m = Regex.Match(type.Trim().ToLowerInvariant(), @"^(\w+)\s*(?:\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?$");
        string b = m.Success ? m.Groups[1].Value : type.ToLowerInvariant();
        int len = m.Success && m.Groups[2].Success && int.TryParse(m.Groups[2].Value, out var ln) ? ln : -2;
        int scale = m.Success && m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : -1;
        int st = style == null || style is DBNull ? 0 : Convert.ToInt32(style, Inv);
        switch (b)
        {
            case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "sysname":
                {
                    string s = IsDateText(v) && (st != 0 || ((string)v).Length > 10) ? DateStyle(ToDate(v).Value, st) : Text(v);
                    if (len == -2) len = 30;
                    if (len > 0 && s.Length > len) s = s.Substring(0, len);
                    if ((b == "char" || b == "nchar") && len > 0) s = s.PadRight(len);
                    return s;
                }
            case "int": case "bigint": case "smallint": case "tinyint":
                // Text such as '1.5' is read as a double and truncated to 1 here, where SQL Server
                // fails converting that varchar to int.
                return (long)Math.Truncate(Num(v, b));
            case "bit":
                return Num(v, b) != 0 ? 1L : 0L;
            case "decimal": case "numeric":
                return Math.Round(Num(v, b), scale < 0 ? 0 : scale, MidpointRounding.AwayFromZero);
            case "money": case "smallmoney":
                return Math.Round(Num(v, b), 4, MidpointRounding.AwayFromZero);
            case "float": case "real":
                return Num(v, b);
            case "date":
                return FormatDate(ToDate(v, st).Value.Date);
            case "datetime": case "datetime2": case "smalldatetime":
                {
                    var d = ToDate(v, st).Value;
                    if (b == "smalldatetime") d = new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0).AddMinutes(d.Second >= 30 ? 1 : 0);
                    return FormatDate(d);
                }
            default:
                return v;
        }
    }

    static long DateDiff(string part, DateTime a, DateTime b) => part switch
    {
        "year" or "yy" or "yyyy" => b.Year - a.Year,
        "quarter" or "qq" or "q" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "week" or "wk" or "ww" => ((b.Date.AddDays(-(int)b.DayOfWeek)) - a.Date.AddDays(-(int)a.DayOfWeek)).Days / 7,
        "hour" or "hh" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)).TotalHours,
        "minute" or "mi" or "n" => (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)).TotalMinutes,
        "second" or "ss" or "s" => (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)).TotalSeconds,
        "millisecond" or "ms" => (long)(b - a).TotalMilliseconds,
        _ => (b.Date - a.Date).Days,   // day, dd, d, dayofyear, dy, y
    };

    static DateTime Trunc(DateTime d, long ticks) => new(d.Ticks - d.Ticks % ticks);

    static DateTime DateAdd(string part, double n, DateTime d) => part switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n),
        "quarter" or "qq" or "q" => d.AddMonths(3 * (int)n),
        "month" or "mm" or "m" => d.AddMonths((int)n),
        "week" or "wk" or "ww" => d.AddDays(7 * (int)n),
        "hour" or "hh" => d.AddHours((int)n),
        "minute" or "mi" or "n" => d.AddMinutes((int)n),
        "second" or "ss" or "s" => d.AddSeconds((int)n),
        "millisecond" or "ms" => d.AddMilliseconds((int)n),
        _ => d.AddDays((int)n),
    };

    static long DatePart(string part, DateTime d) => part switch
    {
        "year" or "yy" or "yyyy" => d.Year,
        "quarter" or "qq" or "q" => (d.Month - 1) / 3 + 1,
        "month" or "mm" or "m" => d.Month,
        "dayofyear" or "dy" or "y" => d.DayOfYear,
        "week" or "wk" or "ww" => Inv.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
        "weekday" or "dw" => (int)d.DayOfWeek + 1,
        "hour" or "hh" => d.Hour,
        "minute" or "mi" or "n" => d.Minute,
        "second" or "ss" or "s" => d.Second,
        "millisecond" or "ms" => d.Millisecond,
        _ => d.Day,
    };

    static object N(object v) => v is DBNull ? null : v;

    /// <summary>a + b as SQL Server does it for the operand values: numbers add, strings join.</summary>
    static object Add(object a, object b)
    {
        a = N(a); b = N(b);
        if (a == null || b == null) return null;
        bool sa = a is string, sb = b is string;
        if (!sa && !sb)
        {
            if (a is long x && b is long y) return x + y;
            return Num(a) + Num(b);
        }
        if (sa && sb) return (string)a + (string)b;
        var s = (string)(sa ? a : b);
        var n = sa ? b : a;
        // Any string shaped like a date gets n days added, even a varchar one, where SQL Server
        // would try to convert that varchar to int.
        if (IsDateText(s)) return FormatDate(ToDate(s).Value.AddDays(Num(n)));
        if (double.TryParse(s, NumberStyles.Float, Inv, out var sn)) { var r = sn + Num(n); return r == Math.Floor(r) && Math.Abs(r) < long.MaxValue ? (object)(long)r : r; }
        // A non-numeric string with a number is joined as text here, where SQL Server fails with
        // error 245.
        return sa ? s + Text(n) : Text(n) + s;
    }

    public static void Register(SqliteConnection c, Func<object> lastIdentity, Func<int> tranCount)
    {
        c.CreateFunction("getdate", () => FormatDate(DateTime.Now), false);
        c.CreateFunction("getutcdate", () => FormatDate(DateTime.UtcNow), false);
        // The value is rounded to datetime's 1/300 s by FormatDate, unlike SQL Server's
        // sysdatetime, which keeps datetime2's 100 ns precision.
        c.CreateFunction("sysdatetime", () => FormatDate(DateTime.Now), false);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("last_identity", () => lastIdentity(), false);
        c.CreateFunction("trancount", () => (long)tranCount(), false);
        c.CreateFunction("tsql_add", (object a, object b) => Add(a, b), true);
        c.CreateFunction("tsql_convert", (string t, object v) => Convert_(t, N(v), null), true);
        c.CreateFunction("tsql_convert", (string t, object v, object s) => Convert_(t, N(v), N(s)), true);
        c.CreateFunction("len", (object s) => N(s) == null ? null : (object)(long)Text(s).TrimEnd(' ').Length, true);
        // Counts characters, so an nvarchar value gives half of SQL Server's byte count of two per
        // character.
        c.CreateFunction("datalength", (object s) => N(s) == null ? null : (object)(long)(s is byte[] bs ? bs.Length : Text(s).Length), true);
        c.CreateFunction("charindex", (object f, object s) => CharIndex(f, s, 1L), true);
        c.CreateFunction("charindex", (object f, object s, object st) => CharIndex(f, s, st), true);
        c.CreateFunction("substring", (object s, object st, object ln) => Substring(s, st, ln), true);
        c.CreateFunction("tsql_left", (object s, object n) => N(s) == null || N(n) == null ? null : Substring(s, 1L, n), true);
        c.CreateFunction("tsql_right", (object s, object n) =>
        {
            if (N(s) == null || N(n) == null) return null;
            // A negative count gives an empty string here, where SQL Server's RIGHT raises an
            // invalid length error.
            var t = Text(s); int k = Math.Max(0, (int)Num(n));
            return t.Length <= k ? t : t.Substring(t.Length - k);
        }, true);
        // A negative count gives an empty string here in space and replicate, where SQL Server
        // returns NULL.
        c.CreateFunction("space", (object n) => N(n) == null ? null : new string(' ', Math.Max(0, (int)Num(n))), true);
        c.CreateFunction("replicate", (object s, object n) => N(s) == null || N(n) == null ? null : string.Concat(Enumerable.Repeat(Text(s), Math.Max(0, (int)Num(n)))), true);
        c.CreateFunction("str", (object v) => Str(v, 10L, 0L), true);
        c.CreateFunction("str", (object v, object l) => Str(v, l, 0L), true);
        c.CreateFunction("str", (object v, object l, object d) => Str(v, l, d), true);
        c.CreateFunction("year", (object d) => N(d) == null ? null : (object)(long)ToDate(d).Value.Year, true);
        c.CreateFunction("month", (object d) => N(d) == null ? null : (object)(long)ToDate(d).Value.Month, true);
        c.CreateFunction("day", (object d) => N(d) == null ? null : (object)(long)ToDate(d).Value.Day, true);
        c.CreateFunction("datediff", (string p, object a, object b) => N(a) == null || N(b) == null ? null : (object)DateDiff(p, ToDate(a).Value, ToDate(b).Value), true);
        c.CreateFunction("dateadd", (string p, object n, object d) => N(n) == null || N(d) == null ? null : FormatDate(DateAdd(p, Num(n), ToDate(d).Value)), true);
        c.CreateFunction("datepart", (string p, object d) => N(d) == null ? null : (object)DatePart(p, ToDate(d).Value), true);
        c.CreateFunction("datename", (string p, object d) =>
        {
            if (N(d) == null) return null;
            var x = ToDate(d).Value;
            return p switch
            {
                "month" or "mm" or "m" => Months[x.Month - 1],
                "weekday" or "dw" => x.DayOfWeek.ToString(),
                _ => DatePart(p, x).ToString(Inv),
            };
        }, true);
    }

    static object CharIndex(object f, object s, object start)
    {
        if (N(f) == null || N(s) == null) return null;
        int st = Math.Max(1, (int)Num(N(start) ?? 1L));
        var t = Text(s);
        if (st > t.Length + 1) return 0L;
        return (long)(t.IndexOf(Text(f), st - 1, StringComparison.OrdinalIgnoreCase) + 1);
    }

    static object Substring(object s, object st, object ln)
    {
        if (N(s) == null || N(st) == null || N(ln) == null) return null;
        var t = Text(s);
        long a = (long)Num(st), n = (long)Num(ln);
        if (n < 0) throw Fail(537, "Invalid length parameter passed to the LEFT or SUBSTRING function.");
        long from = Math.Max(a, 1), to = Math.Min(a + n, t.Length + 1);   // [from, to)
        return to <= from ? "" : t.Substring((int)from - 1, (int)(to - from));
    }

    static object Str(object v, object l, object d)
    {
        if (N(v) == null) return null;
        var s = Math.Round(Num(v), (int)Num(d), MidpointRounding.AwayFromZero).ToString("F" + (int)Num(d), Inv);
        int len = (int)Num(l);
        return s.Length > len ? new string('*', len) : s.PadLeft(len);
    }
}
