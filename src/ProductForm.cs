/*
 * Adds a new product or edits an existing one through one dialog. Passing a product fills the
 * fields from it and locks the code; passing none leaves them at their defaults. Save checks the
 * fields in a fixed order and stops at the first failure. It then adds or edits through
 * DB.Products and closes with DialogResult.OK only when that succeeds. Cancel works out whether
 * anything was entered or changed and hands that to CloseForm.
 */
using System;
using System.Windows.Forms;
using Jaltazo.DataLayer;

namespace Jaltazo.UI
{
    public partial class ProductForm : ErrorForm
    {
        /// <summary>
        /// Set by SaveAdd or SaveEdit, so after an OK result the caller reads the saved product
        /// here.
        /// </summary>
        public Product Product { get; private set; }

        /// <summary>
        /// Null in add mode; every add-versus-edit choice in the form tests it.
        /// </summary>
        private readonly Product _editItem;

        public ProductForm(Product product = null)
        {
            InitializeComponent();
            if (product != null)
            {
                _editItem = product;
                this.txtCode.Text = product.Code;
                // An existing product keeps its code, and the duplicate-code check in SaveAdd runs
                // only for new products.
                txtCode.ReadOnly = true;
                this.txtName.Text = product.Name;
                this.txtShortName.Text = product.ShortName;
                this.numProtein.Value = product.Protein;
                this.txtTexture.Text = product.Texture;
                this.txtBagColour.Text = product.BagColour;
                this.txtComment.Text = product.Comment;
                this.chkFlubenvet.Checked = product.Flubenvet;
                this.numListPrice.Value = product.ListPrice;
                this.Text = $"Edit ID{product.ID}: {product.Name}";
                this.ActiveControl = this.txtName;
            }
            else
            {
                this.Text = "Add new product";
            }
            this.AcceptButton = this.ctlSaveButtons.btnSave;
            this.CancelButton = this.ctlSaveButtons.btnCancel;
        }

        public bool SaveAdd()
        {
            // A code that already exists is refused before anything is built or written.
            if (DB.Products.Exists(txtCode.Text))
            {
                ShowError($"{txtCode.Text} already exists", txtCode);
                return false;
            }

            Product = new()
            {
                Code = this.txtCode.Text,
                Name = this.txtName.Text,
                ShortName = this.txtShortName.Text,
                Protein = this.numProtein.Value,
                Texture = this.txtTexture.Text,
                BagColour = this.txtBagColour.Text,
                Comment = this.txtComment.Text,
                Flubenvet = this.chkFlubenvet.Checked,
                ListPrice = this.numListPrice.Value,
            };

            var result = DB.Products.Add(Product);
            // Match yields true on success; on failure the user sees a general message and the
            // form stays open.
            return result
                .Match(true, 
                errors =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                    return false;
                });
        }

        public bool SaveEdit()
        {
            Product = UpdateModel();
            // If no field differs from the original, nothing is written and the save counts as a
            // success.
            if (Product.Equals(_editItem))
            {
                return true;
            }

            var result = DB.Products.Edit(Product);
            return result
                .Match(true,
                errors =>
                {
                    MessageBox.Show("Something went wrong, please try again.");
                    return false;
                });
        }
        
        /// <summary>
        /// Builds the edited product from a copy of the original, so the ID and the read-only code
        /// carry over and _editItem itself is left unchanged.
        /// </summary>
        private Product UpdateModel()
        {
            if (_editItem == null)
            {
                return Product.Empty;
            }

            var product = _editItem with { };
            product.Name = this.txtName.Text;
            product.ShortName = this.txtShortName.Text;
            product.Protein = this.numProtein.Value;
            product.Texture = this.txtTexture.Text;
            product.BagColour = this.txtBagColour.Text;
            product.Comment = this.txtComment.Text;
            product.Flubenvet = this.chkFlubenvet.Checked;
            product.ListPrice = this.numListPrice.Value;
            return product;
        }

        private void ChkFlubenvet_Paint(object sender, PaintEventArgs e)
        {
            var checkBox = (CheckBox)sender;

            if (checkBox.Focused)
            {
                // Draws a focus rectangle across the area being painted whenever the check box has
                // focus.
                ControlPaint.DrawFocusRectangle(e.Graphics, e.ClipRectangle, 
                    checkBox.ForeColor, checkBox.BackColor);
            }
        }

        private void CtlSaveButtons_Cancel(object sender, EventArgs e)
        {
            bool anyFormChanges() =>
                   !string.IsNullOrWhiteSpace(txtCode.Text)
                || !string.IsNullOrWhiteSpace(txtName.Text)
                || !string.IsNullOrWhiteSpace(txtShortName.Text)
                || numProtein.Value != decimal.Zero
                || !string.IsNullOrWhiteSpace(txtTexture.Text)
                || !string.IsNullOrWhiteSpace(txtBagColour.Text)
                || !string.IsNullOrWhiteSpace(txtComment.Text)
                || chkFlubenvet.Checked == true
                || numListPrice.Value != decimal.Zero;
            // In edit mode a change means the form differs from the original. In add mode it means
            // any field is non-blank or non-zero, e.g. a Protein of 12 with everything else empty
            // still counts.
            var anyChanges = _editItem != null ? !_editItem.Equals(UpdateModel()) : anyFormChanges();
            CloseForm(anyChanges);
        }

        private void CtlSaveButtons_Save(object sender, EventArgs e)
        {
            ClearError();
            // Checks run top to bottom and only the first failure is shown, e.g. a blank Name
            // together with a Protein of 120 reports only the Name.
            if (string.IsNullOrWhiteSpace(txtCode.Text))
            {
                ShowError("Code cannot be blank", txtCode);
            }
            else if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                ShowError("Name cannot be blank", txtName);
            }
            else if (string.IsNullOrWhiteSpace(txtShortName.Text))
            {
                ShowError("Short Name cannot be blank", txtShortName);
            }
            else if (numProtein.Value < 0m)
            {
                ShowError("Protein % must be at least 0%", numProtein);
            }
            else if (numProtein.Value > 100m)
            {
                ShowError("Protein % cannot be over 100%", numProtein);
            }
            else if (string.IsNullOrWhiteSpace(txtTexture.Text))
            {
                ShowError("Texture cannot be blank", txtTexture);
            }
            else if (string.IsNullOrWhiteSpace(txtBagColour.Text))
            {
                ShowError("Bag Colour cannot be blank", txtBagColour);
            }
            else if (this.numListPrice.Value < 0m)
            {
                ShowError("List Price must be greater than £0.00", numListPrice);
            }
            else if (numListPrice.Value > 5_000m)
            {
                ShowError("List Price must be less than £5,000.00", numListPrice);
            }
            else if (_editItem == null && SaveAdd() || _editItem != null && SaveEdit())
            {
                // Reached only when the matching save returned true: SaveAdd when there is no
                // original, SaveEdit when there is one. && binds tighter than ||, so only one of
                // them runs.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Selecting characters 0 to 10 covers a displayed value of up to ten characters, so typing
        /// replaces it.
        /// </summary>
        private void Numeric_Focus(object sender, EventArgs e)
        {
            ((NumericUpDown)sender).Select(0, 10);
        }

        private void Text_Focus(object sender, EventArgs e)
        {
            var textBox = (TextBox)sender;

            // Selecting all the text on focus lets typing replace the current value.
            textBox.SelectionStart = 0;
            textBox.SelectionLength = textBox.Text.Length;
        }
    }
}
