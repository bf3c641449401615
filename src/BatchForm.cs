using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jaltazo.DataLayer;
using Jaltazo.UI.Events;
using Jaltazo.Utils;

namespace Jaltazo.UI
{
	public partial class BatchForm : ErrorForm
	{
		#region Declarations and Constructor

		/// <summary>
		/// Gets the Batch that is created or edited in this Form.
		/// </summary>
		public Batch Batch { get; private set; }

		private readonly DateTime _commencementDate;
		private readonly Batch _editItem;
		private readonly int _rowHeight;
		private readonly bool _doneInitialising;
		/// <summary>
		/// This list only grows, so it can be longer than tlpData.RowCount. Only the first RowCount
		/// entries are visible rows.
		/// </summary>
		private readonly List<BatchRow> _batchRows = new();
		private readonly List<Product> _products;

		/// <summary>
		/// Initialises a new instance of the <see cref="BatchForm"/> Form class for editing.
		/// </summary>
		public BatchForm(DateTime commencementDate, Batch? batch = null)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			_commencementDate = commencementDate;

			var weekStarts = new List<KeyValuePair<int, string>>();
			// This produces keys 0 to 50. Key 2, for example, reads "Week 3" and is dated 14 days
			// after the commencement date.
			Enumerable.Range(0, 51)
			.Select(w => new KeyValuePair<int, string>(w, $"Week {w + 1} - {_commencementDate.AddDays(w * 7):dd-MMM-yyyy}"))
			.Tee(weekStarts.AddRange);
			weekStarts.ForEach(w => cmbWeekCommencing.Items.Add(w));

			// The row height is taken from a default ComboBox so the product combo fits. Each row
			// adds one more pixel for the single cell border.
			_rowHeight = new ComboBox().Height;

			var species = new List<Species>();
			species.AddRange(DB.Species.Items);
			species.ForEach(s => cmbSpecies.Items.Add(s));

			//Initially show combined products list
			_products = new List<Product>
			{
				Product.Empty
			};
			_products.AddRange(DB.Products.Items);

			if (batch is not null)
			{
				// Edit batch
				_editItem = batch;

				// Populate form
				cmbWeekCommencing.SelectedIndex = batch.Week;
				numBirds.Value = batch.Birds;
				cmbSpecies.SelectedItem = DB.Species.Get(batch.SpeciesID);
				// A new instance is selected only if it compares equal to one of the listed ages.
				cmbAgeOnFarm.SelectedItem = new AgeOnFarm(batch.AgeOnFarm);
				numWeeksToFeed.Value = batch.WeeksToFeed;

				// Add rows to table ~ we don't know how many there are so just use Count
				for (int i = 0; i < batch.BatchWeeks.Count; i++)
				{
					BatchWeek week = batch.BatchWeeks[i];

					tlpData.Height += _rowHeight + 1;
					tlpData.RowStyles.Add(new RowStyle(SizeType.Absolute, _rowHeight));
					tlpData.RowCount++;

					//Only add new rows the first time
					if (i >= _batchRows.Count)
					{
						// Week is one-based, and the move events use Week - 1 as the row index.
						BatchRow w = new(_products, i + 1, week.ProductID, week.BagsPerWeek, week.Cost);
						w.MoveDown += BatchBox_MoveDown;
						w.MoveUp += BatchBox_MoveUp;
						_batchRows.Add(w);

						tlpData.Controls.Add(w.CtlWeek, 0, i);
						tlpData.Controls.Add(w.CtlProduct, 1, i);
						tlpData.Controls.Add(w.CtlBags, 2, i);
						tlpData.Controls.Add(w.CtlCost, 3, i);
						tlpData.Controls.Add(w.CtlPerBird, 4, i);
					}
				}

				Text = "Edit batch";
			}
			else
			{
				// Add batch
				Text = "Add new batch";
			}

			//Having initialised the form, enable the event handler so we can change the the number of rows
			_doneInitialising = true;

