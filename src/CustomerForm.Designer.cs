namespace Jaltazo.UI
{
    partial class CustomerForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblMaxDeliverySize;
        private System.Windows.Forms.NumericUpDown numMaxDeliverySize;
        private SaveButtonsUserControl ctlSaveButtons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            lblContact = new System.Windows.Forms.Label();
            txtContact = new System.Windows.Forms.TextBox();
            lblAddress = new System.Windows.Forms.Label();
            txtAddress = new System.Windows.Forms.TextBox();
            lblPhone = new System.Windows.Forms.Label();
            txtPhone = new System.Windows.Forms.TextBox();
            lblMobile = new System.Windows.Forms.Label();
            txtMobile = new System.Windows.Forms.TextBox();
            lblEmail = new System.Windows.Forms.Label();
            txtEmail = new System.Windows.Forms.TextBox();
            lblMaxDeliverySize = new System.Windows.Forms.Label();
            numMaxDeliverySize = new System.Windows.Forms.NumericUpDown();
            ctlSaveButtons = new SaveButtonsUserControl();
            ((System.ComponentModel.ISupportInitialize)numMaxDeliverySize).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(15, 18);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(131, 20);
            lblName.Text = "Customer Name";
            lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblContact
            // 
            lblContact.Location = new System.Drawing.Point(15, 58);
            lblContact.Name = "lblContact";
            lblContact.Size = new System.Drawing.Size(131, 20);
            lblContact.Text = "Contact Name";
            lblContact.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAddress
            // 
            lblAddress.Location = new System.Drawing.Point(15, 98);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new System.Drawing.Size(131, 20);
            lblAddress.Text = "Address";
            lblAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPhone
            // 
            lblPhone.Location = new System.Drawing.Point(15, 208);
            lblPhone.Name = "lblPhone";
            lblPhone.Size = new System.Drawing.Size(131, 20);
            lblPhone.Text = "Phone Number";
            lblPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMobile
            // 
            lblMobile.Location = new System.Drawing.Point(15, 248);
            lblMobile.Name = "lblMobile";
            lblMobile.Size = new System.Drawing.Size(131, 20);
            lblMobile.Text = "Mobile Number";
            lblMobile.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblEmail
            // 
            lblEmail.Location = new System.Drawing.Point(15, 288);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(131, 20);
            lblEmail.Text = "Email";
            lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMaxDeliverySize
            // 
            lblMaxDeliverySize.Location = new System.Drawing.Point(15, 328);
            lblMaxDeliverySize.Name = "lblMaxDeliverySize";
            lblMaxDeliverySize.Size = new System.Drawing.Size(131, 40);
            lblMaxDeliverySize.Text = "Max Delivery Size";
            lblMaxDeliverySize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(166, 15);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(288, 27);
            txtName.TabIndex = 0;
            txtName.GotFocus += Text_Focus;
            txtName.TextChanged += Control_ClearError;
            // 
            // txtContact
            // 
            txtContact.Location = new System.Drawing.Point(166, 55);
            txtContact.Name = "txtContact";
            txtContact.Size = new System.Drawing.Size(288, 27);
            txtContact.TabIndex = 1;
            txtContact.GotFocus += Text_Focus;
            // 
            // txtAddress
            // 
            txtAddress.AcceptsReturn = true;
            txtAddress.Location = new System.Drawing.Point(166, 95);
            txtAddress.Multiline = true;
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(288, 97);
            txtAddress.TabIndex = 2;
            txtAddress.GotFocus += Text_Focus;
            // 
            // txtPhone
            // 
            txtPhone.Location = new System.Drawing.Point(166, 205);
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new System.Drawing.Size(288, 27);
            txtPhone.TabIndex = 3;
            txtPhone.GotFocus += Text_Focus;
            // 
            // txtMobile
            // 
            txtMobile.Location = new System.Drawing.Point(166, 245);
            txtMobile.Name = "txtMobile";
            txtMobile.Size = new System.Drawing.Size(288, 27);
            txtMobile.TabIndex = 4;
            txtMobile.GotFocus += Text_Focus;
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(166, 285);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(288, 27);
            txtEmail.TabIndex = 5;
            txtEmail.GotFocus += Text_Focus;
            txtEmail.TextChanged += Control_ClearError;
            // 
            // numMaxDeliverySize
            // 
            numMaxDeliverySize.DecimalPlaces = 1;
            numMaxDeliverySize.Location = new System.Drawing.Point(166, 325);
            numMaxDeliverySize.Maximum = new decimal(new int[] { 36, 0, 0, 0 });
            numMaxDeliverySize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMaxDeliverySize.Name = "numMaxDeliverySize";
            numMaxDeliverySize.Size = new System.Drawing.Size(100, 27);
            numMaxDeliverySize.TabIndex = 6;
            numMaxDeliverySize.GotFocus += Numeric_Focus;
            numMaxDeliverySize.TextChanged += Control_ClearError;
            // 
            // ctlSaveButtons
            // 
            ctlSaveButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            ctlSaveButtons.Location = new System.Drawing.Point(0, 368);
            ctlSaveButtons.Name = "ctlSaveButtons";
            ctlSaveButtons.Size = new System.Drawing.Size(474, 60);
            ctlSaveButtons.TabIndex = 7;
            ctlSaveButtons.Save += CtlSaveButtons_Save;
            ctlSaveButtons.Cancel += CtlSaveButtons_Cancel;
            // 
            // CustomerForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(474, 428);
            ControlBox = false;
            Controls.Add(lblName);
            Controls.Add(txtName);
            Controls.Add(lblContact);
            Controls.Add(txtContact);
            Controls.Add(lblAddress);
            Controls.Add(txtAddress);
            Controls.Add(lblPhone);
            Controls.Add(txtPhone);
            Controls.Add(lblMobile);
            Controls.Add(txtMobile);
            Controls.Add(lblEmail);
            Controls.Add(txtEmail);
            Controls.Add(lblMaxDeliverySize);
            Controls.Add(numMaxDeliverySize);
            Controls.Add(ctlSaveButtons);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "CustomerForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Customer";
            ((System.ComponentModel.ISupportInitialize)numMaxDeliverySize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
