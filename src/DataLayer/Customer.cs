using System.Text.Json.Serialization;

namespace Jaltazo.DataLayer;

public record Customer : IEntity
{
    public static Customer Empty => new();

    public int ID { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Contact { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string Phone { get; set; } = string.Empty;
    public string Mobile { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    /// <summary>
    /// The most feed, in tonnes, that one delivery may bring.
    /// </summary>
    public decimal MaxDeliverySize { get; set; }

    [JsonIgnore]
    public string ContactNumber => string.IsNullOrWhiteSpace(Phone) ? Mobile : Phone;
}

public record CustomerHeader
{
    public int ID { get; set; }
    public string Name { get; set; } = string.Empty;
}
