using Dropbox.Api;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using MySqlConnector;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// A MySqlDatabase job run as the service runs it once its subscription gate has let it through
/// (ExecuteJobsWorker.RunJobAsync), from the MariaDB server the test starts to the Dropbox
/// stand-in's folder.
/// </summary>
[Collection("PBDB")]
public class MySqlBackupTests : IClassFixture<MariaDbServer>
{
    private readonly MariaDbServer _server;

    public MySqlBackupTests(MariaDbServer server) => _server = server;

    private List<string> Rows(string database)
    {
        using var connection = new MySqlConnection(_server.ConnectionString(database));
        connection.Open();
        using var command = new MySqlCommand("SELECT CONCAT(id, '|', name, '|', price) FROM items ORDER BY id", connection);
        using var reader = command.ExecuteReader();
        var rows = new List<string>();
        while (reader.Read())
            rows.Add(reader.GetString(0));
        return rows;
    }

    [Fact]
    public async Task MySql_job_uploads_one_dump_per_database_that_restores_with_the_same_rows()
    {
        MariaDbServer.Execute(_server.ConnectionString(), "CREATE DATABASE shop; CREATE DATABASE stock; CREATE DATABASE shop_restored; CREATE DATABASE stock_restored;");
        foreach (var database in new[] { "shop", "stock" })
            MariaDbServer.Execute(_server.ConnectionString(database),
                "CREATE TABLE items (id INT PRIMARY KEY, name VARCHAR(50), price DECIMAL(8,2));" +
                $"INSERT INTO items VALUES (1, '{database} disk', 120.50), (2, 'o''ring', 0.99), (3, 'cable; 2m', 7.00);");
        var remote = Path.Combine(Path.GetTempPath(), "dropbox-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        await TestDatabase.CreateFreshAsync();
        TestDatabase.LoadBackupKeys();
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Shop server", Type = "MySqlDatabase", Address = "127.0.0.1", Port = _server.Port, Username = MariaDbServer.User, Password = await TestDatabase.EncryptAsync(MariaDbServer.Password) },
            await ServiceJobRun.DropboxDestinationAsync(remote),
            new JobPolicy { Interval = "Daily", SqlDatabasesName = "shop།stock།missing", BackupType = 0, KeepForNumber = 3, KeepForRule = "Day" },
            "Shop");

        try
        {
            await ServiceJobRun.RunAsync(jobId);

            using var check = new UnitOfWork();
            var jobLogs = (await check.JobLogRepository.GetAsync()).ToList();
            foreach (var database in new[] { "shop", "stock" })
            {
                var dump = Assert.Single(Directory.GetFiles(remote, database + "_Full_*.bak", SearchOption.AllDirectories));
                using (var connection = new MySqlConnection(_server.ConnectionString(database + "_restored")))
                using (var command = new MySqlCommand { Connection = connection })
                {
                    connection.Open();
                    new MySqlBackup(command).ImportFromFile(dump);
                }
                Assert.Equal(new[] { $"1|{database} disk|120.50", "2|o'ring|0.99", "3|cable; 2m|7.00" }, Rows(database + "_restored"));
            }
            Assert.Empty(Directory.GetFiles(remote, "missing_*", SearchOption.AllDirectories));
            Assert.Contains(jobLogs, log => log.RemoteFileName.StartsWith("missing_") && log.ExecutionStatus == "Failed" && log.MessageStatus.Contains("missing"));
        }
        finally
        {
            Directory.Delete(remote, true);
        }
    }
}
