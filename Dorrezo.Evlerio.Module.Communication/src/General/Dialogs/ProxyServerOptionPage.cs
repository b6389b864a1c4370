/*
 * Shows the proxy settings from NetworkOptions.CurrentActive, copies every edit into
 * NetworkOptions.Temporary through the change handlers, and writes the control values back to
 * CurrentActive when ApplyChanges runs. UpdateState keeps the address, port and authentication
 * controls enabled only while the use-proxy box is checked, and the user name and password boxes
 * only while authentication is checked too. The constructor has to run InitializeComponent first,
 * because that is where the controls and their handlers are created.
 */
namespace Dorrezo.Evlerio.Module.Communication.General.Dialogs
{
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.UI;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps the page out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ProxyServerOptionPage : OptionPage
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox3;
        private CheckBox _cbProxyAuthentification;
        private CheckBox _cbProxyServerUse;
        private Label label9;
        private TextBox _tbProxyPassword;
        private Label label10;
        private TextBox _tbProxyUsername;
        private Label label11;
        private TextBox _tbProxyPort;
        private Label label12;
        private TextBox _tbProxyAddress;

        public ProxyServerOptionPage()
        {
            this.InitializeComponent();
            // Setting Checked and Text here fires the handlers wired in InitializeComponent only when
            // a value changes, so the shown values are copied into Temporary below as well.
            this._cbProxyServerUse.Checked = NetworkOptions.CurrentActive.ProxyUse;
            this._cbProxyAuthentification.Checked = NetworkOptions.CurrentActive.ProxyAuthRequired;
            this._tbProxyAddress.Text = NetworkOptions.CurrentActive.ProxyHost;
            // The integer port is shown as decimal text, so 8080 becomes "8080".
            this._tbProxyPort.Text = NetworkOptions.CurrentActive.ProxyPort.ToString();
            this._tbProxyUsername.Text = NetworkOptions.CurrentActive.ProxyAuthUser;
            this._tbProxyPassword.Text = NetworkOptions.CurrentActive.ProxyAuthPassword;
            NetworkOptions.Temporary.ProxyUse = this._cbProxyServerUse.Checked;
            NetworkOptions.Temporary.ProxyAuthRequired = this._cbProxyAuthentification.Checked;
            NetworkOptions.Temporary.ProxyHost = this._tbProxyAddress.Text;
            // The port is copied as the integer from CurrentActive rather than parsed back from
            // the text box.
            NetworkOptions.Temporary.ProxyPort = NetworkOptions.CurrentActive.ProxyPort;
            NetworkOptions.Temporary.ProxyAuthUser = this._tbProxyUsername.Text;
            NetworkOptions.Temporary.ProxyAuthPassword = this._tbProxyPassword.Text;
            // Runs last so the enabled states match the checkboxes just loaded.
            this.UpdateState();
        }

        /// <summary>
        /// The base runs first. The proxy-use flag is always stored, host, port and authentication
        /// only while the proxy is checked, and the credentials only when authentication is checked
        /// as well, so unchecked parts keep their earlier values in CurrentActive.
        /// </summary>
        protected override void ApplyChanges()
        {
            base.ApplyChanges();
            NetworkOptions.CurrentActive.ProxyUse = this._cbProxyServerUse.Checked;
            if (this._cbProxyServerUse.Checked)
            {
                NetworkOptions.CurrentActive.ProxyHost = this._tbProxyAddress.Text;
                try
                {
                    // Text such as "80a" or an empty box makes int.Parse throw, and the earlier
                    // port stays in place.
                    NetworkOptions.CurrentActive.ProxyPort = int.Parse(this._tbProxyPort.Text);
                }
                catch
                {
                    // The error is shown but the method goes on, so host and authentication
                    // settings are still applied.
                    MessageDialog.ShowError(this, SR.ProxyServerOptionPage_InvalidPort);
                }
                NetworkOptions.CurrentActive.ProxyAuthRequired = this._cbProxyAuthentification.Checked;
                if (this._cbProxyAuthentification.Checked)
                {
                    NetworkOptions.CurrentActive.ProxyAuthUser = this._tbProxyUsername.Text;
                    NetworkOptions.CurrentActive.ProxyAuthPassword = this._tbProxyPassword.Text;
                }
            }
        }

