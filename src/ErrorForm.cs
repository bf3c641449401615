/*
 * Provides a base form with one inline error label, shown below a control and hidden again by a
 * 3-second timer or on ClearError. It also offers a close that asks before discarding changes. If
 * the user answers No, the _preventClosing flag vetoes the close that follows, once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jaltazo.UI
{
    public class ErrorForm : Form
    {
        protected readonly Timer _errorTimer;
        protected readonly Label _errorMessage;
        /// <summary>
        /// Set when the user declines to discard changes. FormClosing consumes it to cancel the
        /// next close, such as the one the Cancel button's deferred DialogResult triggers right
        /// after the Cancel handler.
        /// </summary>
        private bool _preventClosing;

        public ErrorForm()
        {
            _errorTimer = new Timer { Interval = 3000 };
            _errorTimer.Tick += ErrorTimer_Tick;
            _errorMessage = new()
            {
                AutoSize = true,
                BackColor = Color.LightPink,
                ForeColor = Color.DarkRed,
                Padding = new(3),
                Visible = false
            };
            Controls.Add(_errorMessage);
            // Keeps the label drawn on top of the field it appears beneath.
            _errorMessage.BringToFront();
            FormClosing += Form_FormClosing;
        }

        /// <summary>
        /// Mono closes a modal form as soon as a button sets its DialogResult, before the button's
        /// Click handlers run, so the Cancel button sets it after them instead, as .NET does; the
        /// form's Cancel handler can then keep the form open.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (CancelButton is Button cancel && cancel.DialogResult != DialogResult.None)
            {
                var result = cancel.DialogResult;
                cancel.DialogResult = DialogResult.None;
                cancel.Click += (s, args) => DialogResult = result;
            }
            base.OnLoad(e);
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_preventClosing)
            {
                // Reset at once so that only one close is blocked and a later cancel or save can
                // still close the form.
                e.Cancel = true;
                _preventClosing = false;
            }
        }

        protected void ClearError()
        {
            _errorTimer.Stop();
            _errorMessage.Visible = false;
        }

        protected void CloseForm(bool unsavedChanged)
        {
            if (!unsavedChanged || MessageBox.Show(
                "You have unsaved changes - are you sure you want to cancel?",
                "Unsaved changes",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                _preventClosing = true;
            }
        }

        protected void Control_ClearError(object sender, EventArgs e)
        {
            ClearError();
        }

        protected void ShowError(string message, Control control, Point? overrideLocation = null)
        {
            _errorMessage.Text = message;
            // For example, with the designer's sizes, txtName at (166,15) with height 27 puts the
            // label at (166,42), just under the box.
            _errorMessage.Location = overrideLocation ?? new(
                control.Left,
                control.Top + control.Height);
            _errorMessage.Visible = true;
            _errorTimer.Start();
            control.Focus();
        }

        private void ErrorTimer_Tick(object sender, EventArgs e)
        {
            ClearError();
        }
    }
}
