/*
 * Declares four asynchronous calls that each take a destinationAddress string and return a status
 * string, drive summaries or directory summaries; listing a directory also takes a sourcePath.
 */
using SelbeRio.Backup.Models.InfoSummary;

namespace MideVio.Models.Job.PbAgent
{
    public interface IPbAgentJob
    {
        Task<string> HealthCheckPbAgentAsync(string destinationAddress);
        Task<List<DriveInfoSummary>> GetListPartitionPbAgentAsync(string destinationAddress);
        Task<List<DirectoryInfoSummary>> GetListDirectoryPbAgentAsync(string destinationAddress, string sourcePath);
        Task<List<DirectoryInfoSummary>> GetListUserProfilePbAgentAsync(string destinationAddress);
    }
}
