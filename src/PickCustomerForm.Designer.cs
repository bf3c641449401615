namespace Jaltazo.UI
{
    partial class PickCustomerForm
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
            this.lblCompany = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.ctlOKButtons = new OKButtonsUserControl();
            this.SuspendLayout();
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(97, 18);
            this.lblCompany.Name = "label1";
            this.lblCompany.Size = new System.Drawing.Size(49, 20);
            this.lblCompany.TabIndex = 2;
            this.lblCompany.Text = "Name";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmbCompany.DisplayMember = "Name";
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.Location = new System.Drawing.Point(166, 15);
            this.cmbCompany.Name = "txtName";
            this.cmbCompany.Size = new System.Drawing.Size(288, 27);
            this.cmbCompany.TabIndex = 0;
            this.cmbCompany.ValueMember = "ID";
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.Control_ClearError);
            this.ctlOKButtons.Location = new System.Drawing.Point(0, 58);
            this.ctlOKButtons.Name = "ctlOKButtons";
            this.ctlOKButtons.Size = new System.Drawing.Size(474, 60);
            this.ctlOKButtons.TabIndex = 1;
            this.ctlOKButtons.OK += new System.EventHandler(this.CtlOKButtons_OK);
            this.ctlOKButtons.Cancel += new System.EventHandler(this.CtlOKButtons_Cancel);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(474, 118);
            this.ControlBox = false;
            this.Controls.Add(this.ctlOKButtons);
            this.Controls.Add(this.cmbCompany);
            this.Controls.Add(this.lblCompany);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PickCompanyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feed Plan for...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ComboBox cmbCompany;
        private OKButtonsUserControl ctlOKButtons;
    }
}