			AcceptButton = ctlBatchButtons.btnSave;
			CancelButton = ctlBatchButtons.btnCancel;
		}

		#endregion

		#region Event Handlers

		private void CtlBatchButtons_Cancel(object? sender, EventArgs e)
		{
			// A new batch counts as changed only if week, bird count or species has been set.
			bool AnyFormChanges() => cmbWeekCommencing.SelectedItem is not null ||
										numBirds.Value != 0 ||
										cmbSpecies.SelectedItem is not null;
			bool HasFormChanged() => _editItem is not null ? HasChanged(_editItem) : AnyFormChanges();
			CloseForm(HasFormChanged());
		}

		private void CtlBatchButtons_Save(object? sender, EventArgs e)
		{
			ClearError();
			if (cmbWeekCommencing.SelectedItem is not KeyValuePair<int, string> week)
			{
				ShowError("Week Commencing must be selected", cmbWeekCommencing);
				return;
			}
			if (numBirds.Value <= 0)
			{
				ShowError("Number of birds must be greater than 0", numBirds);
				return;
			}
			if (cmbSpecies.SelectedItem is not Species species)
			{
				ShowError("Species must be selected", cmbSpecies);
				return;
			}
			if (cmbAgeOnFarm.SelectedItem is not AgeOnFarm ageOnFarm)
			{
				ShowError("Age on Farm must be selected", cmbAgeOnFarm);
				return;
			}
			for (int i = 0; i < tlpData.RowCount; i++)
			{
				if (_batchRows[i].IsEmpty)
				{
					// The row's controls sit inside the table, so the message is placed in form
					// coordinates below the product box.
					Control product = _batchRows[i].CtlProduct;
					ShowError($"Week {i + 1} needs a product, bags and a cost", product,
						PointToClient(product.PointToScreen(new Point(0, product.Height))));
					return;
				}
			}

			Batch = new Batch
			{
				Week = week.Key,
				ArrivalDate = _commencementDate.AddDays(week.Key * 7),
				Birds = (int)numBirds.Value,
				SpeciesID = species.ID,
				AgeOnFarm = ageOnFarm.Week,
				WeeksToFeed = (int)numWeeksToFeed.Value,
				BatchWeeks = Enumerable.Range(0, tlpData.RowCount).Select(i => _batchRows[i].ToBatchWeek()).ToList()
			};
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CtlBatchButtons_Clear(object? sender, EventArgs e)
		{
			//Clear all rows
			for (int i = 0; i < tlpData.RowCount; i++)
			{
				_batchRows[i].ClearRow();
			}
		}
		private void CtlBatchButtons_Fill(object? sender, EventArgs e)
		{
			//Skip the first row
			for (int i = 1; i < tlpData.RowCount; i++)
			{
				_batchRows[i].FillRowIfEmpty(_batchRows[i - 1]);
			}
		}

		private void CmbSpecies_SelectedIndexChanged(object? sender, EventArgs e)
		{
			if (cmbSpecies.SelectedItem is not Species s) return;

			//Fill list with possible ages on farm
			var ageOnFarm = new List<AgeOnFarm>();
			ageOnFarm.AddRange(AgeOnFarm.List(s.MaxFeedWeeks));
			cmbAgeOnFarm.Items.Clear();
			ageOnFarm.ForEach(w => cmbAgeOnFarm.Items.Add(w));
			cmbAgeOnFarm.Enabled = true;

			//Lock the Weeks to Feed numeric until an age on farm selected - indicates that the age on farm is significant
			numWeeksToFeed.Minimum = 0;
			numWeeksToFeed.Value = 0;
			numWeeksToFeed.Enabled = false;
		}

		private void CmbAgeOnFarm_SelectedIndexChanged(object? sender, EventArgs e)
		{
			if (cmbSpecies.SelectedItem is not Species s || cmbAgeOnFarm.SelectedItem is not AgeOnFarm a) return;

			// Maximum is set first, as the last species may have allowed fewer weeks. Value is set
			// before Minimum is raised to 1. If Value is 0, raising Minimum lifts it to 1. For
			// example, MaxFeedWeeks 8 and age week 3 give 5 rows.
			numWeeksToFeed.Maximum = s.MaxFeedWeeks;
			numWeeksToFeed.Value = s.MaxFeedWeeks - a.Week;
			numWeeksToFeed.Minimum = 1;
			numWeeksToFeed.Enabled = true;
		}

		private void BatchBox_MoveDown(object? sender, MoveEventArgs e)
		{
			if (sender is not TextBox txb) return;
			// The last visible row has no row below it. MoveUp needs no such check, because week 1
			// never raises it.
			if (e.Index == tlpData.RowCount - 1) return;

			// The control names "Bags" and "Cost" are set in the BatchRow constructor. Renaming
			// either one reaches the default branch.
			switch (txb.Name)
			{
				case "Bags":
					_batchRows[e.Index + 1].CtlBags.Focus();
					break;

				case "Cost":
					_batchRows[e.Index + 1].CtlCost.Focus();
					break;

				default:
					throw new Exception("Invalid control name");
			}
		}

		private void BatchBox_MoveUp(object? sender, MoveEventArgs e)
		{
			if (sender is not TextBox txb) return;

			switch (txb.Name)
			{
				case "Bags":
					_batchRows[e.Index - 1].CtlBags.Focus();
					break;

				case "Cost":
					_batchRows[e.Index - 1].CtlCost.Focus();
					break;

				default:
					throw new Exception("Invalid control name");
			}
		}

		private void NumWeeksToFeed_ValueChanged(object sender, EventArgs e)
		{
			//No changes required until the constructor form has completed its initialising (and this sub is of course called multiple times during said initialising)
			if (!_doneInitialising) return;

			//No change, more than likely due to a batch edit that has no or blank entries in all rows
			if (tlpData.RowCount == numWeeksToFeed.Value) return;

			tlpData.SuspendLayout();

			//Add or remove rows as needed
			if (tlpData.RowCount > numWeeksToFeed.Value)
			{
				//Decrement counter to index correct element in _batchRows list
				int i = tlpData.RowCount - 1;

				//Remove row(s) from table
				while (tlpData.RowCount > numWeeksToFeed.Value)
				{
					tlpData.RowCount--;
					tlpData.RowStyles.RemoveAt(tlpData.RowStyles.Count - 1);
					tlpData.Height -= _rowHeight + 1;

					//Clear out any entries in this row
					_batchRows[i].ClearRow();

					//Decrement counter
					i--;
				}
			}

			//The first (zero-based) index we will need to add new rows for - remember some rows will probably exist
			int indexView = tlpData.RowCount;

			//Add row(s) to table as needed
			while (tlpData.RowCount < numWeeksToFeed.Value)
			{
				tlpData.Height += _rowHeight + 1;
				tlpData.RowStyles.Add(new RowStyle(SizeType.Absolute, _rowHeight));
				tlpData.RowCount++;

				//Only add new rows the first time
				if (indexView >= _batchRows.Count)
				{
					var w = new BatchRow(_products, indexView + 1);
					w.MoveDown += BatchBox_MoveDown;
					w.MoveUp += BatchBox_MoveUp;
					_batchRows.Add(w);

					tlpData.Controls.Add(w.CtlWeek, 0, indexView);
					tlpData.Controls.Add(w.CtlProduct, 1, indexView);
					tlpData.Controls.Add(w.CtlBags, 2, indexView);
					tlpData.Controls.Add(w.CtlCost, 3, indexView);
					tlpData.Controls.Add(w.CtlPerBird, 4, indexView);
				}

				indexView++;
			}

			tlpData.ResumeLayout(true);
		}

		/// <summary>
		/// Selects up to ten characters so the whole number is replaced by typing.
		/// </summary>
		private void Numeric_Focus(object sender, EventArgs e) =>
			//Accommodate 1000000 in the text box
			((NumericUpDown)sender).Select(0, 10);
		#endregion

		#region Private Methods

		/// <summary>
		/// Determines whether the form values differ from the batch being edited.
		/// </summary>
		private bool HasChanged(Batch editItem)
		{
			// Any header difference returns true before the rows are built. The pattern test means
			// ageOnFarm is read only when an age is selected.
			if (((KeyValuePair<int, string>)cmbWeekCommencing.SelectedItem).Key != editItem.Week ||
				numBirds.Value != editItem.Birds ||
				((Species)cmbSpecies.SelectedItem).ID != editItem.SpeciesID ||
				cmbAgeOnFarm.SelectedItem is not AgeOnFarm ageOnFarm ||
				ageOnFarm.Week != editItem.AgeOnFarm ||
				(int)numWeeksToFeed.Value != editItem.WeeksToFeed)
			{
				return true;
			}

			// The rows are mapped through ToBatchWeek so that a box still being edited is compared
			// with its typed text.
			List<BatchWeek> batchWeeks = Enumerable.Range(0, tlpData.RowCount)
				.Select(i => _batchRows[i].ToBatchWeek())
				.ToList();

			for (int i = 0; i < tlpData.RowCount; i++)
			{
				if (!batchWeeks[i].Equals(editItem.BatchWeeks[i])) return true;
			}

			return false;
		}

		#endregion

		#region BatchRow

		/// <summary>
		/// Class containing the controls and methods for a single row.
		/// </summary>
		private class BatchRow
		{
			/// <summary>
			/// Gets the <see cref="Week"/> for the row this instance represents.
			/// </summary>
			public int Week { get; private set; }

			/// <summary>
			/// Gets the <see cref="ProductID"/> for the product in this row.
			/// </summary>
			public int ProductID { get; private set; } = 0;

			/// <summary>
			/// Gets the bags for the product in this row.
			/// </summary>
			public decimal Bags { get; private set; } = 0;

			/// <summary>
			/// Gets the cost of the product in this row.
			/// </summary>
			public decimal Cost { get; private set; } = 0;

			/// <summary>
			/// Gets the instance of the <see cref="Jaltazo.UI.Week"/> control for this row.
			/// </summary>
			public TextBox CtlWeek { get; }

			/// <summary>
			/// Gets the instance of the <see cref="Jaltazo.UI.Product"/> control for this row.
			/// </summary>
			public ComboBox CtlProduct { get; }

			/// <summary>
			/// Gets the instance of the <see cref="Jaltazo.UI.Bags"/> control for this row.
			/// </summary>
			public TextBox CtlBags { get; }

			/// <summary>
			/// Gets the instance of the <see cref="Jaltazo.UI.Cost"/> control for this row.
			/// </summary>
			public TextBox CtlCost { get; }

			/// <summary>
			/// Gets the instance of the <see cref="Jaltazo.UI.PerBird"/> control for this row.
			/// </summary>
			public TextBox CtlPerBird { get; }

			/// <summary>
			/// Gets a value indicating whether this instance is empty. *** NOTE: used externally from the class ***
			/// </summary>
			public bool IsEmpty => ProductID == 0 ||
						Bags == 0 ||
						Cost == 0;

			/// <summary>
			/// Occurs when a <see cref="MoveUp"/> event is raised. *** NOTE: used externally from the class ***
			/// </summary>
			/// <param name="e">The <see cref="Jaltazo.UI.Events.MoveEventArgs"/> instance containing the event data.</param>
			public event EventHandler<MoveEventArgs>? MoveUp;

			/// <summary>
			/// Occurs when a <see cref="MoveDown"/> event is raised. *** NOTE: used externally from the class ***
			/// </summary>
			/// <param name="e">The <see cref="Jaltazo.UI.Events.MoveEventArgs"/> instance containing the event data.</param>
			public event EventHandler<MoveEventArgs>? MoveDown;

			/// <summary>
			/// Initialises a new instance of the <see cref="BatchRow"/> class.
			/// </summary>
			public BatchRow(List<Product> products, int week,
					int? productID = null, decimal? bags = null, decimal? cost = null)
			{
				Week = week;
				CtlWeek = new TextBox
				{
					BackColor = SystemColors.Window,
					BorderStyle = BorderStyle.None,
					Margin = new Padding(0, 4, 0, 0),
					ReadOnly = true,
					TabStop = false,
					Text = Week.ToString(),
					TextAlign = HorizontalAlignment.Center,
					Width = 80
				};

				ProductID = productID ?? 0;
				CtlProduct = new ComboBox
				{
					BackColor = SystemColors.Window,
					DisplayMember = "DisplayName",
					DropDownStyle = ComboBoxStyle.DropDownList,
					Margin = new Padding(0, 0, 0, 0),
					ValueMember = "ID",
					Width = 512
				};

				foreach (Product product in products)
				{
					CtlProduct.Items.Add(product);
				}

				if (ProductID > 0)
				{
					Product? product = DB.Products.Get(ProductID);
					if (product is not null)
					{
						CtlProduct.SelectedItem = product;
					}
				}
				// The handler is attached only after the saved product is selected, so loading a
				// row keeps its saved cost instead of replacing it with the list price.
				CtlProduct.SelectedIndexChanged += Product_SelectedIndexChanged;

				Bags = bags ?? 0;
				CtlBags = new TextBox
				{
					BackColor = SystemColors.Window,
					BorderStyle = BorderStyle.None,
					Margin = new Padding(0, 4, 0, 0),
					Name = "Bags",
					Text = Bags.ToString("0.#"),
					TextAlign = HorizontalAlignment.Center,
					Width = 90
				};
				CtlBags.GotFocus += CtlBags_GotFocus;
				CtlBags.LostFocus += CtlBags_LostFocus;
				CtlBags.KeyDown += CtlBox_KeyDown;

				Cost = cost ?? 0;
				CtlCost = new TextBox
				{
					BackColor = SystemColors.Window,
					BorderStyle = BorderStyle.None,
					Margin = new Padding(0, 4, 0, 0),
					Name = "Cost",
					Text = Cost.ToString("C"),
					TextAlign = HorizontalAlignment.Right,
					Width = 80
				};
				CtlCost.GotFocus += CtlCost_GotFocus;
				CtlCost.LostFocus += CtlCost_LostFocus;
				CtlCost.KeyDown += CtlBox_KeyDown;

				CtlPerBird = new TextBox
				{
					BackColor = SystemColors.Window,
					BorderStyle = BorderStyle.None,
					Margin = new Padding(0, 4, 0, 0),
					ReadOnly = true,
					TabStop = false,
					Text = BatchWeek.CalculateCostPerBird(Cost, Bags).ToString("0.00p"),
					TextAlign = HorizontalAlignment.Right,
					Width = 80
				};
			}

			/// <summary>
			/// Clears the row. *** NOTE: used externally from the class ***
			/// </summary>
			public void ClearRow()
			{
				// Selecting index 0 raises Product_SelectedIndexChanged, which can set Cost and
				// the cost text from the empty product. The zeroing below must come after it so
				// the row ends up blank.
				ProductID = 0;
				CtlProduct.SelectedIndex = 0;
				Bags = 0;
				CtlBags.Text = "0";
				Cost = 0;
				CtlCost.Text = "£0.00";
				CtlPerBird.Text = "£0.00";
			}

			/// <summary>
			/// Fills the row.
			/// </summary>
			/// <param name="fromRow">From row.</param>
			public void FillRowIfEmpty(BatchRow fromRow)
			{
				// Here "empty" means only that no product is chosen. Bags are never copied.
				// Setting SelectedItem raises the product handler, which loads the list price, so
				// Cost is set after it to carry down the source row's actual cost.
				if (ProductID == 0)
				{
					ProductID = fromRow.ProductID;
					CtlProduct.SelectedItem = fromRow.CtlProduct.SelectedItem;

					Cost = fromRow.Cost;
					CtlCost.Text = Cost.ToString("C");
					CtlPerBird.Text = BatchWeek.CalculateCostPerBird(Cost, Bags).ToString("0.00p");
				}
			}

			/// <summary>
			/// Maps the values from this row to an instance of BatchWeek. *** NOTE: used externally from the class ***
			/// </summary>
			/// <returns>
			/// The mapped instance of the <see cref="BatchWeek"/> class.
			/// </returns>
			public BatchWeek ToBatchWeek()
				=> new()
				{
					Week = Week,
					ProductID = ProductID,
					BagsPerWeek = CtlBags.ContainsFocus ?
						decimal.TryParse(CtlBags.Text, out var bagsPerWeek) ? bagsPerWeek : 0
						: Bags,
					Cost = CtlCost.ContainsFocus ?
						decimal.TryParse(CtlCost.Text, out var cost) ? cost : 0
						: Cost,
				};

			/// <summary>
			/// Calculates the cost per bird and set CtlPerBird.Text.
			/// </summary>
			private void CalculateCostPerBird() =>
				CtlPerBird.Text = BatchWeek.CalculateCostPerBird(Cost, Bags).ToString("0.00p");

			/// <summary>
			/// Event - fires when Bags control Got Focus.
			/// </summary>
			private void CtlBags_GotFocus(object? sender, EventArgs e)
			{
				CtlBags.SelectionStart = 0;
				CtlBags.SelectionLength = CtlBags.Text.Length;
			}

			/// <summary>
			/// Event - fires when Cost control Got Focus.
			/// </summary>
			private void CtlCost_GotFocus(object? sender, EventArgs e)
			{
				// The currency text is swapped for a plain number so that decimal.TryParse in
				// LostFocus can read it back. For example, 245.5 shows as "245.5" while editing
				// instead of the currency form, which would fail to parse and zero the cost.
				CtlCost.Text = Cost.ToString("0.##");
				CtlCost.SelectionStart = 0;
				CtlCost.SelectionLength = CtlCost.Text.Length;
			}

			/// <summary>
			/// Event - fires when Bags control Lost Focus.
			/// </summary>
			private void CtlBags_LostFocus(object? sender, EventArgs e)
			{
				Bags = decimal.TryParse(CtlBags.Text, out var bags) ? bags : 0;
				CtlBags.Text = Bags.ToString("0.#");
				CalculateCostPerBird();
			}

			/// <summary>
			/// Event - fires when Bags control Key Down.
			/// </summary>
			private void CtlBox_KeyDown(object? sender, KeyEventArgs e)
			{
				if (sender is not TextBox txb) return;

				// Handled stops the caret from moving. Down is always raised, and the form ignores
				// it on the last row.
				if (e.KeyCode == Keys.Up && Week != 1)
				{
					MoveUp?.Invoke(txb, new MoveEventArgs(Week - 1));
					e.Handled = true;
				}
				else if (e.KeyCode == Keys.Down)
				{
					MoveDown?.Invoke(txb, new MoveEventArgs(Week - 1));
					e.Handled = true;
				}
			}

			/// <summary>
			/// Event - fires when Cost control Lost Focus.
			/// </summary>
			private void CtlCost_LostFocus(object? sender, EventArgs e)
			{
				Cost = decimal.TryParse(CtlCost.Text, out var cost) ? cost : 0;
				CtlCost.Text = Cost.ToString("C");
				CalculateCostPerBird();
			}

			/// <summary>
			/// Product Selected Index changed.
			/// </summary>
			private void Product_SelectedIndexChanged(object? sender, EventArgs e)
			{
				if (CtlProduct.SelectedItem is Product product)
				{
					ProductID = product.ID;

					// Choosing a product replaces any cost typed earlier with its list price.
					Cost = product.ListPrice;
					CtlCost.Text = Cost.ToString("C");
					CalculateCostPerBird();
				}
				else
					ProductID = 0;
			}
		}
		#endregion
	}
}
