/*
 * UI tests that drive the feed plan screens as a user would. They set named combo and numeric
 * boxes, type into the cells of the batch form's tlpData panel, raise focus and key events, click
 * buttons and answer message boxes. OnDialog runs its first action on the dialog its second action
 * opens, so nested calls follow the add path from the plan list through the customer picker and
 * plan form to the batch form. The checks cover refusals while data is missing, the batch form's
 * messages in the order it tests them, relative batches moving with the week commencing, and the
 * cancel prompt shown only for a changed form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Jaltazo.DataLayer;
using Jaltazo.UI;
using Xunit;
using static Jaltazo.Tests.TestData;

namespace Jaltazo.Tests;

public class FeedPlanTests : FormTests
{
    /// <summary>
    /// Column 1 holds the product box, 2 the bags, 3 the price and 4 the cost; row 0 is week 1.
    /// </summary>
    private static Control Cell(BatchForm form, int column, int row) =>
        Find<TableLayoutPanel>(form, "tlpData").GetControlFromPosition(column, row);

    /// <summary>
    /// Chooses a row's product (1 grower, 2 finisher) and types its bags as the user does.
    /// </summary>
    private static void FillRow(BatchForm form, int row, int product, string bags)
    {
        ((ComboBox)Cell(form, 1, row)).SelectedIndex = product;
        Cell(form, 2, row).Text = bags;
        // Setting Text alone is not enough; raising OnLostFocus runs what the form does when the
        // user leaves the box.
        Raise(Cell(form, 2, row), "OnLostFocus", EventArgs.Empty);
    }

    /// <summary>
    /// Turkeys in the plan's second week, 18 weeks old, so they are fed for two weeks.
    /// </summary>
    private static void FillBatch(BatchForm form)
    {
        // Index 1 is the plan's second week, so the batch arrives seven days after the week
        // commencing.
        Find<ComboBox>(form, "cmbWeekCommencing").SelectedIndex = 1;
        Find<NumericUpDown>(form, "numBirds").Value = 1000;
        Find<ComboBox>(form, "cmbSpecies").SelectedIndex = 0;
        // Age index n means n weeks old; with turkeys fed up to 20 weeks, index 18 leaves two
        // weeks and two rows.
        Find<ComboBox>(form, "cmbAgeOnFarm").SelectedIndex = 18;
        FillRow(form, 0, 1, "2");
        FillRow(form, 1, 2, "3");
    }

    [Fact]
    public void AddingAPlanIsRefusedUntilThereAreSpeciesProductsAndCustomers()
    {
        Load();
        var list = Host(new FeedPlansUserControl());
        // Clicks Add and returns the message shown, answered with OK.
        string add() => AnswerMessage("OK", () => Click(list, "ctlCrudButtons", "btnAdd")).Trim('|');

        var noSpecies = add();
        DB.Species.Add(new Species { Name = "Turkey", MaxFeedWeeks = 20 });
        var noProducts = add();
        DB.Products.Add(new Product { Code = "G1" });

        // Each message names the first thing still missing: species, then products, then
        // customers.
        Assert.Equal(
            ["No bird species have been defined.", "No products have been defined.", "No customers have been defined."],
            [noSpecies, noProducts, add()]);
    }

    [Fact]
    public void APlanIsAddedForAPickedCustomerWithABatchAndListed()
    {
        Load();
        var (turkey, grower, finisher, customer) = Seed();
        var list = Host(new FeedPlansUserControl());
        DateTime weekCommencing = default;

        // Add on the list opens the customer picker, and OK on the picker opens the plan form that
        // this outer action fills.
        OnDialog<FeedPlanForm>(plan =>
        {
            // Kept to check the default date the picker offers.
            weekCommencing = Find<DateTimePicker>(plan, "dtpWeekCommencing").Value;
            OnDialog<BatchForm>(batch =>
            {
                FillBatch(batch);
                // Without a button name the click saves the batch and returns to the plan form.
                Click(batch, "ctlBatchButtons");
            }, () => Click(Find<Control>(plan, "ctlBatches"), "ctlCrudButtons", "btnAdd"));
            // Saves the plan in the same way.
            Click(plan, "ctlFeedPlanButtons");
        }, () => OnDialog<PickCustomerForm>(pick =>
        {
            Find<ComboBox>(pick, "txtName").SelectedIndex = 1;
            Click(pick, "ctlOKButtons", "btnOK");
        }, () => Click(list, "ctlCrudButtons", "btnAdd")));

        // The first plan added gets ID 1.
        var saved = DB.FeedPlans.Get(1).Value;
        Assert.Equal(DayOfWeek.Tuesday, weekCommencing.DayOfWeek);
        // A new plan starts on a Tuesday between one and seven days ahead, never today.
        Assert.InRange(weekCommencing, DateTime.Today.AddDays(1), DateTime.Today.AddDays(7));
        // A plan made through the form has RelativeBatches set.
        Assert.Equal((customer.ID, weekCommencing, true), (saved.CustomerID, saved.WeekCommencing, saved.RelativeBatches));
        Assert.Equal(weekCommencing.AddDays(7), saved.Batches.Single().ArrivalDate);
        // The row shows the customer name and the date as dd MMMM yyyy.
        Assert.Equal(
            new object[] { "Smith Farms", weekCommencing.ToString("dd MMMM yyyy") },
            Find<DataGridView>(list, "grdFeedPlans").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue));
    }

    [Fact]
    public void APlanNeedsABatchAndNoneBeforeItsWeekCommencingWhichIsATuesday()
    {
        Load();
        var (turkey, grower, _, customer) = Seed();
        var form = new FeedPlanForm(customer);
        form.Show();
        var picker = Find<DateTimePicker>(form, "dtpWeekCommencing");
        // A date later in its week is moved to that week's Tuesday, as the check on picker.Value
        // shows.
        picker.Value = new DateTime(2027, 1, 8);

        Click(form, "ctlFeedPlanButtons");
        // The first save is refused for having no batch.
        var noBatch = Error(form);
        // Offset -1 puts this batch a week before Tuesday, so the second save is refused too.
        Find<FeedBatchesUserControl>(form, "ctlBatches").Batches.Add(Batch(-1, 100, turkey.ID, (grower.ID, 1, 450)));
        Click(form, "ctlFeedPlanButtons");

        Assert.Equal(Tuesday, picker.Value);
        Assert.Equal(
            ("At least one batch of birds must be added", "At least one batch of birds is arriving before the plan's commencement date"),
            (noBatch, Error(form)));
        // Neither refusal stored a plan.
        Assert.Empty(DB.FeedPlans.Items);
    }

    [Fact]
    public void MovingAPlansWeekCommencingMovesItsRelativeBatchesAndTheListRowThenItIsDeleted()
    {
        Load();
        var (turkey, grower, _, customer) = Seed();
        // The batch starts a week after Tuesday.
        DB.FeedPlans.Add(new FeedPlan { CustomerID = customer.ID, WeekCommencing = Tuesday, RelativeBatches = true, Batches = [Batch(1, 100, turkey.ID, (grower.ID, 1, 450))] });
        var list = Host(new FeedPlansUserControl());
        var grid = Find<DataGridView>(list, "grdFeedPlans");
        Find<TextBox>(list, "txtName").Text = "smith";
        // The lower-case search still finds the seeded customer, and its row is the one Edit
        // opens.
        Click(list, "ctlCustomerSearch", "btnSearch");

        OnDialog<FeedPlanForm>(f =>
        {
            var picker = Find<DateTimePicker>(f, "dtpWeekCommencing");
            // The plan moves fourteen days later; with RelativeBatches set, the batch moves from
            // Tuesday + 7 to Tuesday + 21.
            picker.Value = Tuesday.AddDays(14);
            Click(f, "ctlFeedPlanButtons");
        }, () => Click(list, "ctlCrudButtons", "btnEdit"));

        // The list row shows the new date without another search.
        Assert.Equal("19 January 2027", grid.Rows[0].Cells[1].FormattedValue);
        Assert.Equal(Tuesday.AddDays(21), DB.FeedPlans.Get(1).Value.Batches.Single().ArrivalDate);

        // Yes confirms the delete; the question names the plan's customer.
        var question = AnswerMessage("Yes", () => Click(list, "ctlCrudButtons", "btnDelete"));
        Assert.Contains("delete this feed plan for 'Smith Farms'", question);
        Assert.Empty(DB.FeedPlans.Items);
        Assert.Equal(0, grid.RowCount);
    }

    [Fact]
    public void BatchFormFillsAgesWeeksPricesAndCostsAndMovesBetweenRows()
    {
        Load();
        Seed();
        DB.Species.Add(new Species { Name = "Duck", MaxFeedWeeks = 8 });
        var form = new BatchForm(Tuesday);
        form.Show();

        // Ducks are fed for fewer weeks, so a day-old turkey picked after them needs a higher limit.
        Find<ComboBox>(form, "cmbSpecies").SelectedIndex = 1;
        Find<ComboBox>(form, "cmbAgeOnFarm").SelectedIndex = 0;
        Find<ComboBox>(form, "cmbSpecies").SelectedIndex = 0;
        Find<ComboBox>(form, "cmbAgeOnFarm").SelectedIndex = 0;
        // After the duck's limit of 8, the day-old turkey gets its own limit of 20.
        var dayOldWeeks = Find<NumericUpDown>(form, "numWeeksToFeed").Value;
        var ages = Find<ComboBox>(form, "cmbAgeOnFarm").Items.Cast<AgeOnFarm>().ToList();
        // 17 weeks old leaves 20 - 17 = 3 weeks, so three rows.
        Find<ComboBox>(form, "cmbAgeOnFarm").SelectedIndex = 17;
        FillRow(form, 0, 1, "2");
        string[] row(int r) => [Cell(form, 1, r).Text, Cell(form, 3, r).Text, Cell(form, 4, r).Text];
        // Picking the product brings its list price; two bags at 450 cost 18p a bird.
        var first = row(0);
        // Fill copies row 0's product and price to the other rows but not its bags, so their cost
        // is 0.00p.
        Click(form, "ctlBatchButtons", "btnFill");
        var filled = row(2);
        // Down in a bags box moves focus to the next row's box, and Up moves it back.
        Raise(Cell(form, 2, 0), "OnKeyDown", new KeyEventArgs(Keys.Down));
        var down = Cell(form, 2, 1).Focused;
        Raise(Cell(form, 2, 1), "OnKeyDown", new KeyEventArgs(Keys.Up));
        var up = Cell(form, 2, 0).Focused;
        // Clear empties the rows, leaving no product and a zero price.
        Click(form, "ctlBatchButtons", "btnClear");

        Assert.Equal((20, "Day old", "19 weeks old", 20m), (ages.Count, ages[0].Name, ages[19].Name, dayOldWeeks));
        Assert.Equal((3, 3), ((int)Find<NumericUpDown>(form, "numWeeksToFeed").Value, Find<TableLayoutPanel>(form, "tlpData").RowCount));
        Assert.Equal(["G1 - Turkey Grower", "£450.00", "18.00p"], first);
        Assert.Equal(["G1 - Turkey Grower", "£450.00", "0.00p"], filled);
        Assert.True(down && up);
        Assert.Equal(["", "£0.00"], row(1).Take(2));
    }

    [Fact]
    public void BatchFormSaveRefusesWhatIsMissingThenReturnsTheBatch()
    {
        Load();
        var (turkey, grower, finisher, _) = Seed();
        var form = new BatchForm(Tuesday);
        form.Show();
        Action[] steps =
        [
            () => { },
            () => Find<ComboBox>(form, "cmbWeekCommencing").SelectedIndex = 1,
            () => Find<NumericUpDown>(form, "numBirds").Value = 1000,
            () => Find<ComboBox>(form, "cmbSpecies").SelectedIndex = 0,
            () => Find<ComboBox>(form, "cmbAgeOnFarm").SelectedIndex = 18,
            () => FillRow(form, 0, 1, "2"),
            () => FillRow(form, 1, 2, "3"),
        ];

        // ToList runs the steps in order, each once, saving after each and keeping the message or
        // null.
        var errors = steps.Select(step =>
        {
            step();
            Click(form, "ctlBatchButtons");
            return Error(form);
        }).ToList();

        // Each message names the first field still missing, in the form's order; the bird count
        // starts below 1.
        Assert.Equal(
            ["Week Commencing must be selected", "Number of birds must be greater than 0", "Species must be selected", "Age on Farm must be selected",
                "Week 1 needs a product, bags and a cost", "Week 2 needs a product, bags and a cost", null],
            errors);
        // The last save succeeds and closes the form with OK.
        Assert.Equal(DialogResult.OK, form.DialogResult);
        // The Batch the form returns matches one built directly, with the age picked.
        Assert.Equal(Batch(1, 1000, turkey.ID, (grower.ID, 2, 450), (finisher.ID, 3, 300)) with { AgeOnFarm = 18 }, form.Batch);
    }

    [Fact]
    public void CancelClosesAtOnceWithoutChangesAndAsksFirstWithThem()
    {
        Load();
        var (turkey, grower, _, customer) = Seed();
        // At 19 weeks old the batch has one week, matching its single row.
        var plan = new FeedPlan { CustomerID = customer.ID, WeekCommencing = Tuesday, Batches = [Batch(1, 100, turkey.ID, (grower.ID, 1, 450)) with { AgeOnFarm = 19 }] };
        DB.FeedPlans.Add(plan);

        (bool closed, bool asked, bool keptOpen) check<T>(Func<T> create, string buttons, Action<T> change) where T : Form
        {
            // Cancel on an unchanged form closes it without a question.
            var unchanged = create();
            unchanged.Show();
            Click(unchanged, buttons, "btnCancel");
            string question = "";
            bool keptOpen = false;
            EventHandler? stillOpen = null;
            OnDialog<T>(f =>
            {
                change(f);
                // Answering No keeps the changed form open.
                question = AnswerMessage("No", () => Click(f, buttons, "btnCancel"));
                // Still shown once the click is done with: then Cancel and Yes close it.
                stillOpen = (sender, e) =>
                {
                    // Idle fires again and again, so the handler removes itself to run only once.
                    Application.Idle -= stillOpen;
                    keptOpen = f.Visible;
                    // Yes closes the form and ends ShowDialog.
                    AnswerMessage("Yes", () => Click(f, buttons, "btnCancel"));
                };
                Application.Idle += stillOpen;
            }, () => create().ShowDialog(), leftOpen: true);
            // Removed again in case the handler never ran.
            Application.Idle -= stillOpen;
            return (!unchanged.Visible, question.Contains("You have unsaved changes"), keptOpen);
        }

        // Each form is paired with its button control and one change to make.
        Assert.All(
            [
                check(() => new SpeciesForm(turkey), "ctlSaveButtons", f => Find<NumericUpDown>(f, "numMaxFeedWeeks").Value = 9),
                check(() => new ProductForm(grower), "ctlSaveButtons", f => Find<TextBox>(f, "txtName").Text = "Other"),
                check(() => new CustomerForm(customer), "ctlSaveButtons", f => Find<TextBox>(f, "txtContact").Text = "Other"),
                check(() => new FeedPlanForm(plan), "ctlFeedPlanButtons", f => Find<CheckBox>(f, "chkRelativeBatches").Checked = true),
                check(() => new BatchForm(Tuesday, plan.Batches[0]), "ctlBatchButtons", f => Find<NumericUpDown>(f, "numBirds").Value = 200),
            ],
            result => Assert.Equal((true, true, true), result));
    }
}
