using System;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class CrudButtonsUserControl : UserControl
    {
        public event EventHandler? Add;
        public event EventHandler? Edit;
        public event EventHandler? Delete;

        /// <summary>
        /// Edit and Delete are only enabled while the host has an item selected.
        /// </summary>
        public bool ItemSelected
        {
            set
            {
                btnEdit.Enabled = value;
                btnDelete.Enabled = value;
            }
        }

        public CrudButtonsUserControl()
        {
            InitializeComponent();
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            Add?.Invoke(this, e);
        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            Edit?.Invoke(this, e);
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            Delete?.Invoke(this, e);
        }

        private void Ctl_Resize(object sender, EventArgs e)
        {
            btnAdd.Size = new System.Drawing.Size(120, 30);
            btnAdd.Location = new System.Drawing.Point(15, 15);

            // Centred: half the 120 width left of the middle.
            btnEdit.Size = new System.Drawing.Size(120, 30);
            btnEdit.Location = new System.Drawing.Point(ClientSize.Width / 2 - 60, 15);

            btnDelete.Size = new System.Drawing.Size(120, 30);
            btnDelete.Location = new System.Drawing.Point(ClientSize.Width - 135, 15);
        }
    }
}
