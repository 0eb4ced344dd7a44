namespace MideVio.Presenters.Common;

/// <summary>
/// Process-wide state of the desktop app and the service (token, phone number, which services the
/// subscription holds) and the small helpers the screens share. The LoginView reads it under the
/// alias Project, so it holds the font and texts of PB_Components.Project as well.
/// </summary>
public class UtilsDesktopApp : PB_Components.Project
{
    /// <summary>
    /// Bearer token of the vendor API, taken from the loaded service.
    /// </summary>
    public static string? StaticToken { get; set; }

    public static string ClientPhoneNumber { get; set; } = string.Empty;

    /// <summary>
    /// Set from the Service table at start; the backup and support screens open only when set.
    /// </summary>
    public static bool HasBackupService { get; set; }

    public static bool HasSupportService { get; set; }

    /// <summary>
    /// Help texts of the screens by title, loaded from the DescriptionApp table at start.
    /// </summary>
    public static Dictionary<string, string> DescriptionApp { get; } = new();

    public const string MessageNotFoundDescription = "No description found.";

    /// <summary>
    /// The vendor API as the code names it; StringExtension.ReplaceIpAddressWithNameAddress maps it
    /// to the address set in the program's settings.
    /// </summary>
    public static string ApiBaseUrl => SelbeRio.Common.ApiEndPoint.BaseUrl;

    /// <summary>
    /// Temporary files the new service key pair is written to before it is stored in the database.
    /// </summary>
    public static string App_Store_Public_Key => Path.Combine(Path.GetTempPath(), "PbSpu.pem");

    public static string App_Store_Private_Key => Path.Combine(Path.GetTempPath(), "PbSpr.pem");

    /// <summary>
    /// RustDesk's settings file of the signed-in user.
    /// </summary>
    public static string RustDeskUserConfigPath =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RustDesk", "config", "RustDesk2.toml");

    public static DialogResult ShowMessage(string message, string caption = "SyvoLor Desktop", MessageBoxButtons buttons = MessageBoxButtons.OK,
        MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1) =>
        MessageBox.Show(message, caption, buttons, icon, defaultButton);

    /// <summary>
    /// True for a dotted IPv4 address of four numbers 0-255, e.g. "192.168.1.10".
    /// </summary>
    public static bool IsValidIPv4(string? address) =>
        address != null && address.Split('.').Length == 4 &&
        System.Net.IPAddress.TryParse(address, out var ip) &&
        ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;

    /// <summary>
    /// Formats a size given in megabytes, e.g. 512 gives "512 MB" and 1536 gives "1.5 GB".
    /// </summary>
    public static string FormatFreeSpace(long megabytes) =>
        Math.Abs(megabytes) >= 1024 * 1024 ? $"{megabytes / (1024d * 1024d):0.##} TB"
        : Math.Abs(megabytes) >= 1024 ? $"{megabytes / 1024d:0.##} GB"
        : $"{megabytes} MB";

    /// <summary>
    /// Formats a size given in bytes, e.g. 1536 gives "1.5 KB".
    /// </summary>
    public static string ConvertFileSizeToString(long bytes)
    {
        string[] units = ["B", "KB", "MB", "GB", "TB"];
        double size = bytes;
        var unit = 0;
        while (Math.Abs(size) >= 1024 && unit < units.Length - 1)
        {
            size /= 1024;
            unit++;
        }
        return $"{size:0.##} {units[unit]}";
    }

    /// <summary>
    /// Formats a duration given in milliseconds as hh:mm:ss.
    /// </summary>
    public static string ConvertToFormatDuration(long milliseconds)
    {
        var time = TimeSpan.FromMilliseconds(milliseconds);
        return $"{(int)time.TotalHours:00}:{time.Minutes:00}:{time.Seconds:00}";
    }
}
