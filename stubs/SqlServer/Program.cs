// A stand-in for SQL Server, for this project's tests and runs: it is not SQL Server.
// It answers Mono's System.Data.SqlClient on loopback (SQL Server Browser on UDP 127.0.0.1:1434,
// TDS 7.4 on TCP 127.0.0.1:PORT), turns the T-SQL it gets into SQLite's and runs it on one SQLite
// file per database, logging each statement it runs (as sent and as run) to stdout.
//
// Usage: SqlServerStandIn --port N --data DIR [--schema DIR]
//   --data    folder of the SQLite files, one per database name (LOGIN7 initial catalog)
//   --schema  folder of T-SQL files (run in name order, batches split on GO lines) that create a
//             database the first time it is used
// Prints "ready" once it listens; ends on SIGTERM or SIGINT.
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        int port = 0;
        string data = null, schema = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        if (port <= 0 || data == null)
        {
            Console.Error.WriteLine("usage: SqlServerStandIn --port N --data DIR [--schema DIR]");
            return 2;
        }
        Directory.CreateDirectory(data);
        Engine.DataDir = Path.GetFullPath(data);
        Engine.SchemaDir = schema == null ? null : Path.GetFullPath(schema);

        var stop = new ManualResetEventSlim();
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
        using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Set(); });

        var tcp = new TcpListener(IPAddress.Loopback, port);
        tcp.Start();
        UdpClient udp = null;
        try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)); }
        catch (SocketException e) { Engine.Log($"UDP 127.0.0.1:1434 is taken ({e.Message}): no SQL Server Browser answers; carrying on with TCP {port}"); }

        var sessions = new List<TcpClient>();
        new Thread(() => Accept(tcp, sessions)) { IsBackground = true }.Start();
        if (udp != null) new Thread(() => Browser(udp, port)) { IsBackground = true }.Start();

        Engine.Log($"SQL Server stand-in on 127.0.0.1:{port}, data {Engine.DataDir}, schema {Engine.SchemaDir}");
        Console.WriteLine("ready");
        stop.Wait();

        Engine.Log("stopping");
        tcp.Stop();
        udp?.Close();
        lock (sessions) foreach (var s in sessions) s.Close();
        Thread.Sleep(200);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        return 0;
    }

    static void Accept(TcpListener tcp, List<TcpClient> sessions)
    {
        while (true)
        {
            TcpClient c;
            try { c = tcp.AcceptTcpClient(); } catch { return; }
            c.NoDelay = true;
            lock (sessions) sessions.Add(c);
            new Thread(() =>
            {
                string who = c.Client.RemoteEndPoint?.ToString() ?? "?";
                Engine.Log($"[{who}] connected");
                try { using var s = new TdsSession(c.GetStream(), who); s.Run(); }
                catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
                catch (Exception e) { Engine.Log($"[{who}] {e}"); }
                finally { c.Close(); lock (sessions) sessions.Remove(c); Engine.Log($"[{who}] disconnected"); }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>SQL Server Browser: CLNT_UCAST_INST (0x04 name 0x00) gets SVR_RESP (0x05) with the TCP port.</summary>
    static void Browser(UdpClient udp, int port)
    {
        while (true)
        {
            IPEndPoint from = new(IPAddress.Any, 0);
            byte[] req;
            try { req = udp.Receive(ref from); } catch { return; }
            if (req.Length == 0 || (req[0] != 0x04 && req[0] != 0x03 && req[0] != 0x02)) continue;
            string inst = req[0] == 0x04 ? Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0') : "SQLEXPRESS";
            if (inst.Length == 0) inst = "SQLEXPRESS";
            var text = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;{inst.ToUpperInvariant()};IsClustered;No;Version;15.0.2000.5;tcp;{port};;");
            var resp = new byte[3 + text.Length];
            resp[0] = 0x05; resp[1] = (byte)(text.Length & 0xFF); resp[2] = (byte)(text.Length >> 8);
            text.CopyTo(resp, 3);
            Engine.Log($"browser: instance {inst} -> tcp {port}");
            try { udp.Send(resp, resp.Length, from); } catch { }
        }
    }
}
