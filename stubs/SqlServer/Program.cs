// Stand-in for SQL Server: SQL Server cannot run on these machines and the project's stored
// procedures are not in it. This program speaks the part of TDS 7.4 that Mono's SqlClient sends on
// loopback (PRELOGIN, LOGIN7, SQL batch, RPC, transaction-manager requests, attention). For a stored
// procedure it answers the result sets in DATA_FOLDER/PROC_NAME.json (a JSON array of result sets,
// each an array of row objects) and appends each call to DATA_FOLDER/calls.jsonl. It holds none of
// the product's logic: the rows are input from whoever runs it.
// Usage: dotnet run --project stubs/SqlServer -- PORT DATA_FOLDER
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

static class Program
{
    static string dataFolder;
    static readonly object callsLock = new object();
    static long transactionCounter;
    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, List<string>> tables = new System.Collections.Concurrent.ConcurrentDictionary<string, List<string>>();

    static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        dataFolder = args[1];
        Directory.CreateDirectory(dataFolder);
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        try
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                string bulkTable = null;
                while (true)
                {
                    (byte type, byte[] message) = ReadMessage(stream);
                    if (message == null) return;
                    byte[] reply = type switch
                    {
                        0x12 => PreLoginReply(),
                        0x10 => LoginReply(message),
                        0x01 => Batch(message, ref bulkTable),
                        0x07 => BulkLoad(message, bulkTable),
                        0x03 => Rpc(message),
                        0x0E => TransactionRequest(message),
                        0x06 => Done(0xFD, 0x0020, 0, 0),
                        _ => throw new InvalidDataException("TDS packet type " + type)
                    };
                    WriteMessage(stream, reply);
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is SocketException)
        {
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }

    static (byte, byte[]) ReadMessage(Stream stream)
    {
        MemoryStream message = new MemoryStream();
        byte type = 0;
        while (true)
        {
            byte[] header = ReadExactly(stream, 8);
            if (header == null) return (0, null);
            type = header[0];
            int length = (header[2] << 8) | header[3];
            byte[] body = ReadExactly(stream, length - 8);
            if (body == null) return (0, null);
            message.Write(body);
            if ((header[1] & 0x01) != 0) return (type, message.ToArray());
        }
    }

