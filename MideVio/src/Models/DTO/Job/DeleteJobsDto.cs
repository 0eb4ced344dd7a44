/*
 * Identifies one job to delete by both its id and its name.
 */
namespace MideVio.Models.DTO.Job;

public class DeleteJobsDto
{
    public int JobId { get; set; }
    
    public required string JobName { get; set; }
}
