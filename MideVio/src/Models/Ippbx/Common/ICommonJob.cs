/*
 * Declares helpers shared by jobs. One builds an update DTO from a job, its file details and an
 * execution type. The other sends request text using server and pipe names and returns a string.
 */
using System.Collections.Generic;
using MideVio.Models.DTO.Job;
using SelbeRio.Backup.Models;
using System.Threading.Tasks;

namespace MideVio.Models.Ippbx.Common;

public interface ICommonJob
{
    UpdateJobExecuteDto SetDataOnJob(GetJobExecuteDto job, List<FileBackupDetails> fileDetailsList, string executionType);
    Task<string> SendRequestPipeAsync(string serverName, string pipeName, string request);
}
