/*
 * Checks Proposal.Calculate on a hand-built feed plan week by week, and that FeedPlanForm's
 * generate button writes the proposal PDF to the desktop. Both tests seed a species, two products
 * and a customer limited to 1 t a delivery, and Tally turns a week's tallies into short text for
 * comparison.
 */
using System;
using System.IO;
using System.Linq;
using Jaltazo.DataLayer;
using Jaltazo.UI;
using PdfSharpCore.Pdf.IO;
using Xunit;
using static Jaltazo.Tests.TestData;

namespace Jaltazo.Tests;

public class ProposalTests : FormTests
{
    [Fact]
    public void CalculateWorksOutWeeksArrivalsRequirementsAndDeliveries()
    {
        Load();
        var (turkey, grower, finisher, customer) = Seed();
        int g = grower.ID, f = finisher.ID;
        // Batch weeks count from each batch's arrival week, so the batch arriving in week 0 needs
        // grower in weeks 0 and 1 and finisher in week 2.
        var plan = new FeedPlan
        {
            CustomerID = customer.ID,
            WeekCommencing = Tuesday,
            Batches =
            [
                Batch(5, 2000, turkey.ID, (f, 3, 300)),
                Batch(0, 1000, turkey.ID, (g, 2, 450), (g, 3, 450), (f, 4, 300)),
                Batch(2, 500, turkey.ID, (g, 2, 450), (f, 5, 300)),
            ]
        };

        var proposal = Proposal.Calculate(plan);

        Assert.Equal(customer, proposal.Customer);
        // Six weeks run from Tuesday to week 5, where the last batch arrives and has its one feed
        // week.
        Assert.Equal(Enumerable.Range(0, 6).Select(i => Tuesday.AddDays(7 * i)), proposal.Weeks.Select(w => w.Week));
        Assert.Equal([1000, 0, 500, 0, 0, 2000], proposal.Weeks.Select(w => w.BirdArrivals.Sum(b => b.Birds)));
        Assert.Equal([g, f], proposal.ProductIDs);
        // In every week here tonnes come to birds times bags over 5000: 1000 birds at 2 give 0.4,
        // and week 2 adds 1000 × 4 = 0.8 of finisher to 500 × 2 = 0.2 of grower.
        Assert.Equal(
            ["G0.4", "G0.6", "F0.8 G0.2", "F0.5", "", "F1.2"],
            proposal.Weeks.Select(w => Tally(w.Requirements, g)));
        // At most 1 t a delivery, whole weeks at a time; the empty week rides along with the one
        // before it, and 1.2 t for a single week comes whole.
        Assert.Equal(
            ["G1.0", "", "F0.8 G0.2", "F0.5", "", "F1.2"],
            proposal.Weeks.Select(w => Tally(w.Delivery, g)));
    }

    /// <summary>
    /// Sorting the labelled amounts makes the text independent of the tally's order; any product
    /// other than the grower is labelled F, and an empty week gives "".
    /// </summary>
    private static string Tally(FeedTally tally, int growerID) =>
        string.Join(" ", tally.Select(t => $"{(t.Key == growerID ? "G" : "F")}{t.Value:0.0}").OrderBy(t => t));

    [Fact]
    public void GenerateProposalWritesEveryPageOfThePdfOnTheDesktop()
    {
        var dir = Load();
        var (turkey, grower, finisher, customer) = Seed();
        // Forty repeated grower weeks make the plan long enough to run over several pages.
        var plan = new FeedPlan
        {
            CustomerID = customer.ID,
            WeekCommencing = Tuesday,
            Batches = [Batch(0, 1000, turkey.ID, Enumerable.Repeat((grower.ID, 2m, 450m), 40).ToArray()), Batch(3, 500, turkey.ID, (finisher.ID, 5, 300))]
        };
        DB.FeedPlans.Add(plan);
        // Mono finds the Desktop here; one that isn't there yet is made.
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir + "Desktop");
        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Proposal.pdf");
        var form = new FeedPlanForm(plan);
        form.Show();

        var message = AnswerMessage("OK", () => Click(form, "ctlFeedPlanButtons", "btnGenerate"));

        // The box's other text fields are empty, so trimming the "|" joins leaves just "Done".
        Assert.Equal("Done", message.Trim('|'));
        File.Copy(path, Path.Combine(Path.GetTempPath(), "Proposal.pdf"), true);
        // The file is opened only to count its pages.
        Assert.Equal(5, PdfReader.Open(path, PdfDocumentOpenMode.Import).PageCount);
    }
}
