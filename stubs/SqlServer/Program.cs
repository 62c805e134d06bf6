// Stand-in for SQL Server (TDS): speaks enough TDS 7.x for SqlClient and runs each call on PostgreSQL.
// A stored procedure call "p" with parameters @a, @b becomes: SELECT * FROM p(a => $1, b => $2).
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

const int port = 1433;
string pg = "Host=127.0.0.1;Username=postgres;Database=postgres";
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--pg") pg = args[++i];
}
var ds = NpgsqlDataSource.Create(pg);
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, ds).Run()) { IsBackground = true }.Start();
}

// A TDS type: Id is the TDS type byte, Len the max length (or value length), then precision/scale.
record T(byte Id, int Len, byte Prec = 0, byte Scale = 0);

// One result of a PostgreSQL command, read fully into memory.
record Res(string[] Names, Type[] Types, List<object[]> Rows);

class Session(TcpClient tcp, NpgsqlDataSource ds)
{
    readonly NetworkStream net = tcp.GetStream();
    int packetSize = 4096;
    byte packetId;

    public void Run()
    {
        using (tcp)
            try { while (ReadMessage() is var (type, msg)) Send(Handle(type, msg)); }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
    }

    // Reads one whole message: the payloads of packets up to the one with the EOM status bit.
    (byte, byte[])? ReadMessage()
    {
        var body = new MemoryStream();
        var head = new byte[8];
        do
        {
            if (net.ReadAtLeast(head, 8, false) < 8) return null;
            var part = new byte[(head[2] << 8 | head[3]) - 8];
            net.ReadExactly(part);
            body.Write(part);
        } while ((head[1] & 1) == 0);
        return (head[0], body.ToArray());
    }

