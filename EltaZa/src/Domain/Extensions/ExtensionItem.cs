namespace EltaZa.Domain.Extensions;

/// <summary>
/// A file type of a group (table ExtensionItem): its name and its extension pattern.
/// </summary>
public class ExtensionItem
{
    public int ExtensionItemId { get; set; }
    public int ExtensionGroupId { get; set; }
    public string ExtensionItemName { get; set; } = string.Empty;
    public string ExtensionItemFile { get; set; } = string.Empty;

    public ExtensionGroup ExtensionGroup { get; set; } = null!;
}
