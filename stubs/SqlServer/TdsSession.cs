// Stand-in for SQL Server, which can't run on these machines: one TDS client connection, its
// requests parsed and run on the connection's own SQLite connection, the results sent back as
// TDS tokens (every column as a nullable nvarchar(4000)).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal sealed class TdsSession
    {
        private const int PacketSize = 4096;

        /// <summary>
        /// This reply is sent whatever the client's pre-login packet asks for, whereas SQL Server
        /// answers the client's options, such as encryption, in its own reply.
        /// </summary>
        private static readonly byte[] PreloginReply =
        {
            0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF,
            0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02
        };

        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private static long lastDescriptor;

        private readonly TcpClient client;
        private readonly string connectionString;
        private NetworkStream stream;
        private SqliteConnection db;
        private long descriptor;

        public TdsSession(TcpClient client, string connectionString)
        {
            this.client = client;
            this.connectionString = connectionString;
        }

        public void Run()
        {
            try
            {
                stream = client.GetStream();
                byte type;
                byte status;
                byte[] payload;
                while (ReadMessage(out type, out status, out payload))
                {
                    var reply = new TokenWriter(type == 0x03);
                    Handle(type, status, payload, reply);
                    Send(reply.ToArray());
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                // The client went away: close quietly.
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("connection dropped: " + ex.Message);
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
                client.Close();
            }
        }

        private void Handle(byte type, byte status, byte[] p, TokenWriter reply)
        {
            // Only an open transaction is rolled back on reset, while SQL Server's connection
            // reset also clears the rest of the session state, such as temporary tables and SET
            // options.
            if ((status & 0x08) != 0 && descriptor != 0)
            {
                // Reset connection: a pooled connection was reopened, end its open transaction.
                TryRun("ROLLBACK");
                descriptor = 0;
            }
            switch (type)
            {
                case 0x12:
                    reply.Raw(PreloginReply);
                    break;
                case 0x10:
                    // The login payload is never read, so no user name or password is checked and
                    // no database is chosen, unlike SQL Server, which authenticates each login.
                    db = Program.OpenDatabase(connectionString);
                    reply.Raw(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05, 0x09, 0x04, 0xD0, 0x00, 0x34, 0x00 });
                    reply.LoginAck();
                    reply.Done(0, 0);
                    break;
                case 0x01:
                    int start = AllHeadersLength(p);
                    Execute(Encoding.Unicode.GetString(p, start, p.Length - start), new List<KeyValuePair<string, object>>(), reply);
                    break;
                case 0x03:
                    Rpc(p, reply);
                    break;
                case 0x0E:
                    Transaction(p, reply);
                    break;
                case 0x06:
                    reply.Done(0x20, 0);
                    break;
                default:
                    throw new InvalidDataException("unknown packet type " + type);
            }
        }

        private void Rpc(byte[] p, TokenWriter reply)
        {
            string sql = null;
            var parameters = new List<KeyValuePair<string, object>>();
            try
            {
                int pos = AllHeadersLength(p);
                int nameLength = U16(p, pos);
                // The procedure name is skipped and every RPC is run as if it called
                // sp_executesql. The first parameter is taken as the statement, the second (the
                // declarations) is dropped, and only the rest are bound. SQL Server instead runs
                // the named procedure.
                pos += nameLength == 0xFFFF ? 4 : 2 + nameLength * 2;
                pos += 2;
                for (int index = 0; pos < p.Length; index++)
                {
                    int n = p[pos++];
                    string name = Encoding.Unicode.GetString(p, pos, n * 2);
                    pos += n * 2 + 1;
                    object value = ReadValue(p, ref pos);
                    if (index == 0)
                    {
                        sql = value as string;
                    }
                    else if (index > 1)
                    {
                        parameters.Add(new KeyValuePair<string, object>(name, value));
                    }
                }
                if (sql == null)
                {
                    throw new InvalidDataException("RPC without statement");
                }
            }
            catch (Exception ex)
            {
                reply.Error(ex.Message);
                reply.Done(0x02, 0);
                return;
            }
            Execute(sql, parameters, reply);
        }

        private void Transaction(byte[] p, TokenWriter reply)
        {
            int request = U16(p, AllHeadersLength(p));
            try
            {
                if (request == 5)
                {
                    Run("BEGIN IMMEDIATE");
                    descriptor = Interlocked.Increment(ref lastDescriptor);
                    reply.Raw(new byte[] { 0xE3, 0x0B, 0x00, 0x08, 0x08 });
                    reply.Raw(BitConverter.GetBytes(descriptor));
                    reply.Raw(new byte[] { 0x00 });
                }
                else if (request == 7 || request == 8)
                {
                    if (request == 7)
                    {
                        Run("COMMIT");
                    }
                    else
                    {
                        TryRun("ROLLBACK");
                    }
                    reply.Raw(new byte[] { 0xE3, 0x0B, 0x00, (byte)(request == 7 ? 0x09 : 0x0A), 0x00, 0x08 });
                    reply.Raw(BitConverter.GetBytes(descriptor));
                    descriptor = 0;
                }
                else
                {
                    // Other transaction-manager requests, such as savepoints, get an error reply
                    // here, though SQL Server serves them.
                    throw new NotSupportedException("transaction request " + request + " is not supported");
                }
                reply.Done(0, 0);
            }
            catch (Exception ex)
            {
                reply.Error(ex.Message);
                reply.Done(0x02, 0);
            }
        }

        private void Execute(string sql, List<KeyValuePair<string, object>> parameters, TokenWriter reply)
        {
            try
            {
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = sql;
                    foreach (var parameter in parameters)
                    {
                        cmd.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                    }
                    using (var reader = cmd.ExecuteReader())
                    {
                        bool results = false;
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                results = true;
                                reply.ColMetadata(reader);
                                long rows = 0;
                                while (reader.Read())
                                {
                                    reply.Row(reader);
                                    rows++;
                                }
                                reply.Done(0x10, rows);
                            }
                        }
                        while (reader.NextResult());
                        // Only one row count is reported, after all result sets, and only when the
                        // batch's first word is a data-changing verb. SQL Server reports a count
                        // for each statement.
                        if (IsDml(sql))
                        {
                            reply.Done(0x10, reader.RecordsAffected);
                        }
                        else if (!results)
                        {
                            reply.Done(0, 0);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                reply.Error(ex.Message);
                reply.Done(0x02, 0);
            }
        }

        private void Run(string sql)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        private void TryRun(string sql)
        {
            try
            {
                Run(sql);
            }
            catch (SqliteException)
            {
                // e.g. no transaction is active any more
            }
        }

        /// <summary>True when the first statement is an INSERT, UPDATE or DELETE.</summary>
        private static bool IsDml(string sql)
        {
            int i = 0;
            while (i < sql.Length)
            {
                if (char.IsWhiteSpace(sql[i]) || sql[i] == ';' || sql[i] == '(')
                {
                    i++;
                }
                else if (string.CompareOrdinal(sql, i, "--", 0, 2) == 0)
                {
                    int end = sql.IndexOf('\n', i);
                    i = end < 0 ? sql.Length : end + 1;
                }
                else if (string.CompareOrdinal(sql, i, "/*", 0, 2) == 0)
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                }
                else
                {
                    break;
                }
            }
            int start = i;
            while (i < sql.Length && char.IsLetter(sql[i]))
            {
                i++;
            }
            string word = sql.Substring(start, i - start).ToUpperInvariant();
            return word == "INSERT" || word == "UPDATE" || word == "DELETE" || word == "REPLACE";
        }

        /// <summary>Reads one parameter value (type info and data) of an RPC request.</summary>
        private static object ReadValue(byte[] p, ref int pos)
        {
            byte type = p[pos++];
            switch (type)
            {
                case 0xE7: // nvarchar
                case 0xEF: // nchar
                case 0xA7: // varchar
                case 0xAF: // char
                case 0xA5: // varbinary
                case 0xAD: // binary
                {
                    int max = U16(p, pos);
                    pos += type == 0xA5 || type == 0xAD ? 2 : 7;
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        data = ReadPlp(p, ref pos);
                    }
                    else
                    {
                        int length = U16(p, pos);
                        pos += 2;
                        data = length == 0xFFFF ? null : Slice(p, ref pos, length);
                    }
                    return Decode(type, data);
                }
                case 0x63: // ntext
                case 0x23: // text
                case 0x22: // image
                {
                    pos += type == 0x22 ? 4 : 9;
                    int length = BitConverter.ToInt32(p, pos);
                    pos += 4;
                    return Decode(type, length < 0 ? null : Slice(p, ref pos, length));
                }
                case 0x26: // intn
                case 0x68: // bitn
                case 0x6D: // floatn
                case 0x6E: // moneyn
                case 0x6F: // datetimen
                case 0x24: // uniqueidentifier
                {
                    pos++;
                    int length = p[pos++];
                    object value = length == 0 ? null : Fixed(type, p, pos, length);
                    pos += length;
                    return value;
                }
                default:
                {
                    int kind;
                    int length;
                    switch (type)
                    {
                        case 0x30: kind = 0x26; length = 1; break; // tinyint
                        case 0x34: kind = 0x26; length = 2; break; // smallint
                        case 0x38: kind = 0x26; length = 4; break; // int
                        case 0x7F: kind = 0x26; length = 8; break; // bigint
                        case 0x32: kind = 0x68; length = 1; break; // bit
                        case 0x3B: kind = 0x6D; length = 4; break; // real
                        case 0x3E: kind = 0x6D; length = 8; break; // float
                        case 0x7A: kind = 0x6E; length = 4; break; // smallmoney
                        case 0x3C: kind = 0x6E; length = 8; break; // money
                        case 0x3A: kind = 0x6F; length = 4; break; // smalldatetime
                        case 0x3D: kind = 0x6F; length = 8; break; // datetime
                        default:
                            // Types without a case here, such as decimal, numeric, date, time and
                            // datetime2, are refused with an error reply, although SQL Server
                            // accepts them as parameters.
                            throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported");
                    }
                    object value = Fixed(kind, p, pos, length);
                    pos += length;
                    return value;
                }
            }
        }

        private static object Fixed(int kind, byte[] p, int pos, int length)
        {
            switch (kind)
            {
                case 0x26:
                    return length == 1 ? p[pos] : length == 2 ? BitConverter.ToInt16(p, pos)
                        : length == 4 ? BitConverter.ToInt32(p, pos) : BitConverter.ToInt64(p, pos);
                case 0x68:
                    return p[pos] != 0 ? 1L : 0L;
                case 0x6D:
                    return length == 4 ? BitConverter.ToSingle(p, pos) : BitConverter.ToDouble(p, pos);
                case 0x6E:
                    long money = length == 4 ? BitConverter.ToInt32(p, pos)
                        : ((long)BitConverter.ToInt32(p, pos) << 32) | BitConverter.ToUInt32(p, pos + 4);
                    return money / 10000.0;
                case 0x6F:
                    DateTime time = length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(p, pos)).AddMinutes(BitConverter.ToUInt16(p, pos + 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(p, pos))
                            .AddTicks((long)Math.Round(BitConverter.ToUInt32(p, pos + 4) * 10000000.0 / 300.0 / 10000.0) * 10000);
                    return time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                default:
                    byte[] guid = new byte[16];
                    Array.Copy(p, pos, guid, 0, 16);
                    return new Guid(guid).ToString().ToUpperInvariant();
            }
        }

        private static byte[] ReadPlp(byte[] p, ref int pos)
        {
            ulong total = BitConverter.ToUInt64(p, pos);
            pos += 8;
            if (total == ulong.MaxValue)
            {
                return null;
            }
            var data = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(p, pos);
                pos += 4;
                if (chunk == 0)
                {
                    return data.ToArray();
                }
                data.Write(p, pos, chunk);
                pos += chunk;
            }
        }

        private static object Decode(byte type, byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            if (type == 0xE7 || type == 0xEF || type == 0x63)
            {
                return Encoding.Unicode.GetString(data);
            }
            if (type == 0xA7 || type == 0xAF || type == 0x23)
            {
                // Single-byte text is always read as Latin-1, whereas SQL Server decodes it with
                // the code page of the value's collation.
                return Encoding.Latin1.GetString(data);
            }
            return data;
        }

        private static byte[] Slice(byte[] p, ref int pos, int length)
        {
            byte[] data = new byte[length];
            Array.Copy(p, pos, data, 0, length);
            pos += length;
            return data;
        }

        private static int U16(byte[] p, int pos)
        {
            return p[pos] | p[pos + 1] << 8;
        }

        private static int AllHeadersLength(byte[] p)
        {
            return p.Length >= 4 ? BitConverter.ToInt32(p, 0) : 0;
        }

        /// <summary>Reads one client message, joining its packets; false when the socket closed.</summary>
        private bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            status = 0;
            payload = null;
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 8))
                {
                    return false;
                }
                int length = header[2] << 8 | header[3];
                if (length < 8)
                {
                    throw new InvalidDataException("bad packet length");
                }
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length))
                {
                    return false;
                }
                if (first)
                {
                    type = header[0];
                    status = header[1];
                    first = false;
                }
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                {
                    payload = message.ToArray();
                    return true;
                }
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                {
                    return false;
                }
                done += n;
            }
            return true;
        }

        /// <summary>Sends a reply as type 0x04 packets of at most 4096 bytes.</summary>
        private void Send(byte[] data)
        {
            var output = new MemoryStream();
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                int length = chunk + 8;
                bool last = offset + chunk == data.Length;
                output.Write(new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0x00, 0x33, packetId++, 0x00 }, 0, 8);
                output.Write(data, offset, chunk);
                offset += chunk;
            }
            while (offset < data.Length);
            byte[] bytes = output.ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Builds the token stream of one reply.</summary>
        private sealed class TokenWriter
        {
            private readonly MemoryStream buffer = new MemoryStream();
            private readonly BinaryWriter w;
            private readonly bool rpc;
            private long lastDone = -1;

            public TokenWriter(bool rpc)
            {
                this.rpc = rpc;
                w = new BinaryWriter(buffer);
            }

            public byte[] ToArray()
            {
                w.Flush();
                return buffer.ToArray();
            }

            public void Raw(byte[] bytes)
            {
                w.Write(bytes);
            }

            public void LoginAck()
            {
                const string name = "Microsoft SQL Server";
                w.Write((byte)0xAD);
                w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
                w.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 });
                BVarchar(name);
                w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            }

            /// <summary>DONE (DONEPROC after an RPC); an earlier DONE gets the "more" bit
            /// (and becomes DONEINPROC after an RPC).</summary>
            public void Done(int status, long count)
            {
                w.Flush();
                if (lastDone >= 0)
                {
                    byte[] bytes = buffer.GetBuffer();
                    bytes[lastDone] = (byte)(rpc ? 0xFF : 0xFD);
                    bytes[lastDone + 1] |= 0x01;
                }
                lastDone = buffer.Position;
                w.Write((byte)(rpc ? 0xFE : 0xFD));
                w.Write((ushort)status);
                w.Write((ushort)0);
                w.Write(count);
            }

            public void Error(string message)
            {
                if (message.Length > 4000)
                {
                    message = message.Substring(0, 4000);
                }
                const string server = "SqlServer";
                w.Write((byte)0xAA);
                w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
                // Every error carries the same number, state, severity and line, and no procedure
                // name. SQL Server sends the number and severity of the actual error.
                w.Write(50000);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)message.Length);
                w.Write(Encoding.Unicode.GetBytes(message));
                BVarchar(server);
                BVarchar("");
                w.Write(1);
            }

            public void ColMetadata(SqliteDataReader reader)
            {
                w.Write((byte)0x81);
                w.Write((ushort)reader.FieldCount);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    w.Write(0u);
                    w.Write((ushort)0x0009);
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    w.Write(Collation);
                    string name = reader.GetName(i);
                    BVarchar(name.Length > 128 ? name.Substring(0, 128) : name);
                }
            }

            public void Row(SqliteDataReader reader)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    object value = reader.GetValue(i);
                    if (value is DBNull)
                    {
                        w.Write((ushort)0xFFFF);
                        continue;
                    }
                    byte[] bytes = value as byte[];
                    // Blobs come back as "0x" hex text in an nvarchar column, unlike SQL Server,
                    // which sends binary data as bytes.
                    string text = bytes != null
                        ? "0x" + Convert.ToHexString(bytes)
                        : Convert.ToString(value, CultureInfo.InvariantCulture);
                    // Longer values are silently cut to 32767 characters, while SQL Server returns
                    // the whole value.
                    if (text.Length > 32767)
                    {
                        text = text.Substring(0, 32767);
                    }
                    w.Write((ushort)(text.Length * 2));
                    w.Write(Encoding.Unicode.GetBytes(text));
                }
            }

            private void BVarchar(string text)
            {
                w.Write((byte)text.Length);
                w.Write(Encoding.Unicode.GetBytes(text));
            }
        }
    }
}
