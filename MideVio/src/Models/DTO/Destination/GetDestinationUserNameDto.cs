namespace MideVio.Models.DTO.Destination;

public class GetDestinationUserNameDto
{
    public string? Username { get; set; }
}
