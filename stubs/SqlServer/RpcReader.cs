// Part of the stand-in for Microsoft SQL Server (see Program.cs): reads an RPC request (sp_executesql) and
// the typed values of its parameters, after the MS-TDS specification.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    public class RpcReader
    {
        /// <summary>The value of a parameter sent without one, for its default.</summary>
        public static readonly object Default = new object();

        readonly byte[] _data;
        int _at;

        public RpcReader(byte[] data, int at)
        {
            _data = data;
            _at = at;
        }

        byte Byte() => _data[_at++];

        ushort UShort()
        {
            _at += 2;
            return BitConverter.ToUInt16(_data, _at - 2);
        }

        byte[] Bytes(int count)
        {
            var bytes = new byte[count];
            Buffer.BlockCopy(_data, _at, bytes, 0, count);
            _at += count;
            return bytes;
        }

        /// <summary>The parameters of the call, in order; a procedure's name or number is skipped.</summary>
        public List<KeyValuePair<string, object>> ReadCall()
        {
            ushort nameLength = UShort();
            _at += nameLength == 0xFFFF ? 2 : 2 * nameLength;
            UShort();
            var parameters = new List<KeyValuePair<string, object>>();
            while (_at < _data.Length && _data[_at] != 0x80 && _data[_at] != 0xFF)
            {
                string name = Encoding.Unicode.GetString(Bytes(2 * Byte()));
                bool useDefault = (Byte() & 0x02) != 0;
                object value = Value();
                parameters.Add(new KeyValuePair<string, object>(name, useDefault ? Default : value));
            }
            return parameters;
        }

        object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: // INTN
                    Byte();
                    return Integer(Byte());
                case 0x6D: // FLTN
                    Byte();
                    int length = Byte();
                    if (length == 0) return null;
                    return length == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                case 0x68: // BITN
                    Byte();
                    return Integer(Byte());
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                case 0xA7: // VARCHAR
                case 0xAF: // CHAR
                    ushort max = UShort();
                    Bytes(5);
                    byte[] text = max == 0xFFFF ? Plp() : Short();
                    if (text == null) return null;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(text) : Encoding.UTF8.GetString(text);
                case 0xA5: // VARBINARY
                case 0xAD: // BINARY
                    byte[] binary = UShort() == 0xFFFF ? Plp() : Short();
                    return binary == null ? null : BitConverter.ToString(binary).Replace("-", string.Empty);
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                    Byte();
                    Byte();
                    byte scale = Byte();
                    int size = Byte();
                    if (size == 0) return null;
                    bool positive = Byte() == 1;
                    var magnitude = new byte[16];
                    Buffer.BlockCopy(Bytes(size - 1), 0, magnitude, 0, size - 1);
                    var value = new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), !positive, scale);
                    return (double)value;
                case 0x24: // GUID
                    Byte();
                    int guid = Byte();
                    return guid == 0 ? null : new Guid(Bytes(16)).ToString();
                case 0x2A: // DATETIME2N
                    byte digits = Byte();
                    int datetime2 = Byte();
                    if (datetime2 == 0) return null;
                    var time = new byte[8];
                    Buffer.BlockCopy(Bytes(datetime2 - 3), 0, time, 0, datetime2 - 3);
                    var date = Bytes(3);
                    long ticks = BitConverter.ToInt64(time, 0) * (long)Math.Pow(10, 7 - digits);
                    return Text(DateTime.MinValue.AddDays(date[0] | date[1] << 8 | date[2] << 16).AddTicks(ticks));
                case 0x6F: // DATETIMN
                    Byte();
                    if (Byte() == 0) return null;
                    int days = BitConverter.ToInt32(Bytes(4), 0);
                    uint fraction = BitConverter.ToUInt32(Bytes(4), 0);
                    return Text(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(fraction * 10 / 3.0));
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
            }
        }

        object Integer(int length)
        {
            switch (length)
            {
                case 0: return null;
                case 1: return (long)Byte();
                case 2: return (long)BitConverter.ToInt16(Bytes(2), 0);
                case 4: return (long)BitConverter.ToInt32(Bytes(4), 0);
                default: return BitConverter.ToInt64(Bytes(8), 0);
            }
        }

        static string Text(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.fffffff", System.Globalization.CultureInfo.InvariantCulture);
        }

        byte[] Short()
        {
            ushort length = UShort();
            return length == 0xFFFF ? null : Bytes(length);
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Bytes(8), 0);
            if (total == ulong.MaxValue) return null;
            var data = new List<byte>();
            for (int chunk = BitConverter.ToInt32(Bytes(4), 0); chunk > 0; chunk = BitConverter.ToInt32(Bytes(4), 0))
            {
                data.AddRange(Bytes(chunk));
            }
            return data.ToArray();
        }
    }
}
