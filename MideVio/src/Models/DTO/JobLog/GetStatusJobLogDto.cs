namespace MideVio.Models.DTO.JobLog;

/// <summary>
/// Files of a run grouped by status, for the chart of the job details.
/// </summary>
public class GetStatusJobLogDto
{
    public string? Status { get; set; }
    public int Count { get; set; }
    public string? TotalSize { get; set; }
}
