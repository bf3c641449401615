/*
 * Wraps an OK and a Cancel button and re-raises their clicks as the OK and Cancel events, with
 * this control as sender.
 */
using System;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class OKButtonsUserControl : UserControl
    {
        public event EventHandler OK;
        public event EventHandler Cancel;

        public OKButtonsUserControl()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            OK?.Invoke(this, e);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Cancel?.Invoke(this, e);
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            btnCancel.Size = new System.Drawing.Size(120, 30);
            btnCancel.Location = new System.Drawing.Point(15, 15);

            btnOK.Size = new System.Drawing.Size(120, 30);
            // OK sits 15 px in from the right edge; at width 835 that is x 700, as in the
            // designer.
            btnOK.Location = new System.Drawing.Point(ClientSize.Width - 135, 15);
        }
    }
}
