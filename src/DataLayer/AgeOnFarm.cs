using System.Collections.Generic;
using System.Linq;

namespace Jaltazo.DataLayer;

/// <summary>
/// The age in weeks of birds when they arrive on the farm.
/// </summary>
public record AgeOnFarm(int Week)
{
    public string Name => Week == 0 ? "Day old" : $"{Week} week{(Week == 1 ? "" : "s")} old";

    public string ProposalText => Week == 0 ? "Day old" : $"{Week} wk{(Week == 1 ? "" : "s")}";

    /// <summary>
    /// The ages birds of a species can arrive at: day old up to one week short of its feeding.
    /// </summary>
    public static IEnumerable<AgeOnFarm> List(int maxFeedWeeks) =>
        Enumerable.Range(0, maxFeedWeeks).Select(w => new AgeOnFarm(w));
}
