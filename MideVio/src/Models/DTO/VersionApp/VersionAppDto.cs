/*
 * Describes one app version: its id, name, code, release date text, forced-update flag and
 * optional download path.
 */
namespace MideVio.Models.DTO.VersionApp;

public class VersionAppDto
{
    public required string Id { get; set; }

    public required string Name { get; set; }

    public required string Code { get; set; }

    public required string ReleaseDate { get; set; }

    public bool IsUpdateForcible { get; set; }

    public string? DownloadPath { get; set; }
}