    static byte[] ReadExactly(Stream stream, int count)
    {
        byte[] buffer = new byte[count];
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return null;
            read += n;
        }
        return buffer;
    }

    static void WriteMessage(Stream stream, byte[] message)
    {
        const int size = 4096 - 8;
        byte packetId = 1;
        for (int offset = 0; offset == 0 || offset < message.Length; offset += size)
        {
            int length = Math.Min(size, message.Length - offset);
            bool last = offset + length >= message.Length;
            byte[] packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(message, offset, packet, 8, length);
            stream.Write(packet);
        }
        stream.Flush();
    }

    static byte[] PreLoginReply()
    {
        // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the terminator
        byte[][] values = { new byte[] { 16, 0, 0x10, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        MemoryStream reply = new MemoryStream();
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            reply.WriteByte((byte)i);
            reply.WriteByte((byte)(offset >> 8));
            reply.WriteByte((byte)offset);
            reply.WriteByte((byte)(values[i].Length >> 8));
            reply.WriteByte((byte)values[i].Length);
            offset += values[i].Length;
        }
        reply.WriteByte(0xFF);
        foreach (byte[] value in values) reply.Write(value);
        return reply.ToArray();
    }

    /// <summary>
    /// Any login is accepted: the user name and password are never read. The database named in
    /// LOGIN7 (offset and character count at bytes 68 and 70) is reported as current without any
    /// check, whereas SQL Server checks both and answers a login failure.
    /// </summary>
    static byte[] LoginReply(byte[] login)
    {
        int databaseOffset = BitConverter.ToUInt16(login, 68);
        int databaseLength = BitConverter.ToUInt16(login, 70);
        string database = Encoding.Unicode.GetString(login, databaseOffset, databaseLength * 2);
        MemoryStream reply = new MemoryStream();
        EnvChange(reply, 1, BVarChar(database), BVarChar("master"));
        EnvChange(reply, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
        // The packet size is reported as 4096 whatever size the client asked for in LOGIN7, and
        // WriteMessage splits replies at that size. SQL Server can instead agree to the size the
        // client requests.
        EnvChange(reply, 4, BVarChar("4096"), BVarChar("4096"));
        MemoryStream ack = new MemoryStream();
        ack.WriteByte(1);
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.Write(BVarChar("ALRILIX SQL Server stand-in"));
        ack.Write(new byte[] { 16, 0, 0x10, 0 });
        Token(reply, 0xAD, ack.ToArray());
        reply.Write(Done(0xFD, 0, 0, 0));
        return reply.ToArray();
    }

    // A batch is recorded; "SELECT * FROM [TABLE]" answers the result sets in DATA_FOLDER/TABLE.json.
    // For a bulk copy it remembers the columns of each CREATE TABLE, answers SqlBulkCopy's question
    // for a table's columns with them, and takes the table of "insert bulk".
    static byte[] Batch(byte[] message, ref string bulkTable)
    {
        int offset = BitConverter.ToInt32(message, 0);
        string text = Encoding.Unicode.GetString(message, offset, message.Length - offset);
        Record(new JsonObject { ["batch"] = text });
        MemoryStream reply = new MemoryStream();
        Match select = Regex.Match(text, @"^\s*SELECT\s+\*\s+FROM\s+\[?(\w+)\]?\s*$", RegexOptions.IgnoreCase);
        Match question = Regex.Match(text, @"^select @@trancount; SET FMTONLY ON select \* from \[?(\w+)\]?", RegexOptions.IgnoreCase);
        Match insert = Regex.Match(text, @"^\s*insert bulk\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
        string file = Path.Combine(dataFolder, select.Groups[1].Value + ".json");
        Remember(text);
        if (select.Success && File.Exists(file))
        {
            foreach (JsonNode resultSet in JsonNode.Parse(File.ReadAllText(file)).AsArray())
            {
                int rows = ResultSet(reply, resultSet.AsArray());
                reply.Write(Done(0xFD, 0x0011, 0xC1, rows));
            }
        }
        else if (question.Success)
        {
            List<string> columns = tables.TryGetValue(question.Groups[1].Value, out List<string> known) ? known : new List<string>();
            // @@TRANCOUNT is always answered as 0, even after TransactionRequest has begun a
            // transaction on this connection.
            ResultSet(reply, new JsonArray(new JsonObject { ["TRANCOUNT"] = 0 }));
            reply.Write(Done(0xFD, 0x0011, 0xC1, 1));
            // With no rows to look at, Kind gives every remembered column NVARCHAR(MAX).
            // SqlBulkCopy therefore sees each column as text, whatever type the CREATE TABLE
            // declared.
            ResultSet(reply, new JsonArray(), columns);
            reply.Write(Done(0xFD, 0x0011, 0xC1, 0));
            JsonArray collations = new JsonArray(columns.Select((column, i) => (JsonNode)new JsonObject { ["colid"] = i + 1, ["name"] = column, ["tds_collation"] = null, ["collation_name"] = "SQL_Latin1_General_CP1_CI_AS" }).ToArray());
            ResultSet(reply, collations);
            reply.Write(Done(0xFD, 0x0011, 0xC1, columns.Count));
        }
        else if (insert.Success)
        {
            bulkTable = insert.Groups[1].Value;
        }
        // Any other batch runs nothing and gets only this final DONE, with no row count and no
        // error. An UPDATE, DELETE or CREATE therefore reports success without effect.
        reply.Write(Done(0xFD, 0, 0, 0));
        return reply.ToArray();
    }

    static void Remember(string text)
    {
        // No table is created. Only the column names written in square brackets are kept, for the
        // bulk-copy question in Batch, and a later CREATE TABLE of the same name replaces them.
        Match create = Regex.Match(text ?? "", @"CREATE\s+TABLE\s+\[?(\w+)\]?\s*\((.*)\)", RegexOptions.IgnoreCase);
        if (create.Success)
            tables[create.Groups[1].Value] = Regex.Matches(create.Groups[2].Value, @"\[([^\]]+)\]").Select(column => column.Groups[1].Value).ToList();
    }

    // The rows of a bulk copy: COLMETADATA, ROWs, DONE. Recorded as {"bulk": TABLE, "rows": [...]}.
    static byte[] BulkLoad(byte[] message, string table)
    {
        TdsReader reader = new TdsReader(message);
        List<(string Name, (byte, int, int) Info)> columns = new List<(string, (byte, int, int))>();
        JsonArray rows = new JsonArray();
        while (reader.Position < message.Length)
        {
            byte token = reader.Byte();
            if (token == 0x81)
            {
                int count = reader.UInt16();
                for (int i = 0; i < count; i++)
                {
                    reader.Position += 6;
                    (byte, int, int) info = reader.TypeInfo();
                    columns.Add((reader.Unicode(reader.Byte()), info));
                }
            }
            else if (token == 0xD1)
            {
                JsonObject row = new JsonObject();
                foreach ((string name, (byte, int, int) info) in columns) row[name] = reader.Value(info);
                rows.Add(row);
            }
            else
            {
                break;
            }
        }
        int count2 = rows.Count;
        // Bulk-copied rows are only recorded, not kept. A later SELECT of the table still answers
        // from its JSON file and never returns these rows.
        Record(new JsonObject { ["bulk"] = table, ["rows"] = rows });
        return Done(0xFD, 0x0010, 0x00, count2);
    }

    static byte[] TransactionRequest(byte[] message)
    {
        // Transactions have no effect, since nothing is stored. Begin hands out the next counter
        // value as the descriptor, while commit and rollback change nothing. Any other request
        // code is only recorded and answered with DONE.
        int offset = BitConverter.ToInt32(message, 0);
        int request = BitConverter.ToUInt16(message, offset);
        MemoryStream reply = new MemoryStream();
        byte[] descriptor = BitConverter.GetBytes(Interlocked.Increment(ref transactionCounter));
        byte[] withLength = new byte[9];
        withLength[0] = 8;
        Array.Copy(descriptor, 0, withLength, 1, 8);
        // 5: begin, 7: commit, 8: rollback
        if (request == 5) EnvChange(reply, 8, withLength, new byte[] { 0 });
        else if (request == 7) EnvChange(reply, 9, new byte[] { 0 }, withLength);
        else if (request == 8) EnvChange(reply, 10, new byte[] { 0 }, withLength);
        Record(new JsonObject { ["transaction"] = request == 5 ? "begin" : request == 7 ? "commit" : request == 8 ? "rollback" : request.ToString() });
        reply.Write(Done(0xFD, 0, 0, 0));
        return reply.ToArray();
    }

    static byte[] Rpc(byte[] message)
    {
        TdsReader reader = new TdsReader(message);
        reader.Position = BitConverter.ToInt32(message, 0);
        int nameLength = reader.UInt16();
        string procedure = nameLength == 0xFFFF ? "sp_" + reader.UInt16() : reader.Unicode(nameLength).Trim().Replace("[", "").Replace("]", "");
        if (procedure == "sp_10") procedure = "sp_executesql";
        reader.UInt16();
        JsonObject parameters = new JsonObject();
        // Reading stops at the batch separator, so only the first RPC of a request is handled and
        // any later RPCs in the same message get no reply. SQL Server runs each of them.
        while (reader.Position < message.Length && message[reader.Position] != 0xFF && message[reader.Position] != 0x80)
        {
            string name = reader.Unicode(reader.Byte());
            if (name == "") name = procedure == "sp_executesql" ? (parameters.Count == 0 ? "@stmt" : "@params") : "@" + parameters.Count;
            reader.Byte();
            parameters[name] = reader.Value();
        }
        Record(new JsonObject { ["procedure"] = procedure, ["parameters"] = parameters.DeepClone() });
        if (procedure == "sp_executesql") Remember((string)parameters["@stmt"]);

        MemoryStream reply = new MemoryStream();
        string file = Path.Combine(dataFolder, procedure + ".json");
        if (File.Exists(file))
        {
            foreach (JsonNode resultSet in JsonNode.Parse(File.ReadAllText(file)).AsArray())
            {
                int rows = ResultSet(reply, resultSet.AsArray());
                reply.Write(Done(0xFF, 0x0011, 0xC1, rows));
            }
        }
        // A procedure with no JSON file answers no result set and still succeeds, where SQL Server
        // reports that the procedure cannot be found. The return status is always 0, and output
        // parameters are never sent back.
        Token(reply, 0x79, new byte[4], false);
        reply.Write(Done(0xFE, 0, 0xE0, 0));
        return reply.ToArray();
    }

    static int ResultSet(MemoryStream reply, JsonArray rows, List<string> fixedColumns = null)
    {
        List<string> columns = fixedColumns ?? new List<string>();
        foreach (JsonNode row in rows)
            foreach (KeyValuePair<string, JsonNode> cell in row.AsObject())
                if (!columns.Contains(cell.Key)) columns.Add(cell.Key);
        // a result set without columns still gets one, so that the client keeps it as a table
        if (columns.Count == 0) columns.Add("COLUMN1");
        char[] kinds = columns.Select(column => Kind(rows.Select(row => row.AsObject()[column]))).ToArray();

        MemoryStream meta = new MemoryStream();
        meta.Write(BitConverter.GetBytes((ushort)columns.Count));
        for (int i = 0; i < columns.Count; i++)
        {
            meta.Write(new byte[] { 0, 0, 0, 0, 0x09, 0x00 });
            meta.Write(kinds[i] switch
            {
                'i' => new byte[] { 0x26, 4 },
                'l' => new byte[] { 0x26, 8 },
                'f' => new byte[] { 0x6D, 8 },
                'b' => new byte[] { 0x68, 1 },
                't' => new byte[] { 0x6F, 8 },
                _ => new byte[] { 0xE7, 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 }
            });
            meta.Write(BVarChar(columns[i]));
        }
        reply.WriteByte(0x81);
        reply.Write(meta.ToArray());

        foreach (JsonNode row in rows)
        {
            reply.WriteByte(0xD1);
            for (int i = 0; i < columns.Count; i++)
            {
                row.AsObject().TryGetPropertyValue(columns[i], out JsonNode cell);
                if (cell == null)
                {
                    reply.Write(kinds[i] == 's' ? BitConverter.GetBytes(ulong.MaxValue) : new byte[] { 0 });
                    continue;
                }
                switch (kinds[i])
                {
                    case 'i': reply.WriteByte(4); reply.Write(BitConverter.GetBytes(cell.GetValue<int>())); break;
                    case 'l': reply.WriteByte(8); reply.Write(BitConverter.GetBytes(cell.GetValue<long>())); break;
                    case 'f': reply.WriteByte(8); reply.Write(BitConverter.GetBytes(cell.GetValue<double>())); break;
                    case 'b': reply.WriteByte(1); reply.WriteByte((byte)(cell.GetValue<bool>() ? 1 : 0)); break;
                    case 't':
                        DateTime time = DateTime.Parse(cell.GetValue<string>(), System.Globalization.CultureInfo.InvariantCulture);
                        reply.WriteByte(8);
                        reply.Write(BitConverter.GetBytes((time.Date - new DateTime(1900, 1, 1)).Days));
                        reply.Write(BitConverter.GetBytes((uint)Math.Round(time.TimeOfDay.TotalMilliseconds * 0.3)));
                        break;
                    default:
                        byte[] text = Encoding.Unicode.GetBytes(cell.GetValueKind() == JsonValueKind.String ? cell.GetValue<string>() : cell.ToJsonString());
                        reply.Write(BitConverter.GetBytes((ulong)text.Length));
                        if (text.Length > 0)
                        {
                            reply.Write(BitConverter.GetBytes(text.Length));
                            reply.Write(text);
                        }
                        reply.Write(BitConverter.GetBytes(0));
                        break;
                }
            }
        }
        return rows.Count;
    }

    // The column's type from its values: i INT, l BIGINT, f FLOAT, b BIT, t DATETIME (strings of the
    // form yyyy-MM-ddTHH:mm:ss), s NVARCHAR(MAX).
    static char Kind(IEnumerable<JsonNode> values)
    {
        List<JsonNode> present = values.Where(value => value != null).ToList();
        if (present.Count == 0) return 's';
        if (present.All(value => value.GetValueKind() == JsonValueKind.String && Regex.IsMatch(value.GetValue<string>(), @"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d(\.\d+)?$"))) return 't';
        if (present.All(value => value.GetValueKind() == JsonValueKind.True || value.GetValueKind() == JsonValueKind.False)) return 'b';
        if (!present.All(value => value.GetValueKind() == JsonValueKind.Number)) return 's';
        if (present.All(value => value.AsValue().TryGetValue(out int _))) return 'i';
        if (present.All(value => value.AsValue().TryGetValue(out long _))) return 'l';
        return 'f';
    }

    static void Record(JsonObject call)
    {
        lock (callsLock)
        {
            File.AppendAllText(Path.Combine(dataFolder, "calls.jsonl"), call.ToJsonString() + "\n");
        }
    }

    static byte[] Done(byte token, int status, int command, long rows)
    {
        MemoryStream done = new MemoryStream();
        done.WriteByte(token);
        done.Write(BitConverter.GetBytes((ushort)status));
        done.Write(BitConverter.GetBytes((ushort)command));
        done.Write(BitConverter.GetBytes(rows));
        return done.ToArray();
    }

    static void EnvChange(MemoryStream reply, byte type, byte[] newValue, byte[] oldValue)
    {
        Token(reply, 0xE3, new[] { type }.Concat(newValue).Concat(oldValue).ToArray());
    }

    static void Token(MemoryStream reply, byte token, byte[] body, bool withLength = true)
    {
        reply.WriteByte(token);
        if (withLength) reply.Write(BitConverter.GetBytes((ushort)body.Length));
        reply.Write(body);
    }

    static byte[] BVarChar(string text)
    {
        return new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text)).ToArray();
    }
}

