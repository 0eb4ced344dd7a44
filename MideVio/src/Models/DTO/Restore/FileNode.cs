/*
 * One node of a restore tree, holding its parent root, name, folder flag and an optional job log
 * record.
 */
using MideVio.Models.DTO.JobLog;

namespace MideVio.Models.DTO.Restore;

public class FileNode
{
    public  string? ParentRoot { get; set; }
    public  string? Name { get; set; }
    public  bool IsFolder { get; set; }
    public  GetJobLogDto? JobLogDto { get; set; }
}
