/*
 * Carries one file request: FileCommandType selects the operation, the address and path properties
 * name its source and target, and FileAccessPolicy supplies the search and filter rules.
 */
using SelbeRio.Backup.Enums;

namespace SelbeRio.Backup.Models.CommandDetails;

public class FileCommandDetails
{
    public string       SourceAddress
    {
        get;
        set;
    }
    public string  DestinationAddress   { get; set; }
    public FileCommandType FileCommandType
    {
        set;
        get;
    }
    public string GetDirectoryPath
    {
        set;
        get;
    }
    public string ReceiveFilePath
    {
        set;
        get;
    }
    public FileAccessPolicy FileAccessPolicy { get; set; }
}
