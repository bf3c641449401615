using Jaltazo.DataLayer;
using Jaltazo.UI.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class CustomersUserControl : UserControl
    {
        public CustomersUserControl()
        {
            InitializeComponent();
            grdCustomers.AutoGenerateColumns = false;
        }

        private void EditRow(CustomerHeader header)
        {
            DB.Customers.Get(header.ID)
            .Success(customer =>
            {
                using var frm = new CustomerForm(customer);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var newCustomer = frm.Customer;
                    if (newCustomer != null)
                    {
                        // The name may have changed, so rebind and re-sort with the current search.
                        grdCustomers.DataSource = null;
                        grdCustomers.Update();
                        grdCustomers.Refresh();

                        int idx = RefreshDataSource(ctlCustomerSearch.SearchName, newCustomer);

                        // An index of -1 (no longer matches the search) leaves no row selected.
                        for (int i = 0; i < grdCustomers.RowCount; i++)
                            grdCustomers.Rows[i].Selected = i == idx;
                    }
                }
            });
        }

        /// <summary>
        /// Returns the row index of customer (matched by ID) in the new list, -1 if it is not
        /// among the filtered results, or 0 when no customer is given.
        /// </summary>
        private int RefreshDataSource(string searchName, Customer? customer = null)
        {
            var customers = new List<CustomerHeader>();

            customers.AddRange(DB.Customers.Items
                .Where(i => i.Name.StartsWith(searchName, StringComparison.OrdinalIgnoreCase))
                .OrderBy(i => i.Name));

            grdCustomers.DataSource = customers;

            if (customer != null)
            {
                return customers.FindIndex(i => i.ID == customer.ID);
            }

            return 0; // first row
        }

        private void Search(string name)
        {
            // Clear the data source first, so the grid is emptied even when the new search
            // matches nothing.
            if (grdCustomers.DataSource != null)
            {
                grdCustomers.DataSource = null;
                grdCustomers.Update();
                grdCustomers.Refresh();
            }

            RefreshDataSource(name);
        }

        private void CtlCustomerSearch_Search(object sender, CustomerSearchEventArgs e)
        {
            Search(e.Name);
        }

        private void GrdCustomers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return; // click was on the column header

            var header = ((List<CustomerHeader>)grdCustomers.DataSource)[e.RowIndex] ?? throw new InvalidOperationException("This is not a Customer");

            EditRow(header);
        }

        private void GrdCustomers_Resize(object sender, EventArgs e)
        {
            colCustomer.Width = grdCustomers.ClientSize.Width - 4;
        }

        private void GrdCustomers_SelectionChanged(object sender, EventArgs e)
        {
            ctlCrudButtons.ItemSelected = grdCustomers.SelectedRows.Count > 0;
        }

        private void CrudButtons_Add(object sender, EventArgs e)
        {
            using var frm = new CustomerForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                var customer = frm.Customer;
                if (customer != null)
                {
                    // Reloads the grid filtered to the new customer's name so it is listed.
                    Search(customer.Name);
                }
            }
        }

        private void CrudButtons_Edit(object sender, EventArgs e)
        {
            if (grdCustomers.SelectedRows.Count == 0) return;

            var header = grdCustomers.SelectedRows[0].DataBoundItem as CustomerHeader ?? throw new InvalidOperationException("This is not a Customer");

            EditRow(header);
        }

        private void CrudButtons_Delete(object sender, EventArgs e)
        {
            if (grdCustomers.SelectedRows.Count == 0) return;

            var header = grdCustomers.SelectedRows[0].DataBoundItem as CustomerHeader ?? throw new InvalidOperationException("This is not a Customer");

            if (MessageBox.Show($"Are you sure you want to delete '{header.Name}'?",
                "Delete Customer",
                MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                DB.Customers.Get(header.ID)
                .Success(DB.Customers.Delete)
                .Success(() =>
                {
                    grdCustomers.DataSource = null;
                    grdCustomers.Update();
                    grdCustomers.Refresh();
                    RefreshDataSource(ctlCustomerSearch.SearchName);
                })
                .Failure(error =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                });
            }
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            // Fixed strip heights of 110 and 55; the grid takes the rest.
            ctlCustomerSearch.Size = new System.Drawing.Size(ClientSize.Width, 110);
            ctlCustomerSearch.Location = new System.Drawing.Point(0, 0);

            ctlCrudButtons.Size = new System.Drawing.Size(ClientSize.Width, 55);
            ctlCrudButtons.Location = new System.Drawing.Point(0, ClientSize.Height - ctlCrudButtons.Height);

            grdCustomers.Location = new System.Drawing.Point(0, ctlCustomerSearch.Height);
            grdCustomers.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - (ctlCustomerSearch.Height + ctlCrudButtons.Height));
        }
    }
}
