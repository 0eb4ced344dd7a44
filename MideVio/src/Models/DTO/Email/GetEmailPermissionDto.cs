using System.ComponentModel;

namespace MideVio.Models.DTO.Email;

/// <summary>
/// Grid row of a log e-mail recipient and the kinds of log it receives.
/// </summary>
public class GetEmailPermissionDto
{
    [ReadOnly(true)]
    public short Id { get; set; }
    [ReadOnly(true)]
    public required string Email { get; set; }
    public bool Warning { get; set; }
    public bool Error { get; set; }
    public bool Information { get; set; }
    public bool Active { get; set; }
}
