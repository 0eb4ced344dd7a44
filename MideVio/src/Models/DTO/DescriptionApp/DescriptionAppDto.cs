namespace MideVio.Models.DTO.DescriptionApp;

public class DescriptionAppDto
{
    public int Id { get; set; }
    public required string Title { get; set; }
    public required string Description { get; set; }
}
