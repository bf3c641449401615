/*
 * A product record holding its catalogue fields and list price, plus two display strings that JSON
 * serialization skips.
 */
using System.Text.Json.Serialization;

namespace Jaltazo.DataLayer;

public record Product : IEntity
{
    public static Product Empty => new();

    public int ID { get; set; }
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string ShortName { get; set; } = string.Empty;
    public decimal Protein { get; set; }
    public string Texture { get; set; } = string.Empty;
    public string BagColour { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public bool Flubenvet { get; set; }
    /// <summary>
    /// Pounds per tonne.
    /// </summary>
    public decimal ListPrice { get; set; }

    /// <summary>
    /// An ID of 0, as on Product.Empty or a product not yet added, shows as an empty name rather
    /// than a bare " - ".
    /// </summary>
    [JsonIgnore]
    public string DisplayName => ID == 0 ? string.Empty : $"{Code} - {Name}";
    [JsonIgnore]
    public string DisplayListPrice => ListPrice.ToString("C");
}
