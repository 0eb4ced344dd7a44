using System.Diagnostics;
using System.Net.Sockets;

namespace SyvoLor.Tests;

/// <summary>
/// An IMAP server of its own (Debian's dovecot-imapd) on a free port on 127.0.0.1, with one user
/// whose mail lives under /tmp. Plain IMAP without TLS.
/// </summary>
public sealed class DovecotServer : IDisposable
{
    public const string User = "mailbox@example.test";
    public const string Password = "mail-pw";
    private readonly string _root = Path.Combine("/tmp", "dovecot-" + Guid.NewGuid().ToString("N"));

    public int Port { get; } = TestPorts.Free();

    private string Config => Path.Combine(_root, "dovecot.conf");

    public DovecotServer()
    {
        const string dovecot = "/usr/sbin/dovecot";
        if (!File.Exists(dovecot))
            throw new InvalidOperationException($"dovecot is not installed ({dovecot}): apt-get install -y dovecot-imapd");

        Directory.CreateDirectory(Path.Combine(_root, "mail"));
        File.WriteAllText(Path.Combine(_root, "users"), $"{User}:{{PLAIN}}{Password}::::\n");
        File.WriteAllText(Config, $@"protocols = imap
listen = 127.0.0.1
base_dir = {_root}/run
state_dir = {_root}/state
log_path = {_root}/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
default_internal_user = dovecot
default_login_user = dovenull
first_valid_uid = 1
mail_location = maildir:{_root}/mail/%u
namespace inbox {{
  inbox = yes
  separator = /
}}
passdb {{
  driver = passwd-file
  args = {_root}/users
}}
userdb {{
  driver = static
  args = uid=dovecot gid=dovecot
}}
service imap-login {{
  inet_listener imap {{
    address = 127.0.0.1
    port = {Port}
  }}
  inet_listener imaps {{
    port = 0
  }}
}}
");
        Run("/bin/chown", $"-R dovecot:dovecot {_root}/mail");
        // The daemon keeps the streams it is given, so it gets none to hold open.
        using (var daemon = Process.Start(new ProcessStartInfo(dovecot, $"-c {Config}") { UseShellExecute = false })!)
            daemon.WaitForExit();

        for (var i = 0; ; i++)
        {
            try
            {
                using var client = new TcpClient("127.0.0.1", Port);
                break;
            }
            catch (SocketException) when (i < 80)
            {
                Thread.Sleep(250);
            }
        }
    }

    private static void Run(string file, string arguments)
    {
        using var process = Process.Start(new ProcessStartInfo(file, arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        })!;
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
            throw new InvalidOperationException($"{file} {arguments} failed: {error}");
    }

    public void Dispose()
    {
        try
        {
            Run("/usr/sbin/dovecot", $"-c {Config} stop");
        }
        finally
        {
            Directory.Delete(_root, true);
        }
    }
}
