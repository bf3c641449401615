/*
 * Lets the user pick one customer from a drop-down sorted by name. On OK it loads the full
 * customer by ID, exposes it through Customer and closes with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jaltazo.DataLayer;

namespace Jaltazo.UI
{
    public partial class PickCustomerForm : ErrorForm
    {
        public Customer Customer { get; private set; }

        public PickCustomerForm()
        {
            InitializeComponent();

            // A blank entry with ID 0 goes first, so the list shows an empty name until the user
            // picks one; the blank-text check in the OK handler rejects it.
            var source = new List<CustomerHeader>
            {
                new() { ID = 0, Name = ""}
            };
            source.AddRange(DB.Customers.Items.OrderBy(i => i.Name));
            this.cmbCompany.DataSource = source;
            this.AcceptButton = ctlOKButtons.btnOK;
            this.CancelButton = ctlOKButtons.btnCancel;
        }

        private void CtlOKButtons_OK(object sender, System.EventArgs e)
        {
            ClearError();
            if (string.IsNullOrWhiteSpace(cmbCompany.Text))
            {
                ShowError("Customer Name cannot be blank", cmbCompany);
            }
            else
            {
                var header = cmbCompany.SelectedItem as CustomerHeader
                    ?? throw new System.InvalidOperationException("Not a company!");

                // The header only carries ID and name, so the full record is fetched here; if the
                // lookup fails the user gets a message and the dialog stays open.
                var result = DB.Customers.Get(header.ID);
                result = result.Success(customer =>
                {
                    Customer = customer;
                    DialogResult = DialogResult.OK;
                    Close();
                });
                result.Failure(errors =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                });
            }
        }

        private void CtlOKButtons_Cancel(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
