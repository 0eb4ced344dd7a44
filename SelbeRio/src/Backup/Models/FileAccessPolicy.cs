using System.Collections.Generic;
using System.IO;

namespace SelbeRio.Backup.Models;

public class FileAccessPolicy
{
    #region Searching

    /// <summary>
    /// Filters for selecting files to back up from the source folders.
    /// </summary>
    private string _file;
    public  List<string> FoldersOfSource { get; set; }

    public SearchOption DirectorySearchOption { get; set; }
    public string       FileTypesPattern
    {
        get => _file;

        // Transform in English to .NET-Acceptable format
        set { _file = value.Equals("*") ? ".*" : value; }
    }

    public bool IsDoNotFileTypes { get; set; }

    #endregion

    #region Filtering

    /// <summary>
    ///     Should be equal or greater than last Data Modified time of file
    /// </summary>
    public short? FileBackupObjectsModifiedDays { get; set; }

    /// <summary>
    ///     Should be equal or greater than last Data Modified time of file
    /// </summary>
    public string FileBackupObjectsModifiedSince { get; set; }

    /// <summary>
    ///     Should be equal or greater than last Data Modified time of file
    /// </summary>
    public string FileBackupObjectsModifiedTime { get; set; }

    /// <summary>
    ///     Should be less than file length
    /// </summary>
    public long? DoNotFileBackupLargerThan { get; set; }
    public List<string> SkipFolders { get; set; } = new List<string>();

    #endregion

    #region Others

    /// <summary>
    /// System and hidden files are excluded unless this is turned off.
    /// </summary>
    public bool DoNotBackupSystemAndHiddenFiles { get; set; } = true;

    #endregion
}
