namespace MideVio.Models.DTO.JobLog;

/// <summary>
/// The root folder of one run of a job on the storage.
/// </summary>
public class GetRootJobLogDto
{
    public required string RemoteRootFilePath { get; set; }
}
