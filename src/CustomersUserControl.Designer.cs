namespace Jaltazo.UI
{
    partial class CustomersUserControl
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
            this.grdCustomers = new System.Windows.Forms.DataGridView();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctlCustomerSearch = new Jaltazo.UI.CustomerSearchUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomers)).BeginInit();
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
            this.ctlCrudButtons.Location = new System.Drawing.Point(0, 840);
            this.ctlCrudButtons.Name = "ctlCrudButtons";
            this.ctlCrudButtons.Size = new System.Drawing.Size(1417, 60);
            this.ctlCrudButtons.TabIndex = 2;
            this.ctlCrudButtons.Add += new System.EventHandler(this.CrudButtons_Add);
            this.ctlCrudButtons.Edit += new System.EventHandler(this.CrudButtons_Edit);
            this.ctlCrudButtons.Delete += new System.EventHandler(this.CrudButtons_Delete);
            // 
            // grdCustomers
            // 
            this.grdCustomers.AllowUserToAddRows = false;
            this.grdCustomers.AllowUserToDeleteRows = false;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdCustomers.ColumnHeadersDefaultCellStyle = headerStyle;
            this.grdCustomers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCustomers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustomer});
            this.grdCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCustomers.Location = new System.Drawing.Point(0, 110);
            this.grdCustomers.Name = "grdCustomers";
            this.grdCustomers.ReadOnly = true;
            this.grdCustomers.RowHeadersVisible = false;
            this.grdCustomers.RowTemplate.Height = 29;
            this.grdCustomers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCustomers.Size = new System.Drawing.Size(1417, 730);
            this.grdCustomers.TabIndex = 1;
            this.grdCustomers.Resize += new System.EventHandler(this.GrdCustomers_Resize);
            this.grdCustomers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCustomers_CellDoubleClick);
            this.grdCustomers.SelectionChanged += new System.EventHandler(this.GrdCustomers_SelectionChanged);
            // 
            // colCustomer
            // 
            this.colCustomer.HeaderText = "Customer";
            this.colCustomer.MinimumWidth = 125;
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            this.colCustomer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCustomer.Width = 125;
            this.colCustomer.DataPropertyName = "Name";
            // 
            // CustomersUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdCustomers);
            this.Controls.Add(this.ctlCustomerSearch);
            this.Controls.Add(this.ctlCrudButtons);
            this.Name = "ctlCustomers";
            this.Size = new System.Drawing.Size(1417, 900);
            ((System.ComponentModel.ISupportInitialize)(this.grdCustomers)).EndInit();
            this.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.Ctl_Resize);
        }

        private CrudButtonsUserControl ctlCrudButtons;
        private System.Windows.Forms.DataGridView grdCustomers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private CustomerSearchUserControl ctlCustomerSearch;
    }
}
