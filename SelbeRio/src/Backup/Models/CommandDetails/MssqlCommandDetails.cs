/*
 * Settings holder for one SQL Server job: server and login options, the database, the target path,
 * the backup type and compression. BackupMssqlDb inherits these, and its Builder fills all of them
 * except MssqlCommandType and SourceAddress.
 */
using SelbeRio.Backup.Enums;

namespace SelbeRio.Backup.Models.CommandDetails
{
    public class MssqlCommandDetails
    {
        public MssqlCommandType MssqlCommandType { get; set; }
        public string Server { get; set; }
        public string Destination { get; set; }
        public string DatabaseName { get; set; }
        public string BackupName { get; set; }
        public BackupType BackupType { get; set; }
        public bool IsCompressFile { get; set; }

        public string Username { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
        public bool PersistSecurityInfo { get; set; }
        public bool Encryption { get; set; }
        public string SourceAddress { get; set; }
    }
}
