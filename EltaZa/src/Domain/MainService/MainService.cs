namespace EltaZa.Domain.MainService;

/// <summary>
/// The address of the main (central) service this client reports to (table MainService).
/// </summary>
public class MainService
{
    public int Id { get; set; }
    public string? IpAddress { get; set; }
}
