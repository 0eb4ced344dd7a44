/*
 * Collects MySQL connection settings through a fluent builder, then uses them to dump one database
 * to a file, test a server login or list the server's databases. Each operation builds its
 * connection string from GetServerConnectionOptions, opens a fresh connection and disposes it when
 * done, so an instance holds no open connection between calls. Any failure surfaces as
 * PbException, with the message plus a location built from the class name and
 * GetActualAsyncMethodName.
 */
using MySqlConnector;
using SelbeRio.Exceptions;
using static SelbeRio.Common.Utils;

namespace EltaZa.Backup.Databases.MySql;

public class BackupMysqlDb
{
    /// <summary>
    /// Every setter writes into one shared instance and Build hands that same instance back, so two
    /// Build calls yield one object and later setter calls still change it; unset strings stay null
    /// and Port stays 0.
    /// </summary>
    public class Builder
    {
        private readonly BackupMysqlDb _mySqlDb = new BackupMysqlDb();
        public Builder Server(string server)
        {
            _mySqlDb.Server = server;
            return this;
        }

        public Builder Port(int port)
        {
            _mySqlDb.Port = port;
            return this;
        }

        public Builder DatabaseName(string databaseName)
        {
            _mySqlDb.DatabaseName = databaseName;
            return this;
        }

        public Builder BackupName(string backupName)
        {
            _mySqlDb.BackupName = backupName;
            return this;
        }

        public Builder Destination(string destination)
        {
            _mySqlDb.Destination = destination;
            return this;
        }

        public Builder Uid(string uid)
        {
            _mySqlDb.Uid = uid;
            return this;
        }
     
        public Builder Pwd(string pwd)
        {
            _mySqlDb.Pwd = pwd;
            return this;
        }


        public BackupMysqlDb Build()
        {
            return _mySqlDb;
        }
    }
    
    public string? Server { get; set; }
    public int Port { get; set; }
    public string? DatabaseName { get; set; }
    public string? Destination { get; set; }
    public string? BackupName { get; set; }
    
    public  string? Uid { get; set; }
    public  string? Pwd { get; set; }
    
    /// <summary>
    /// Private, so code outside this class gets instances only through Builder.
    /// </summary>
    private BackupMysqlDb()
    { }

    public async Task<string> GetBackupAsync()
    {
        try
        {
            // Unlike the other two methods, this connection names the database, and that database
            // is the one MySqlBackup exports.
            await using var conn = new MySqlConnection($"{GetServerConnectionOptions()};Database={DatabaseName}");
            await conn.OpenAsync();
            await using var cmd = new MySqlCommand();
            cmd.Connection = conn;
            var mb = new MySqlBackup(cmd);
            // The file path is Destination and BackupName joined as-is, e.g. "/srv/bak/" +
            // "shop.sql" gives "/srv/bak/shop.sql", so Destination needs its own trailing
            // separator.
            mb.ExportToFile(Destination + BackupName);
            return "Backup completed";
        }
        catch (Exception e)
        {
            throw new PbException($"{e.Message}\n{e.InnerException}", "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }

    public async Task<bool> IsConnectionSucceed()
    {
        try
        {
            // Omits Database, so only host, port and credentials are checked; the method returns
            // true or throws, never false.
            await using var conn = new MySqlConnection($"{GetServerConnectionOptions()}");
            await conn.OpenAsync();
            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }

    public async Task<List<string>> ShowListDatabase()
    {
        try
        {
            var listDatabase = new List<string>();
            await using var connection = new MySqlConnection($"{GetServerConnectionOptions()}");
            await connection.OpenAsync();

            await using var command = new MySqlCommand("SHOW DATABASES", connection);
            await using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                listDatabase.Add(reader[0].ToString()!);
            }

            return listDatabase;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + GetActualAsyncMethodName());
        }
    }

    public string? GetServerConnectionOptions() => $"Server={Server};Port={Port};Uid={Uid};Pwd={Pwd}";
}
