/*
 * Edits an existing feed plan or adds a new one for a customer, with a week-commencing date, a
 * batches grid and a relative-batches flag. The constructor used sets the mode: an edit keeps the
 * original plan in _editItem, while an add leaves it null. Save and Generate Proposal both run
 * CheckForm first; Save then adds or edits through DB.FeedPlans and closes with OK only when that
 * succeeds. Each date chosen is moved to a Tuesday, and the batches control is told of it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jaltazo.DataLayer;
using Jaltazo.UI.Documents;
using Jaltazo.Utils;

namespace Jaltazo.UI
{
    public class FeedPlanForm : ErrorForm
    {
        /// <summary>
        /// Comes from the edited plan or the customer passed in, and is copied into every plan this
        /// form builds.
        /// </summary>
        private readonly Int32 _customerID;
        /// <summary>
        /// Null in add mode; the save, cancel and model methods use that to choose their branch.
        /// </summary>
        private readonly FeedPlan _editItem;

        /// <summary>
        /// Holds the plan built by the last save attempt, so callers can read it after an OK
        /// result.
        /// </summary>
        public FeedPlan FeedPlan { get; private set; }

        public FeedPlanForm(FeedPlan feedPlan)
        {
            InitializeComponent();

            this._editItem = feedPlan;
            this._customerID = feedPlan.CustomerID;

            this.txtCustomer.Text = feedPlan.CustomerName;
            this.dtpWeekCommencing.Value = feedPlan.WeekCommencing;
            chkRelativeBatches.Checked = feedPlan.RelativeBatches;
            // The batches control gets the date and relative flag before its grid is filled.
            ctlBatches.SetWeekCommencing(dtpWeekCommencing.Value, feedPlan.RelativeBatches);
            ctlBatches.InitializeGrid(feedPlan.Batches);

            this.Text = $"Edit ID{feedPlan.ID}";

            // controls
            this.ActiveControl = dtpWeekCommencing;
            this.AcceptButton = ctlFeedPlanButtons.btnSave;
            this.CancelButton = ctlFeedPlanButtons.btnCancel;
        }

        public FeedPlanForm(Customer customer)
        {
            InitializeComponent();
            this.Text = "Add new Feed Plan";

            this._customerID = customer.ID;
            this.txtCustomer.Text = customer.Name;

            var nextTuesday = DateTimeExtensions.GetTuesdayOfWeek(DateTime.Today);
            // If the Tuesday returned is today or earlier, a week is added, so a new plan always
            // starts after today. Tag keeps this starting date so Cancel can tell whether the user
            // changed it.
            dtpWeekCommencing.Tag = this.dtpWeekCommencing.Value = nextTuesday <= DateTime.Today ? nextTuesday.AddDays(7) : nextTuesday;
            this.chkRelativeBatches.Checked = true;
            ctlBatches.SetWeekCommencing(dtpWeekCommencing.Value, true);

            // controls
            this.AcceptButton = ctlFeedPlanButtons.btnSave;
            this.CancelButton = ctlFeedPlanButtons.btnCancel;
        }

        /// <summary>
        /// Clears any earlier error, then fails on the first broken rule, showing its message just
        /// below the batches grid.
        /// </summary>
        private bool CheckForm()
        {
            ClearError();
            if (ctlBatches.Batches.Count == 0)
            {
                ShowError("At least one batch of birds must be added", ctlBatches.grdBatches,
                    new Point(ctlBatches.Left, ctlBatches.Top + ctlBatches.grdBatches.Height));
                return false;
            }
            // A batch arriving on the commencement date itself passes; only earlier arrival dates
            // fail.
            if (ctlBatches.Batches.Any(b => b.ArrivalDate < dtpWeekCommencing.Value))
            {
                ShowError("At least one batch of birds is arriving before the plan's commencement date", ctlBatches.grdBatches,
                    new Point(ctlBatches.Left, ctlBatches.Top + ctlBatches.grdBatches.Height));
                return false;
            }

            return true;
        }

        public Boolean SaveAdd()
        {
            FeedPlan = new FeedPlan
            {
                CustomerID = _customerID,
                WeekCommencing = dtpWeekCommencing.Value,
                Batches = ctlBatches.Batches,
                RelativeBatches = chkRelativeBatches.Checked,
            };

            var result = DB.FeedPlans.Add(FeedPlan);
            // Returns true on success; on an error the user sees a message and false keeps the
            // form open.
            return result.Match(true, error =>
            {
                MessageBox.Show("Something went wrong, please try again.");
                return false;
            });
        }

        public Boolean SaveEdit()
        {
            FeedPlan = UpdateModel();

            // When nothing differs from the original plan, no database call is made and the save
            // still counts as done.
            if (!FeedPlan.Equals(_editItem))
            {
                var result = DB.FeedPlans.Edit(FeedPlan);
                return result.Match(true, error =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                    return false;
                });
            }
            return true;
        }

        private FeedPlan UpdateModel()
        {
            // Only reached in add mode, where there is no original plan to copy from.
            if (_editItem == null)
                return FeedPlan.Empty;
            // The with-expression copies the original, keeping its ID and customer, and replaces
            // only the fields this form edits.
            return _editItem with
            {
                WeekCommencing = dtpWeekCommencing.Value,
                Batches = ctlBatches.Batches,
                RelativeBatches = chkRelativeBatches.Checked,
            };
        }

        private void ChkRelativeBatches_Paint(Object sender, PaintEventArgs e)
        {
            CheckBox chkBox = (CheckBox)sender;
            if (chkBox.Focused)
            {
                ControlPaint.DrawFocusRectangle(
                    e.Graphics, e.ClipRectangle,
                    chkBox.ForeColor, chkBox.BackColor);
            }
        }

        #region FeedPlanButtons events

        private void CtlFeedPlanButtons_Cancel(Object sender, EventArgs e)
        {
            // For a new plan these are its starting values: the Tag date, the checkbox ticked and
            // an empty grid.
            Boolean anyFormChanges() =>
                !dtpWeekCommencing.Value.Equals(dtpWeekCommencing.Tag)
                || !chkRelativeBatches.Checked
                || ctlBatches.Batches.Count != 0;
            Boolean formChanged = _editItem != null ? !_editItem.Equals(UpdateModel()) : anyFormChanges();
            CloseForm(formChanged);
        }

        private void CtlFeedPlanButtons_GenerateProposal(Object sender, EventArgs e)
        {
            if (!CheckForm())
                return;
            // Builds a plan that is not saved and has no relative flag, and passes it straight to
            // the proposal calculation.
            DocCreator.GenerateProposal(Proposal.Calculate(new FeedPlan
            {
                CustomerID = _customerID,
                WeekCommencing = dtpWeekCommencing.Value,
                Batches = ctlBatches.Batches,
            }));

            MessageBox.Show("Done");
        }

        private void CtlFeedPlanButtons_Save(Object sender, EventArgs e)
        {
            if (!CheckForm())
                return;

            // If the save fails, DialogResult stays unset and the form stays open for another try.
            Boolean result = _editItem == null ? SaveAdd() : SaveEdit();
            if (result)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region Controls Events

        private void DtpWeekCommencing_CloseUp(Object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            // Moving the value to a Tuesday raises ValueChanged again, which re-enters this
            // handler with a date that is already a Tuesday.
            dtp.Value = dtp.Value.GetTuesdayOfWeek();
            ctlBatches.SetWeekCommencing(dtp.Value, chkRelativeBatches.Checked);
        }

        private void Numeric_Focus(Object sender, EventArgs e)
        {
            NumericUpDown num = (NumericUpDown)sender;
            // Selects the first two characters of the value so typing replaces them.
            num.Select(0, 2);
        }

        private void Text_Focus(Object sender, EventArgs e)
        {
            TextBox text = (TextBox)sender;
            text.SelectionStart = 0;
            // Selects all the text whenever the box gains focus.
            text.SelectionLength = text.Text.Length;
        }

        #endregion

        #region Form Designer

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private Label lblCustomer;
        private Label lblWeekCommencing;
        private Label lblRelativeBatches;
        private Label lblBatches;
        private TextBox txtCustomer;
        private DateTimePicker dtpWeekCommencing;
        private CheckBox chkRelativeBatches;
        private FeedBatchesUserControl ctlBatches;
        private FeedPlanButtonsUserControl ctlFeedPlanButtons;

        private void InitializeComponent()
        {
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblWeekCommencing = new System.Windows.Forms.Label();
            this.lblRelativeBatches = new System.Windows.Forms.Label();
            this.lblBatches = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.dtpWeekCommencing = new System.Windows.Forms.DateTimePicker();
            this.chkRelativeBatches = new System.Windows.Forms.CheckBox();
            this.ctlBatches = new Jaltazo.UI.FeedBatchesUserControl();
            this.ctlFeedPlanButtons = new Jaltazo.UI.FeedPlanButtonsUserControl();
            this.SuspendLayout();
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = false;
            this.lblCustomer.Location = new System.Drawing.Point(15, 18);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(151, 20);
            this.lblCustomer.TabIndex = 0;
            this.lblCustomer.Text = "Name";
            this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWeekCommencing
            // 
            this.lblWeekCommencing.AutoSize = false;
            this.lblWeekCommencing.Location = new System.Drawing.Point(15, 58);
            this.lblWeekCommencing.Name = "lblWeekCommencing";
            this.lblWeekCommencing.Size = new System.Drawing.Size(151, 40);
            this.lblWeekCommencing.TabIndex = 1;
            this.lblWeekCommencing.Text = "Week Commencing";
            this.lblWeekCommencing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRelativeBatches
            // 
            this.lblRelativeBatches.AutoSize = false;
            this.lblRelativeBatches.Location = new System.Drawing.Point(489, 58);
            this.lblRelativeBatches.Name = "lblRelativeBatches";
            this.lblRelativeBatches.Size = new System.Drawing.Size(151, 20);
            this.lblRelativeBatches.TabIndex = 1;
            this.lblRelativeBatches.Text = "Relative Batches?";
            this.lblRelativeBatches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBatches
            // 
            this.lblBatches.AutoSize = false;
            this.lblBatches.Location = new System.Drawing.Point(15, 98);
            this.lblBatches.Name = "lblBatches";
            this.lblBatches.Size = new System.Drawing.Size(151, 20);
            this.lblBatches.TabIndex = 1;
            this.lblBatches.Text = "Batches";
            this.lblBatches.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Location = new System.Drawing.Point(186, 15);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.ReadOnly = true;
            this.txtCustomer.Size = new System.Drawing.Size(288, 27);
            this.txtCustomer.TabIndex = 0;
            this.txtCustomer.GotFocus += new System.EventHandler(this.Text_Focus);
            // 
            // dtpWeekCommencing
            // 
            this.dtpWeekCommencing.Location = new System.Drawing.Point(186, 55);
            this.dtpWeekCommencing.Name = "dtpWeekCommencing";
            this.dtpWeekCommencing.Size = new System.Drawing.Size(200, 27);
            this.dtpWeekCommencing.TabIndex = 1;
            this.dtpWeekCommencing.CloseUp += new System.EventHandler(this.DtpWeekCommencing_CloseUp);
            this.dtpWeekCommencing.CloseUp += new System.EventHandler(this.Control_ClearError);
            // Mono's DateTimePicker never raises CloseUp, so a date chosen there is taken when the
            // value changes; snapping it to the Tuesday changes it once more, to no effect.
            this.dtpWeekCommencing.ValueChanged += new System.EventHandler(this.DtpWeekCommencing_CloseUp);
            // 
            // chkRelativeBatches
            // 
            this.chkRelativeBatches.AutoSize = true;
            this.chkRelativeBatches.Location = new System.Drawing.Point(655, 55);
            this.chkRelativeBatches.Name = "chkRelativeBatches";
            this.chkRelativeBatches.Padding = new System.Windows.Forms.Padding(5, 5, 3, 4);
            this.chkRelativeBatches.TabIndex = 2;
            this.chkRelativeBatches.Paint += new System.Windows.Forms.PaintEventHandler(this.ChkRelativeBatches_Paint);
            // 
            // ctlBatches
            // 
            this.ctlBatches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlBatches.Location = new System.Drawing.Point(186, 95);
            this.ctlBatches.Name = "ctlBatches";
            this.ctlBatches.Size = new System.Drawing.Size(694, 300);
            this.ctlBatches.TabIndex = 3;
            // 
            // ctlFeedPlanButtons
            // 
            this.ctlFeedPlanButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlFeedPlanButtons.Location = new System.Drawing.Point(0, 411);
            this.ctlFeedPlanButtons.Name = "ctlFeedPlanButtons";
            this.ctlFeedPlanButtons.Size = new System.Drawing.Size(900, 60);
            this.ctlFeedPlanButtons.TabIndex = 5;
            this.ctlFeedPlanButtons.Save += new System.EventHandler(this.CtlFeedPlanButtons_Save);
            this.ctlFeedPlanButtons.Cancel += new System.EventHandler(this.CtlFeedPlanButtons_Cancel);
            this.ctlFeedPlanButtons.GenerateProposal += new System.EventHandler(this.CtlFeedPlanButtons_GenerateProposal);
            // 
            // FeedPlanForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 471);
            this.ControlBox = false;
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.txtCustomer);
            this.Controls.Add(this.lblWeekCommencing);
            this.Controls.Add(this.dtpWeekCommencing);
            this.Controls.Add(this.lblRelativeBatches);
            this.Controls.Add(this.chkRelativeBatches);
            this.Controls.Add(this.lblBatches);
            this.Controls.Add(this.ctlBatches);
            this.Controls.Add(this.ctlFeedPlanButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FeedPlanForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FeedPlan";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
