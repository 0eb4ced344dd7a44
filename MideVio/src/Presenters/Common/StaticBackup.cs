using SelbeRio.Common;

namespace MideVio.Presenters.Common;

public static class StaticBackup
{
    /// <summary>
    /// The vendor API that checks the space used on its storage during a backup; callers pass it
    /// through StringExtension.ReplaceIpAddressWithNameAddress.
    /// </summary>
    public static string BackupApiServer => ApiEndPoint.BaseUrl;
}
