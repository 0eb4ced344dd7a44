namespace MideVio.Models.DTO.Destination;

/// <summary>
/// Result of the token check of one storage.
/// </summary>
public class GetDestintationValidationDto
{
    public required string DestinationId { get; set; }
    public bool IsTokenValid { get; set; }
    public string? DateOfValidation { get; set; }
}
