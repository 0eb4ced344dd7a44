/*
 * Carries a service id and an optional contact full name for ticketing.
 */
namespace MideVio.Models.DTO.Service;

public class TicketingDto
{

    public required string Id { get; set; }

    public string? ContactFullname { get; set; }
}
