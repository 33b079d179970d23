// Part of the stand-in for Microsoft SQL Server (see Program.cs): the TDS packets and tokens that it reads
// and writes, after the public MS-TDS specification.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public enum SqlType { Int, SmallInt, TinyInt, BigInt, Float, Real, Bit, NVarChar, DateTime2 }

    public class Column
    {
        public string Name;
        public SqlType Type;
        public bool Long;
    }

    public class TdsMessage
    {
        public byte Type;
        public bool Reset;
        public byte[] Data;
    }

    /// <summary>Reads and writes the packets of one connection.</summary>
    public class TdsStream
    {
        /// <summary>
        /// Responses are always cut into packets of this size, while SQL Server uses the packet
        /// size agreed at login.
        /// </summary>
        const int PacketSize = 4096;
        readonly NetworkStream _stream;

        public TdsStream(NetworkStream stream)
        {
            _stream = stream;
        }

        public TdsMessage Read()
        {
            var data = new MemoryStream();
            var message = new TdsMessage();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) return null;
                if (first)
                {
                    message.Type = header[0];
                    message.Reset = (header[1] & 0x18) != 0;
                    first = false;
                }
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            message.Data = data.ToArray();
            return message;
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        public void Write(byte type, byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int size = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + size >= data.Length;
                var packet = new byte[size + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                // Bytes 4 and 5, the SPID, stay zero here, while SQL Server sends the connection's
                // process id in them.
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, size);
                _stream.Write(packet, 0, packet.Length);
                offset += size;
            } while (offset < data.Length);
        }
    }

    /// <summary>Builds a server response out of TDS tokens.</summary>
    public class TdsResponse
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;

        readonly MemoryStream _data = new MemoryStream();
        readonly BinaryWriter _writer;

        public TdsResponse()
        {
            _writer = new BinaryWriter(_data, Encoding.Unicode);
        }

        public byte[] ToArray()
        {
            _writer.Flush();
            return _data.ToArray();
        }

        void BVarChar(string value)
        {
            value = value ?? string.Empty;
            _writer.Write((byte)value.Length);
            _writer.Write(Encoding.Unicode.GetBytes(value));
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            _writer.Write((byte)0xE3);
            _writer.Write((ushort)(3 + 2 * ((newValue ?? "").Length + (oldValue ?? "").Length)));
            _writer.Write(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChangeBytes(byte type, byte[] newValue)
        {
            _writer.Write((byte)0xE3);
            _writer.Write((ushort)(3 + newValue.Length));
            _writer.Write(type);
            _writer.Write((byte)newValue.Length);
            _writer.Write(newValue);
            _writer.Write((byte)0);
        }

        public void LoginAck(string program, byte major)
        {
            _writer.Write((byte)0xAD);
            _writer.Write((ushort)(1 + 4 + 1 + 2 * program.Length + 4));
            _writer.Write((byte)1);
            // These version bytes are fixed, whatever TDS version the client's login asked for,
            // while SQL Server answers with the version it agrees to.
            _writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(program);
            _writer.Write(new byte[] { major, 0, 0, 0 });
        }

        public void Error(int number, byte state, byte severity, string message, string server)
        {
            _writer.Write((byte)0xAA);
            _writer.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
            _writer.Write(number);
            _writer.Write(state);
            _writer.Write(severity);
            _writer.Write((ushort)message.Length);
            _writer.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            BVarChar(string.Empty);
            // The line number is always 1 here, while SQL Server reports the line of the statement
            // that failed.
            _writer.Write(1);
        }

        public void Done(byte token, ushort status, long rowCount, ushort command = 0)
        {
            _writer.Write(token);
            _writer.Write(status);
            _writer.Write(command);
            _writer.Write(rowCount);
        }

        public void ReturnStatus(int value)
        {
            _writer.Write((byte)0x79);
            _writer.Write(value);
        }

        public void Columns(IList<Column> columns)
        {
            _writer.Write((byte)0x81);
            _writer.Write((ushort)columns.Count);
            foreach (var column in columns)
            {
                _writer.Write(0);
                // These flags are the same for every column, so each column is reported with the
                // same nullability whatever the table defines.
                _writer.Write((ushort)0x09);
                switch (column.Type)
                {
                    case SqlType.TinyInt: _writer.Write(new byte[] { 0x26, 1 }); break;
                    case SqlType.SmallInt: _writer.Write(new byte[] { 0x26, 2 }); break;
                    case SqlType.Int: _writer.Write(new byte[] { 0x26, 4 }); break;
                    case SqlType.BigInt: _writer.Write(new byte[] { 0x26, 8 }); break;
                    case SqlType.Real: _writer.Write(new byte[] { 0x6D, 4 }); break;
                    case SqlType.Float: _writer.Write(new byte[] { 0x6D, 8 }); break;
                    case SqlType.Bit: _writer.Write(new byte[] { 0x68, 1 }); break;
                    case SqlType.DateTime2: _writer.Write(new byte[] { 0x2A, 7 }); break;
                    default:
                        _writer.Write((byte)0xE7);
                        _writer.Write((ushort)(column.Long ? 0xFFFF : 8000));
                        // Every NVARCHAR column gets this one fixed collation, whatever collation
                        // the column was defined with.
                        _writer.Write(Collation);
                        break;
                }
                BVarChar(column.Name);
            }
        }

        public void Row(IList<Column> columns, object[] values)
        {
            _writer.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++)
            {
                object value = values[i];
                Column column = columns[i];
                if (column.Type == SqlType.NVarChar)
                {
                    string text = value as string;
                    if (column.Long)
                    {
                        if (text == null) { _writer.Write(ulong.MaxValue); continue; }
                        byte[] bytes = Encoding.Unicode.GetBytes(text);
                        _writer.Write((ulong)bytes.Length);
                        if (bytes.Length > 0)
                        {
                            _writer.Write(bytes.Length);
                            _writer.Write(bytes);
                        }
                        _writer.Write(0);
                    }
                    else if (text == null) _writer.Write((ushort)0xFFFF);
                    else
                    {
                        _writer.Write((ushort)(2 * text.Length));
                        _writer.Write(Encoding.Unicode.GetBytes(text));
                    }
                    continue;
                }
                if (value == null) { _writer.Write((byte)0); continue; }
                switch (column.Type)
                {
                    case SqlType.TinyInt: _writer.Write((byte)1); _writer.Write((byte)(long)value); break;
                    case SqlType.SmallInt: _writer.Write((byte)2); _writer.Write((short)(long)value); break;
                    case SqlType.Int: _writer.Write((byte)4); _writer.Write((int)(long)value); break;
                    case SqlType.BigInt: _writer.Write((byte)8); _writer.Write((long)value); break;
                    case SqlType.Real: _writer.Write((byte)4); _writer.Write((float)(double)value); break;
                    case SqlType.Float: _writer.Write((byte)8); _writer.Write((double)value); break;
                    case SqlType.Bit: _writer.Write((byte)1); _writer.Write((byte)((long)value != 0 ? 1 : 0)); break;
                    case SqlType.DateTime2:
                        var time = (DateTime)value;
                        _writer.Write((byte)8);
                        long ticks = time.TimeOfDay.Ticks;
                        _writer.Write((int)ticks);
                        _writer.Write((byte)(ticks >> 32));
                        int days = (int)(time.Date - DateTime.MinValue).TotalDays;
                        _writer.Write(new[] { (byte)days, (byte)(days >> 8), (byte)(days >> 16) });
                        break;
                }
            }
        }

        public static byte[] PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off)
            byte[][] options = { new byte[] { 12, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            var data = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                data.Write(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)0, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            data.WriteByte(0xFF);
            foreach (var option in options) data.Write(option, 0, option.Length);
            return data.ToArray();
        }
    }
}
