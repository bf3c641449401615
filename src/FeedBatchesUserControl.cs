/*
 * Shows a list of Batch objects in a read-only grid sorted by arrival date, and lets the user add,
 * edit and delete them through BatchForm dialogs. Batches holds the master list in the caller's
 * order. Each change edits that list, then RefreshDataSource binds a fresh sorted copy and the
 * changed row is selected. The stored week-commencing date is passed to each BatchForm and can
 * also shift every arrival date at once.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jaltazo.DataLayer;

namespace Jaltazo.UI {
	public partial class FeedBatchesUserControl: UserControl {
		/// <summary>
		/// Master list; the grid is bound to a sorted copy, so grid row indexes do not match
		/// indexes here.
		/// </summary>
		public List<Batch> Batches { get; } = new List<Batch>();

		DateTime _weekCommencing;

		public FeedBatchesUserControl() {
			InitializeComponent();
			grdBatches.AutoGenerateColumns = false;
			}
		/// <summary>
		/// The batch must be an object taken from the grid, whose sorted list holds the same
		/// objects as Batches, so IndexOf finds its slot and the edited result replaces it in
		/// place.
		/// </summary>
		void EditRow(Batch batch) {
			int idx = Batches.IndexOf(batch);
			using BatchForm frm = new(_weekCommencing, batch);
			if (frm.ShowDialog()==DialogResult.OK) {
				Batch? bt = frm.Batch; 
				if (bt is not null) {
					Batches[idx] = bt;
					// Unbinding and repainting before rebinding makes the grid show the new list;
					// the row holding the edited batch is then selected.
					grdBatches.DataSource = null;
					grdBatches.Update();
					grdBatches.Refresh();
					int resetIdx = RefreshDataSource(bt);
					for (int i=0; i<grdBatches.RowCount; i++ )
						grdBatches.Rows[i].Selected = i==resetIdx;
					}
				}
			}

		/// <summary>
		/// Appends to any batches already held rather than replacing them.
		/// </summary>
		public void InitializeGrid(IEnumerable<Batch> batches) {
			Batches.AddRange(batches);
			RefreshDataSource();
			}

		/// <summary>
		/// Example: arrivals on days 5 and 1 plus a new batch on day 3 sort as 1, 3, 5, so 1 is
		/// returned and the second row is selected; with no batch given, 0 is returned.
		/// </summary>
		int RefreshDataSource(Batch? batch= null) {
			List<Batch> l= new();
			l.AddRange(Batches.OrderBy(i=>i.ArrivalDate));
			grdBatches.DataSource = l;
			return (batch is null) ? 0 : l.IndexOf(batch);
			}

		/// <summary>
		/// Does nothing if the date is unchanged; when relativeBatches is false, only the date
		/// handed to later dialogs changes.
		/// </summary>
		public void SetWeekCommencing(DateTime value, bool relativeBatches) {
			if (_weekCommencing != value) {
				_weekCommencing = value;
				if (relativeBatches && Batches.Count>0) {
					// Remembers the selected batch so that its shifted version can be reselected
					// after every arrival date has moved.
					Batch batch = grdBatches.SelectedRows.Count==0 ? null! : grdBatches.SelectedRows[0].DataBoundItem as Batch;
					for (int i=0; i<Batches.Count; i++) 
						Batches[i] = Batches[i].UpdateArrivalDate(_weekCommencing);
					grdBatches.DataSource = null;
					grdBatches.Update();
					grdBatches.Refresh();
					int idx = RefreshDataSource(batch?.UpdateArrivalDate(_weekCommencing));
					for (int i=0; i<grdBatches.RowCount; i++ )
						grdBatches.Rows[i].Selected = i==idx;
					}
				}
			}

		void Grd_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex<0)
				return;
			// Row indexes refer to the sorted bound list, not to Batches.
			Batch bt = (grdBatches.DataSource as List<Batch>)[e.RowIndex];
			EditRow(bt);
			}

		void Grd_Resize(object sender, EventArgs e) {
			// Example: a client width of 1004 leaves 1000, so birds gets 250, age and cost get 200
			// each, and arrival date takes the remaining 350, including any rounding leftovers.
			int width = grdBatches.ClientSize.Width - 4	;
			colBirds.Width = (int)Math.Floor(width * 0.25);
			colAge.Width = (int)Math.Floor(width * 0.2);
			colCostPerBird.Width = (int)Math.Floor(width * 0.2);
			colArrivalDate.Width = width- (colBirds.Width+colAge.Width+colCostPerBird.Width);
			}

		void Grd_SelectionChanged(object sender, EventArgs e) {
			// Tells the button strip whether a row is selected.
			ctlCrudButtons.ItemSelected = grdBatches.SelectedRows.Count>0;
			}

		void CrudButtons_Add(object sender, EventArgs e) {
			using BatchForm frm = new(_weekCommencing, null);
			if (frm.ShowDialog() == DialogResult.OK) {
				Batch? bt = frm.Batch;
				if (bt is not null) {
					Batches.Add(bt);
					grdBatches.DataSource = null;
					grdBatches.Update();
					grdBatches.Refresh();
					int idx = RefreshDataSource(bt);
					for (int i = 0; i < grdBatches.RowCount; i++)
						grdBatches.Rows[i].Selected = i == idx;
					}
				}
			}

		void CrudButtons_Edit(object sender, EventArgs e) {
			if (grdBatches.SelectedRows.Count==0)
				return;
			var gridBatch = (grdBatches.SelectedRows[0].DataBoundItem as Batch) ?? throw new InvalidOperationException("This is not a Batch");
			EditRow(gridBatch);
			}

		void CrudButtons_Delete(object sender, EventArgs e) {
			if (grdBatches.SelectedRows.Count==0)
				return;
			var gridBatch = (grdBatches.SelectedRows[0].DataBoundItem as Batch) ?? throw new InvalidOperationException("This is not a Batch");
			DialogResult result = MessageBox.Show($"Are you sure you want to delete the batch of {gridBatch.DisplayBirds},{Environment.NewLine}arriving on {gridBatch.DisplayArrivalDate}?", "Delete Batch", MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes) {
				// Removes by position in the master list; this handler selects no row after
				// rebinding.
				int idx = Batches.IndexOf(gridBatch);
				Batches.RemoveAt(idx);
				grdBatches.DataSource = null;
				grdBatches.Update();
				grdBatches.Refresh();
				RefreshDataSource(null);
				}
			}

		void Ctl_Resize(object sender, EventArgs e) {
			ctlCrudButtons.Size = new(this.ClientSize.Width, 55);
			ctlCrudButtons.Location = new(0, ClientSize.Height-ctlCrudButtons.Height);
			grdBatches.Location = new(0, 0);
			grdBatches.Size = new(this.ClientSize.Width, ClientSize.Height-ctlCrudButtons.Height);
			}
		}
	}
