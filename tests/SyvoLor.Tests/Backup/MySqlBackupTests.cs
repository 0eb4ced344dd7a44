using EltaZa.Backup.Databases.MySql;
using MySqlConnector;
using Xunit;

namespace SyvoLor.Tests;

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
    public async Task Dump_of_a_database_restores_into_an_empty_one_with_the_same_rows()
    {
        MariaDbServer.Execute(_server.ConnectionString(), "CREATE DATABASE shop; CREATE DATABASE shop_restored;");
        MariaDbServer.Execute(_server.ConnectionString("shop"),
            "CREATE TABLE items (id INT PRIMARY KEY, name VARCHAR(50), price DECIMAL(8,2));" +
            "INSERT INTO items VALUES (1, 'disk', 120.50), (2, 'o''ring', 0.99), (3, 'cable; 2m', 7.00);");
        var directory = Path.Combine(Path.GetTempPath(), "mysql-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(directory);
        try
        {
            var backup = new BackupMysqlDb.Builder()
                .Server("127.0.0.1").Port(_server.Port).Uid(MariaDbServer.User).Pwd(MariaDbServer.Password)
                .DatabaseName("shop").Destination(directory).BackupName("shop.sql")
                .Build();

            Assert.True(await backup.IsConnectionSucceed());
            Assert.Contains("shop", await backup.ShowListDatabase());
            Assert.Equal("Backup completed", await backup.GetBackupAsync());

            using (var connection = new MySqlConnection(_server.ConnectionString("shop_restored")))
            using (var command = new MySqlCommand { Connection = connection })
            {
                connection.Open();
                new MySqlBackup(command).ImportFromFile(directory + "shop.sql");
            }

            Assert.Equal(new[] { "1|disk|120.50", "2|o'ring|0.99", "3|cable; 2m|7.00" }, Rows("shop_restored"));
        }
        finally
        {
            Directory.Delete(directory, true);
        }
    }
}
