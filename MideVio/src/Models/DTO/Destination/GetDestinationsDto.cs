using System.ComponentModel;

namespace MideVio.Models.DTO.Destination;

/// <summary>
/// Grid row of the destinations screen.
/// </summary>
public class GetDestinationsDto
{
    [ReadOnly(true)]
    public required string DestinationId { get; set; }
    [ReadOnly(true)]
    public string? Name { get; set; }
    [ReadOnly(true)]
    public required string Type { get; set; }
    [ReadOnly(true)]
    public string? Address { get; set; }
    [ReadOnly(true)]
    public string? FileStorageRootPath { get; set; }
    [DisplayName("Free Space")]
    [ReadOnly(true)]
    public string? FreeSpace { get; set; }
    [ReadOnly(true)]
    public bool IsTokenValid { get; set; }
    [ReadOnly(true)]
    public string? DateOfValidation { get; set; }
}
