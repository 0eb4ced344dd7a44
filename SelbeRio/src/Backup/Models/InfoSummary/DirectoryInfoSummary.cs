/*
 * Serializable snapshot of a directory's name, existence, attributes, creation time and full path.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SelbeRio.Backup.Models.InfoSummary;

public class DirectoryInfoSummary
{
    public string Name { get; set; }
    public bool Exists { get; set; }
    /// <summary>
    /// StringEnumConverter writes the attributes as names rather than as a number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public FileAttributes Attributes { get; set; }
    public DateTime CreationTime { get; set; }
    public string FullName { get; set; }
}
