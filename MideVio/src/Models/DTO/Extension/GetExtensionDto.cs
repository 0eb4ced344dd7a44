namespace MideVio.Models.DTO.Extension;

public class GetExtensionDto
{
    public required string ExtensionItemName { get; set; }
    public required string ExtensionItemFile { get; set; }
    public required string ExtensionGroupName { get; set; }
    public bool IsSelected { get; set; }
}
