/*
 * Lists a source for display. Every property is read-only for bound views, SourceId is captioned
 * Id, and Protocol, Brand and Description may be null.
 */
using System.ComponentModel;

namespace MideVio.Models.DTO.Source;

public class GetSourceDto
{
    [DisplayName("Id")]
    [ReadOnly(true)]
    public int SourceId { get; set; }

    [ReadOnly(true)]
    public required string Name { get; set; }
    [ReadOnly(true)]
    public required string Type { get; set; }
    [ReadOnly(true)]
    public required string Address { get; set; }
    [ReadOnly(true)]
    public string? Protocol { get; set; }
    [ReadOnly(true)]
    public string? Brand { get; set; }
    [ReadOnly(true)]
    public string? Description { get; set; }
}
