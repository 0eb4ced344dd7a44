/*
 * Serializable snapshot of one file's name, folder, existence, read-only flag, length, times, full
 * path, attributes and extension.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SelbeRio.Backup.Models.InfoSummary;

public class FileInfoSummary
{
    public string   Name          { get; set; }
    public string   DirectoryName { get; set; }
    public bool     Exists        { get; set; }
    public bool     IsReadOnly    { get; set; }
    public long     Length        { get; set; }
    public DateTime CreationTime  { get; set; }
    public DateTime ModifiedTime  { get; set; }
    public string   FullName      { get; set; }
    /// <summary>
    /// The attributes are written by name through StringEnumConverter, not as a number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public FileAttributes Attributes { get; set; }
    public string Extension { get; set; }
}
