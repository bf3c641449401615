using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jaltazo.DataLayer;
using Jaltazo.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jaltazo.Tests;

/// <summary>
/// A fresh data folder for each test, a little seed data, and ways to drive the program's forms.
/// </summary>
internal static class TestData
{
    public static readonly DateTime Tuesday = new(2027, 1, 5);

    public static string Load()
    {
        var dir = Path.Combine(Path.GetTempPath(), "jaltazo-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(dir);
        DB.LoadData(dir);
        return dir;
    }

    /// <summary>
    /// Turkeys fed for up to 20 weeks, two products at £450 and £300 a tonne, and a customer who
    /// takes at most 1 t a delivery.
    /// </summary>
    public static (Species turkey, Product grower, Product finisher, Customer customer) Seed()
    {
        var turkey = new Species { Name = "Turkey", MaxFeedWeeks = 20 };
        var grower = new Product { Code = "G1", Name = "Turkey Grower", ShortName = "Grower", Texture = "Pellet", BagColour = "Red", ListPrice = 450 };
        var finisher = new Product { Code = "F1", Name = "Turkey Finisher", ShortName = "Finisher", Texture = "Pellet", BagColour = "Blue", ListPrice = 300 };
        var customer = new Customer { Name = "Smith Farms", Address = "1 Lane", Contact = "Jo Smith", Phone = "01234", MaxDeliverySize = 1 };
        DB.Species.Add(turkey);
        DB.Products.Add(grower);
        DB.Products.Add(finisher);
        DB.Customers.Add(customer);
        return (turkey, grower, finisher, customer);
    }

    public static Batch Batch(int week, int birds, int speciesID, params (int productID, decimal bags, decimal cost)[] weeks) => new()
    {
        Week = week,
        ArrivalDate = Tuesday.AddDays(7 * week),
        Birds = birds,
        SpeciesID = speciesID,
        WeeksToFeed = weeks.Length,
        BatchWeeks = weeks.Select((w, i) => new BatchWeek { Week = i + 1, ProductID = w.productID, BagsPerWeek = w.bags, Cost = w.cost }).ToList()
    };

    public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

    public static void Click(Control root, string buttonsName, string buttonName = "btnSave") =>
        Find<Control>(root, buttonsName).Controls.OfType<Button>().Single(b => b.Name == buttonName).PerformClick();

    /// <summary>
    /// Shows a list control in a window, as the main window's tab does.
    /// </summary>
    public static T Host<T>(T control) where T : Control
    {
        var form = new Form { ClientSize = new System.Drawing.Size(1000, 700) };
        control.Dock = DockStyle.Fill;
        form.Controls.Add(control);
        form.Show();
        return control;
    }

    /// <summary>
    /// The error the form shows, or null.
    /// </summary>
    public static string? Error(Form form)
    {
        var label = (Label)typeof(ErrorForm).GetField("_errorMessage", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(form);
        return label.Visible ? label.Text : null;
    }

    public static void Raise(Control control, string onEvent, EventArgs e) =>
        control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, [e.GetType()], null)!.Invoke(control, [e]);

    /// <summary>
    /// Runs trigger, which opens a modal form of type TForm, and acts on that form once it shows.
    /// act must answer the form unless it is leftOpen; a failure inside it, or a form left
    /// unanswered, closes the form and is thrown once trigger returns.
    /// </summary>
    public static void OnDialog<TForm>(Action<TForm> act, Action trigger, bool leftOpen = false) where TForm : Form =>
        WhenShown(() => Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible && f.Modal), act, trigger, leftOpen);

    /// <summary>
    /// Answers the message box that trigger shows by clicking the button with the given text, and
    /// returns the message.
    /// </summary>
    public static string AnswerMessage(string answer, Action trigger)
    {
        string message = "";
        WhenShown(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm"), box =>
        {
            // Mono's message box draws its text itself and keeps it in a private field.
            message = string.Join("|", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
            box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
        }, trigger);
        return message;
    }

    private static void WhenShown<TForm>(Func<TForm?> find, Action<TForm> act, Action trigger, bool leftOpen = false) where TForm : Form
    {
        Exception? failure = null;
        TForm? shown = null;
        void idle(object? sender, EventArgs e)
        {
            var form = shown = find();
            if (form is null)
            {
                return;
            }
            Application.Idle -= idle;
            try
            {
                act(form);
                // A form still waiting for an answer would hang the test.
                if (!leftOpen && form.DialogResult == DialogResult.None)
                {
                    throw new Exception($"{form.GetType().Name} stayed open");
                }
            }
            catch (Exception ex)
            {
                failure = ex;
                form.Close();
            }
        }
        Application.Idle += idle;
        try
        {
            trigger();
        }
        finally
        {
            Application.Idle -= idle;
            // Left to its finalizer, a dialog fails under Mono when the runner exits.
            shown?.Dispose();
        }
        if (failure is not null)
        {
            throw new Exception("Failed in the dialog", failure);
        }
    }
}

/// <summary>
/// Disposes the windows a test leaves open, and with them the dialogs they own.
/// </summary>
public abstract class FormTests : IDisposable
{
    public void Dispose()
    {
        void dispose(Form form)
        {
            foreach (var owned in form.OwnedForms)
            {
                dispose(owned);
            }
            form.Dispose();
        }
        Application.OpenForms.Cast<Form>().ToList().ForEach(dispose);
    }
}
