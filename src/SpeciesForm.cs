/*
 * Dialog that adds a new species or edits the Max Feed Weeks of an existing one. Whether a species
 * is passed to the constructor sets the mode for the whole form. The Save handler validates the
 * fields, then calls SaveAdd or SaveEdit, which write through DB.Species and set the Species
 * property. The form closes with OK only when that call returns true. The Cancel handler works out
 * whether anything changed and passes that to CloseForm.
 */
using Jaltazo.DataLayer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltazo.UI;

// ReSharper disable LocalizableElement
public class SpeciesForm : ErrorForm
{
    /// <summary>
    /// Null in add mode. Every mode check in the form tests this field.
    /// </summary>
    private readonly Species? _editItem;
    private IContainer? components;

    private Label lblName;
    private Label lblMaxFeedWeeks;
    private TextBox txtName;
    private NumericUpDown numMaxFeedWeeks;
    private SaveButtonsUserControl ctlSaveButtons;

    public Species Species { get; private set; }

    public SpeciesForm(Species? species = null)
    {
        InitializeComponent();
        if (species != null)
        {
            _editItem = species;
            txtName.Text = species.Name;
            // The name is locked because UpdateModel carries over only MaxFeedWeeks.
            txtName.ReadOnly = true;
            numMaxFeedWeeks.Value = species.MaxFeedWeeks;
            this.Text = $"Edit ID{species.ID}: {species.Name}";
            this.ActiveControl = numMaxFeedWeeks;
        }
        else
        {
            this.Text = $"Add new species";
        }
        // Enter triggers the save button and Escape the cancel button.
        this.AcceptButton = ctlSaveButtons.btnSave;
        this.CancelButton = ctlSaveButtons.btnCancel;
    }

    public bool SaveAdd()
    {
        // A duplicate name is rejected before any record is built.
        if (DB.Species.Exists(txtName.Text))
        {
            ShowError($"{txtName.Text} already exists", txtName);
            return false;
        }

        Species = new Species
        {
            Name = txtName.Text,
            MaxFeedWeeks = (int)numMaxFeedWeeks.Value
        };

        // The error branch shows a message and yields false, so the dialog stays open for another
        // try.
        return DB.Species.Add(Species)
            .Match(true, error =>
            {
                MessageBox.Show("Something went wrong, please try again.");
                return false;
            });
    }

    public bool SaveEdit()
    {
        Species = UpdateModel();
        // Species is a record, so this compares values. If you open a species with 4 weeks and
        // leave it at 4, no write happens, but true is still returned and the dialog closes.
        if (Species != _editItem)
        {
            return DB.Species.Edit(Species)
                .Match(true, error =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                    return false;
                });
        }

        return true;
    }

    /// <summary>
    /// Add mode gets Species.Empty. Edit mode gets a copy that keeps the ID and name and takes the
    /// current week count.
    /// </summary>
    private Species UpdateModel()
    {
        if (_editItem is null)
        {
            return Species.Empty;
        }

        return _editItem with
        {
            MaxFeedWeeks = (int)numMaxFeedWeeks.Value
        };
    }

    #region Events
    private void CtlSaveButtons_Save(object? sender, EventArgs e)
    {
        ClearError();
        if (String.IsNullOrWhiteSpace(txtName.Text))
        {
            ShowError("Name cannot be blank", txtName);
            return;
        }
        if (numMaxFeedWeeks.Value == 0)
        {
            ShowError("Max Feed Weeks must be greater than 0", numMaxFeedWeeks);
            return;
        }

        // The mode picks which save runs, and only a true result closes the form.
        if (_editItem is null ? SaveAdd() : SaveEdit())
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    private void CtlSaveButtons_Cancel(object? sender, EventArgs e)
    {
        bool anyChanges = _editItem is not null ? !_editItem.Equals(UpdateModel()) : anyFormChanges();
        CloseForm(anyChanges);

        // Compares against the defaults set in InitializeComponent: a blank name and 1 week.
        bool anyFormChanges() =>
            !String.IsNullOrWhiteSpace(txtName.Text) ||
            numMaxFeedWeeks.Value != 1;
    }

    private void Numeric_Focus(object? sender, EventArgs e)
    {
        ((NumericUpDown)sender!).Select(0, 2);
    }

    private void Text_Focus(object? sender, EventArgs e)
    {
        if (sender is TextBox txt)
        {
            // Selects all the text so that typing replaces the old value.
            txt.SelectionStart = 0;
            txt.SelectionLength = txt.Text.Length;
        }
    }
    #endregion

    #region Designer
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Sets the week range to 1–52 with a start value of 1. Also wires the focus, clear-error, save
    /// and cancel handlers.
    /// </summary>
    private void InitializeComponent()
    {
        lblName = new Label();
        lblMaxFeedWeeks = new Label();
        txtName = new TextBox();
        numMaxFeedWeeks = new NumericUpDown();
        ctlSaveButtons = new SaveButtonsUserControl();
        ((ISupportInitialize)numMaxFeedWeeks).BeginInit();
        SuspendLayout();
        // 
        // lblName
        // 
        lblName.AutoSize = false;
        lblName.Location = new Point(15, 18);
        lblName.Name = "lblName";
        lblName.Size = new Size(131, 20);
        lblName.Text = "Name";
        lblName.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lblMaxFeedWeeks
        // 
        lblMaxFeedWeeks.AutoSize = false;
        lblMaxFeedWeeks.Location = new Point(15, 58);
        lblMaxFeedWeeks.Name = "lblWeekCommencing";
        lblMaxFeedWeeks.Size = new Size(131, 20);
        lblMaxFeedWeeks.Text = "Max Feed Weeks";
        lblMaxFeedWeeks.TextAlign = ContentAlignment.MiddleRight;
        // 
        // txtName
        // 
        txtName.Location = new Point(166, 15);
        txtName.Name = "txtName";
        txtName.Size = new Size(288, 27);
        txtName.TabIndex = 0;
        txtName.GotFocus += new EventHandler(Text_Focus);
        txtName.TextChanged += new EventHandler(Control_ClearError);
        // 
        // numMaxFeedWeeks
        // 
        numMaxFeedWeeks.Location = new Point(166, 55);
        numMaxFeedWeeks.Maximum = new decimal(new int[] {
                52,
                0,
                0,
                0});
        numMaxFeedWeeks.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
        numMaxFeedWeeks.Name = "numMaxFeedWeeks";
        numMaxFeedWeeks.Size = new Size(100, 27);
        numMaxFeedWeeks.TabIndex = 1;
        numMaxFeedWeeks.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
        numMaxFeedWeeks.GotFocus += new EventHandler(Numeric_Focus);
        numMaxFeedWeeks.TextChanged += new EventHandler(Control_ClearError);
        // 
        // ctlSaveButtons
        // 
        ctlSaveButtons.Location = new Point(0, 98);
        ctlSaveButtons.Name = "ctlSaveButtons";
        ctlSaveButtons.Size = new Size(474, 60);
        ctlSaveButtons.TabIndex = 2;
        ctlSaveButtons.Save += new EventHandler(CtlSaveButtons_Save);
        ctlSaveButtons.Cancel += new EventHandler(CtlSaveButtons_Cancel);
        // 
        // SpeciesForm
        // 
        AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(474, 158);
        ControlBox = false;
        Controls.Add(lblName);
        Controls.Add(lblMaxFeedWeeks);
        Controls.Add(txtName);
        Controls.Add(numMaxFeedWeeks);
        Controls.Add(ctlSaveButtons);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        Name = "SpeciesForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Species";
        ((ISupportInitialize)numMaxFeedWeeks).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    #endregion
}
