/*
 * Shows the products from DB.Products, sorted by name, in a read-only grid whose source is a new
 * List rebuilt on every refresh. Add, Edit and Delete events from the crud buttons, and
 * double-clicks on rows, open a ProductForm dialog or a delete prompt. After a save or delete the
 * grid is unbound, reloaded from the data layer and, for a save, the saved product's row is
 * reselected by ID. Resizing keeps a 55-pixel button strip at the bottom and splits the grid width
 * across the three columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Jaltazo.DataLayer;

namespace Jaltazo.UI
{
    public partial class ProductsUserControl : UserControl
    {
        public ProductsUserControl()
        {
            InitializeComponent();

            // Turning off auto-generation limits the grid to the three designer columns, bound
            // through their DataPropertyName values.
            grdProducts.AutoGenerateColumns = false;
            RefreshDataSource();
        }

        private void EditRow(Product? product)
        {
            using ProductForm frm = new ProductForm(product);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Product? p = frm.Product;
                if (p != null)
                {
                    // Clearing the source before rebinding makes the grid drop its old rows first.
                    grdProducts.DataSource = null;
                    grdProducts.Update();
                    grdProducts.Refresh();

                    // The index comes from the newly sorted list, so a product whose name changed
                    // is found at its new position.
                    int idx = RefreshDataSource(p);

                    // Only the saved row ends up selected; if FindIndex returned -1, every row is
                    // deselected.
                    for (int i = 0; i < grdProducts.RowCount; i++)
                        grdProducts.Rows[i].Selected = i == idx;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid's source from DB.Products ordered by Name. It returns the list index
        /// of the given product, matched by ID, or -1 if that product is absent, or 0 when no
        /// product is passed.
        /// </summary>
        private int RefreshDataSource(Product? product = null)
        {
            var l = new List<Product>();
            l.AddRange(DB.Products.Items.OrderBy(i => i.Name));
            grdProducts.DataSource = l;

            if (product != null)
                return l.FindIndex(i => i.ID == product.ID);
            else
                return 0;
        }

        private void Grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports RowIndex -1.
            if (e.RowIndex < 0)
                return;

            // The source is the List<Product> bound in RefreshDataSource, and the row index is
            // used as the list index.
            List<Product> l = (List<Product>)grdProducts.DataSource;
            Product product = l[e.RowIndex];

            EditRow(product);
        }

        private void Grd_Resize(object sender, EventArgs e)
        {
            // With a client width of 405, n is 401: Code and List Price each get floor(100.25) =
            // 100 and Product gets the remaining 201.
            int n = grdProducts.ClientSize.Width - 4;
            colCode.Width = (int)Math.Floor(n * 0.25);
            colListPrice.Width = (int)Math.Floor(n * 0.25);
            colProduct.Width = n - (colCode.Width + colListPrice.Width);
        }

        private void Grd_SelectionChanged(object sender, EventArgs e)
        {
            // Tells the crud buttons whether any row is selected.
            ctlCrudButtons.ItemSelected = grdProducts.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Follows the same path as EditRow but with no product, so the dialog starts empty and the
        /// new product is selected after the reload.
        /// </summary>
        private void CrudButtons_Add(object sender, EventArgs e)
        {
            using ProductForm frm = new ProductForm(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Product? p = frm.Product;
                if (p != null)
                {
                    grdProducts.DataSource = null;
                    grdProducts.Update();
                    grdProducts.Refresh();

                    int idx = RefreshDataSource(p);

                    for (int i = 0; i < grdProducts.RowCount; i++)
                        grdProducts.Rows[i].Selected = i == idx;
                }
            }
        }

        private void CrudButtons_Edit(object sender, EventArgs e)
        {
            if (grdProducts.SelectedRows.Count == 0)
                return;

            // Edit and Delete act only on the first selected row; a bound item that is not a
            // Product throws.
            Product product = grdProducts.SelectedRows[0].DataBoundItem as Product ?? throw new InvalidOperationException("This is not a Product");

            EditRow(product);
        }

        private void CrudButtons_Delete(object sender, EventArgs e)
        {
            if (grdProducts.SelectedRows.Count == 0)
                return;

            Product product = grdProducts.SelectedRows[0].DataBoundItem as Product ?? throw new InvalidOperationException("This is not a Product");

            const string Question = "Are you sure you want to delete '{0}'?";
            if (MessageBox.Show(string.Format(Question, product.Name), "Delete Product", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The reload passes no product, so no row is selected explicitly afterwards.
                DB.Products.Delete(product);
                grdProducts.DataSource = null;
                grdProducts.Update();
                grdProducts.Refresh();
                RefreshDataSource();
            }
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            // With a client height of 900, the strip sits at y=845 and the grid is 845 pixels
            // high.
            ctlCrudButtons.Size = new System.Drawing.Size(ClientSize.Width, 55);
            ctlCrudButtons.Location = new System.Drawing.Point(0, ClientSize.Height - ctlCrudButtons.Height);

            grdProducts.Location = new System.Drawing.Point(0, 0);
            grdProducts.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - ctlCrudButtons.Height);
        }
    }
}
