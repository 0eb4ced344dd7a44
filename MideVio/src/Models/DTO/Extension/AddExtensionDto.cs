namespace MideVio.Models.DTO.Extension;

public class AddExtensionDto
{
    public required string ExtensionItemName { get; set; }
    public required string ExtensionItemFile { get; set; }
}
