using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;

namespace SyvoLor.Tests;

/// <summary>
/// The agent is an outside program on the client machine (not in this repository); the code only
/// connects to it. The test plays that agent on 127.0.0.1 at a port of AgentSpecifications,
/// speaking the code's protocol: one JSON command per connection, answered by the test's reply.
/// </summary>
internal sealed class TestAgent : IDisposable
{
    private readonly TcpListener _listener;

    public TestAgent(int port, Func<JObject, byte[]> reply)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                using var client = await _listener.AcceptTcpClientAsync();
                var stream = client.GetStream();
                var buffer = new byte[65536];
                var read = await stream.ReadAsync(buffer, 0, buffer.Length);
                var answer = reply(JObject.Parse(Encoding.UTF8.GetString(buffer, 0, read)));
                await stream.WriteAsync(answer, 0, answer.Length);
            }
        });
    }

    public void Dispose() => _listener.Stop();
}
