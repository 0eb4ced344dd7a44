using System.Diagnostics;
using MySqlConnector;

namespace SyvoLor.Tests;

/// <summary>
/// A MariaDB server of its own (datadir under /tmp, free port on 127.0.0.1) for the MySQL backup
/// tests. Needs the Debian package mariadb-server.
/// </summary>
public sealed class MariaDbServer : IDisposable
{
    public const string User = "backup";
    public const string Password = "backup-pw";
    private readonly string _dataDir = Path.Combine("/tmp", "mariadb-" + Guid.NewGuid().ToString("N"));
    private readonly Process _process;

    public int Port { get; } = TestPorts.Free();

    public MariaDbServer()
    {
        const string server = "/usr/sbin/mariadbd";
        const string installDb = "/usr/bin/mariadb-install-db";
        if (!File.Exists(server) || !File.Exists(installDb))
            throw new InvalidOperationException($"MariaDB is not installed ({server}, {installDb}): apt-get install -y mariadb-server");

        Run(installDb, $"--no-defaults --datadir={_dataDir} --user=root --auth-root-authentication-method=normal --skip-test-db");
        _process = Process.Start(new ProcessStartInfo(server,
            $"--no-defaults --datadir={_dataDir} --socket={_dataDir}/mysqld.sock --pid-file={_dataDir}/mysqld.pid " +
            $"--port={Port} --bind-address=127.0.0.1 --user=root --skip-log-bin")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        })!;
        _process.OutputDataReceived += (_, _) => { };
        _process.ErrorDataReceived += (_, _) => { };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();

        // Waits for the socket, then gives the test its own TCP user.
        var socket = $"Server={_dataDir}/mysqld.sock;Protocol=Unix;Uid=root";
        for (var i = 0; ; i++)
        {
            try
            {
                Execute(socket, $"CREATE USER '{User}'@'127.0.0.1' IDENTIFIED BY '{Password}'; GRANT ALL ON *.* TO '{User}'@'127.0.0.1';");
                break;
            }
            catch (MySqlException) when (i < 120 && !_process.HasExited)
            {
                Thread.Sleep(250);
            }
        }
    }

    public string ConnectionString(string? database = null) =>
        $"Server=127.0.0.1;Port={Port};Uid={User};Pwd={Password}" + (database == null ? "" : $";Database={database}");

    public static void Execute(string connectionString, string sql)
    {
        using var connection = new MySqlConnection(connectionString);
        connection.Open();
        using var command = new MySqlCommand(sql, connection);
        command.ExecuteNonQuery();
    }

    private static void Run(string file, string arguments)
    {
        using var process = Process.Start(new ProcessStartInfo(file, arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        })!;
        var output = process.StandardOutput.ReadToEndAsync();
        var error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
            throw new InvalidOperationException($"{file} failed: {output.Result}{error}");
    }

    public void Dispose()
    {
        try
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(10000);
            }
        }
        finally
        {
            _process.Dispose();
            Directory.Delete(_dataDir, true);
        }
    }
}
