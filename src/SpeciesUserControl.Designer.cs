namespace Jaltazo.UI
{
    partial class SpeciesUserControl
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
            this.grdSpecies = new System.Windows.Forms.DataGridView();
            this.colSpecies = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxFeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdSpecies)).BeginInit();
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
            // grdSpecies
            // 
            this.grdSpecies.AllowUserToAddRows = false;
            this.grdSpecies.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdSpecies.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdSpecies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSpecies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSpecies,
            this.colMaxFeed});
            this.grdSpecies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSpecies.Location = new System.Drawing.Point(0, 0);
            this.grdSpecies.Name = "grdSpecies";
            this.grdSpecies.ReadOnly = true;
            this.grdSpecies.RowHeadersVisible = false;
            this.grdSpecies.RowTemplate.Height = 29;
            this.grdSpecies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSpecies.Size = new System.Drawing.Size(1417, 819);
            this.grdSpecies.TabIndex = 0;
            this.grdSpecies.Resize += new System.EventHandler(this.GrdSpecies_Resize);
            this.grdSpecies.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdSpecies_CellDoubleClick);
            this.grdSpecies.SelectionChanged += new System.EventHandler(this.GrdSpecies_SelectionChanged);
            // 
            // colSpecies
            // 
            this.colSpecies.HeaderText = "Species";
            this.colSpecies.MinimumWidth = 125;
            this.colSpecies.Name = "colSpecies";
            this.colSpecies.ReadOnly = true;
            this.colSpecies.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSpecies.Width = 125;
            this.colSpecies.DataPropertyName = "Name";
            // 
            // colMaxFeed
            // 
            this.colMaxFeed.HeaderText = "Max Feed Weeks";
            this.colMaxFeed.MinimumWidth = 125;
            this.colMaxFeed.Name = "colMaxFeed";
            this.colMaxFeed.ReadOnly = true;
            this.colMaxFeed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMaxFeed.Width = 125;
            this.colMaxFeed.DataPropertyName = "MaxFeedWeeks";
            // 
            // SpeciesUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdSpecies);
            this.Controls.Add(this.ctlCrudButtons);
            this.Name = "ctlSpecies";
            this.Size = new System.Drawing.Size(1417, 900);
            ((System.ComponentModel.ISupportInitialize)(this.grdSpecies)).EndInit();
            this.ResumeLayout(false);
            this.Resize += new System.EventHandler(this.Ctl_Resize);
        }

        private CrudButtonsUserControl ctlCrudButtons;
        private System.Windows.Forms.DataGridView grdSpecies;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpecies;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxFeed;
    }
}
