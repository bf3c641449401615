using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Jaltazo.DataLayer;

public record FeedPlan : IEntity
{
    public static FeedPlan Empty => new();

    public int ID { get; set; }
    public int CustomerID { get; set; }
    public DateTime WeekCommencing { get; set; }
    public List<Batch> Batches { get; set; } = new();
    /// <summary>
    /// Whether batches move with the week commencing when it changes.
    /// </summary>
    public bool RelativeBatches { get; set; }

    [JsonIgnore]
    public string CustomerName => DB.Customers.Get(CustomerID).Value?.Name ?? string.Empty;

    public virtual bool Equals(FeedPlan? other) =>
        other is not null &&
        (ID, CustomerID, WeekCommencing, RelativeBatches) == (other.ID, other.CustomerID, other.WeekCommencing, other.RelativeBatches) &&
        Batches.SequenceEqual(other.Batches);

    public override int GetHashCode() => (ID, CustomerID, WeekCommencing).GetHashCode();
}

public record FeedPlanHeader
{
    public int ID { get; set; }
    public string CustomerName { get; set; } = string.Empty;
    public DateTime WeekCommencing { get; set; }

    /// <summary>
    /// Shows the date as text; FeedPlansUserControl writes a new WeekCommencing straight into this
    /// column's cell, which sets it here.
    /// </summary>
    public object DisplayWeekCommencing
    {
        get => WeekCommencing.ToString("dd MMMM yyyy");
        set => WeekCommencing = Convert.ToDateTime(value);
    }
}
