namespace MideVio.Presenters.Common.Storages.Ftp;

public static class FTP
{
    /// <summary>
    /// The folder of an IP-PBX backup that holds the monitor (recordings) archive, under
    /// Ftp-Server\IppbxBackup beside the service and under the job's folder on the storage.
    /// </summary>
    public const string CommonBackupFileFolderName = "MonitorBackup";
}
