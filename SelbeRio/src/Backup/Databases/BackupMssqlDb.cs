/*
 * Runs SQL Server work against the master catalog of a server described by inherited settings:
 * full or differential backups to a disk path, an edition check, a connection probe, a list of
 * databases with their file sizes, and discovery of named instances over UDP. Objects come only
 * from the nested Builder, which fills the inherited properties. Every database method then builds
 * its connection string through GetServerConnectionOptions and opens its own connection. Failures
 * are rethrown as PbException with the class and method name, except in UDP discovery, where most
 * socket errors yield an empty array.
 */
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace SelbeRio.Backup.Databases
{
    public class BackupMssqlDb : MssqlCommandDetails
    {
        public const string MasterDataBase = ";Database=master;";

        /// <summary>
        /// Private, so instances are made only through the nested Builder, which as a nested class
        /// may call it.
        /// </summary>
        private BackupMssqlDb() { }
        /// <summary>
        /// Needs Destination, BackupName, DatabaseName and BackupType set first. Errors, already
        /// wrapped by ExecuteQueryAsync, are wrapped again here with the inner exception text
        /// appended.
        /// </summary>
        public async Task<string> GetBackupAsync()
        {
            try
            {
                // Joins folder and file name with no separator and stores the result back in
                // Destination, so Destination must already end in a separator; e.g. "D:\Bak\" plus
                // "Sales.bak" gives "D:\Bak\Sales.bak".
                Destination += BackupName;

                // Only Full and Differential issue a command; any other BackupType value reaches
                // the return without contacting the server.
                switch (BackupType)
                {
                    case BackupType.Full:
                        // Name and path are passed as parameters; only the option text is spliced
                        // in. Without compression a full backup has no WITH clause; with it,
                        // FORMAT starts a new media set, overwriting any backup already in the
                        // file.
                        await ExecuteQueryAsync($"Backup database @DatabaseName to disk = @Destination {(IsCompressFile ? "WITH FORMAT, COMPRESSION" : string.Empty)}",
                            new SqlParameter("@DatabaseName", DatabaseName),
                            new SqlParameter("@Destination", Destination));
                        break;
                    case BackupType.Differential:
                        // DIFFERENTIAL is always present, so the compression options follow a
                        // comma, giving "WITH DIFFERENTIAL , FORMAT, COMPRESSION".
                        await ExecuteQueryAsync($"Backup database @DatabaseName to disk = @Destination WITH DIFFERENTIAL {(IsCompressFile ? ", FORMAT, COMPRESSION" : string.Empty)}",
                            new SqlParameter("@DatabaseName", DatabaseName),
                            new SqlParameter("@Destination", Destination));
                        break;
                }

                return "Backup completed";
            }
            catch (Exception e)
            {
                throw new PbException($"{e.Message}\n{e.InnerException}", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetBackupAsync))}");
            }
        }
        /// <summary>
        /// Runs one statement on a fresh connection that is disposed when the method exits.
        /// </summary>
        private async Task ExecuteQueryAsync(string query, params SqlParameter[] parameters)
        {
            try
            {
                using var con = new SqlConnection(GetServerConnectionOptions());
                await con.OpenAsync();
                using var cmd = new SqlCommand(query, con);
                // Zero removes the command timeout, so a long backup is not cut off at the
                // 30-second default.
                cmd.CommandTimeout = 0;
                cmd.Parameters.AddRange(parameters);
                await cmd.ExecuteNonQueryAsync();
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(ExecuteQueryAsync))}");
            }
        }
        /// <summary>
        /// Reports whether the version banner contains "Express" (ordinal, case-sensitive); if the
        /// query returns no row, the empty string yields false.
        /// </summary>
        public async Task<bool> IsExpressEditionEngine()
        {
            try
            {
                using var con = new SqlConnection(GetServerConnectionOptions());
                await con.OpenAsync();

                using var cmd = new SqlCommand("SELECT @@VERSION AS 'SQLServerVersionDetails'", con);
                var result = await cmd.ExecuteReaderAsync();

                var version = string.Empty;
                if (result.Read())
                {
                    version = result["SQLServerVersionDetails"].ToString();
                }
                return version.Contains("Express");
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(IsExpressEditionEngine))}");
            }
        }
        /// <summary>
        /// Either returns true or throws: a failed open is reported as PbException, never as false.
        /// </summary>
        public async Task<bool> IsConnectionSucceed()
        {
            try
            {
                using var con = new SqlConnection(GetServerConnectionOptions());
                await con.OpenAsync();
                return true;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(IsConnectionSucceed))}");
            }
        }
        /// <summary>
        /// Uses one open connection for two reads: the "Databases" schema collection gives name, id
        /// and creation date, and sys.master_files gives the summed file size per database id.
        /// Sizes are then matched to the list by id.
        /// </summary>
        public async Task<List<MssqlBackupDetails>> ShowListDatabase()
        {
            try
            {
                var listDatabase = new List<MssqlBackupDetails>();
                using var con = new SqlConnection(GetServerConnectionOptions());
                await con.OpenAsync();
                var dt = con.GetSchema("Databases");   

                // اضافه کردن دیتابیس‌ها
                listDatabase.AddRange(
                    dt.Rows.Cast<DataRow>().Select(database => new MssqlBackupDetails
                    {
                        Name = database.Field<string>("database_name"),
                        DataBaseId = database.Field<short>("dbid"),
                        CreationDate = database.Field<DateTime>("create_date")
                    })
                );

                // دریافت حجم فایل‌های دیتابیس از sys.master_files
                var dbSizes = new Dictionary<short, decimal>();  // فرض می‌کنیم DB_IDs از نوع short است

                // size counts 8 KB pages over all data and log files of a database; times 8 over
                // 1024 gives MB, e.g. 1280 pages become 10.00.
                string query = @"SELECT 
                                  database_id, 
                                  CAST(SUM(size) * 8.0 / 1024 AS DECIMAL(10, 2)) AS SizeMb
                              FROM 
                                  sys.master_files
                              GROUP BY 
                                  database_id;";

                using (var cmd = new SqlCommand(query, con))
                using (var reader = await cmd.ExecuteReaderAsync())
                {
                    while (await reader.ReadAsync())
                    {
                        if (!reader.IsDBNull(0)) // اطمینان از اینکه DB_ID مقدار دارد
                        {
                            // database_id is read as int and narrowed to short to match the
                            // DataBaseId key; ids outside the short range are dropped.
                            int dbIdInt = reader.GetInt32(0);

                            // بررسی اینکه مقدار در محدوده short باشد
                            if (dbIdInt >= short.MinValue && dbIdInt <= short.MaxValue)
                            {
                                short dbId = (short)dbIdInt; // تبدیل به short

                                decimal sizeMb;
                                if (!reader.IsDBNull(1))
                                {
                                    try
                                    {
                                        sizeMb = reader.GetDecimal(1);
                                    }
                                    catch
                                    {
                                        // اگر مقدار از decimal قابل تبدیل بود، آن را تبدیل می‌کنیم
                                        sizeMb = Convert.ToDecimal(reader[1]);
                                    }
                                }
                                else
                                {
                                    sizeMb = 0; // در صورت NULL، حجم را صفر قرار می‌دهیم
                                }

                                dbSizes[dbId] = sizeMb;
                            }
                        }
                    }
                }

                // جایگذاری حجم دیتابیس در مدل‌ها
                foreach (var db in listDatabase)
                {
                    // When no size row exists for the id, TryGetValue leaves sizeMb at 0. The
                    // message is then set both for a missing row and for a real size of 0, and
                    // SizeMb is not assigned.
                    if (dbSizes.TryGetValue(db.DataBaseId, out var sizeMb))
                    {
                        db.SizeMb = sizeMb;
                    }

                    if (sizeMb == 0)
                    {
                        db.VolumeAccessMessage = "Inaccessible for volume calculation";
                    }
                }

                return listDatabase;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(ShowListDatabase))}");
            }
        }
        /// <summary>
        /// Always targets master; null server, user or password become empty strings. With
        /// IntegratedSecurity true, SqlClient logs in with the Windows identity instead of UserID
        /// and Password.
        /// </summary>
        public string GetServerConnectionOptions()
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = Server ?? string.Empty,
                InitialCatalog = "master",
                IntegratedSecurity = IntegratedSecurity,
                PersistSecurityInfo = PersistSecurityInfo,
                UserID = Username ?? string.Empty,
                Password = Password ?? string.Empty,
                Encrypt = Encryption
            };
            return builder.ConnectionString;
        }
        /// <summary>
        /// Sends one datagram to the SQL Server Browser port 1434 at the given address and waits up
        /// to 3000 ms for a reply. An unparsable address throws FormatException from
        /// IPAddress.Parse before the try, so that error is not wrapped.
        /// </summary>
        public string[] DiscoverSqlInstances(string ipAddress)
        {
            var udpClient = new UdpClient();
            udpClient.Client.ReceiveTimeout = 3000;

            var ep = new IPEndPoint(IPAddress.Parse(ipAddress), 1434);
            var request = new byte[] { 0x02 }; // 0x02 CLNT_BCAST_EX درخواست استعلام

            try
            {
                // ارسال درخواست
                udpClient.Send(request, request.Length, ep);

                // پاسخ سرور
                var data = udpClient.Receive(ref ep);
                var response = Encoding.ASCII.GetString(data);
                var parts = response.Split(';');

                // استخراج نام نمونه‌های SQL
                var instances = new List<string>();
                // Stops one short of the end so parts[i + 1] is in range. Each "InstanceName" key,
                // in any case, contributes the token after it; e.g.
                // "ServerName;HOST;InstanceName;SQLEXPRESS;IsClustered;No" yields ["SQLEXPRESS"].
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    if (parts[i].Equals("InstanceName", StringComparison.OrdinalIgnoreCase))
                    {
                        instances.Add(parts[i + 1]);
                    }
                }
                return instances.ToArray();
            }
            catch (SocketException e)
            {
                // A reset from the remote host, recognised by its message text, is reported as the
                // Browser service being disabled. Any other socket error, including the receive
                // timeout, returns an empty array.
                if (e.Message.Contains("An existing connection was forcibly closed by the remote host."))
                {
                    throw new PbException("Sql Browser Service disabled", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(MethodInfo.GetCurrentMethod()?.Name)}");
                }
                return Array.Empty<string>();
            }
            finally
            {
                udpClient.Close();
            }
        }
        /// <summary>
        /// Each setter writes straight into the one BackupMssqlDb created with the builder and
        /// returns the builder for chaining.
        /// </summary>
        public class Builder
        {
            private readonly BackupMssqlDb _msSqlDb = new();

            public Builder Server(string server)
            {
                _msSqlDb.Server = server;
                return this;
            }

            public Builder Destination(string destination)
            {
                _msSqlDb.Destination = destination;
                return this;
            }

            public Builder DatabaseName(string databaseName)
            {
                _msSqlDb.DatabaseName = databaseName;
                return this;
            }

            public Builder BackupName(string backupName)
            {
                _msSqlDb.BackupName = backupName;
                return this;
            }

            public Builder BackupType(BackupType backupType)
            {
                _msSqlDb.BackupType = backupType;
                return this;
            }

            public Builder IsCompressFile(bool isCompressFile)
            {
                _msSqlDb.IsCompressFile = isCompressFile;
                return this;
            }

            /// <summary>
            /// Null is the default; GetServerConnectionOptions turns a null Username or Password
            /// into an empty string.
            /// </summary>
            public Builder Username(string username = null)
            {
                _msSqlDb.Username = username;
                return this;
            }

            public Builder Password(string password = null)
            {
                _msSqlDb.Password = password;
                return this;
            }

            public Builder IntegratedSecurity(bool integratedSecurity)
            {
                _msSqlDb.IntegratedSecurity = integratedSecurity;
                return this;
            }

            public Builder PersistSecurityInfo(bool persistSecurityInfo)
            {
                _msSqlDb.PersistSecurityInfo = persistSecurityInfo;
                return this;
            }

            public Builder Encryption(bool encryption)
            {
                _msSqlDb.Encryption = encryption;
                return this;
            }
            /// <summary>
            /// Returns the same instance every time, so setters called after Build still change an
            /// object already handed out.
            /// </summary>
            public BackupMssqlDb Build()
            {
                return _msSqlDb;
            }
        }
    }
}
