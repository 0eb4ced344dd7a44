// Stand-in for Tftp.Net (TFTP server library), which no registry serves.
// Holds only the members EltaZa's FortigateBackup calls: a TFTP server on UDP port 69 that takes
// write requests (RFC 1350, 512-byte blocks, options ignored) into the stream the handler gives,
// and tells when a transfer has received its last block.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Tftp.Net;

public delegate void TftpServerEventHandler(ITftpTransfer transfer, EndPoint client);

public delegate void TftpEventHandler(ITftpTransfer transfer);

public interface ITftpTransfer
{
    string Filename { get; }
    event TftpEventHandler OnFinished;
    void Start(Stream data);
    void Cancel(TftpErrorPacket reason);
}

public class TftpErrorPacket
{
    public static readonly TftpErrorPacket AccessViolation = new TftpErrorPacket(2, "Access violation");

    public ushort ErrorCode { get; }
    public string ErrorMessage { get; }

    public TftpErrorPacket(ushort errorCode, string errorMessage)
    {
        ErrorCode = errorCode;
        ErrorMessage = errorMessage;
    }
}

public class TftpServer : IDisposable
{
    private const int DefaultServerPort = 69;
    private readonly UdpClient _socket;
    private volatile bool _disposed;

    public event TftpServerEventHandler? OnWriteRequest;

    public TftpServer()
    {
        _socket = new UdpClient(new IPEndPoint(IPAddress.Any, DefaultServerPort));
    }

    public void Start()
    {
        Task.Run(ReceiveLoop);
    }

    private async Task ReceiveLoop()
    {
        while (!_disposed)
        {
            UdpReceiveResult request;
            try
            {
                request = await _socket.ReceiveAsync();
            }
            catch (Exception) when (_disposed)
            {
                return;
            }
            catch (SocketException)
            {
                continue;
            }

            var packet = request.Buffer;
            if (packet.Length < 4 || packet[1] != 2)
                continue; // only write requests are served
            var fileName = ReadString(packet, 2);
            var transfer = new WriteTransfer(fileName, request.RemoteEndPoint);
            OnWriteRequest?.Invoke(transfer, request.RemoteEndPoint);
        }
    }

    private static string ReadString(byte[] packet, int offset)
    {
        var end = Array.IndexOf(packet, (byte)0, offset);
        return Encoding.ASCII.GetString(packet, offset, (end < 0 ? packet.Length : end) - offset);
    }

    public void Dispose()
    {
        _disposed = true;
        _socket.Close();
    }

    /// <summary>
    /// One write transfer on its own UDP port: ACK 0, then DATA/ACK until a block under 512 bytes.
    /// </summary>
    private class WriteTransfer : ITftpTransfer
    {
        private const int BlockSize = 512;
        private readonly IPEndPoint _client;
        private readonly UdpClient _socket = new UdpClient(new IPEndPoint(IPAddress.Any, 0));

        public string Filename { get; }

        public event TftpEventHandler? OnFinished;

        public WriteTransfer(string filename, IPEndPoint client)
        {
            Filename = filename;
            _client = client;
        }

        public void Cancel(TftpErrorPacket reason)
        {
            var message = Encoding.ASCII.GetBytes(reason.ErrorMessage);
            var packet = new byte[5 + message.Length];
            packet[1] = 5;
            packet[2] = (byte)(reason.ErrorCode >> 8);
            packet[3] = (byte)reason.ErrorCode;
            message.CopyTo(packet, 4);
            _socket.Send(packet, packet.Length, _client);
            _socket.Close();
        }

        public void Start(Stream data)
        {
            Task.Run(() => Receive(data));
        }

        private async Task Receive(Stream data)
        {
            try
            {
                ushort expected = 1;
                SendAck(0);
                while (true)
                {
                    var receive = _socket.ReceiveAsync();
                    if (await Task.WhenAny(receive, Task.Delay(TimeSpan.FromSeconds(10))) != receive)
                        return; // the client went away
                    var packet = receive.Result.Buffer;
                    if (packet.Length < 4 || packet[1] != 3)
                        return;
                    var block = (ushort)((packet[2] << 8) | packet[3]);
                    if (block == expected)
                    {
                        data.Write(packet, 4, packet.Length - 4);
                        expected++;
                    }
                    SendAck(block);
                    if (block == (ushort)(expected - 1) && packet.Length - 4 < BlockSize)
                    {
                        data.Dispose();
                        OnFinished?.Invoke(this);
                        return;
                    }
                }
            }
            finally
            {
                data.Dispose();
                _socket.Close();
            }
        }

        private void SendAck(ushort block)
        {
            var packet = new byte[] { 0, 4, (byte)(block >> 8), (byte)block };
            _socket.Send(packet, packet.Length, _client);
        }
    }
}
