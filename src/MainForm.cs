/*
 * The main window, whose tabs and controls InitializeComponent builds.
 */
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}
