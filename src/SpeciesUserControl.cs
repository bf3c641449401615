/*
 * Lists species from DB.Species, sorted by name, in a read-only grid bound to a newly built List,
 * and opens a SpeciesForm or a delete prompt from the crud buttons and row double-clicks. Adding
 * and deleting reload the whole list, and an added species is reselected by ID. Editing does not
 * reload: it writes the dialog's MaxFeedWeeks straight into the edited row. Resizing keeps a
 * 55-pixel button strip under the grid and gives the Max Feed Weeks column 30% of the width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Jaltazo.DataLayer;

namespace Jaltazo.UI
{
    public partial class SpeciesUserControl : UserControl
    {
        public SpeciesUserControl()
        {
            InitializeComponent();

            // Only the two designer columns are shown, bound by DataPropertyName to Name and
            // MaxFeedWeeks.
            grdSpecies.AutoGenerateColumns = false;
            RefreshDataSource();
        }

        /// <summary>
        /// The index must be the grid row of the species being edited. Cells[1] is the Max Feed
        /// Weeks column, which gets the dialog's value only when the dialog returns OK and a
        /// species.
        /// </summary>
        private void EditRow(int index, Species? species)
        {
            using SpeciesForm frm = new SpeciesForm(species);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Species? s = frm.Species;
                if (s != null)
                    grdSpecies.Rows[index].Cells[1].Value = s.MaxFeedWeeks;
            }
        }

        /// <summary>
        /// Rebinds the grid to DB.Species ordered by Name. It returns the list index of the given
        /// species by ID, -1 if that species is absent, or 0 when none is passed.
        /// </summary>
        private int RefreshDataSource(Species? species = null)
        {
            var l = new List<Species>();
            l.AddRange(DB.Species.Items.OrderBy(i => i.Name));
            grdSpecies.DataSource = l;

            if (species != null)
                return l.FindIndex(i => i.ID == species.ID);
            else
                return 0;
        }

        private void GrdSpecies_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            // RefreshDataSource always binds a List<Species>, and the row index is used as the
            // list index.
            List<Species> l = (List<Species>)grdSpecies.DataSource;
            Species species = l[e.RowIndex] ?? throw new InvalidOperationException("This is not a Species");

            EditRow(e.RowIndex, species);
        }

        private void GrdSpecies_Resize(object sender, EventArgs e)
        {
            // For a client width of 404, n is 400: Max Feed Weeks gets floor(120.0) = 120 and
            // Species gets the other 280.
            int n = grdSpecies.ClientSize.Width - 4;
            colMaxFeed.Width = (int)Math.Floor(n * 0.3);
            colSpecies.Width = n - colMaxFeed.Width;
        }

        private void GrdSpecies_SelectionChanged(object sender, EventArgs e)
        {
            // Tells the crud buttons whether any row is selected.
            ctlCrudButtons.ItemSelected = grdSpecies.SelectedRows.Count > 0;
        }

        private void CrudButtons_Add(object sender, EventArgs e)
        {
            using SpeciesForm frm = new SpeciesForm(null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Species? s = frm.Species;
                if (s != null)
                {
                    // Unbinding before the reload clears the old rows, so the new list, with the
                    // added species, is shown fresh.
                    grdSpecies.DataSource = null;
                    grdSpecies.Update();
                    grdSpecies.Refresh();

                    int idx = RefreshDataSource(s);

                    // Selects only the added species' row; an index of -1 leaves no row selected.
                    for (int i = 0; i < grdSpecies.RowCount; i++)
                        grdSpecies.Rows[i].Selected = i == idx;
                }
            }
        }

        private void CrudButtons_Edit(object sender, EventArgs e)
        {
            if (grdSpecies.SelectedRows.Count == 0)
                return;

            // The row is kept so that its index can go to EditRow for the in-place cell update.
            DataGridViewRow row = grdSpecies.SelectedRows[0];
            Species? species = row.DataBoundItem as Species ?? throw new InvalidOperationException("This is not a Species");

            EditRow(row.Index, species);
        }

        private void CrudButtons_Delete(object sender, EventArgs e)
        {
            if (grdSpecies.SelectedRows.Count == 0)
                return;

            Species? species = grdSpecies.SelectedRows[0].DataBoundItem as Species ?? throw new InvalidOperationException("This is not a Species");

            const string QUESTION = "Are you sure you want to delete '{0}'?";
            if (MessageBox.Show(string.Format(QUESTION, species.Name), "Delete Species", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The reload after deletion passes no species, so no row is reselected.
                DB.Species.Delete(species);
                grdSpecies.DataSource = null;
                grdSpecies.Update();
                grdSpecies.Refresh();
                RefreshDataSource();
            }
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            // The strip is fixed at 55 pixels high along the bottom, and the grid takes the height
            // above it.
            ctlCrudButtons.Size = new System.Drawing.Size(ClientSize.Width, 55);
            ctlCrudButtons.Location = new System.Drawing.Point(0, ClientSize.Height - ctlCrudButtons.Height);

            grdSpecies.Location = new System.Drawing.Point(0, 0);
            grdSpecies.Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - ctlCrudButtons.Height);
        }
    }
}
