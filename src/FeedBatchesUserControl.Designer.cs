namespace Jaltazo.UI {
	partial class FeedBatchesUserControl {
		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle costStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.ctlCrudButtons = new CrudButtonsUserControl();
			this.grdBatches = new System.Windows.Forms.DataGridView();
			this.colArrivalDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBirds = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCostPerBird = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.grdBatches)).BeginInit();
			this.SuspendLayout();
			// 
			// ctlCrudButtons
			// 
			this.ctlCrudButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctlCrudButtons.ItemSelected = false;
			this.ctlCrudButtons.Location = new System.Drawing.Point(0, 840);
			this.ctlCrudButtons.MaximumSize = new System.Drawing.Size(5000, 60);
			this.ctlCrudButtons.MinimumSize = new System.Drawing.Size(420, 60);
			this.ctlCrudButtons.Name = "ctlCrudButtons";
			this.ctlCrudButtons.Size = new System.Drawing.Size(1417, 60);
			this.ctlCrudButtons.TabIndex = 0;
			this.ctlCrudButtons.Add += new System.EventHandler(this.CrudButtons_Add);
			this.ctlCrudButtons.Edit += new System.EventHandler(this.CrudButtons_Edit);
			this.ctlCrudButtons.Delete += new System.EventHandler(this.CrudButtons_Delete);
			// 
			// grdBatches
			// 
			this.grdBatches.AllowUserToAddRows = false;
			this.grdBatches.AllowUserToDeleteRows = false;
			this.grdBatches.AllowUserToResizeRows = false;
			headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = System.Drawing.SystemColors.Control;
			headerStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.grdBatches.ColumnHeadersDefaultCellStyle = headerStyle;
			this.grdBatches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdBatches.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colArrivalDate,
				this.colBirds,
				this.colAge,
				this.colCostPerBird});
			this.grdBatches.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdBatches.Location = new System.Drawing.Point(0, 0);
			this.grdBatches.Name = "grdBatches";
			this.grdBatches.ReadOnly = true;
			this.grdBatches.RowHeadersVisible = false;
			this.grdBatches.RowHeadersWidth = 51;
			this.grdBatches.RowTemplate.Height = 29;
			this.grdBatches.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdBatches.Size = new System.Drawing.Size(1417, 840);
			this.grdBatches.TabIndex = 0;
			this.grdBatches.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grd_CellDoubleClick);
			this.grdBatches.SelectionChanged += new System.EventHandler(this.Grd_SelectionChanged);
			this.grdBatches.Resize += new System.EventHandler(this.Grd_Resize);
			// 
			// colArrivalDate
			// 
			this.colArrivalDate.HeaderText = "Arrival Date";
			this.colArrivalDate.MinimumWidth = 125;
			this.colArrivalDate.Name = "colArrivalDate";
			this.colArrivalDate.ReadOnly = true;
			this.colArrivalDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colArrivalDate.Width = 125;
			this.colArrivalDate.DataPropertyName = "DisplayArrivalDate";
			// 
			// colBirds
			// 
			this.colBirds.HeaderText = "Birds";
			this.colBirds.MinimumWidth = 125;
			this.colBirds.Name = "colBirds";
			this.colBirds.ReadOnly = true;
			this.colBirds.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colBirds.Width = 125;
			this.colBirds.DataPropertyName = "DisplayBirds";
			// 
			// colAge
			// 
			this.colAge.DataPropertyName = "DisplayAgeOnFarm";
			this.colAge.HeaderText = "Age";
			this.colAge.MinimumWidth = 125;
			this.colAge.Name = "colAge";
			this.colAge.ReadOnly = true;
			this.colAge.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colAge.Width = 125;
			// 
			// colCostPerBird
			// 
			this.colCostPerBird.DataPropertyName = "CostPerBird";
			costStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colCostPerBird.DefaultCellStyle = costStyle;
			this.colCostPerBird.HeaderText = "Cost per Bird";
			this.colCostPerBird.MinimumWidth = 125;
			this.colCostPerBird.Name = "colCostPerBird";
			this.colCostPerBird.ReadOnly = true;
			this.colCostPerBird.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colCostPerBird.Width = 125;
			// 
			// FeedBatchesUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grdBatches);
			this.Controls.Add(this.ctlCrudButtons);
			this.Name = "FeedBatchesUserControl";
			this.Size = new System.Drawing.Size(1417, 900);
			((System.ComponentModel.ISupportInitialize)(this.grdBatches)).EndInit();
			this.ResumeLayout(false);
			}

		CrudButtonsUserControl ctlCrudButtons;
		public System.Windows.Forms.DataGridView grdBatches;
		System.Windows.Forms.DataGridViewTextBoxColumn colArrivalDate;
		System.Windows.Forms.DataGridViewTextBoxColumn colBirds;
		System.Windows.Forms.DataGridViewTextBoxColumn colAge;
		System.Windows.Forms.DataGridViewTextBoxColumn colCostPerBird;
		}
	}