// Reads the parameters of an RPC request: their TYPE_INFO and value, as a JSON value.
class TdsReader
{
    readonly byte[] data;
    public int Position;

    public TdsReader(byte[] data)
    {
        this.data = data;
    }

    public byte Byte() => data[Position++];

    public int UInt16()
    {
        Position += 2;
        return BitConverter.ToUInt16(data, Position - 2);
    }

    byte[] Bytes(int count)
    {
        byte[] bytes = new byte[count];
        Array.Copy(data, Position, bytes, 0, count);
        Position += count;
        return bytes;
    }

    public string Unicode(int characters) => Encoding.Unicode.GetString(Bytes(characters * 2));

    public JsonNode Value() => Value(TypeInfo());

    // TYPE_INFO: the type, its length (or precision) and scale.
    public (byte Type, int Length, int Scale) TypeInfo()
    {
        byte type = Byte();
        switch (type)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    int maxLength = UInt16();
                    Bytes(5);
                    return (type, maxLength, 0);
                }
            case 0xA5: case 0xAD: return (type, UInt16(), 0);
            case 0x26: case 0x68: case 0x6D: case 0x6F: return (type, Byte(), 0);
            case 0x6A: case 0x6C:
                {
                    int length = Byte();
                    Byte();
                    return (type, length, Byte());
                }
            case 0x28: return (type, 3, 0);
            case 0x2A: return (type, 0, Byte());
            default: throw new InvalidDataException("parameter type 0x" + type.ToString("X2"));
        }
    }

    public JsonNode Value((byte Type, int Length, int Scale) info)
    {
        switch (info.Type)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    byte[] bytes = info.Length == 0xFFFF ? Plp() : ShortBytes();
                    if (bytes == null) return null;
                    if (info.Type == 0xA5 || info.Type == 0xAD) return Convert.ToBase64String(bytes);
                    return info.Type == 0xA7 || info.Type == 0xAF ? Encoding.Latin1.GetString(bytes) : Encoding.Unicode.GetString(bytes);
                }
            case 0x26:
                {
                    int length = Byte();
                    if (length == 0) return null;
                    byte[] bytes = Bytes(length);
                    return length switch { 1 => bytes[0], 2 => BitConverter.ToInt16(bytes), 4 => BitConverter.ToInt32(bytes), _ => BitConverter.ToInt64(bytes) };
                }
            case 0x68:
                {
                    int length = Byte();
                    return length == 0 ? null : JsonValue.Create(Byte() != 0);
                }
            case 0x6D:
                {
                    int length = Byte();
                    if (length == 0) return null;
                    byte[] bytes = Bytes(length);
                    return length == 4 ? BitConverter.ToSingle(bytes) : BitConverter.ToDouble(bytes);
                }
            case 0x6A: case 0x6C:
                {
                    int length = Byte();
                    if (length == 0) return null;
                    bool positive = Byte() == 1;
                    byte[] magnitude = Bytes(length - 1);
                    decimal value = (decimal)new System.Numerics.BigInteger(magnitude, isUnsigned: true);
                    for (int i = 0; i < info.Scale; i++) value /= 10;
                    return positive ? value : -value;
                }
            case 0x28:
                {
                    int length = Byte();
                    if (length == 0) return null;
                    byte[] bytes = Bytes(3);
                    return new DateTime(1, 1, 1).AddDays(bytes[0] | (bytes[1] << 8) | (bytes[2] << 16)).ToString("yyyy-MM-dd");
                }
            case 0x6F:
                {
                    int length = Byte();
                    if (length == 0) return null;
                    byte[] bytes = Bytes(length);
                    DateTime value = length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes, 0)).AddMinutes(BitConverter.ToUInt16(bytes, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) * 10 / 3.0));
                    return value.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                }
            default:
                {
                    int length = Byte();
                    if (length == 0) return null;
                    byte[] bytes = Bytes(length);
                    long time = 0;
                    for (int i = length - 4; i >= 0; i--) time = (time << 8) | bytes[i];
                    for (int i = info.Scale; i < 7; i++) time *= 10;
                    int days = bytes[length - 3] | (bytes[length - 2] << 8) | (bytes[length - 1] << 16);
                    return new DateTime(1, 1, 1).AddDays(days).AddTicks(time).ToString("yyyy-MM-ddTHH:mm:ss.fff");
                }
        }
    }

    byte[] ShortBytes()
    {
        int length = UInt16();
        return length == 0xFFFF ? null : Bytes(length);
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(data, Position);
        Position += 8;
        if (total == ulong.MaxValue) return null;
        MemoryStream value = new MemoryStream();
        while (true)
        {
            int chunk = BitConverter.ToInt32(data, Position);
            Position += 4;
            if (chunk == 0) return value.ToArray();
            value.Write(Bytes(chunk));
        }
    }
}
