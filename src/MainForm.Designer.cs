namespace Jaltazo.UI
{
    partial class MainForm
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabFeedPlans = new System.Windows.Forms.TabPage();
            this.ctlFeedPlans = new Jaltazo.UI.FeedPlansUserControl();
            this.tabCustomers = new System.Windows.Forms.TabPage();
            this.ctlCustomers = new Jaltazo.UI.CustomersUserControl();
            this.tabProducts = new System.Windows.Forms.TabPage();
            this.ctlProducts = new Jaltazo.UI.ProductsUserControl();
            this.tabSpecies = new System.Windows.Forms.TabPage();
            this.ctlSpecies = new Jaltazo.UI.SpeciesUserControl();
            this.tabMain.SuspendLayout();
            this.tabFeedPlans.SuspendLayout();
            this.tabCustomers.SuspendLayout();
            this.tabProducts.SuspendLayout();
            this.tabSpecies.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabFeedPlans);
            this.tabMain.Controls.Add(this.tabCustomers);
            this.tabMain.Controls.Add(this.tabProducts);
            this.tabMain.Controls.Add(this.tabSpecies);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1200, 800);
            this.tabMain.TabIndex = 0;
            // 
            // tabFeedPlans
            // 
            this.tabFeedPlans.Controls.Add(this.ctlFeedPlans);
            this.tabFeedPlans.Location = new System.Drawing.Point(4, 29);
            this.tabFeedPlans.Name = "tabFeedPlans";
            this.tabFeedPlans.Size = new System.Drawing.Size(1192, 767);
            this.tabFeedPlans.TabIndex = 0;
            this.tabFeedPlans.Text = "Feed Plans";
            this.tabFeedPlans.UseVisualStyleBackColor = true;
            // 
            // ctlFeedPlans
            // 
            this.ctlFeedPlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlFeedPlans.Location = new System.Drawing.Point(0, 0);
            this.ctlFeedPlans.Name = "ctlFeedPlans";
            this.ctlFeedPlans.Size = new System.Drawing.Size(1192, 767);
            this.ctlFeedPlans.TabIndex = 0;
            // 
            // tabCustomers
            // 
            this.tabCustomers.Controls.Add(this.ctlCustomers);
            this.tabCustomers.Location = new System.Drawing.Point(4, 29);
            this.tabCustomers.Name = "tabCustomers";
            this.tabCustomers.Size = new System.Drawing.Size(1192, 767);
            this.tabCustomers.TabIndex = 1;
            this.tabCustomers.Text = "Customers";
            this.tabCustomers.UseVisualStyleBackColor = true;
            // 
            // ctlCustomers
            // 
            this.ctlCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlCustomers.Location = new System.Drawing.Point(0, 0);
            this.ctlCustomers.Name = "ctlCustomers";
            this.ctlCustomers.Size = new System.Drawing.Size(1192, 767);
            this.ctlCustomers.TabIndex = 0;
            // 
            // tabProducts
            // 
            this.tabProducts.Controls.Add(this.ctlProducts);
            this.tabProducts.Location = new System.Drawing.Point(4, 29);
            this.tabProducts.Name = "tabProducts";
            this.tabProducts.Size = new System.Drawing.Size(1192, 767);
            this.tabProducts.TabIndex = 2;
            this.tabProducts.Text = "Products";
            this.tabProducts.UseVisualStyleBackColor = true;
            // 
            // ctlProducts
            // 
            this.ctlProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlProducts.Location = new System.Drawing.Point(0, 0);
            this.ctlProducts.Name = "ctlProducts";
            this.ctlProducts.Size = new System.Drawing.Size(1192, 767);
            this.ctlProducts.TabIndex = 0;
            // 
            // tabSpecies
            // 
            this.tabSpecies.Controls.Add(this.ctlSpecies);
            this.tabSpecies.Location = new System.Drawing.Point(4, 29);
            this.tabSpecies.Name = "tabSpecies";
            this.tabSpecies.Size = new System.Drawing.Size(1192, 767);
            this.tabSpecies.TabIndex = 3;
            this.tabSpecies.Text = "Species";
            this.tabSpecies.UseVisualStyleBackColor = true;
            // 
            // ctlSpecies
            // 
            this.ctlSpecies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlSpecies.Location = new System.Drawing.Point(0, 0);
            this.ctlSpecies.Name = "ctlSpecies";
            this.ctlSpecies.Size = new System.Drawing.Size(1192, 767);
            this.ctlSpecies.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tabMain);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Feed Plans";
            this.tabMain.ResumeLayout(false);
            this.tabFeedPlans.ResumeLayout(false);
            this.tabCustomers.ResumeLayout(false);
            this.tabProducts.ResumeLayout(false);
            this.tabSpecies.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabFeedPlans;
        private System.Windows.Forms.TabPage tabCustomers;
        private System.Windows.Forms.TabPage tabProducts;
        private System.Windows.Forms.TabPage tabSpecies;
        private FeedPlansUserControl ctlFeedPlans;
        private CustomersUserControl ctlCustomers;
        private ProductsUserControl ctlProducts;
        private SpeciesUserControl ctlSpecies;
    }
}
