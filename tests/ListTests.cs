/*
 * Drives the list controls and edit forms as a user would, each test starting from a fresh data
 * folder from Load and checking the grid, the stored data or the error shown. A click that opens a
 * modal form or message box is passed as the trigger to OnDialog or AnswerMessage, which act on
 * the window once it shows. FormTests disposes any windows a test leaves open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Jaltazo.DataLayer;
using Jaltazo.UI;
using Xunit;
using static Jaltazo.Tests.TestData;

namespace Jaltazo.Tests;

public class ListTests : FormTests
{
    /// <summary>
    /// Reads formatted cell values, so assertions see the text as shown, such as a price as
    /// "£450.00" rather than the decimal.
    /// </summary>
    private static object[] Column(DataGridView grid, int column) =>
        grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].FormattedValue).ToArray();

    [Fact]
    public void TheMainWindowHasATabForEachList()
    {
        Load();
        var tabs = Find<TabControl>(new MainForm(), "tabMain").TabPages.Cast<TabPage>();

        Assert.Equal(["Feed Plans", "Customers", "Products", "Species"], tabs.Select(t => t.Text));
        // Single requires exactly one control docked to fill each tab, and the types must match
        // the tabs in the same order.
        Assert.Equal(
            [typeof(FeedPlansUserControl), typeof(CustomersUserControl), typeof(ProductsUserControl), typeof(SpeciesUserControl)],
            tabs.Select(t => t.Controls.Cast<Control>().Single(c => c.Dock == DockStyle.Fill).GetType()));
    }

    [Fact]
    public void SpeciesAreListedByNameAddedEditedAndDeleted()
    {
        Load();
        var list = Host(new SpeciesUserControl());
        var grid = Find<DataGridView>(list, "grdSpecies");
        // Added as Turkey then Duck yet listed as Duck then Turkey, so the grid orders by name
        // rather than by insertion.
        foreach (var name in new[] { "Turkey", "Duck" })
        {
            // The add click opens the modal form; the action fills it and saves, which must close
            // it or OnDialog fails.
            OnDialog<SpeciesForm>(f =>
            {
                Find<TextBox>(f, "txtName").Text = name;
                Click(f, "ctlSaveButtons");
            }, () => Click(list, "ctlCrudButtons", "btnAdd"));
        }
        Assert.Equal(["Duck", "Turkey"], Column(grid, 0));

        // The cell arguments are column 0, row 1, which after sorting is Turkey; Duck keeps the
        // form's starting value and shows as "1".
        OnDialog<SpeciesForm>(f =>
        {
            Find<NumericUpDown>(f, "numMaxFeedWeeks").Value = 12;
            Click(f, "ctlSaveButtons");
        }, () => Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1)));
        Assert.Equal(["1", "12"], Column(grid, 1));

        grid.Rows[0].Selected = true;
        // AnswerMessage joins the box's text fields with "|", so only the start of the question is
        // checked.
        var question = AnswerMessage("Yes", () => Click(list, "ctlCrudButtons", "btnDelete"));

        Assert.StartsWith("Are you sure you want to delete 'Duck'?", question);
        Assert.Equal(["Turkey"], Column(grid, 0));
    }

    [Fact]
    public void SpeciesFormRefusesABlankOrExistingName()
    {
        Load();
        DB.Species.Add(new Species { Name = "Duck", MaxFeedWeeks = 8 });
        var form = new SpeciesForm();
        form.Show();

        Click(form, "ctlSaveButtons");
        var blank = Error(form);
        // Lower case "duck" is still refused, so the duplicate check ignores case.
        Find<TextBox>(form, "txtName").Text = "duck";
        Click(form, "ctlSaveButtons");

        Assert.Equal(("Name cannot be blank", "duck already exists"), (blank, Error(form)));
        Assert.Single(DB.Species.Items);
    }

    [Fact]
    public void ProductsShowCodeNameAndPriceAndAreAddedEditedAndDeleted()
    {
        Load();
        var list = Host(new ProductsUserControl());
        var grid = Find<DataGridView>(list, "grdProducts");
        OnDialog<ProductForm>(f =>
        {
            Find<TextBox>(f, "txtCode").Text = "G1";
            Find<TextBox>(f, "txtName").Text = "Turkey Grower";
            Find<TextBox>(f, "txtShortName").Text = "Grower";
            Find<TextBox>(f, "txtTexture").Text = "Pellet";
            Find<TextBox>(f, "txtBagColour").Text = "Red";
            Find<NumericUpDown>(f, "numListPrice").Value = 450;
            Click(f, "ctlSaveButtons");
        }, () => Click(list, "ctlCrudButtons", "btnAdd"));
        Assert.Equal(["G1", "Turkey Grower", "£450.00"], grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue));

        // Edit and delete act on the only row without selecting it; 475.5 shows with two decimals
        // as "£475.50".
        OnDialog<ProductForm>(f =>
        {
            Find<NumericUpDown>(f, "numListPrice").Value = 475.5m;
            Click(f, "ctlSaveButtons");
        }, () => Click(list, "ctlCrudButtons", "btnEdit"));
        Assert.Equal(["£475.50"], Column(grid, 2));

        AnswerMessage("Yes", () => Click(list, "ctlCrudButtons", "btnDelete"));
        Assert.Empty(DB.Products.Items);
        Assert.Equal(0, grid.RowCount);
    }

    [Fact]
    public void ProductFormRefusesEachBlankFieldAndAnExistingCode()
    {
        Load();
        DB.Products.Add(new Product { Code = "G1", Name = "Grower" });
        var form = new ProductForm();
        form.Show();
        string[] fields = ["txtCode", "txtName", "txtShortName", "txtTexture", "txtBagColour"];
        // Each pass blanks one field with a space, so whitespace counts as blank, and fills the
        // rest with "G1"; the code then clashes with the seeded product, yet the blank error is
        // shown, so blank checks come first. ToList runs every pass before the last field is
        // filled.
        var errors = fields.Select(blank =>
        {
            foreach (var field in fields)
            {
                Find<TextBox>(form, field).Text = field == blank ? " " : "G1";
            }
            Click(form, "ctlSaveButtons");
            return Error(form);
        }).ToList();
        // The last pass left Bag Colour blank; filling it leaves only the clash with the existing
        // code.
        Find<TextBox>(form, "txtBagColour").Text = "Red";
        Click(form, "ctlSaveButtons");
        errors.Add(Error(form));

        Assert.Equal(
            ["Code cannot be blank", "Name cannot be blank", "Short Name cannot be blank", "Texture cannot be blank", "Bag Colour cannot be blank", "G1 already exists"],
            errors);
        Assert.Single(DB.Products.Items);
    }

    [Fact]
    public void CustomersAreFoundByTheStartOfTheNameAddedEditedAndDeleted()
    {
        Load();
        DB.Customers.Add(new Customer { Name = "Brown & Sons", MaxDeliverySize = 10 });
        DB.Customers.Add(new Customer { Name = "Smith Farms", MaxDeliverySize = 10 });
        var list = Host(new CustomersUserControl());
        var grid = Find<DataGridView>(list, "grdCustomers");
        // Lower case "sm" finds Smith Farms but not Brown & Sons, matching the start of the name
        // in any case.
        Find<TextBox>(list, "txtName").Text = "sm";
        Click(list, "ctlCustomerSearch", "btnSearch");
        Assert.Equal(["Smith Farms"], Column(grid, 0));

        OnDialog<CustomerForm>(f =>
        {
            Find<TextBox>(f, "txtName").Text = "Smythe Poultry";
            Find<TextBox>(f, "txtEmail").Text = "orders@smythe.example";
            // Typing into the delivery size as it gets the focus replaces the whole "1.0".
            var size = Find<NumericUpDown>(f, "numMaxDeliverySize");
            Raise(size, "OnGotFocus", EventArgs.Empty);
            size.Controls.OfType<TextBox>().Single().SelectedText = "7";
            Click(f, "ctlSaveButtons");
        }, () => Click(list, "ctlCrudButtons", "btnAdd"));
        // After adding, the grid lists only the new customer, though Smith Farms also matches
        // "sm"; ID 3 follows the two seeded customers.
        Assert.Equal(["Smythe Poultry"], Column(grid, 0));
        Assert.Equal(7, DB.Customers.Get(3).Value.MaxDeliverySize);

        OnDialog<CustomerForm>(f =>
        {
            Find<TextBox>(f, "txtName").Text = "Smith Poultry";
            Click(f, "ctlSaveButtons");
        }, () => Click(list, "ctlCrudButtons", "btnEdit"));
        Assert.Equal("Smith Poultry", DB.Customers.Get(3).Value.Name);

        // "S" lists both Smith customers; row 0 is Smith Farms, the one deleted, while Brown &
        // Sons stays stored but out of the grid.
        Find<TextBox>(list, "txtName").Text = "S";
        Click(list, "ctlCustomerSearch", "btnSearch");
        grid.Rows[0].Selected = true;
        AnswerMessage("Yes", () => Click(list, "ctlCrudButtons", "btnDelete"));
        Assert.Equal(["Brown & Sons", "Smith Poultry"], DB.Customers.Items.Select(c => c.Name));
        Assert.Equal(["Smith Poultry"], Column(grid, 0));
    }

    [Fact]
    public void CustomerFormRefusesABadEmailAndAsksBeforeRepeatingAName()
    {
        Load();
        DB.Customers.Add(new Customer { Name = "Smith Farms", MaxDeliverySize = 10 });
        var form = new CustomerForm();
        form.Show();
        Find<TextBox>(form, "txtName").Text = "Smith Farms";
        Find<TextBox>(form, "txtEmail").Text = "not an address";

        // The bad email is reported first; with the email blank, which is accepted, the repeated
        // name raises a question, and answering No shows the clash as an error and adds nothing.
        Click(form, "ctlSaveButtons");
        var badEmail = Error(form);
        Find<TextBox>(form, "txtEmail").Text = "";
        var question = AnswerMessage("No", () => Click(form, "ctlSaveButtons"));

        Assert.Equal(("Invalid email address", "Smith Farms already exists"), (badEmail, Error(form)));
        Assert.Contains("A customer already exists called", question);
        Assert.Single(DB.Customers.Items);
    }

    [Fact]
    public void AFailedWriteSaysSomethingWentWrongAndKeepsTheFormOpen()
    {
        var dir = Load();
        // A folder named Species.json stands where the species data is written, so saving fails;
        // dir ends with a separator, so concatenation gives a path inside it.
        System.IO.Directory.CreateDirectory(dir + "Species.json");
        var form = new SpeciesForm();
        form.Show();
        Find<TextBox>(form, "txtName").Text = "Duck";

        var message = AnswerMessage("OK", () => Click(form, "ctlSaveButtons"));

        Assert.Contains("Something went wrong, please try again.", message);
        // The form stays visible without an OK result, so the entry is not lost.
        Assert.True(form.Visible);
        Assert.NotEqual(DialogResult.OK, form.DialogResult);
    }
}
