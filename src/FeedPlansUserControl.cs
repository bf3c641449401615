/*
 * Shows feed plan headers in a grid, filtered by a customer-name prefix, and lets the user add,
 * edit and delete plans through modal dialogs. A Search event from the customer search control
 * clears the grid and calls RefreshDataSource, which rebuilds a List<FeedPlanHeader> from
 * DB.FeedPlans.Items and binds it. Double-click and the Edit button both load the full plan by ID
 * and open FeedPlanForm on it. The row handlers cast the grid's DataSource or DataBoundItem to
 * FeedPlanHeader and throw if the binding holds anything else.
 */
using Jaltazo.DataLayer;
using Jaltazo.UI.Events;
using Jaltazo.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class FeedPlansUserControl : UserControl
    {
        public FeedPlansUserControl()
        {
            InitializeComponent();
            // Columns come from the designer and are bound through DataPropertyName; left on, auto
            // generation would add an extra column for every public property of FeedPlanHeader.
            grdFeedPlans.AutoGenerateColumns = false;
        }

        private void EditRow(int index, FeedPlanHeader header)
        {
            // The dialog opens inside the Success callback, so it edits the plan loaded by ID
            // rather than the grid's lightweight header.
            DB.FeedPlans.Get(header.ID)
            .Success(feedPlan =>
            {
                using var frm = new FeedPlanForm(feedPlan);
                var result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var newFeedPlan = frm.FeedPlan;
                    if (newFeedPlan != null) // will be null if it has been deleted
                    {
                        // Only this row's cell is updated; the list is not re-queried, so the row
                        // keeps its place. Cells[1] is colWeekCommencing, from the designer's
                        // AddRange order.
                        grdFeedPlans.Rows[index].Cells[1].Value = newFeedPlan.WeekCommencing;
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds and binds the filtered list, sorted by customer name and then by newest week
        /// first, so for one customer a later week sits above an earlier one. Returns the header's
        /// index in the new list (-1 if absent), or 0 when no header is given.
        /// </summary>
        private int RefreshDataSource(string searchName, FeedPlanHeader? header = null)
        {
            var feedPlans = new List<FeedPlanHeader>();

            // An empty searchName matches every name, because StartsWith with an empty string is
            // true.
            feedPlans.AddRange(DB.FeedPlans.Items
                .Where(i => i.CustomerName.StartsWith(searchName, StringComparison.OrdinalIgnoreCase))
                .OrderBy(i => i.CustomerName)
                .ThenByDescending(i => i.WeekCommencing));

            grdFeedPlans.DataSource = feedPlans;

            if (header != null)
            {
                return feedPlans.IndexOf(header);
            }

            return 0; // first row
        }


        private void Search(string name)
        {
            // Clear the data source first, so that the grid gets cleared if a
            // null or empty search name is entered, or none of the criteria
            // are selected.  If we don't do this, then if a user does an initial
            // search, then as soon as they clear one of the search criteria, the
            // grid will not update.
            if (grdFeedPlans.DataSource != null)
            {
                grdFeedPlans.DataSource = null;
                // Immediately clear the data source's effects on the UI.
                grdFeedPlans.Update();
                grdFeedPlans.Refresh();
            }

            RefreshDataSource(name);
        }

        private void CtlCustomerSearch_Search(object sender, CustomerSearchEventArgs e)
        {
            Search(e.Name);
        }

        private void GrdFeedPlans_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return; // click was on the column header

            // Row indexes map straight onto the bound list, since RefreshDataSource binds a
            // List<FeedPlanHeader> in display order.
            var header = ((List<FeedPlanHeader>)grdFeedPlans.DataSource)[e.RowIndex] ?? throw new InvalidOperationException("This is not a Customer");

            EditRow(e.RowIndex, header);
        }

        private void GrdFeedPlans_Resize(object sender, EventArgs e)
        {
            // Four pixels are taken off the client width, then a quarter goes to the week column
            // and the rest to the customer. Example: width 804 gives total 800, week 200, customer
            // 600.
            int total = grdFeedPlans.ClientSize.Width - 4;

            colWeekCommencing.Width = (int)Math.Floor(total * .25);
            colCustomer.Width = total - colWeekCommencing.Width;
        }

        private void GrdFeedPlans_SelectionChanged(object sender, EventArgs e)
        {
            // The Edit and Delete buttons follow whether any row is selected.
            ctlCrudButtons.ItemSelected = grdFeedPlans.SelectedRows.Count > 0;
        }

        private void CrudButtons_Add(object sender, EventArgs e)
        {
            // Species, products and customers are checked in that order, and the first empty list
            // stops the add with its own message.
            if (!DB.Species.Items.Any())
            {
                MessageBox.Show("No bird species have been defined.");
                return;
            }

            if (!DB.Products.Items.Any())
            {
                MessageBox.Show("No products have been defined.");
                return;
            }

            // First we need to specify a customer for the feed plan
            if (!DB.Customers.Items.Any())
            {
                MessageBox.Show("No customers have been defined.");
                return;
            }

            using var pickForm = new PickCustomerForm();
            var result = pickForm.ShowDialog();

            if (result == DialogResult.OK)
            {
                var customer = pickForm.Customer;

                if (customer is not null)
                {
                    using var frm = new FeedPlanForm(customer);
                    result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        var feedPlan = frm.FeedPlan;

                        if (feedPlan != null) // will be null if it has been deleted
                        {
                            // Searching by the chosen customer's name rebinds the grid so the new
                            // plan shows among that customer's plans.
                            Search(customer.Name);
                        }
                    }
                }
            }
        }

        private void CrudButtons_Edit(object sender, EventArgs e)
        {
            if (grdFeedPlans.SelectedRows.Count == 0) return;

            var row = grdFeedPlans.SelectedRows[0];
            // Anything other than a FeedPlanHeader bound to the row throws instead of reaching
            // EditRow.
            var header = row.DataBoundItem is not FeedPlanHeader ? throw new InvalidOperationException("This is not a Customer") : row.DataBoundItem as FeedPlanHeader;

            EditRow(row.Index, header);
        }

        private void CrudButtons_Delete(object sender, EventArgs e)
        {
            if (grdFeedPlans.SelectedRows.Count == 0) return;

            // A bit clunky, but it will work here
            var header = grdFeedPlans.SelectedRows[0].DataBoundItem is not FeedPlanHeader ? throw new InvalidOperationException("This is not a Customer") : grdFeedPlans.SelectedRows[0].DataBoundItem as FeedPlanHeader;


            // The week prints as day, full month name and four-digit year.
            if (MessageBox.Show($"Are you sure you want to delete this feed plan for '{header.CustomerName}',\r\n" +
                                $"commencing on {header.WeekCommencing:dd MMMM yyyy}'?", 
                "Delete Customer", 
                MessageBoxButtons.YesNo)
                == DialogResult.Yes)
            {
                // Load by ID, delete the loaded plan, then rebind the grid; the Failure callback
                // shows a generic message.
                DB.FeedPlans.Get(header.ID)
                .Success(DB.FeedPlans.Delete)
                .Success(() =>
                {
                    grdFeedPlans.DataSource = null;
                    // Immediately clear the data source's effects on the UI.
                    grdFeedPlans.Update();
                    grdFeedPlans.Refresh();
                    // The current search name is reused so the grid keeps its filter after the
                    // deleted row goes.
                    RefreshDataSource(ctlCustomerSearch.SearchName);
                })
                .Failure(error =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                    return;
                });
            }
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            // Lays out by hand: a 110-high search band at the top, a 55-high button strip at the
            // bottom and the grid between. Example: client height 900 puts the buttons at y 845
            // and gives the grid 735.
            ctlCustomerSearch.Size = new System.Drawing.Size(ClientSize.Width, 110);
            ctlCustomerSearch.Location = new System.Drawing.Point(0, 0);

            ctlCrudButtons.Size = new System.Drawing.Size(ClientSize.Width, 55);
            ctlCrudButtons.Location = new System.Drawing.Point(0, ClientSize.Height - ctlCrudButtons.Height);

            grdFeedPlans.Location = new System.Drawing.Point(0, ctlCustomerSearch.Height);
            grdFeedPlans.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - (ctlCustomerSearch.Height + ctlCrudButtons.Height));

        }
    }
}
