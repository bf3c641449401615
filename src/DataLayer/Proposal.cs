using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaltazo.DataLayer;

/// <summary>
/// Tonnes of feed by product ID.
/// </summary>
public class FeedTally : Dictionary<int, decimal>
{
    public void Tally(int productID, decimal quantity) =>
        this[productID] = TryGetValue(productID, out var sum) ? sum + quantity : quantity;
}

public class ProposalWeek
{
    /// <summary>
    /// The first day of the week.
    /// </summary>
    public DateTime Week { get; set; }
    public List<Batch> BirdArrivals { get; } = new();
    public FeedTally Requirements { get; } = new();
    public FeedTally Delivery { get; } = new();
}

/// <summary>
/// A feed plan worked out week by week: what the birds need and when it is delivered.
/// </summary>
public class Proposal
{
    public Customer Customer { get; private set; }
    public FeedPlan Feedplan { get; private set; }
    /// <summary>
    /// The products the plan uses, in the order they are first needed.
    /// </summary>
    public List<int> ProductIDs { get; private set; }
    /// <summary>
    /// Seven-day weeks from the plan's week commencing to the last week any batch is fed.
    /// </summary>
    public List<ProposalWeek> Weeks { get; } = new();

    public static Proposal Calculate(FeedPlan plan)
    {
        var proposal = new Proposal { Customer = DB.Customers.Get(plan.CustomerID).Value, Feedplan = plan };
        var weeks = proposal.Weeks;

        ProposalWeek weekOf(DateTime date)
        {
            int index = (date - plan.WeekCommencing).Days / 7;
            while (weeks.Count <= index)
            {
                weeks.Add(new ProposalWeek { Week = plan.WeekCommencing.AddDays(7 * weeks.Count) });
            }
            return weeks[index];
        }

        foreach (var batch in plan.Batches.OrderBy(b => b.ArrivalDate))
        {
            weekOf(batch.ArrivalDate).BirdArrivals.Add(batch);
            foreach (var batchWeek in batch.BatchWeeks)
            {
                var requirement = batchWeek.FeedRequirement(batch.Birds);
                weekOf(batch.ArrivalDate.AddDays(7 * (batchWeek.Week - 1))).Requirements.Tally(requirement.ProductID, requirement.Quantity);
            }
        }
        proposal.ProductIDs = weeks.SelectMany(w => w.Requirements.Keys).Distinct().ToList();

        // Each delivery brings whole weeks of feed, from the first week not yet delivered, while
        // the load stays within the customer's maximum; a single week above it comes whole.
        for (int i = 0; i < weeks.Count;)
        {
            if (weeks[i].Requirements.Count == 0)
            {
                i++;
                continue;
            }
            var delivery = weeks[i].Delivery;
            do
            {
                foreach (var requirement in weeks[i].Requirements)
                {
                    delivery.Tally(requirement.Key, requirement.Value);
                }
                i++;
            }
            while (i < weeks.Count && delivery.Values.Sum() + weeks[i].Requirements.Values.Sum() <= proposal.Customer.MaxDeliverySize);
        }

        return proposal;
    }
}
