/*
 * Each connection is served on its own task against one shared Database. The session reads one
 * whole message, answers it completely and only then reads the next, so requests never overlap
 * within a connection.
 */
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// One client connection: PRELOGIN, LOGIN7, SQL batches and RPC calls (stored procedures by
    /// name, and sp_executesql for parameterized commands). Results go back as COLMETADATA, ROW
    /// and DONE tokens, failures as an ERROR token.
    /// </summary>
    public class TdsSession
    {
        private const int PacketSize = 4096;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly Database database;

        public TdsSession(TcpClient client, Database database)
        {
            this.client = client;
            this.database = database;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte[] message;
                byte type;
                while ((message = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case 0x12: Send(0x04, PreloginResponse()); break;
                        // The LOGIN7 message is ignored, so user, password, requested packet size
                        // and initial database have no effect, unlike SQL Server, which checks the
                        // login and switches to the named database.
                        case 0x10: Send(0x04, LoginResponse()); break;
                        case 0x01: Send(0x04, Respond(false, () => ExecuteBatch(message))); break;
                        case 0x03: Send(0x04, Respond(true, () => ExecuteRpc(message))); break;
                        // Requests run to completion one at a time, so an attention only gets its
                        // acknowledging DONE; no running command is stopped as on SQL Server.
                        case 0x06: Send(0x04, Done(0xFD, DoneAttention, 0, 0)); break;
                        // A transaction manager request, which SqlClient sends for
                        // BeginTransaction, also lands here, so SqlTransaction fails where SQL
                        // Server would start a transaction.
                        default: Send(0x04, Respond(false, () => throw new NotSupportedException("TDS message type " + type + " is not supported."))); break;
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                client.Close();
            }
        }

        private byte[] ReadMessage(out byte type)
        {
            type = 0;
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                if (!ReadExactly(header)) return null;
                type = header[0];
                byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExactly(data)) return null;
                message.Write(data, 0, data.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private bool ReadExactly(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0) return false;
            }
            return true;
        }

        private void Send(byte type, byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + length == data.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Array.Copy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < data.Length);
        }

        private static byte[] PreloginResponse()
        {
            // VERSION, ENCRYPTION (2: not supported, so the session stays in the clear), INSTOPT, THREADID, MARS.
            byte[][] options = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            MemoryStream data = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                data.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            data.WriteByte(0xFF);
            foreach (byte[] option in options) data.Write(option, 0, option.Length);
            return data.ToArray();
        }

        private static byte[] LoginResponse()
        {
            TokenWriter w = new TokenWriter();
            w.EnvChange(1, BVarChar("Fendezo"), BVarChar("master"));
            w.EnvChange(7, Concat(new byte[] { 5 }, Collation), new byte[] { 0 });
            w.EnvChange(4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
            byte[] name = BVarChar("BrameNo SQL stand-in");
            w.Byte(0xAD);
            w.UShort((ushort)(1 + 4 + name.Length + 4));
            w.Byte(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Bytes(name);
            w.Bytes(new byte[] { 16, 0, 0, 0 });
            w.Bytes(Done(0xFD, 0, 0, 0));
            return w.ToArray();
        }

        /// <summary>
        /// Runs the work and writes its tokens; a failure becomes an ERROR token, so that the
        /// client raises a SqlException with the database's message.
        /// </summary>
        private static byte[] Respond(bool procedure, Func<byte[]> work)
        {
            try
            {
                return work();
            }
            catch (Exception ex)
            {
                TokenWriter w = new TokenWriter();
                byte[] text = UsVarChar(ex.Message);
                byte[] server = BVarChar("BrameNo");
                w.Byte(0xAA);
                w.UShort((ushort)(4 + 1 + 1 + text.Length + server.Length + 1 + 4));
                w.Int(50000);
                w.Byte(1);
                w.Byte(16);
                w.Bytes(text);
                w.Bytes(server);
                w.Byte(0);
                w.Int(1);
                w.Bytes(Done(procedure ? (byte)0xFE : (byte)0xFD, DoneError, 0, 0));
                return w.ToArray();
            }
        }

        private byte[] ExecuteBatch(byte[] message)
        {
            int start = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
            List<ResultSet> results = database.Execute(sql, new Dictionary<string, object>(), out int affected);
            TokenWriter w = new TokenWriter();
            foreach (ResultSet result in results) WriteResult(w, result, 0xFD);
            w.Bytes(Done(0xFD, DoneCount, 0, affected));
            return w.ToArray();
        }

        private byte[] ExecuteRpc(byte[] message)
        {
            TdsReader r = new TdsReader(message, BitConverter.ToInt32(message, 0));
            ushort nameLength = r.UShort();
            string name = nameLength == 0xFFFF ? "#" + r.UShort() : r.Chars(nameLength);
            r.UShort();
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            while (!r.End)
            {
                string parameter = r.Chars(r.Byte());
                r.Byte();
                values.Add(new KeyValuePair<string, object>(parameter, r.Value()));
            }

            List<ResultSet> results;
            int affected;
            if (name == "#10" || name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // @stmt and @params come first, by position; the command's own values follow.
                results = database.Execute((string)values[0].Value, values.Skip(2).ToDictionary(v => v.Key, v => v.Value), out affected);
            }
            else if (name.StartsWith("#"))
            {
                throw new NotSupportedException("System procedure " + name + " is not supported.");
            }
            else
            {
                results = database.ExecuteProcedure(name, values.ToDictionary(v => v.Key, v => v.Value), out affected);
            }

            TokenWriter w = new TokenWriter();
            foreach (ResultSet result in results) WriteResult(w, result, 0xFF);
            w.Bytes(Done(0xFF, DoneCount | DoneMore, 0, affected));
            // The return status is always 0 and no RETURNVALUE tokens follow, so a procedure's
            // RETURN value and output parameters never reach the client, unlike SQL Server.
            w.Byte(0x79);
            w.Int(0);
            w.Bytes(Done(0xFE, 0, 0, 0));
            return w.ToArray();
        }

        private static void WriteResult(TokenWriter w, ResultSet result, byte doneToken)
        {
            int count = result.Names.Length;
            char[] kinds = new char[count];
            w.Byte(0x81);
            w.UShort((ushort)count);
            for (int i = 0; i < count; i++)
            {
                kinds[i] = Kind(result, i);
                w.Int(0);
                w.UShort(0x0001);
                switch (kinds[i])
                {
                    case 'b': w.Bytes(new byte[] { 0x68, 1 }); break;
                    case 'i': w.Bytes(new byte[] { 0x26, 4 }); break;
                    case 'l': w.Bytes(new byte[] { 0x26, 8 }); break;
                    case 'f': w.Bytes(new byte[] { 0x6D, 8 }); break;
                    case 'd': w.Bytes(new byte[] { 0x6F, 8 }); break;
                    case 'm': w.Byte(0xE7); w.UShort(0xFFFF); w.Bytes(Collation); break;
                    default: w.Byte(0xE7); w.UShort(8000); w.Bytes(Collation); break;
                }
                w.Bytes(BVarChar(result.Names[i]));
            }
            foreach (object[] row in result.Rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < count; i++) WriteValue(w, kinds[i], row[i]);
            }
            w.Bytes(Done(doneToken, DoneCount | DoneMore, 0xC1, result.Rows.Count));
        }

        /// <summary>
        /// The column's TDS type from its declared type, else from its first value: b bit,
        /// i int, l bigint, f float, d datetime, s nvarchar(4000), m nvarchar(max).
        /// </summary>
        private static char Kind(ResultSet result, int column)
        {
            // SQLite's declared types decide the column type, unlike SQL Server, which sends each
            // column's own type. INTEGER comes back as bigint rather than int. DECIMAL or NUMERIC
            // comes back as float, bigint or nvarchar, depending on the first non-null value.
            // SqlClient then yields Int64, Double or String where a real server gives Int32 or
            // Decimal.
            string declared = (result.DeclaredTypes[column] ?? "").ToUpperInvariant();
            object first = result.Rows.Select(row => row[column]).FirstOrDefault(value => !(value is DBNull));
            if (declared.Contains("BIT") || declared.Contains("BOOL")) return 'b';
            if (declared.Contains("DATE")) return 'd';
            if (declared == "INT") return 'i';
            if (declared.Contains("INT")) return 'l';
            if (declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB")) return 'f';
            if (declared.Contains("CHAR") || declared.Contains("TEXT") || first == null || first is string)
            {
                return result.Rows.Any(row => row[column] is string text && text.Length > 4000) ? 'm' : 's';
            }
            return first is double ? 'f' : 'l';
        }

        private static void WriteValue(TokenWriter w, char kind, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (kind)
            {
                case 'b':
                    if (isNull) w.Byte(0); else { w.Byte(1); w.Byte((byte)(Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0)); }
                    break;
                case 'i':
                    if (isNull) w.Byte(0); else { w.Byte(4); w.Int(Convert.ToInt32(value, CultureInfo.InvariantCulture)); }
                    break;
                case 'l':
                    if (isNull) w.Byte(0); else { w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToInt64(value, CultureInfo.InvariantCulture))); }
                    break;
                case 'f':
                    if (isNull) w.Byte(0); else { w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(value, CultureInfo.InvariantCulture))); }
                    break;
                case 'd':
                    if (isNull) { w.Byte(0); break; }
                    DateTime date = DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    w.Byte(8);
                    w.Int((date.Date - Epoch1900).Days);
                    w.Int((int)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case 'm':
                    if (isNull) { w.Bytes(BitConverter.GetBytes(ulong.MaxValue)); break; }
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    w.Bytes(BitConverter.GetBytes((ulong)text.Length));
                    if (text.Length > 0) { w.Int(text.Length); w.Bytes(text); }
                    w.Int(0);
                    break;
                default:
                    if (isNull) { w.UShort(0xFFFF); break; }
                    byte[] chars = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    w.UShort((ushort)chars.Length);
                    w.Bytes(chars);
                    break;
            }
        }

        private static byte[] Done(byte token, ushort status, ushort command, long count)
        {
            TokenWriter w = new TokenWriter();
            w.Byte(token);
            w.UShort(status);
            w.UShort(command);
            w.Bytes(BitConverter.GetBytes(count));
            return w.ToArray();
        }

        private static byte[] BVarChar(string text) => Concat(new[] { (byte)text.Length }, Encoding.Unicode.GetBytes(text));

        private static byte[] UsVarChar(string text) => Concat(BitConverter.GetBytes((ushort)text.Length), Encoding.Unicode.GetBytes(text));

        private static byte[] Concat(byte[] a, byte[] b) => a.Concat(b).ToArray();

        private class TokenWriter
        {
            private readonly MemoryStream data = new MemoryStream();

            public void Byte(byte value) => data.WriteByte(value);
            public void UShort(ushort value) => Bytes(BitConverter.GetBytes(value));
            public void Int(int value) => Bytes(BitConverter.GetBytes(value));
            public void Bytes(byte[] value) => data.Write(value, 0, value.Length);

            public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
            {
                Byte(0xE3);
                UShort((ushort)(1 + newValue.Length + oldValue.Length));
                Byte(type);
                Bytes(newValue);
                Bytes(oldValue);
            }

            public byte[] ToArray() => data.ToArray();
        }
    }
}
