// Stand-in for a MikroTik router (RouterOS), for the tests; no part of the product. It serves the
// RouterOS API on 127.0.0.1:8728 (length-prefixed words, sentences ending with an empty word) with
// the commands EltaZa's MikrotikBackup sends: /login (plain), /export file=<name> (writes the
// router's configuration to <name>.rsc in its file store), /file/print, /file/remove numbers=<name>
// ("no such item" when no file has that name) and /tool/fetch mode=ftp upload=yes (pushes a stored
// file to the FTP server at address, port 21, as user/password to dst-path). The router stands on
// this machine: a fetch address of this machine is reached over loopback, on the port given in
// place of 21; any other address fails as unreachable.
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using FluentFTP;

namespace MikroTikRouter;

public class RouterStandIn : IDisposable
{
    private const int ApiPort = 8728;
    private readonly string _user;
    private readonly string _password;
    private readonly string _configuration;
    private readonly int _ftpPort;
    private readonly TcpListener _listener = new(IPAddress.Loopback, ApiPort);

    /// <summary>The router's file store: name → content.</summary>
    public Dictionary<string, byte[]> Files { get; } = new(StringComparer.OrdinalIgnoreCase);

    public RouterStandIn(string user, string password, string configuration, int ftpPort)
    {
        _user = user;
        _password = password;
        _configuration = configuration;
        _ftpPort = ftpPort;
        _listener.Start();
        Task.Run(AcceptLoop);
    }

    public void Dispose() => _listener.Stop();

    private async Task AcceptLoop()
    {
        while (true)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => Serve(client));
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var loggedIn = false;
            try
            {
                while (true)
                {
                    var words = ReadSentence(stream);
                    var fields = words.Skip(1).Where(w => w.StartsWith("=")).Select(w => w.Substring(1).Split(new[] { '=' }, 2))
                        .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : string.Empty);
                    string Field(string name) => fields.TryGetValue(name, out var value) ? value : string.Empty;
                    if (words[0] == "/login")
                    {
                        loggedIn = Field("name") == _user && Field("password") == _password;
                        Reply(stream, loggedIn ? null : "invalid user name or password (6)");
                    }
                    else if (!loggedIn)
                        Reply(stream, "not logged in");
                    else
                        Reply(stream, Execute(words[0], Field, stream));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }

    /// <summary>Runs one command; gives the trap message, or null when it succeeded.</summary>
    private string? Execute(string command, Func<string, string> field, Stream stream)
    {
        lock (Files)
        {
            switch (command)
            {
                case "/export":
                    Files[field("file") + ".rsc"] = Encoding.UTF8.GetBytes(_configuration);
                    return null;
                case "/file/print":
                    foreach (var file in Files)
                        WriteSentence(stream, "!re", "=name=" + file.Key, "=type=script", "=size=" + file.Value.Length);
                    return null;
                case "/file/remove":
                    return Files.Remove(field("numbers")) ? null : "no such item";
                case "/tool/fetch" when field("mode") == "ftp" && field("upload") == "yes":
                    if (!Files.TryGetValue(field("src-path"), out var content))
                        return "failure: file " + field("src-path") + " not found";
                    if (!IsThisMachine(field("address")))
                        return "failure: connection timeout";
                    using (var ftp = new FtpClient("127.0.0.1", field("user"), field("password"), _ftpPort))
                    {
                        ftp.Connect();
                        if (ftp.UploadBytes(content, field("dst-path")) != FtpStatus.Success)
                            return "failure: upload failed";
                    }
                    WriteSentence(stream, "!re", "=status=finished", "=uploaded=" + content.Length);
                    return null;
                default:
                    return "no such command";
            }
        }
    }

    private static bool IsThisMachine(string address) =>
        NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Any(a => a.Address.ToString() == address);

    private static void Reply(Stream stream, string? trap)
    {
        if (trap != null)
            WriteSentence(stream, "!trap", "=message=" + trap);
        WriteSentence(stream, "!done");
    }

    private static List<string> ReadSentence(Stream stream)
    {
        var words = new List<string>();
        string word;
        while ((word = ReadWord(stream)).Length > 0)
            words.Add(word);
        return words;
    }

    private static string ReadWord(Stream stream)
    {
        var b = ReadByte(stream);
        var len = (b & 0x80) == 0 ? b
            : (b & 0xC0) == 0x80 ? ((b & 0x3F) << 8) | ReadByte(stream)
            : ((b & 0x1F) << 16) | (ReadByte(stream) << 8) | ReadByte(stream);
        var buffer = new byte[len];
        for (var read = 0; read < len; read += ReadInto(stream, buffer, read)) { }
        return Encoding.UTF8.GetString(buffer);
    }

    private static int ReadInto(Stream stream, byte[] buffer, int offset)
    {
        var n = stream.Read(buffer, offset, buffer.Length - offset);
        return n > 0 ? n : throw new IOException("closed");
    }

    private static int ReadByte(Stream stream)
    {
        var b = stream.ReadByte();
        return b >= 0 ? b : throw new IOException("closed");
    }

    private static void WriteSentence(Stream stream, params string[] words)
    {
        foreach (var word in words.Concat(new[] { string.Empty }))
        {
            var bytes = Encoding.UTF8.GetBytes(word);
            var prefix = bytes.Length < 0x80 ? new[] { (byte)bytes.Length } : new[] { (byte)((bytes.Length >> 8) | 0x80), (byte)bytes.Length };
            stream.Write(prefix, 0, prefix.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
