using EltaZa.Domain.Destinations;

namespace EltaZa.Domain.Jobs;

/// <summary>
/// Links a job to one destination (table JobDestination).
/// </summary>
public class JobDestination
{
    public int JobDestinationId { get; set; }
    public int JobId { get; set; }
    public string DestinationId { get; set; } = string.Empty;
    /// <summary>
    /// A new link is active; it is created without setting this flag.
    /// </summary>
    public bool IsActive { get; set; } = true;

    public Job Job { get; set; } = null!;
    public Destination Destination { get; set; } = null!;
}