        private void _cbProxyAuthentification_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes the enabled states before the new flag is copied into Temporary.
            this.UpdateState();
            NetworkOptions.Temporary.ProxyAuthRequired = this._cbProxyAuthentification.Checked;
        }

        private void _cbProxyServerUse_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateState();
            NetworkOptions.Temporary.ProxyUse = this._cbProxyServerUse.Checked;
        }

        private void _tbProxyAddress_TextChanged(object sender, EventArgs e)
        {
            NetworkOptions.Temporary.ProxyHost = this._tbProxyAddress.Text;
        }

        private void _tbProxyPassword_TextChanged(object sender, EventArgs e)
        {
            NetworkOptions.Temporary.ProxyAuthPassword = this._tbProxyPassword.Text;
        }

        private void _tbProxyPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Parses on every keystroke, so clearing the box also lands in the catch.
                NetworkOptions.Temporary.ProxyPort = int.Parse(this._tbProxyPort.Text);
            }
            catch
            {
                MessageDialog.ShowError(this, SR.ProxyServerOptionPage_InvalidPort);
                // Restores the last valid port, so typing "80x" after "80" puts "80" back; this
                // raises TextChanged again, and that text parses.
                this._tbProxyPort.Text = NetworkOptions.Temporary.ProxyPort.ToString();
            }
        }

        private void _tbProxyUsername_TextChanged(object sender, EventArgs e)
        {
            NetworkOptions.Temporary.ProxyAuthUser = this._tbProxyUsername.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProxyServerOptionPage));
            this.groupBox3 = new GroupBox();
            this._cbProxyAuthentification = new CheckBox();
            this._cbProxyServerUse = new CheckBox();
            this.label9 = new Label();
            this._tbProxyPassword = new TextBox();
            this.label10 = new Label();
            this._tbProxyUsername = new TextBox();
            this.label11 = new Label();
            this._tbProxyPort = new TextBox();
            this.label12 = new Label();
            this._tbProxyAddress = new TextBox();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.groupBox3.Controls.Add(this._cbProxyAuthentification);
            this.groupBox3.Controls.Add(this._cbProxyServerUse);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this._tbProxyPassword);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this._tbProxyUsername);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this._tbProxyPort);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this._tbProxyAddress);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            resources.ApplyResources(this._cbProxyAuthentification, "_cbProxyAuthentification");
            this._cbProxyAuthentification.Name = "_cbProxyAuthentification";
            this._cbProxyAuthentification.UseVisualStyleBackColor = true;
            this._cbProxyAuthentification.CheckedChanged += new EventHandler(this._cbProxyAuthentification_CheckedChanged);
            resources.ApplyResources(this._cbProxyServerUse, "_cbProxyServerUse");
            this._cbProxyServerUse.Name = "_cbProxyServerUse";
            this._cbProxyServerUse.UseVisualStyleBackColor = true;
            this._cbProxyServerUse.CheckedChanged += new EventHandler(this._cbProxyServerUse_CheckedChanged);
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this._tbProxyPassword, "_tbProxyPassword");
            this._tbProxyPassword.Name = "_tbProxyPassword";
            this._tbProxyPassword.UseSystemPasswordChar = true;
            this._tbProxyPassword.TextChanged += new EventHandler(this._tbProxyPassword_TextChanged);
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this._tbProxyUsername, "_tbProxyUsername");
            this._tbProxyUsername.Name = "_tbProxyUsername";
            this._tbProxyUsername.TextChanged += new EventHandler(this._tbProxyUsername_TextChanged);
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            resources.ApplyResources(this._tbProxyPort, "_tbProxyPort");
            this._tbProxyPort.Name = "_tbProxyPort";
            this._tbProxyPort.TextChanged += new EventHandler(this._tbProxyPort_TextChanged);
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this._tbProxyAddress, "_tbProxyAddress");
            this._tbProxyAddress.Name = "_tbProxyAddress";
            this._tbProxyAddress.TextChanged += new EventHandler(this._tbProxyAddress_TextChanged);
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.groupBox3);
            base.Name = "ProxyServerOptionPage";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Recomputes which controls accept input from the two checkboxes.
        /// </summary>
        private void UpdateState()
        {
            bool enabled = this._cbProxyServerUse.Checked;
            this._tbProxyAddress.Enabled = enabled;
            this._tbProxyPort.Enabled = enabled;
            this._cbProxyAuthentification.Enabled = enabled;
            this._tbProxyUsername.Enabled = enabled;
            this._tbProxyPassword.Enabled = enabled;
            // With the proxy on and authentication off, address, port and the authentication box
            // stay enabled while user name and password are disabled.
            if (enabled)
            {
                bool _cbProxyAuthentificationChecked = this._cbProxyAuthentification.Checked;
                this._tbProxyUsername.Enabled = _cbProxyAuthentificationChecked;
                this._tbProxyPassword.Enabled = _cbProxyAuthentificationChecked;
            }
        }
    }
}
