using EltaZa.Domain.Sources;

namespace EltaZa.Domain.Jobs;

/// <summary>
/// A backup job row (table Job). An incremental job is a second row whose ParentJobId holds the
/// full job's id. Dates are kept as text, as the callers write and parse them.
/// </summary>
public class Job
{
    public int JobId { get; set; }
    public int? ParentJobId { get; set; }
    public string JobName { get; set; } = string.Empty;
    public int JobPolicyId { get; set; }
    public int SourceId { get; set; }
    public string DateOfCreateJob { get; set; } = string.Empty;
    public string? DateOfLastModifiedJob { get; set; }
    public string? DateOfLastExecutionJob { get; set; }
    public string? LastExecutionStatus { get; set; }
    public string? LastFilePathTransferred { get; set; }
    public long? SizeTransferredLastExecutionJob { get; set; }
    public string? ExecutionType { get; set; }
    /// <summary>
    /// A new job is active; it is created without setting this flag and the scheduler only runs
    /// active jobs.
    /// </summary>
    public bool IsActive { get; set; } = true;
    public bool IsDeleteJob { get; set; }

    public JobPolicy JobPolicy { get; set; } = null!;
    public Source Source { get; set; } = null!;
}
