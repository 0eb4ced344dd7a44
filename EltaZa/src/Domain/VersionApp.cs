namespace EltaZa.Domain;

/// <summary>
/// A released version of one of the applications (table VersionApp).
/// </summary>
public class VersionApp
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public string ReleaseDate { get; set; } = string.Empty;
    public bool IsUpdateForcible { get; set; }
    public string? DownloadPath { get; set; }
}
