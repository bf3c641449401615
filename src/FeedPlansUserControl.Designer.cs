namespace Jaltazo.UI
{
    partial class FeedPlansUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.ctlCrudButtons = new Jaltazo.UI.CrudButtonsUserControl();
            this.grdFeedPlans = new System.Windows.Forms.DataGridView();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeekCommencing = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctlCustomerSearch = new Jaltazo.UI.CustomerSearchUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.grdFeedPlans)).BeginInit();
            this.SuspendLayout();
            // 
            // ctlCustomerSearch
            // 
            this.ctlCustomerSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlCustomerSearch.Location = new System.Drawing.Point(0, 0);
            this.ctlCustomerSearch.Name = "ctlCustomerSearch";
            this.ctlCustomerSearch.Size = new System.Drawing.Size(1417, 110);
            this.ctlCustomerSearch.TabIndex = 0;
            this.ctlCustomerSearch.Search += new System.EventHandler<Jaltazo.UI.Events.CustomerSearchEventArgs>(this.CtlCustomerSearch_Search);
            // 
            // ctlCrudButtons
            // 
            this.ctlCrudButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlCrudButtons.Location = new System.Drawing.Point(0, 819);
            this.ctlCrudButtons.Name = "ctlCrudButtons";
            this.ctlCrudButtons.Size = new System.Drawing.Size(1417, 60);
            this.ctlCrudButtons.TabIndex = 0;
            this.ctlCrudButtons.Add += new System.EventHandler(this.CrudButtons_Add);
            this.ctlCrudButtons.Edit += new System.EventHandler(this.CrudButtons_Edit);
            this.ctlCrudButtons.Delete += new System.EventHandler(this.CrudButtons_Delete);
            // 
            // grdFeedPlans
            // 
            this.grdFeedPlans.AllowUserToAddRows = false;
            this.grdFeedPlans.AllowUserToDeleteRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdFeedPlans.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grdFeedPlans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFeedPlans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustomer,
            this.colWeekCommencing});
            this.grdFeedPlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFeedPlans.Location = new System.Drawing.Point(0, 110);
            this.grdFeedPlans.Name = "grdFeedPlans";
            this.grdFeedPlans.ReadOnly = true;
            this.grdFeedPlans.RowHeadersVisible = false;
            this.grdFeedPlans.RowTemplate.Height = 29;
            this.grdFeedPlans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFeedPlans.Size = new System.Drawing.Size(1417, 709);
            this.grdFeedPlans.TabIndex = 0;
            this.grdFeedPlans.Resize += new System.EventHandler(this.GrdFeedPlans_Resize);
            this.grdFeedPlans.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdFeedPlans_CellDoubleClick);
            this.grdFeedPlans.SelectionChanged += new System.EventHandler(this.GrdFeedPlans_SelectionChanged);
            // 
            // colCustomer
            // 
            this.colCustomer.HeaderText = "Customer";
            this.colCustomer.MinimumWidth = 125;
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            this.colCustomer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCustomer.Width = 125;
            this.colCustomer.DataPropertyName = "CustomerName";
            // 
            // colWeekCommencing
            // 
            this.colWeekCommencing.HeaderText = "Week Commencing";
            this.colWeekCommencing.MinimumWidth = 125;
            this.colWeekCommencing.Name = "colWeekCommencing";
            this.colWeekCommencing.ReadOnly = true;
            this.colWeekCommencing.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colWeekCommencing.Width = 125;
            this.colWeekCommencing.DataPropertyName = "DisplayWeekCommencing";
            // 
            // FeedPlansUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdFeedPlans);
            this.Controls.Add(this.ctlCustomerSearch);
            this.Controls.Add(this.ctlCrudButtons);
            this.Name = "ctlCustomers";
            this.Size = new System.Drawing.Size(1417, 900);
            ((System.ComponentModel.ISupportInitialize)(this.grdFeedPlans)).EndInit();
            this.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.Ctl_Resize);
        }

        private CrudButtonsUserControl ctlCrudButtons;
        private System.Windows.Forms.DataGridView grdFeedPlans;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWeekCommencing;
        private CustomerSearchUserControl ctlCustomerSearch;
    }
}
