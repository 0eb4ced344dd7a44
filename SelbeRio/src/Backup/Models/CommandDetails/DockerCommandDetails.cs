/*
 * Carries one backup request whose kind is set by DockerCommandType. SourceAddress, ImageOfDocker
 * and VolumeOfDocker name what the request works on, FileAccessPolicy holds the file search and
 * filter rules, and the IsBackup flags choose extra items to include.
 */
using SelbeRio.Backup.Enums;

namespace SelbeRio.Backup.Models.CommandDetails;

public class DockerCommandDetails
{
    public string               SourceAddress
    {
        get;
        set;
    }
    public string ImageOfDocker   { get; set; }
    public string VolumeOfDocker   { get; set; }
    /// <summary>
    /// Important: This property is used when DockerCommandType was DockerContainer or ImageBackup or Volume Backup.
    /// </summary>
    public FileAccessPolicy FileAccessPolicy { get; set; }
    /// <summary>
    /// The IsBackup flags are plain independent switches; nothing in this class ties them to
    /// DockerCommandType or to each other.
    /// </summary>
    public bool IsBackupDockerDaemon   { get; set; }
    public bool IsBackupDockerService   { get; set; }
    public bool IsBackupDockerConfig   { get; set; }
    public bool IsBackupDockerSecret   { get; set; }
    public bool IsBackupDockerNode   { get; set; }
    public bool IsBackupDockerInspectSwarm   { get; set; }
    public bool IsBackupDockerNetwork   { get; set; }
    public DockerCommandType DockerCommandType
    {
        get;
        set;
    }

    #region unused

    public string Destination
    {
        set;
        get;
    }
    #endregion
}
