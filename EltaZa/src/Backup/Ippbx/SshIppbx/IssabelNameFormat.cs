namespace EltaZa.Backup.Ippbx.SshIppbx;

public static class IssabelNameFormat
{
    /// <summary>
    /// Uses local time to the second, so two calls within the same second give the same name.
    /// </summary>
    public static string GenerateBackupFileName() => $"issabelbackup-{DateTime.Now:yyyyMMddHHmmss}-81.tar";
}
