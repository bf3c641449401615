namespace Jaltazo.UI
{
    partial class ProductsUserControl
    {
        private System.ComponentModel.IContainer? components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ctlCrudButtons = new Jaltazo.UI.CrudButtonsUserControl();
            this.grdProducts = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colListPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdProducts)).BeginInit();
            this.SuspendLayout();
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
            // grdProducts
            // 
            this.grdProducts.AllowUserToAddRows = false;
            this.grdProducts.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colProduct,
            this.colListPrice});
            this.grdProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdProducts.Location = new System.Drawing.Point(0, 0);
            this.grdProducts.Name = "grdProducts";
            this.grdProducts.ReadOnly = true;
            this.grdProducts.RowHeadersVisible = false;
            this.grdProducts.RowTemplate.Height = 29;
            this.grdProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdProducts.Size = new System.Drawing.Size(1417, 819);
            this.grdProducts.TabIndex = 0;
            this.grdProducts.Resize += new System.EventHandler(this.Grd_Resize);
            this.grdProducts.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grd_CellDoubleClick);
            this.grdProducts.SelectionChanged += new System.EventHandler(this.Grd_SelectionChanged);
            // 
            // colCode
            // 
            this.colCode.HeaderText = "Code";
            this.colCode.MinimumWidth = 125;
            this.colCode.Name = "colCode";
            this.colCode.ReadOnly = true;
            this.colCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCode.Width = 125;
            this.colCode.DataPropertyName = "Code";
            // 
            // colProduct
            // 
            this.colProduct.HeaderText = "Product";
            this.colProduct.MinimumWidth = 125;
            this.colProduct.Name = "colProduct";
            this.colProduct.ReadOnly = true;
            this.colProduct.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colProduct.Width = 125;
            this.colProduct.DataPropertyName = "Name";
            // 
            // colListPrice
            // 
            this.colListPrice.HeaderText = "List Price";
            this.colListPrice.MinimumWidth = 125;
            this.colListPrice.Name = "colListPrice";
            this.colListPrice.ReadOnly = true;
            this.colListPrice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colListPrice.Width = 125;
            this.colListPrice.DataPropertyName = "DisplayListPrice";
            // 
            // ProductsUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdProducts);
            this.Controls.Add(this.ctlCrudButtons);
            this.Name = "ctlProducts";
            this.Size = new System.Drawing.Size(1417, 900);
            ((System.ComponentModel.ISupportInitialize)(this.grdProducts)).EndInit();
            this.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.Ctl_Resize);
        }

        private CrudButtonsUserControl ctlCrudButtons;
        private System.Windows.Forms.DataGridView grdProducts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn colListPrice;
    }
}
