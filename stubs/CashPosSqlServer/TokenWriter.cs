// Stand-in for the store's CashPos SQL Server: writes the TDS tokens of a response.
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace CashPosSqlServer;

/// <summary>The column types the stand-in answers with.</summary>
public enum TdsType : byte
{
    BigInt = 0x26,
    DateTime2 = 0x2A,
    Bit = 0x68,
    Decimal = 0x6A,
    NVarChar = 0xE7,
}

public sealed record TdsColumn(string Name, TdsType Type, byte Scale = 0);

public sealed class TokenWriter
{
    public const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
    public const ushort CurCmdSelect = 0xC1;
    private static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    private readonly MemoryStream _stream = new();

    public byte[] ToArray() => _stream.ToArray();

    public TokenWriter Done(ushort status, ushort curCmd, long rowCount)
    {
        Byte(0xFD);
        UShort(status);
        UShort(curCmd);
        Long(rowCount);
        return this;
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        var body = new TokenWriter();
        body.Byte(type);
        body.BVarChar(newValue);
        body.BVarChar(oldValue);
        Token(0xE3, body);
    }

    public void EnvChangeCollation()
    {
        var body = new TokenWriter();
        body.Byte(7);
        body.Byte((byte)Collation.Length);
        body.Bytes(Collation);
        body.Byte(0);
        Token(0xE3, body);
    }

    public void LoginAck(string programName)
    {
        var body = new TokenWriter();
        body.Byte(1);
        body.Bytes([0x74, 0x00, 0x00, 0x04]);
        body.BVarChar(programName);
        body.Bytes([16, 0, 0, 0]);
        Token(0xAD, body);
    }

    public void Error(string message, int number = 50000, byte severity = 16)
    {
        var body = new TokenWriter();
        body.Int(number);
        body.Byte(1);
        body.Byte(severity);
        body.UShort((ushort)message.Length);
        body.Bytes(Encoding.Unicode.GetBytes(message));
        body.BVarChar("CashPos");
        body.BVarChar("");
        body.Int(1);
        Token(0xAA, body);
    }

    public void ColumnMetadata(IReadOnlyList<TdsColumn> columns)
    {
        Byte(0x81);
        UShort((ushort)columns.Count);
        foreach (var column in columns)
        {
            Int(0);
            // Every column is flagged nullable here, and below each NVarChar is described with a
            // maximum of 8000 bytes and each Decimal with precision 38, whereas SQL Server
            // describes each column with its own declared nullability, length and precision.
            UShort(0x0001);
            Byte((byte)column.Type);
            switch (column.Type)
            {
                case TdsType.NVarChar: UShort(8000); Bytes(Collation); break;
                case TdsType.Decimal: Byte(17); Byte(38); Byte(column.Scale); break;
                case TdsType.DateTime2: Byte(7); break;
                case TdsType.Bit: Byte(1); break;
                default: Byte(8); break;
            }
            BVarChar(column.Name);
        }
    }

    /// <summary>A ROW token; each value is already of the column's CLR type (long, bool, decimal, DateTime, string) or null.</summary>
    public void Row(IReadOnlyList<TdsColumn> columns, object[] values)
    {
        Byte(0xD1);
        for (var i = 0; i < columns.Count; i++)
        {
            var value = values[i];
            if (value is null)
            {
                if (columns[i].Type == TdsType.NVarChar) UShort(0xFFFF); else Byte(0);
                continue;
            }
            switch (value)
            {
                case long l: Byte(8); Long(l); break;
                case bool b: Byte(1); Byte(b ? (byte)1 : (byte)0); break;
                case decimal m: DecimalValue(m, columns[i].Scale); break;
                case DateTime t: DateTime2Value(t); break;
                default:
                    var text = Encoding.Unicode.GetBytes((string)value);
                    UShort((ushort)text.Length);
                    Bytes(text);
                    break;
            }
        }
    }

    private void DecimalValue(decimal value, byte scale)
    {
        var scaled = new BigInteger(Math.Round(value, scale, MidpointRounding.AwayFromZero) * (decimal)Math.Pow(10, scale));
        Byte(17);
        Byte(scaled.Sign < 0 ? (byte)0 : (byte)1);
        var magnitude = new byte[16];
        BigInteger.Abs(scaled).TryWriteBytes(magnitude, out _, isUnsigned: true);
        Bytes(magnitude);
    }

    private void DateTime2Value(DateTime value)
    {
        Byte(8);
        var ticks = value.TimeOfDay.Ticks;
        var days = (int)(value.Date - DateTime.MinValue).TotalDays;
        Span<byte> bytes = stackalloc byte[8];
        BinaryPrimitives.WriteInt64LittleEndian(bytes, ticks);
        Bytes(bytes[..5]);
        BinaryPrimitives.WriteInt32LittleEndian(bytes, days);
        Bytes(bytes[..3]);
    }

    private void Token(byte token, TokenWriter body)
    {
        var bytes = body.ToArray();
        Byte(token);
        UShort((ushort)bytes.Length);
        Bytes(bytes);
    }

    private void BVarChar(string value)
    {
        Byte((byte)value.Length);
        Bytes(Encoding.Unicode.GetBytes(value));
    }

    private void Byte(byte value) => _stream.WriteByte(value);

    private void Bytes(ReadOnlySpan<byte> value) => _stream.Write(value);

    private void UShort(ushort value) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, value); Bytes(b); }

    private void Int(int value) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, value); Bytes(b); }

    private void Long(long value) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, value); Bytes(b); }
}
