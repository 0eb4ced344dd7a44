namespace EltaZa.Domain.Description;

/// <summary>
/// A help text of the application, looked up by its title (table DescriptionApp).
/// </summary>
public class DescriptionApp
{
    public int Id { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
