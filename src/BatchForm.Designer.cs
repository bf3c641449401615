namespace Jaltazo.UI
{
	partial class BatchForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblWeekCommencing = new System.Windows.Forms.Label();
			cmbWeekCommencing = new System.Windows.Forms.ComboBox();
			lblSpecies = new System.Windows.Forms.Label();
			numBirds = new System.Windows.Forms.NumericUpDown();
			cmbSpecies = new System.Windows.Forms.ComboBox();
			lblAgeOnFarm = new System.Windows.Forms.Label();
			cmbAgeOnFarm = new System.Windows.Forms.ComboBox();
			lblWeeksToFeed = new System.Windows.Forms.Label();
			numWeeksToFeed = new System.Windows.Forms.NumericUpDown();
			ctlBatchButtons = new BatchButtonsUserControl();
			pnlMain = new System.Windows.Forms.Panel();
			tlpData = new System.Windows.Forms.TableLayoutPanel();
			tlpHeader = new System.Windows.Forms.TableLayoutPanel();
			lblWeek = new System.Windows.Forms.Label();
			lblProduct = new System.Windows.Forms.Label();
			lblBags = new System.Windows.Forms.Label();
			lblCost = new System.Windows.Forms.Label();
			lblPerBird = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)numBirds).BeginInit();
			((System.ComponentModel.ISupportInitialize)numWeeksToFeed).BeginInit();
			pnlMain.SuspendLayout();
			tlpHeader.SuspendLayout();
			SuspendLayout();
			// 
			// lblWeekCommencing
			// 
			lblWeekCommencing.Location = new System.Drawing.Point(15, 18);
			lblWeekCommencing.Name = "lblWeekCommencing";
			lblWeekCommencing.Size = new System.Drawing.Size(151, 20);
			lblWeekCommencing.TabIndex = 100;
			lblWeekCommencing.Text = "Week Commencing";
			lblWeekCommencing.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSpecies
			// 
			lblSpecies.Location = new System.Drawing.Point(15, 58);
			lblSpecies.Name = "lblSpecies";
			lblSpecies.Size = new System.Drawing.Size(151, 20);
			lblSpecies.TabIndex = 100;
			lblSpecies.Text = "Number / Species";
			lblSpecies.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAgeOnFarm
			// 
			lblAgeOnFarm.Location = new System.Drawing.Point(512, 18);
			lblAgeOnFarm.Name = "lblAgeOnFarm";
			lblAgeOnFarm.Size = new System.Drawing.Size(131, 20);
			lblAgeOnFarm.TabIndex = 100;
			lblAgeOnFarm.Text = "Age on Farm";
			lblAgeOnFarm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblWeeksToFeed
			// 
			lblWeeksToFeed.Location = new System.Drawing.Point(512, 58);
			lblWeeksToFeed.Name = "lblWeeksToFeed";
			lblWeeksToFeed.Size = new System.Drawing.Size(131, 20);
			lblWeeksToFeed.TabIndex = 100;
			lblWeeksToFeed.Text = "Weeks to Feed";
			lblWeeksToFeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbWeekCommencing
			// 
			cmbWeekCommencing.DisplayMember = "Value";
			cmbWeekCommencing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbWeekCommencing.FormattingEnabled = true;
			cmbWeekCommencing.Location = new System.Drawing.Point(186, 15);
			cmbWeekCommencing.Name = "cmbWeekCommencing";
			cmbWeekCommencing.Size = new System.Drawing.Size(288, 28);
			cmbWeekCommencing.TabIndex = 0;
			cmbWeekCommencing.ValueMember = "Key";
			cmbWeekCommencing.SelectedIndexChanged += Control_ClearError;
			// 
			// numBirds
			// 
			numBirds.Location = new System.Drawing.Point(186, 55);
			numBirds.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			numBirds.Name = "numBirds";
			numBirds.Size = new System.Drawing.Size(100, 27);
			numBirds.TabIndex = 1;
			numBirds.GotFocus += Numeric_Focus;
			numBirds.ValueChanged += Control_ClearError;
			// 
			// cmbSpecies
			// 
			cmbSpecies.DisplayMember = "Name";
			cmbSpecies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbSpecies.FormattingEnabled = true;
			cmbSpecies.Location = new System.Drawing.Point(301, 55);
			cmbSpecies.Name = "cmbSpecies";
			cmbSpecies.Size = new System.Drawing.Size(173, 28);
			cmbSpecies.TabIndex = 2;
			cmbSpecies.ValueMember = "ID";
			cmbSpecies.SelectedIndexChanged += CmbSpecies_SelectedIndexChanged;
			cmbSpecies.SelectedIndexChanged += Control_ClearError;
			// 
			// cmbAgeOnFarm
			// 
			cmbAgeOnFarm.DisplayMember = "Name";
			cmbAgeOnFarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbAgeOnFarm.Enabled = false;
			cmbAgeOnFarm.FormattingEnabled = true;
			cmbAgeOnFarm.Location = new System.Drawing.Point(663, 15);
			cmbAgeOnFarm.Name = "cmbAgeOnFarm";
			cmbAgeOnFarm.Size = new System.Drawing.Size(173, 28);
			cmbAgeOnFarm.TabIndex = 3;
			cmbAgeOnFarm.ValueMember = "Week";
			cmbAgeOnFarm.SelectedIndexChanged += CmbAgeOnFarm_SelectedIndexChanged;
			cmbAgeOnFarm.SelectedIndexChanged += Control_ClearError;
			// 
			// numWeeksToFeed
			// 
			numWeeksToFeed.Enabled = false;
			numWeeksToFeed.Location = new System.Drawing.Point(663, 55);
			numWeeksToFeed.Name = "numWeeksToFeed";
			numWeeksToFeed.Size = new System.Drawing.Size(100, 27);
			numWeeksToFeed.TabIndex = 4;
			numWeeksToFeed.GotFocus += Numeric_Focus;
			numWeeksToFeed.ValueChanged += NumWeeksToFeed_ValueChanged;
			numWeeksToFeed.ValueChanged += Control_ClearError;
			// 
			// ctlBatchButtons
			// 
			ctlBatchButtons.Location = new System.Drawing.Point(0, 740);
			ctlBatchButtons.Name = "ctlBatchButtons";
			ctlBatchButtons.Size = new System.Drawing.Size(900, 60);
			ctlBatchButtons.TabIndex = 5;
			ctlBatchButtons.Save += CtlBatchButtons_Save;
			ctlBatchButtons.Cancel += CtlBatchButtons_Cancel;
			ctlBatchButtons.FillProducts += CtlBatchButtons_Fill;
			ctlBatchButtons.ClearProducts += CtlBatchButtons_Clear;
			// 
			// pnlMain
			// 
			pnlMain.BackColor = System.Drawing.SystemColors.ControlDark;
			pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pnlMain.Controls.Add(tlpHeader);
			pnlMain.Controls.Add(tlpData);
			pnlMain.Location = new System.Drawing.Point(15, 95);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new System.Drawing.Size(870, 645);
			pnlMain.TabIndex = 9;
			// 
			// tlpData
			// 
			tlpData.BackColor = System.Drawing.SystemColors.Window;
			tlpData.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			tlpData.ColumnCount = 5;
			tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 512F));
			tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			tlpData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			tlpData.Location = new System.Drawing.Point(0, 48);
			tlpData.Name = "tlpData";
			tlpData.Size = new System.Drawing.Size(868, 0);
			tlpData.TabIndex = 10;
			// 
			// tlpHeader
			// 
			tlpHeader.BackColor = System.Drawing.SystemColors.Control;
			tlpHeader.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			tlpHeader.ColumnCount = 5;
			tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 512F));
			tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			tlpHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			tlpHeader.Controls.Add(lblWeek, 0, 0);
			tlpHeader.Controls.Add(lblProduct, 1, 0);
			tlpHeader.Controls.Add(lblBags, 2, 0);
			tlpHeader.Controls.Add(lblCost, 3, 0);
			tlpHeader.Controls.Add(lblPerBird, 4, 0);
			tlpHeader.Location = new System.Drawing.Point(0, 0);
			tlpHeader.Name = "tlpHeader";
			tlpHeader.RowCount = 1;
			tlpHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tlpHeader.Size = new System.Drawing.Size(868, 48);
			tlpHeader.TabIndex = 13;
			// 
			// lblWeek
			// 
			lblWeek.Dock = System.Windows.Forms.DockStyle.Fill;
			lblWeek.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			lblWeek.Location = new System.Drawing.Point(4, 1);
			lblWeek.Name = "lblWeek";
			lblWeek.Padding = new System.Windows.Forms.Padding(3);
			lblWeek.Size = new System.Drawing.Size(74, 46);
			lblWeek.TabIndex = 0;
			lblWeek.Text = "Week";
			lblWeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProduct
			// 
			lblProduct.Dock = System.Windows.Forms.DockStyle.Fill;
			lblProduct.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			lblProduct.Location = new System.Drawing.Point(85, 1);
			lblProduct.Name = "lblProduct";
			lblProduct.Padding = new System.Windows.Forms.Padding(3);
			lblProduct.Size = new System.Drawing.Size(485, 46);
			lblProduct.TabIndex = 0;
			lblProduct.Text = "Product";
			lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBags
			// 
			lblBags.Dock = System.Windows.Forms.DockStyle.Fill;
			lblBags.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			lblBags.Location = new System.Drawing.Point(577, 1);
			lblBags.Name = "lblBags";
			lblBags.Padding = new System.Windows.Forms.Padding(3);
			lblBags.Size = new System.Drawing.Size(84, 46);
			lblBags.TabIndex = 0;
			lblBags.Text = "Bags /\rWeek";
			lblBags.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCost
			// 
			lblCost.Dock = System.Windows.Forms.DockStyle.Fill;
			lblCost.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			lblCost.Location = new System.Drawing.Point(668, 1);
			lblCost.Name = "lblCost";
			lblCost.Padding = new System.Windows.Forms.Padding(3);
			lblCost.Size = new System.Drawing.Size(84, 46);
			lblCost.TabIndex = 0;
			lblCost.Text = "Cost /\rTonne";
			lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPerBird
			// 
			lblPerBird.Dock = System.Windows.Forms.DockStyle.Fill;
			lblPerBird.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			lblPerBird.Location = new System.Drawing.Point(759, 1);
			lblPerBird.Name = "lblPerBird";
			lblPerBird.Padding = new System.Windows.Forms.Padding(3);
			lblPerBird.Size = new System.Drawing.Size(85, 46);
			lblPerBird.TabIndex = 0;
			lblPerBird.Text = "Cost /\rBird";
			lblPerBird.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BatchForm
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			ClientSize = new System.Drawing.Size(900, 800);
			ControlBox = false;
			Controls.Add(lblWeekCommencing);
			Controls.Add(cmbWeekCommencing);
			Controls.Add(lblSpecies);
			Controls.Add(numBirds);
			Controls.Add(cmbSpecies);
			Controls.Add(lblAgeOnFarm);
			Controls.Add(cmbAgeOnFarm);
			Controls.Add(lblWeeksToFeed);
			Controls.Add(numWeeksToFeed);
			Controls.Add(pnlMain);
			Controls.Add(ctlBatchButtons);
			DoubleBuffered = true;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "BatchForm";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Batch";
			((System.ComponentModel.ISupportInitialize)numBirds).EndInit();
			((System.ComponentModel.ISupportInitialize)numWeeksToFeed).EndInit();
			pnlMain.ResumeLayout(false);
			tlpHeader.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblWeekCommencing;
		private System.Windows.Forms.ComboBox cmbWeekCommencing;
		private System.Windows.Forms.Label lblSpecies;
		private System.Windows.Forms.NumericUpDown numBirds;
		private System.Windows.Forms.ComboBox cmbSpecies;
		private System.Windows.Forms.Label lblAgeOnFarm;
		private System.Windows.Forms.ComboBox cmbAgeOnFarm;
		private System.Windows.Forms.Label lblWeeksToFeed;
		private System.Windows.Forms.NumericUpDown numWeeksToFeed;
		private BatchButtonsUserControl ctlBatchButtons;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.TableLayoutPanel tlpHeader;
		private System.Windows.Forms.Label lblWeek;
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblBags;
		private System.Windows.Forms.Label lblCost;
		private System.Windows.Forms.Label lblPerBird;
		private System.Windows.Forms.TableLayoutPanel tlpData;
	}
}
