namespace EltaZa.Domain.Extensions;

/// <summary>
/// A named group of file extensions (table ExtensionGroup).
/// </summary>
public class ExtensionGroup
{
    public int ExtensionGroupId { get; set; }
    public string ExtensionGroupName { get; set; } = string.Empty;
}
