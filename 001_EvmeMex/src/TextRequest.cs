/*
 * A small dialog asking for one line of text, with its caption and prompt set by the constructor.
 * When AlphaNumericValidation is on, the text is checked on Enter and when the box validates. OK
 * only takes effect for non-empty text. The caller reads the result with GetText.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class TextRequest : Form
    {
        private bool AlphaNumericValidation;

        public TextRequest(string HeaderText, string RequestText, bool AlphaNumericValidation)
        {
            InitializeComponent();
            this.Text = HeaderText;
            lblText.Text = RequestText;
            this.AlphaNumericValidation = AlphaNumericValidation;
        }

        private void textIN_Validating(object sender, CancelEventArgs e)
        {
            // Another handler has already refused the text, so there is nothing more to check.
            if (e.Cancel) return;
            // A dialog being cancelled closes whatever the text.
            if (DialogResult == DialogResult.Cancel) return;

            if (AlphaNumericValidation)
            {
                if (Validations.isAlphanumeric(this.textIN.Text) == false)
                {
                    MessageBox.Show(strings.VALIDATION_CATEGORY_NAME);
                    e.Cancel = true;
                }
            }
        }

        private void TextRequest_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is handled here only when validation is on. On failure, focus returns to the
            // box so the user can correct the text.
            if (e.KeyChar == 13 && AlphaNumericValidation) //Enter key
            {
                if (Validations.isAlphanumeric(this.textIN.Text) == true)
                {
                    UserAccepted();
                }
                else
                {
                    textIN.Focus();
                }
            }

            if (e.KeyChar == 27) //Escape key
            {
                // DialogResult is set before Close so the caller sees Cancel.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        public string GetText()
        {
            return textIN.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UserAccepted();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void UserAccepted()
        {
            // With empty text, DialogResult stays unset and the dialog stays open. Setting it to
            // OK closes a form shown with ShowDialog.
            if (textIN.Text == "") return;
            this.DialogResult = DialogResult.OK;
        }
    }
}
