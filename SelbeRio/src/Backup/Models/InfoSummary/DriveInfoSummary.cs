/*
 * Serializable snapshot of a drive's free and total space, format, type, readiness, name and
 * label.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SelbeRio.Backup.Models.InfoSummary;

public class DriveInfoSummary
{
    public long AvailableFreeSpace { get; set; }
    public string DriveFormat { get; set; }
    /// <summary>
    /// The drive type is written as its enum name through StringEnumConverter.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public DriveType DriveType { get; set; }
    public bool IsReady { get; set; }
    public string Name { get; set; }
    public long TotalFreeSpace { get; set; }
    public long TotalSize { get; set; }
    public string VolumeLabel { get; set; }
}