    // Sends a reply (packet type 4) split into packets of the negotiated size.
    void Send(byte[] data)
    {
        var o = new MemoryStream();
        int off = 0;
        do
        {
            int n = Math.Min(packetSize - 8, data.Length - off);
            bool last = off + n == data.Length;
            o.Write([4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++packetId, 0]);
            o.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        net.Write(o.ToArray());
    }

    byte[] Handle(byte type, byte[] msg)
    {
        var w = new TW();
        try
        {
            switch (type)
            {
                case 18: PreLogin(w); break;
                case 16: Login(msg, w); break;
                case 1: Call(msg, w, false); break;
                case 3: Call(msg, w, true); break;
                // Only prelogin, login, SQL batch and RPC messages are handled; attention,
                // transaction manager and other requests get an error reply here, where SQL Server
                // would cancel the running call or manage a transaction.
                default: throw new NotSupportedException($"TDS packet type {type}");
            }
        }
        catch (Exception e)
        {
            w = new TW();
            string text = e is PostgresException p ? p.MessageText : e.Message;
            w.Sized(0xAA, () =>
            {
                w.Write(50000); w.Write((byte)1); w.Write((byte)16);
                w.UV(text.Length > 4000 ? text[..4000] : text); w.BV("pg"); w.BV(""); w.Write(1);
            });
            w.Done(0xFD, 0x02, 0, 0);
        }
        return w.ToArray();
    }

    // PRELOGIN reply: VERSION, ENCRYPTION = 2 (not supported, so no TLS), INSTOPT = 0, MARS = 0.
    static void PreLogin(TW w)
    {
        byte[] ids = [0, 1, 2, 4], lens = [6, 1, 1, 1];
        int off = ids.Length * 5 + 1;
        for (int i = 0; i < ids.Length; off += lens[i++])
            w.Write([ids[i], (byte)(off >> 8), (byte)off, 0, lens[i]]);
        w.Write([0xFF, 16, 0, 0, 0, 0, 0, 2, 0, 0]);
    }

    // LOGIN7 reply: any login is accepted.
    void Login(byte[] m, TW w)
    {
        int size = BitConverter.ToInt32(m, 8);
        packetSize = size >= 512 && size <= 32767 ? size : 4096;
        string db = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), 2 * BitConverter.ToUInt16(m, 70));
        w.Env(1, db == "" ? "master" : db, "master");
        w.Sized(0xE3, () => { w.Write((byte)7); w.Write((byte)5); w.Write(TW.Collation); w.Write((byte)0); });
        w.Sized(0xAD, () =>
        {
            w.Write((byte)1);
            w.Write([m[7], m[6], m[5], m[4]]); // the client's own TDS version, big-endian
            w.BV("Microsoft SQL Server");
            w.Write([16, 0, 0, 0]);
        });
        w.Env(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    // SQL batch (rpc = false) or RPC request (rpc = true).
    void Call(byte[] m, TW w, bool rpc)
    {
        var r = new BinaryReader(new MemoryStream(m));
        r.BaseStream.Position = r.ReadUInt32(); // skip ALL_HEADERS
        // Each batch or RPC gets its own PostgreSQL connection, closed afterwards, so temp tables,
        // SET options and open transactions do not carry over to the next call as they would in a
        // SQL Server session.
        using var db = ds.OpenConnection();
        using var cmd = db.CreateCommand();
        var outs = new List<(int Ord, string Name, T Type)>();
        // The batch text reaches PostgreSQL with no translation from T-SQL, so only statements
        // both dialects accept will run.
        if (!rpc) cmd.CommandText = Encoding.Unicode.GetString(r.ReadBytes(m.Length - (int)r.BaseStream.Position));
        else
        {
            string proc = Str(r, r.ReadUInt16());
            r.ReadUInt16(); // option flags
            var args = new List<string>();
            for (int ord = 0; r.BaseStream.Position < m.Length; ord++)
            {
                string name = Str(r, r.ReadByte());
                byte status = r.ReadByte();
                var t = ReadType(r);
                object v = ReadValue(r, t) ?? DBNull.Value;
                // Output parameters are not passed to the function; their values come later from
                // the first result set's column of the same name, and parameters flagged as using
                // their default are dropped, unlike SQL Server, which passes both to the
                // procedure.
                if ((status & 1) != 0) outs.Add((ord, name, t));
                else if ((status & 2) == 0)
                {
                    args.Add($"{Ident(name)} => ${args.Count + 1}");
                    cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = Pg(t), Value = v });
                }
            }
            cmd.CommandText = $"SELECT * FROM {Ident(proc)}({string.Join(", ", args)})";
        }

        var results = Run(cmd, out int affected);
        byte done = rpc ? (byte)0xFF : (byte)0xFD; // DONEINPROC inside a procedure, DONE in a batch
        object[] outRow = null;
        for (int i = 0; i < results.Count; i++)
        {
            var res = results[i];
            // With output parameters, the first result set is used up as their source and sent
            // only as a row count; a lone column named rowcount likewise becomes a done count
            // instead of rows.
            if (i == 0 && outs.Count > 0)
            {
                outRow = res.Rows.FirstOrDefault();
                w.Done(done, 0x11, 0xC5, res.Rows.Count);
            }
            else if (res.Names is [var only] && only.Equals("rowcount", StringComparison.OrdinalIgnoreCase))
                w.Done(done, 0x11, 0xC5, Convert.ToInt64(res.Rows.FirstOrDefault()?[0] ?? 0L));
            else w.ResultSet(res, done);
        }
        if (!rpc && affected >= 0) w.Done(done, 0x11, 0xC5, affected);
        if (rpc)
        {
            w.Write((byte)0x79); w.Write(0); // RETURNSTATUS 0
            foreach (var (ord, name, t) in outs)
            {
                int col = outRow == null ? -1 : Array.FindIndex(results[0].Names,
                    c => c.Equals(name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
                w.Write((byte)0xAC); w.Write((ushort)ord); w.BV(name); w.Write((byte)1);
                w.Write(0); w.Write((ushort)1); w.Type(t);
                w.Value(t, col < 0 ? null : outRow[col]);
            }
        }
        w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0, 0, 0);
    }

