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
                case 0xE7: // NVARCHAR
                    ushort max = UShort();
                    Bytes(5);
                    byte[] text = max == 0xFFFF ? Plp() : Short();
                    return text == null ? null : Encoding.Unicode.GetString(text);
                case 0x63: // NTEXT, the client's type for a statement over 4,000 characters
                    Bytes(4 + 5);
                    int length = BitConverter.ToInt32(Bytes(4), 0);
                    return length < 0 ? null : Encoding.Unicode.GetString(Bytes(length));
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
            }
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
