using System;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class BatchButtonsUserControl : UserControl
    {
        public event EventHandler? Save;
        public event EventHandler? Cancel;
        public event EventHandler? FillProducts;
        public event EventHandler? ClearProducts;

        public BatchButtonsUserControl()
        {
            InitializeComponent();
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Save?.Invoke(this, e);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Cancel?.Invoke(this, e);
        }

        private void BtnFill_Click(object sender, EventArgs e)
        {
            FillProducts?.Invoke(this, e);
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            ClearProducts?.Invoke(this, e);
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            btnCancel.Size = new System.Drawing.Size(120, 30);
            btnCancel.Location = new System.Drawing.Point(15, 15);

            btnSave.Size = new System.Drawing.Size(120, 30);
            btnSave.Location = new System.Drawing.Point(ClientSize.Width - 135, 15);

            // Fill and Clear sit either side of the middle with a 10 px gap between them.
            int middle = ClientSize.Width / 2;
            btnFill.Size = new System.Drawing.Size(120, 30);
            btnFill.Location = new System.Drawing.Point(middle - 125, 15);
            btnClear.Size = new System.Drawing.Size(120, 30);
            btnClear.Location = new System.Drawing.Point(middle + 5, 15);
        }
    }
}
