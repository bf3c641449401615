using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Jaltazo.DataLayer;

/// <summary>
/// A batch of birds arriving on the farm, with the product fed in each of its weeks.
/// </summary>
public record Batch
{
    /// <summary>
    /// Weeks after the plan's week commencing that the birds arrive, 0 to 50.
    /// </summary>
    public int Week { get; set; }
    public DateTime ArrivalDate { get; set; }
    public int Birds { get; set; }
    public int SpeciesID { get; set; }
    /// <summary>
    /// The birds' age in weeks when they arrive.
    /// </summary>
    public int AgeOnFarm { get; set; }
    public int WeeksToFeed { get; set; }
    public List<BatchWeek> BatchWeeks { get; set; } = new();

    [JsonIgnore]
    public string DisplayBirds => $"{Birds:N0} {DB.Species.Get(SpeciesID)?.Name}";
    [JsonIgnore]
    public string DisplayArrivalDate => ArrivalDate.ToString("dd-MMM-yyyy");
    [JsonIgnore]
    public string DisplayAgeOnFarm => new AgeOnFarm(AgeOnFarm).Name;
    [JsonIgnore]
    public string CostPerBird => BatchWeeks.Sum(w => w.PerBird).ToString("0.00p");

    public Batch UpdateArrivalDate(DateTime weekCommencing) => this with { ArrivalDate = weekCommencing.AddDays(7 * Week) };

    public virtual bool Equals(Batch? other) =>
        other is not null &&
        (Week, ArrivalDate, Birds, SpeciesID, AgeOnFarm, WeeksToFeed) ==
            (other.Week, other.ArrivalDate, other.Birds, other.SpeciesID, other.AgeOnFarm, other.WeeksToFeed) &&
        BatchWeeks.SequenceEqual(other.BatchWeeks);

    public override int GetHashCode() => (Week, ArrivalDate, Birds, SpeciesID).GetHashCode();
}

/// <summary>
/// One week of a batch's feeding. A bag holds 20 kg and BagsPerWeek counts bags per 100 birds.
/// </summary>
public record BatchWeek
{
    /// <summary>
    /// The week of feeding, from 1.
    /// </summary>
    public int Week { get; set; }
    public int ProductID { get; set; }
    public decimal BagsPerWeek { get; set; }
    /// <summary>
    /// Pounds per tonne.
    /// </summary>
    public decimal Cost { get; set; }

    /// <summary>
    /// Pence per bird.
    /// </summary>
    [JsonIgnore]
    public decimal PerBird => CalculateCostPerBird(Cost, BagsPerWeek);

    /// <summary>
    /// Pence per bird: bags / 100 birds x 0.02 t x cost x 100p, e.g. 2 bags at £450 give 18p.
    /// </summary>
    public static decimal CalculateCostPerBird(decimal cost, decimal bags) => bags * cost / 50;

    /// <summary>
    /// The tonnes of the week's product that the birds eat: 1,000 birds on 2 bags need 0.4 t.
    /// </summary>
    public (int ProductID, decimal Quantity) FeedRequirement(int birds) => (ProductID, BagsPerWeek * birds / 5000);
}
