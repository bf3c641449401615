using System;
using System.Windows.Forms;

using Jaltazo.UI.Events;

namespace Jaltazo.UI
{
    public partial class CustomerSearchUserControl : UserControl
    {
        public event EventHandler<CustomerSearchEventArgs>? Search;

        public string SearchName => txtName.Text;

        public CustomerSearchUserControl()
        {
            InitializeComponent();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            Search?.Invoke(this, new CustomerSearchEventArgs(txtName.Text));
        }
    }
}
