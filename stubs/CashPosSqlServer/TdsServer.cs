// Stand-in for the store's CashPos SQL Server: the TDS side (packets, pre-login, login, SQL batches, sp_executesql calls with parameters).
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CashPosSqlServer;

/// <summary>Listens on 127.0.0.1 and answers Microsoft.Data.SqlClient: pre-login without encryption, any login, SQL batches run by <see cref="SqliteDatabase"/>.</summary>
public sealed class TdsServer : IAsyncDisposable
{
    private const byte SqlBatch = 0x01, Rpc = 0x03, Login7 = 0x10, PreLogin = 0x12, TabularResult = 0x04;
    private const int PacketSize = 4096;

    private readonly SqliteDatabase _database;
    private readonly CancellationTokenSource _stopping = new();
    private TcpListener _listener;
    private Task _acceptLoop = Task.CompletedTask;

    public TdsServer(string databaseFile) => _database = new SqliteDatabase(databaseFile);

    /// <summary>The port it listens on (a free one when started on port 0).</summary>
    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public void Start(int port = 0)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        _acceptLoop = AcceptAsync();
    }

    private async Task AcceptAsync()
    {
        while (!_stopping.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(_stopping.Token); }
            catch (Exception) when (_stopping.IsCancellationRequested) { return; }
            _ = ServeAsync(client);
        }
    }

    private async Task ServeAsync(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        try
        {
            while (await ReadMessageAsync(stream) is (byte type, byte[] payload))
            {
                // Any other message type, such as a transaction-manager request, gets a bare DONE
                // and changes nothing, unlike SQL Server, which acts on it.
                var response = type switch
                {
                    PreLogin => PreLoginResponse(),
                    Login7 => LoginResponse(),
                    SqlBatch => _database.Run(BatchText(payload)),
                    Rpc => RunExecuteSql(payload),
                    _ => new TokenWriter().Done(TokenWriter.DoneFinal, 0, 0).ToArray(),
                };
                await WriteMessageAsync(stream, response);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or OperationCanceledException) { }
    }

    private async Task<(byte, byte[])?> ReadMessageAsync(NetworkStream stream)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        byte type;
        do
        {
            if (!await ReadExactlyOrEndAsync(stream, header)) return null;
            type = header[0];
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!await ReadExactlyOrEndAsync(stream, body)) return null;
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (type, message.ToArray());
    }

    private async Task<bool> ReadExactlyOrEndAsync(NetworkStream stream, byte[] buffer)
    {
        try { await stream.ReadExactlyAsync(buffer, _stopping.Token); return true; }
        catch (EndOfStreamException) { return false; }
    }

    private async Task WriteMessageAsync(NetworkStream stream, byte[] message)
    {
        byte packetId = 1;
        for (var offset = 0; offset == 0 || offset < message.Length; offset += PacketSize - 8)
        {
            var chunk = Math.Min(PacketSize - 8, message.Length - offset);
            var packet = new byte[chunk + 8];
            packet[0] = TabularResult;
            packet[1] = (byte)(offset + chunk >= message.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = packetId++;
            message.AsSpan(offset, chunk).CopyTo(packet.AsSpan(8));
            await stream.WriteAsync(packet, _stopping.Token);
        }
    }

    /// <summary>VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS = off.</summary>
    private static byte[] PreLoginResponse()
    {
        (byte Token, byte[] Data)[] options =
        [
            (0x00, [0x10, 0x00, 0x00, 0x00, 0x00, 0x00]),
            (0x01, [0x02]),
            (0x02, [0x00]),
            (0x03, [0x00, 0x00, 0x00, 0x00]),
            (0x04, [0x00]),
        ];
        var response = new MemoryStream();
        var offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            response.WriteByte(token);
            response.Write([(byte)(offset >> 8), (byte)offset, (byte)(data.Length >> 8), (byte)data.Length]);
            offset += data.Length;
        }
        response.WriteByte(0xFF);
        foreach (var (_, data) in options) response.Write(data);
        return response.ToArray();
    }

    /// <summary>
    /// Every login succeeds whatever user and password it carries, and it always reports database
    /// CashPos, unlike SQL Server, which checks the credentials and the database asked for.
    /// </summary>
    private static byte[] LoginResponse()
    {
        var tokens = new TokenWriter();
        tokens.EnvChange(1, "CashPos", "master");
        tokens.EnvChangeCollation();
        tokens.LoginAck("CashPos SQL Server stand-in");
        tokens.EnvChange(4, PacketSize.ToString(), PacketSize.ToString());
        tokens.Done(TokenWriter.DoneFinal, 0, 0);
        return tokens.ToArray();
    }

    /// <summary>A SQL batch: the ALL_HEADERS block (its first DWORD is its length), then UTF-16LE text.</summary>
    private static string BatchText(byte[] payload)
    {
        var headersLength = (int)BinaryPrimitives.ReadUInt32LittleEndian(payload);
        return Encoding.Unicode.GetString(payload, headersLength, payload.Length - headersLength);
    }

    /// <summary>
    /// An RPC request of sp_executesql: the ALL_HEADERS block, the procedure (its id or name) and option flags, then each parameter
    /// (name, status flags, type, value): the statement, the parameters' declaration, then the values (bigint or nvarchar).
    /// </summary>
    private byte[] RunExecuteSql(byte[] payload)
    {
        using var reader = new BinaryReader(new MemoryStream(payload), Encoding.Unicode);
        reader.BaseStream.Position = BinaryPrimitives.ReadUInt32LittleEndian(payload);
        var procedureNameLength = reader.ReadUInt16();
        // The procedure's id or name is skipped unread, so every RPC runs as sp_executesql,
        // whatever procedure SQL Server would have called.
        reader.ReadBytes((procedureNameLength == 0xFFFF ? 1 : procedureNameLength) * 2 + 2);
        var parameters = new List<KeyValuePair<string, object>>();
        while (reader.BaseStream.Position < payload.Length)
        {
            var name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            var type = reader.ReadBytes(2)[1];
            if (type == (byte)TdsType.BigInt)
            {
                reader.ReadByte();
                parameters.Add(new(name, reader.ReadByte() == 0 ? DBNull.Value : reader.ReadInt64()));
            }
            else if (type == (byte)TdsType.NVarChar)
            {
                reader.ReadBytes(7);
                var length = reader.ReadUInt16();
                parameters.Add(new(name, length == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(reader.ReadBytes(length))));
            }
            else throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported by the stand-in.");
        }
        return _database.Run((string)parameters[0].Value, parameters.Skip(2));
    }

    public async ValueTask DisposeAsync()
    {
        _stopping.Cancel();
        _listener?.Stop();
        await _acceptLoop;
        _database.Dispose();
    }
}
