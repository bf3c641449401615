/*
 * Turns clicks on three buttons into Save, Cancel and GenerateProposal events, raised with this
 * control as the sender. On resize it keeps Cancel at the left, Save at the right and Generate
 * centred.
 */
using System;
using System.Windows.Forms;

namespace Jaltazo.UI {
	public partial class FeedPlanButtonsUserControl: UserControl {

		public event EventHandler? Save;
		public event EventHandler? Cancel;
		public event EventHandler? GenerateProposal;

		public FeedPlanButtonsUserControl() {
			InitializeComponent();
			}

		void BtnSave_Click(object sender, EventArgs e) {
			Save?.Invoke(this,e);
			}

		void BtnCancel_Click(object sender, EventArgs e) {
			Cancel?.Invoke(this,e);
			}

		void BtnGenerate_Click(object sender, EventArgs e) {
			GenerateProposal?.Invoke(this, e);
			}

		
		void Ctl_Resize(object sender, EventArgs e) {
			btnCancel.Size = new(120, 30);
			btnCancel.Location = new(15, 15);
			btnSave.Size = new(120, 30);
			// Example: a width of 835 puts Save at x 700 and Generate at x 357.
			btnSave.Location = new(ClientSize.Width - 135, 15);
			int middle = ClientSize.Width / 2;
			btnGenerate.Size = new(120, 30);
			btnGenerate.Location = new(middle - 60, 15);
			}
		}
	}
