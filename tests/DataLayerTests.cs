/*
 * Tests of the data store and the helpers under the forms. Tests that touch stored data call Load
 * first, which returns the data folder. Where they need a turkey, grower, finisher and customer,
 * they also call Seed. They check settings kept across starts, edits that survive DB.LoadData, IDs
 * given by Add, failed writes that change nothing, look-ups of missing IDs, item-by-item equality,
 * the Tuesday of a week and bag costs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Windows.Forms;
using Jaltazo.DataLayer;
using Jaltazo.UI;
using Jaltazo.Utils;
using Xunit;
using static Jaltazo.Tests.TestData;

namespace Jaltazo.Tests;

public class DataLayerTests : FormTests
{
    /// <summary>
    /// Program's size methods are private, so this finds them by name through reflection and
    /// invokes them with the form and settings.
    /// </summary>
    private static void CallProgram(string method, MainForm form, Settings settings) =>
        typeof(Program).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [form, settings]);

    /// <summary>
    /// Reads the file again on each call, so each step starts from what the last save wrote.
    /// </summary>
    private static Settings ReadSettings(string path) => JsonSerializer.Deserialize<Settings>(File.ReadAllText(path))!;

    [Fact]
    public void WindowSizeAndStateAreStoredAndRestoredOnTheNextStart()
    {
        var dir = Load();
        var settings = new Settings { SettingsPath = dir + "settings.dat", DataPath = dir };
        Assert.True(settings.Save().IsSuccess);

        CallProgram("SaveSizeSettings", new MainForm { Size = new Size(900, 700) }, settings);
        // A minimized window reports the size of its small bar, which is not kept.
        CallProgram("SaveSizeSettings", new MainForm { Size = new Size(160, 28), WindowState = FormWindowState.Minimized }, ReadSettings(dir + "settings.dat"));
        var normal = new MainForm();
        // These settings were written after the minimized save, so getting 900 by 700 back shows
        // that save kept the earlier size.
        CallProgram("LoadSizeSettings", normal, ReadSettings(dir + "settings.dat"));
        CallProgram("SaveSizeSettings", new MainForm { WindowState = FormWindowState.Maximized }, ReadSettings(dir + "settings.dat"));
        var maximized = new MainForm();
        CallProgram("LoadSizeSettings", maximized, ReadSettings(dir + "settings.dat"));

        Assert.Equal((FormWindowState.Normal, new Size(900, 700)), (normal.WindowState, normal.Size));
        Assert.Equal(FormWindowState.Maximized, maximized.WindowState);
        // A maximized window keeps the normal size it had for the next time it is restored.
        Assert.Equal((900, 700), (ReadSettings(dir + "settings.dat").FormWidth, ReadSettings(dir + "settings.dat").FormHeight));
    }

    [Fact]
    public void ChangesAreStillThereAfterARestart()
    {
        var dir = Load();
        var (turkey, grower, finisher, customer) = Seed();
        var plan = new FeedPlan
        {
            CustomerID = customer.ID,
            WeekCommencing = Tuesday,
            RelativeBatches = true,
            Batches = [Batch(1, 1000, turkey.ID, (grower.ID, 2, 450), (finisher.ID, 3.5m, 300))]
        };
        DB.FeedPlans.Add(plan);
        DB.Species.Edit(turkey with { MaxFeedWeeks = 30 });
        DB.Products.Delete(finisher);
        DB.Customers.Edit(customer with { Name = "Smith Farms Ltd" });

        // LoadData rereads every list from the folder, so the checks below see only what reached
        // disk.
        DB.LoadData(dir);

        Assert.Equal(30, DB.Species.Get(turkey.ID)!.MaxFeedWeeks);
        Assert.Equal([grower], DB.Products.Items);
        Assert.Equal(plan, DB.FeedPlans.Get(plan.ID).Value);
        // CustomerName looks the customer up on each read, so the rename shows without editing the
        // plan.
        Assert.Equal("Smith Farms Ltd", DB.FeedPlans.Items.Single().CustomerName);
    }

    [Fact]
    public void AddGivesTheNextIDAndAFailedWriteLeavesTheDataAsItWas()
    {
        var dir = Load();
        Species a = new() { Name = "A" }, b = new() { Name = "B" }, c = new() { Name = "C" };
        DB.Species.Add(a);
        DB.Species.Add(b);
        DB.Species.Delete(a);
        DB.Species.Add(c);
        // Deleting A does not free ID 1, so C gets 3.
        Assert.Equal((1, 2, 3), (a.ID, b.ID, c.ID));

        // A folder where the file should be makes every write fail.
        File.Delete(dir + "Species.json");
        Directory.CreateDirectory(dir + "Species.json");
        Result[] results = [DB.Species.Add(new Species { Name = "D" }), DB.Species.Edit(b with { Name = "E" }), DB.Species.Delete(c)];

        Assert.All(results, r => Assert.False(r.IsSuccess));
        Assert.Equal(["B", "C"], DB.Species.Items.Select(s => s.Name));
    }

    [Fact]
    public void LookUpsOfMissingItemsFail()
    {
        Load();
        Assert.False(DB.Customers.Get(7).IsSuccess);
        // The failed look-up skips Delete and is returned as it is.
        Assert.False(DB.FeedPlans.Get(7).Success(DB.FeedPlans.Delete).IsSuccess);
        // Products.Get returns null for a missing ID instead of a failed Result.
        Assert.Null(DB.Products.Get(7));
    }

    [Fact]
    public void PlansAndBatchesCompareTheirListsItemByItem()
    {
        var batch = Batch(0, 100, 1, (1, 2, 450));
        var copy = Batch(0, 100, 1, (1, 2, 450));
        var plan = new FeedPlan { CustomerID = 1, Batches = [batch] };

        Assert.Equal(batch, copy);
        Assert.NotEqual(batch, Batch(0, 100, 1, (1, 2, 451)));
        // Plan equality compares Batches with SequenceEqual, so an equal copy matches and an extra
        // batch does not.
        Assert.Equal(plan, plan with { Batches = [copy] });
        Assert.NotEqual(plan, plan with { Batches = [batch, copy] });
    }

    [Fact]
    public void GetTuesdayOfWeekGivesTheTuesdayFromMondayToSunday()
    {
        var monday = new DateTime(2027, 1, 4, 15, 30, 0);
        for (int day = 0; day < 7; day++)
        {
            // Sunday, for one, gives (0 + 6) % 7 = 6, so 1 - 6 = -5 days back to Tuesday; the time
            // of day is dropped.
            Assert.Equal(Tuesday, monday.AddDays(day).GetTuesdayOfWeek());
        }
        Assert.Equal(Tuesday.AddDays(7), monday.AddDays(7).GetTuesdayOfWeek());
    }

    [Fact]
    public void CostsAndTonnesCountTwentyKiloBagsPerHundredBirds()
    {
        var batch = Batch(0, 1000, 1, (1, 2, 450), (1, 1, 300));

        // Two 20 kg bags per hundred birds is 0.4 kg a bird; at 450 a tonne that costs 0.18, shown
        // as 18p.
        Assert.Equal(18m, BatchWeek.CalculateCostPerBird(450, 2));
        // 1000 birds at two bags per hundred need 20 bags of 20 kg, which is 0.4 tonnes.
        Assert.Equal(0.4m, batch.BatchWeeks[0].FeedRequirement(batch.Birds).Quantity);
        // Week 2 adds one bag at 300 a tonne, 6p a bird, for 24p in all.
        Assert.Equal("24.00p", batch.CostPerBird);
    }
}