    static List<Res> Run(NpgsqlCommand cmd, out int affected)
    {
        var list = new List<Res>();
        using var rd = cmd.ExecuteReader();
        do
        {
            int n = rd.FieldCount;
            if (n == 0 || n == 1 && rd.GetDataTypeName(0) == "void") { while (rd.Read()) { } continue; }
            var res = new Res(new string[n], new Type[n], []);
            for (int i = 0; i < n; i++) { res.Names[i] = rd.GetName(i); res.Types[i] = rd.GetFieldType(i); }
            while (rd.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                res.Rows.Add(row);
            }
            list.Add(res);
        } while (rd.NextResult());
        affected = rd.RecordsAffected;
        return list;
    }

    static string Ident(string name)
    {
        name = name.TrimStart('@');
        if (!Regex.IsMatch(name, "^[A-Za-z0-9_]+$")) throw new ArgumentException($"Invalid name '{name}'");
        return name;
    }

    static string Str(BinaryReader r, int chars) => Encoding.Unicode.GetString(r.ReadBytes(2 * chars));

    // Parameter types that arrive: nvarchar (0xE7, long ones as PLP), int (0x26), bit (0x68),
    // numeric (0x6C) and datetime (0x6F).
    static T ReadType(BinaryReader r)
    {
        byte id = r.ReadByte();
        if (id == 0xE7) { var t = new T(id, r.ReadUInt16()); r.ReadBytes(5); return t; }
        return id switch
        {
            0x6C => new T(id, r.ReadByte(), r.ReadByte(), r.ReadByte()),
            0x26 or 0x68 or 0x6F => new T(id, r.ReadByte()),
            _ => throw new NotSupportedException($"TDS parameter type 0x{id:X2}"),
        };
    }

    static object ReadValue(BinaryReader r, T t)
    {
        byte[] b;
        if (t.Id == 0xE7)
        {
            if (t.Len == 0xFFFF) b = ReadPlp(r);
            else { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
            return b == null ? null : Encoding.Unicode.GetString(b);
        }
        int len = r.ReadByte();
        if (len == 0) return null;
        b = r.ReadBytes(len);
        switch (t.Id)
        {
            case 0x26: return BitConverter.ToInt32(b);
            case 0x68: return b[0] != 0;
            case 0x6F: // days since 1900-01-01, then 1/300 seconds since midnight
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b))
                    .AddTicks((long)(BitConverter.ToUInt32(b, 4) * 10 / 3.0 + 0.5) * TimeSpan.TicksPerMillisecond);
            default: // numeric: sign byte (1 = positive), little-endian magnitude
                var mag = new byte[16];
                Array.Copy(b, 1, mag, 0, len - 1);
                if (BitConverter.ToInt32(mag, 12) != 0) throw new OverflowException("numeric value too large");
                return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), b[0] == 0, t.Scale);
        }
    }

    // PLP value: total length (all ones = NULL), then chunks each with its length, ending with a 0 length.
    static byte[] ReadPlp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var o = new MemoryStream();
        for (int n; (n = r.ReadInt32()) != 0;) o.Write(r.ReadBytes(n));
        return o.ToArray();
    }

    static NpgsqlDbType Pg(T t) => t.Id switch
    {
        0x26 => NpgsqlDbType.Integer,
        0x68 => NpgsqlDbType.Boolean,
        0x6C => NpgsqlDbType.Numeric,
        0x6F => NpgsqlDbType.Timestamp,
        _ => NpgsqlDbType.Unknown, // strings go untyped, so PostgreSQL casts them to the parameter's type
    };
}

