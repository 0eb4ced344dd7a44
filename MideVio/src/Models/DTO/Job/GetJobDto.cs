/*
 * Describes one job for display, with every value already formatted as text. All shown properties
 * carry ReadOnly(true), so bound grids or property views don't let users edit them.
 */
using System.ComponentModel;

namespace MideVio.Models.DTO.Job;

public class GetJobDto
{
    /// <summary>
    /// DisplayName shows this column or caption as Id.
    /// </summary>
    [ReadOnly(true)]
    [DisplayName("Id")]
    public int JobId { get; set; }

    [ReadOnly(true)]
    public required String JobName { get; set; }
    
    [ReadOnly(true)]
    public required String JobType { get; set; }
    
    [ReadOnly(true)]
    public required String BackupType { get; set; }
    
    [ReadOnly(true)]
    public required String Interval { get; set; }
    
    [ReadOnly(true)]
    public required string NextExecution {get; set;}
    
    [ReadOnly(true)]
    public string? Destination { get; set; }
    
    [ReadOnly(true)]
    public bool ActiveStatus { get; set; }
    
    [ReadOnly(true)]
    [DisplayName("Last Execution")]
    public string? LastExecutionStatus { get; set; }
    
    /// <summary>
    /// Browsable(false) hides this flag from views that honor the attribute, while code can still
    /// read and set it.
    /// </summary>
    [Browsable(false)]
    public bool IsRunningJob { get; set; }
}
