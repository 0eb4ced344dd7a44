/*
 * Carries only the main service's IP address, which may be null.
 */
namespace MideVio.Models.DTO.ManiServiceInfo;

public class MainServiceInfoDto
{
    public string? IpAddress { get; set; }
}
