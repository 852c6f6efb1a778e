/*
 * Decodes RPC parameters, but only the types listed in Value; any other type, such as xml,
 * sql_variant or a table-valued parameter, makes the call fail here, where SQL Server accepts
 * them.
 */
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Reads an RPC request's fields and its parameters' typed values (TYPE_INFO and value).
    /// </summary>
    public class TdsReader
    {
        private static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
        private readonly byte[] data;
        private int position;

        public TdsReader(byte[] data, int position)
        {
            this.data = data;
            this.position = position;
        }

        public bool End => position >= data.Length;

        public byte Byte() => data[position++];

        public ushort UShort() => (ushort)(data[position++] | (data[position++] << 8));

        public string Chars(int count) => Encoding.Unicode.GetString(Take(count * 2));

        private byte[] Take(int count)
        {
            byte[] bytes = new byte[count];
            Array.Copy(data, position, bytes, 0, count);
            position += count;
            return bytes;
        }

        private long Integer(int length)
        {
            long value = 0;
            for (int i = length - 1; i >= 0; i--) value = (value << 8) | data[position + i];
            position += length;
            return length < 8 && (value & (1L << (length * 8 - 1))) != 0 ? value - (1L << (length * 8)) : value;
        }

        /// <summary>A parameter's value: null, a number, bool, DateTime, string or bytes.</summary>
        public object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x1F: return null;
                case 0x30: return (long)Byte();
                case 0x32: return Byte() != 0;
                case 0x34: return Integer(2);
                case 0x38: return Integer(4);
                case 0x7F: return Integer(8);
                case 0x3B: return (double)BitConverter.ToSingle(Take(4), 0);
                case 0x3E: return BitConverter.ToDouble(Take(8), 0);
                case 0x3D: return DateTimeValue(8);
                case 0x3A: return DateTimeValue(4);
                case 0x3C: return Money(8);
                case 0x7A: return Money(4);
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    Byte();
                    return Nullable(type, Byte());
                case 0x6A: case 0x6C:
                    Byte();
                    Byte();
                    byte scale = Byte();
                    int length = Byte();
                    if (length == 0) return null;
                    bool positive = Byte() == 1;
                    decimal magnitude = 0;
                    byte[] digits = Take(length - 1);
                    for (int i = digits.Length - 1; i >= 0; i--) magnitude = magnitude * 256 + digits[i];
                    magnitude /= (decimal)Math.Pow(10, scale);
                    return positive ? magnitude : -magnitude;
                case 0x28:
                    return Byte() == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(Integer(3));
                case 0x29: case 0x2A: case 0x2B:
                    return Time(type, Byte(), Byte());
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                case 0xA5: case 0xAD:
                    ushort maxLength = UShort();
                    bool text = type != 0xA5 && type != 0xAD;
                    if (text) Take(5);
                    byte[] bytes = maxLength == 0xFFFF ? Plp() : Short();
                    if (bytes == null || !text) return bytes;
                    // varchar and char text is decoded as Latin-1 whatever collation the five
                    // skipped bytes name, where SQL Server uses that collation's code page.
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
                default:
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        private object Nullable(byte type, int length)
        {
            if (length == 0) return null;
            switch (type)
            {
                case 0x68: return Byte() != 0;
                case 0x6D: return length == 4 ? BitConverter.ToSingle(Take(4), 0) : BitConverter.ToDouble(Take(8), 0);
                case 0x6E: return Money(length);
                case 0x6F: return DateTimeValue(length);
                case 0x24: return new Guid(Take(16)).ToString();
                default: return Integer(length);
            }
        }

        private object DateTimeValue(int length)
        {
            if (length == 4) return Epoch1900.AddDays((ushort)Integer(2)).AddMinutes((ushort)Integer(2));
            long days = Integer(4);
            return Epoch1900.AddDays(days).AddMilliseconds(Math.Round(Integer(4) / 0.3));
        }

        private decimal Money(int length)
        {
            long value = length == 4 ? Integer(4) : (Integer(4) << 32) | (uint)Integer(4);
            return value / 10000m;
        }

        private object Time(byte type, byte scale, int length)
        {
            if (length == 0) return null;
            int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
            DateTime value = new DateTime(1, 1, 1);
            if (type != 0x29 || length > timeLength)
            {
                long time = Integer(timeLength);
                value = value.AddDays(Integer(3)).AddTicks(time * (long)Math.Pow(10, 7 - scale));
                // For datetimeoffset the offset is added to the UTC time and then dropped, so the
                // value arrives as a plain local DateTime with no offset, unlike SQL Server.
                if (type == 0x2B) value = value.AddMinutes(Integer(2));
                return value;
            }
            return value.AddTicks(Integer(timeLength) * (long)Math.Pow(10, 7 - scale));
        }

        private byte[] Short()
        {
            ushort length = UShort();
            return length == 0xFFFF ? null : Take(length);
        }

        private byte[] Plp()
        {
            ulong total = (ulong)Integer(8);
            if (total == ulong.MaxValue) return null;
            MemoryStream value = new MemoryStream();
            for (int chunk; (chunk = (int)Integer(4)) != 0;)
            {
                value.Write(Take(chunk), 0, chunk);
            }
            return value.ToArray();
        }
    }
}
