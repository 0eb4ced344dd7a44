// Stand-in for tik4net (MikroTik RouterOS API client library), which no registry serves.
// Holds only the members EltaZa's MikrotikBackup calls. It speaks the plain RouterOS API
// (TCP 8728, length-prefixed words, sentences ending with an empty word, plain-text /login);
// the router itself is not rebuilt.
using System.Net.Sockets;
using System.Text;

namespace tik4net;

public enum TikConnectionType
{
    Api
}

public enum TikCommandParameterFormat
{
    NameValue
}

public class TikConnectionException : Exception
{
    public TikConnectionException(string message, Exception? inner = null) : base(message, inner) { }
}

public class TikCommandException : Exception
{
    public TikCommandException(string message) : base(message) { }
}

public static class ConnectionFactory
{
    public static ITikConnection CreateConnection(TikConnectionType connectionType) => new ApiConnection();
}

public interface ITikConnection : IDisposable
{
    bool IsOpened { get; }
    Task OpenAsync(string host, string user, string password);
    void Close();
    ITikCommand CreateCommandAndParameters(string commandText, params string[] parameterNamesAndValues);
}

public interface ITikCommand
{
    void AddParameter(string name, string value, TikCommandParameterFormat format);
    void ExecuteNonQuery();
    IEnumerable<ITikReSentence> ExecuteList();
}

public interface ITikReSentence
{
    string GetResponseField(string fieldName);
}

internal class ApiConnection : ITikConnection
{
    private const int ApiPort = 8728;
    private TcpClient? _client;
    private NetworkStream? _stream;

    public bool IsOpened => _client?.Connected == true;

    public async Task OpenAsync(string host, string user, string password)
    {
        try
        {
            _client = new TcpClient();
            await _client.ConnectAsync(host, ApiPort);
            _stream = _client.GetStream();
        }
        catch (Exception e)
        {
            throw new TikConnectionException(e.Message, e);
        }
        var reply = Talk(new[] { "/login", "=name=" + user, "=password=" + password });
        if (reply.Any(s => s.Type == "!trap" || s.Type == "!fatal"))
        {
            Close();
            throw new TikConnectionException("Cannot log in. " + reply.First(s => s.Type != "!done").Get("message"));
        }
    }

    public void Close()
    {
        _stream?.Dispose();
        _client?.Close();
        _client = null;
        _stream = null;
    }

    public void Dispose() => Close();

    public ITikCommand CreateCommandAndParameters(string commandText, params string[] parameterNamesAndValues)
    {
        var command = new ApiCommand(this, commandText);
        for (var i = 0; i + 1 < parameterNamesAndValues.Length; i += 2)
            command.AddParameter(parameterNamesAndValues[i], parameterNamesAndValues[i + 1], TikCommandParameterFormat.NameValue);
        return command;
    }

    /// <summary>
    /// Sends one sentence and reads reply sentences up to and including !done (or !fatal).
    /// </summary>
    internal List<ApiSentence> Talk(IEnumerable<string> words)
    {
        if (_stream == null)
            throw new TikConnectionException("Connection is not opened.");
        foreach (var word in words)
            WriteWord(Encoding.UTF8.GetBytes(word));
        WriteWord(Array.Empty<byte>());

        var sentences = new List<ApiSentence>();
        while (true)
        {
            var sentence = new ApiSentence();
            string word;
            while ((word = ReadWord()).Length > 0)
            {
                if (sentence.Type == null)
                    sentence.Type = word;
                else if (word.StartsWith("="))
                {
                    var eq = word.IndexOf('=', 1);
                    if (eq > 0) sentence.Fields[word.Substring(1, eq - 1)] = word.Substring(eq + 1);
                }
            }
            sentences.Add(sentence);
            if (sentence.Type is "!done" or "!fatal")
                return sentences;
        }
    }

    private void WriteWord(byte[] word)
    {
        var len = word.Length;
        byte[] prefix = len switch
        {
            < 0x80 => new[] { (byte)len },
            < 0x4000 => new[] { (byte)((len >> 8) | 0x80), (byte)len },
            < 0x200000 => new[] { (byte)((len >> 16) | 0xC0), (byte)(len >> 8), (byte)len },
            < 0x10000000 => new[] { (byte)((len >> 24) | 0xE0), (byte)(len >> 16), (byte)(len >> 8), (byte)len },
            _ => new byte[] { 0xF0, (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len }
        };
        _stream!.Write(prefix, 0, prefix.Length);
        _stream.Write(word, 0, word.Length);
    }

    private string ReadWord()
    {
        int b = ReadByte();
        int len;
        if ((b & 0x80) == 0) len = b;
        else if ((b & 0xC0) == 0x80) len = ((b & 0x3F) << 8) | ReadByte();
        else if ((b & 0xE0) == 0xC0) len = ((b & 0x1F) << 16) | (ReadByte() << 8) | ReadByte();
        else if ((b & 0xF0) == 0xE0) len = ((b & 0x0F) << 24) | (ReadByte() << 16) | (ReadByte() << 8) | ReadByte();
        else len = (ReadByte() << 24) | (ReadByte() << 16) | (ReadByte() << 8) | ReadByte();
        var buffer = new byte[len];
        var read = 0;
        while (read < len)
        {
            var n = _stream!.Read(buffer, read, len - read);
            if (n <= 0) throw new TikConnectionException("Connection closed by the router.");
            read += n;
        }
        return Encoding.UTF8.GetString(buffer);
    }

    private int ReadByte()
    {
        var b = _stream!.ReadByte();
        if (b < 0) throw new TikConnectionException("Connection closed by the router.");
        return b;
    }
}

internal class ApiCommand : ITikCommand
{
    private readonly ApiConnection _connection;
    private readonly string _commandText;
    private readonly List<string> _parameters = new();

    public ApiCommand(ApiConnection connection, string commandText)
    {
        _connection = connection;
        _commandText = commandText;
    }

    public void AddParameter(string name, string value, TikCommandParameterFormat format) => _parameters.Add("=" + name + "=" + value);

    public void ExecuteNonQuery() => Execute();

    public IEnumerable<ITikReSentence> ExecuteList() => Execute().Where(s => s.Type == "!re").ToList();

    private List<ApiSentence> Execute()
    {
        var reply = _connection.Talk(new[] { _commandText }.Concat(_parameters));
        var trap = reply.FirstOrDefault(s => s.Type is "!trap" or "!fatal");
        if (trap != null)
            throw new TikCommandException(trap.Get("message"));
        return reply;
    }
}

internal class ApiSentence : ITikReSentence
{
    public string? Type { get; set; }
    public Dictionary<string, string> Fields { get; } = new();

    public string Get(string name) => Fields.TryGetValue(name, out var value) ? value : string.Empty;

    public string GetResponseField(string fieldName) =>
        Fields.TryGetValue(fieldName, out var value) ? value : throw new TikCommandException($"Field '{fieldName}' not found in response.");
}
