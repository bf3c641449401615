/*
 * Passes clicks on its Save and Cancel buttons on as its own Save and Cancel events, with this
 * control as the sender. On resize it keeps both buttons 120 by 30, with Cancel pinned at the left
 * and Save 135 pixels in from the right edge.
 */
using System;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class SaveButtonsUserControl : UserControl
    {
        public event EventHandler? Save;
        public event EventHandler? Cancel;

        public SaveButtonsUserControl()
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

        private void Ctl_Resize(object sender, EventArgs e)
        {
            btnCancel.Size = new System.Drawing.Size(120, 30);
            btnCancel.Location = new System.Drawing.Point(15, 15);

            btnSave.Size = new System.Drawing.Size(120, 30);
            // At the designer width of 835, Save lands at x=700, so its right edge is 15 pixels
            // from the border, matching Cancel's left margin.
            btnSave.Location = new System.Drawing.Point(ClientSize.Width - 135, 15);
        }
    }
}
