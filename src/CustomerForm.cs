/*
 * Shows a dialog that adds a new customer or edits the one passed to the constructor; that
 * argument, held in _editItem, picks the add or edit path throughout. Saving validates the fields,
 * then adds or edits through DB.Customers, puts the result in Customer and closes with
 * DialogResult.OK. Cancelling compares the fields with a baseline and leaves the unsaved-changes
 * prompt to ErrorForm.CloseForm.
 */
using Jaltazo.DataLayer;
using Jaltazo.Utils;
using System;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class CustomerForm : ErrorForm
    {
        /// <summary>
        /// Holds a name the user has already accepted as a duplicate, so a later save with the same
        /// name, such as a retry after a failed Add, does not ask again.
        /// </summary>
        private string _checkedName = string.Empty;
        /// <summary>
        /// The unchanged original record, used as the baseline when detecting edits in both save
        /// and cancel.
        /// </summary>
        private readonly Customer? _editItem;
        public Customer? Customer { get; private set; }

        public CustomerForm(Customer? customer = null)
        {
            InitializeComponent();

            if (customer is not null)
            {
                _editItem = customer;
                txtName.Text = customer.Name;
                txtContact.Text = customer.Contact;
                txtAddress.Text = customer.Address;
                txtPhone.Text = customer.Phone;
                txtMobile.Text = customer.Mobile;
                txtEmail.Text = customer.Email;
                // NumericUpDown throws if the value is outside its Minimum..Maximum, which the
                // designer sets to 1..36.
                numMaxDeliverySize.Value = customer.MaxDeliverySize;
                Text = $"Edit ID{customer.ID}: {customer.Name}";
            }
            else
            {
                Text = "Add new customer";
            }

            // Enter and Escape trigger these buttons; ErrorForm.OnLoad, which runs after this
            // constructor, rewires the Cancel button's DialogResult.
            AcceptButton = ctlSaveButtons.btnSave;
            CancelButton = ctlSaveButtons.btnCancel;
        }

        public bool SaveAdd()
        {
            // The database lookup runs only when the name differs from one already confirmed.
            if (txtName.Text != _checkedName && DB.Customers.Exists(txtName.Text))
            {
                var allowDuplicate = MessageBox.Show(
                    $"A customer already exists called:\n\n{txtName.Text}\n\nAre you sure you want to create a new one?",
                    "Duplicate Customer?",
                    MessageBoxButtons.YesNo) == DialogResult.Yes;

                if (allowDuplicate)
                    _checkedName = txtName.Text;
                else
                {
                    ShowError($"{txtName.Text} already exists", txtName);
                    return false;
                }
            }

            Customer = new Customer
            {
                Name = txtName.Text,
                Contact = txtContact.Text,
                Address = txtAddress.Text,
                Phone = txtPhone.Text,
                Mobile = txtMobile.Text,
                Email = txtEmail.Text,
                MaxDeliverySize = numMaxDeliverySize.Value
            };
            var result = DB.Customers.Add(Customer);
            return result.Match(true, error =>
            {
                MessageBox.Show("Something went wrong, please try again.");
                return false;
            });
        }

        public bool SaveEdit()
        {
            Customer = UpdateModel();
            // Record equality means pressing Save on an unchanged edit returns true and closes
            // without a database call.
            if (!Customer.Equals(_editItem))
            {
                var result = DB.Customers.Edit(Customer);
                return result.Match(true, error =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                    return false;
                });
            }

            return true;
        }

        private Customer UpdateModel()
        {
            if (_editItem is null)
                return Customer.Empty;

            // The empty with expression makes a copy, so _editItem stays unchanged as the
            // comparison baseline.
            var updated = _editItem with{};
            updated.Name = txtName.Text;
            updated.Contact = txtContact.Text;
            updated.Address = txtAddress.Text;
            updated.Phone = txtPhone.Text;
            updated.Mobile = txtMobile.Text;
            updated.Email = txtEmail.Text;
            updated.MaxDeliverySize = numMaxDeliverySize.Value;
            return updated;
        }

        private void CtlSaveButtons_Cancel(object sender, EventArgs e)
        {
            // In add mode, any non-blank field or a size other than 1, the control's minimum,
            // counts as a change.
            bool anyFormChanges()
            {
                return !string.IsNullOrWhiteSpace(txtName.Text) ||
                    !string.IsNullOrWhiteSpace(txtContact.Text) ||
                    !string.IsNullOrWhiteSpace(txtAddress.Text) ||
                    !string.IsNullOrWhiteSpace(txtPhone.Text) ||
                    !string.IsNullOrWhiteSpace(txtMobile.Text) ||
                    !string.IsNullOrWhiteSpace(txtEmail.Text) ||
                    numMaxDeliverySize.Value != 1;
            }
            var unsavedChanges = _editItem is not null ? !_editItem.Equals(UpdateModel()) : anyFormChanges();

            CloseForm(unsavedChanges);
        }

        private void CtlSaveButtons_Save(object sender, EventArgs e)
        {
            ClearError();

            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                ShowError("Name cannot be blank", txtName);
                return;
            }

            // A blank email is allowed; only non-blank text must parse as a mail address.
            if (!string.IsNullOrWhiteSpace(txtEmail.Text) && !MailAddress.TryCreate(txtEmail.Text, out _))
            {
                ShowError("Invalid email address", txtEmail);
                return;
            }

            if (numMaxDeliverySize.Value <= 0)
            {
                ShowError("Must be more than 0t", numMaxDeliverySize);
                return;
            }

            if (numMaxDeliverySize.Value > 36)
            {
                ShowError("Cannot be more than 36t", numMaxDeliverySize);
                return;
            }

            // If the save fails, the error or message has already been shown and the form stays
            // open.
            var saved = _editItem is null ? SaveAdd() : SaveEdit();
            if (saved)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Numeric_Focus(object sender, EventArgs e)
        {
            var numeric = (NumericUpDown)sender;
            // Selects the whole value, so typing replaces it.
            numeric.Select(0, numeric.Text.Length);
        }

        private void Text_Focus(object sender, EventArgs e)
        {
            var text = (TextBox)sender;
            text.SelectionStart = 0;
            text.SelectionLength = text.Text.Length; // select all
        }
    }
}