// Token writer (little-endian, as TDS tokens are).
class TW() : BinaryWriter(new MemoryStream())
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    public byte[] ToArray() => ((MemoryStream)BaseStream).ToArray();
    public void BV(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void UV(string s) { Write((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    // A token followed by a 2-byte length of what body writes.
    public void Sized(byte token, Action body)
    {
        Write(token);
        long at = BaseStream.Position;
        Write((ushort)0);
        body();
        long end = BaseStream.Position;
        BaseStream.Position = at;
        Write((ushort)(end - at - 2));
        BaseStream.Position = end;
    }

    public void Env(byte type, string now, string was) => Sized(0xE3, () => { Write(type); BV(now); BV(was); });

    // DONE (0xFD), DONEPROC (0xFE), DONEINPROC (0xFF). Status: 1 more, 2 error, 0x10 count, 0x20 attention.
    public void Done(byte token, int status, int curCmd, long count)
    {
        Write(token); Write((ushort)status); Write((ushort)curCmd); Write(count);
    }

    public void ResultSet(Res res, byte done)
    {
        int n = res.Names.Length;
        var types = new T[n];
        for (int c = 0; c < n; c++) types[c] = ColType(res.Types[c], res.Rows.Select(row => row[c]).Where(v => v != null).ToList());
        Write((byte)0x81); Write((ushort)n);
        for (int c = 0; c < n; c++) { Write(0); Write((ushort)1); Type(types[c]); BV(res.Names[c]); }
        foreach (var row in res.Rows)
        {
            Write((byte)0xD1);
            for (int c = 0; c < n; c++) Value(types[c], row[c]);
        }
        Done(done, 0x11, 0xC1, res.Rows.Count);
    }

    // Result column types that db/ functions return: integer, timestamp, numeric and text.
    static T ColType(Type ft, List<object> vals)
    {
        // Any other .NET type, such as long, bool or double, goes out as nvarchar text in the
        // invariant culture, where SQL Server would send a bigint, bit or float column.
        if (ft == typeof(int)) return new T(0x26, 4);
        if (ft == typeof(DateTime)) return new T(0x6F, 8);
        if (ft == typeof(decimal))
        {   // a scale that fits every value, while the integer digits still fit in 38
            int scale = 0, digits = 1;
            foreach (decimal d in vals) { scale = Math.Max(scale, d.Scale); digits = Math.Max(digits, Math.Abs(Math.Truncate(d)).ToString().Length); }
            return new T(0x6C, 17, 38, (byte)Math.Min(scale, 38 - digits));
        }
        return new T(0xE7, vals.Any(v => Text(v).Length > 4000) ? 0xFFFF : 8000);
    }

    public void Type(T t)
    {
        Write(t.Id);
        if (t.Id == 0xE7) { Write((ushort)t.Len); Write(Collation); return; }
        Write((byte)t.Len);
        if (t.Id == 0x6C) { Write(t.Prec); Write(t.Scale); }
    }

    static string Text(object v) => v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);

    public void Value(T t, object v)
    {
        if (t.Id == 0xE7)
        {
            var b = v == null ? null : Encoding.Unicode.GetBytes(Text(v));
            if (t.Len != 0xFFFF) { Write((ushort)(b?.Length ?? 0xFFFF)); if (b != null) Write(b); }
            else if (b == null) Write(ulong.MaxValue);
            else { Write((ulong)b.Length); if (b.Length > 0) { Write(b.Length); Write(b); } Write(0); }
            return;
        }
        if (v == null) { Write((byte)0); return; }
        Write((byte)t.Len);
        switch (t.Id)
        {
            case 0x26: Write(Convert.ToInt32(v)); break;
            case 0x6F: // days since 1900-01-01, then 1/300 seconds since midnight
                var dt = (DateTime)v;
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                Write(days); Write((uint)ticks);
                break;
            default: // numeric: sign, then 16 bytes of magnitude at the column's scale
                decimal d = Convert.ToDecimal(v);
                var mag = BigInteger.Parse(Math.Abs(d).ToString("F" + t.Scale, CultureInfo.InvariantCulture).Replace(".", ""));
                var bytes = new byte[16];
                mag.ToByteArray(true).CopyTo(bytes, 0);
                Write((byte)(d < 0 ? 0 : 1)); Write(bytes);
                break;
        }
    }
}
