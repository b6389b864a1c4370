/*
 * Asks for a KVConnect PIN and closes with OK only once at least four characters, not all
 * whitespace, are entered. The text is then handed out as a SecureString. Constructor arguments
 * are kept in fields and applied to the controls in the Load handler. The hint box's expanded
 * state is copied back into ShowHinweis whenever the user toggles it, so the caller can read that
 * choice after the dialog closes.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    public partial class KVConnectPinbox : Form
    {
        private bool _showHinweis = true;
        private string _accountMsg = null;

        public KVConnectPinbox()
        {
            this.InitializeComponent();
            this.PopulateHinweisBox();
        }

        public KVConnectPinbox(bool showHinweis) : this(showHinweis, null)
        {
        }

        /// <summary>
        /// this() runs first, so the controls and hint text exist before the fields are set. The
        /// fields take effect only at Load.
        /// </summary>
        public KVConnectPinbox(bool showHinweis, string accountMessage)
            : this()
        {
            _accountMsg = accountMessage;
            _showHinweis = showHinweis;
        }

        public SecureString Pin
        {
            get
            {
                // Each read builds a new SecureString from the current box text, so every caller
                // gets its own instance to dispose.
                SecureString securePin = new SecureString();

                string txt = this.passwordBox.Text;
                for (int i = 0; i < txt.Length; i++)
                {
                    char chr = txt[i];
                    securePin.AppendChar(chr);
                }

                return securePin;
            }
        }

        public bool ShowHinweis
        {
            get
            {
                return _showHinweis;
            }
            set
            {
                _showHinweis = value;
            }
        }

        public string AccountMessage
        {
            get
            {
                return _accountMsg;
            }
            set
            {
                _accountMsg = value;
            }
        }

        private void PopulateHinweisBox()
        {
            // The starting colour and font are saved so that later text can return to them. Each
            // SelectionFont or SelectionColor change applies to the text appended after it, which
            // makes the middle sentence bold and the warning clause red.
            Color btmColor = rtbHinweis.SelectionColor;
            Font defFont = this.rtbHinweis.SelectionFont;

            this.rtbHinweis.AppendText("Die Eingabe einer PIN ist erforderlich. ");
            this.rtbHinweis.SelectionFont = new Font(defFont, FontStyle.Bold);
            this.rtbHinweis.AppendText("Bei der ersten Verwendung geben Sie bitte eine beliebige Zeichenfolge ein (min. 4 Zeichen); diese wird als PIN gesetzt ");
            this.rtbHinweis.SelectionFont = new Font(defFont, FontStyle.Regular);
            this.rtbHinweis.AppendText("und ist danach für alle weiteren Vorgänge gültig.\n");
            this.rtbHinweis.SelectionColor = Color.Red;
            this.rtbHinweis.AppendText("Sie wird nicht lokal gespeichert und kann daher nicht wiederhergestellt werden");
            this.rtbHinweis.SelectionColor = btmColor;
            this.rtbHinweis.AppendText(", wenn sie verlorengeht(!).Bitte notieren Sie sich daher ggf.die PIN.");
        }
        
        private bool ValidatePassword(string password)
        {
            // "abcd" passes, while "abc" and "    " fail. The PIN label turns red on failure and
            // back to the normal colour on success.
            bool isValid = !string.IsNullOrWhiteSpace(password) && password.Length >= 4;
            
            if (isValid)
            {
                lblPinLabel.ForeColor = SystemColors.ControlText;
                return true;
            }

            lblPinLabel.ForeColor = Color.Red;
            return false;
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            var isValid = ValidatePassword(this.passwordBox.Text);

            // When the check fails, the dialog stays open with no message, and only the red label
            // shows the problem.
            if (isValid)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void egbHinweis_ExpandedStateChanged(object sender, EventArgs e)
        {
            _showHinweis = this.egbHinweis.Expanded;
        }

        private void KVConnectPinbox_Load(object sender, EventArgs e)
        {
            this.lblAccountContent.Text = _accountMsg;
            bool hasAccount = !string.IsNullOrWhiteSpace(_accountMsg);
            
            // If the account message is null or blank, both account labels are hidden.
            this.lblAccountLabel.Visible = hasAccount;
            this.lblAccountContent.Visible = hasAccount;

            this.egbHinweis.Expanded = _showHinweis;
        }
    }
}
