/*
 * Holds a job's id, name, active flag and last-modified date text for switching the job on or off.
 */
namespace MideVio.Models.DTO.Job;

public class ActivationJobsDto
{
    public int JobId { get; set; }
    
    public required string JobName { get; set; }

    public bool IsActive { get; set; }
    
    public string? DateOfLastModifiedJob { get; set; }
}
