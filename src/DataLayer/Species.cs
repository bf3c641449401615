/*
 * A species record holding a name and its MaxFeedWeeks limit.
 */
namespace Jaltazo.DataLayer;

public record Species : IEntity
{
    public static Species Empty => new();

    public int ID { get; set; }
    public string Name { get; set; } = string.Empty;
    public int MaxFeedWeeks { get; set; }
}
