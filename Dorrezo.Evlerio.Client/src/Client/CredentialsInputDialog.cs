using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client
{
	/// <summary>
	/// Asks for a user name and a password under the given caption. Credentials holds what was
	/// entered once the dialog closes with OK.
	/// </summary>
	public class CredentialsInputDialog : Form
	{
		private readonly TextBox _UserName;
		private readonly TextBox _Password;

		public CredentialsInputDialog(string caption)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 110);

			Label userLabel = new Label { Text = "Benutzername:", Location = new Point(12, 15), AutoSize = true };
			_UserName = new TextBox { Location = new Point(110, 12), Width = 198 };
			Label passwordLabel = new Label { Text = "Passwort:", Location = new Point(12, 45), AutoSize = true };
			_Password = new TextBox { Location = new Point(110, 42), Width = 198, UseSystemPasswordChar = true };
			Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 75) };
			Button cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(233, 75) };

			Controls.AddRange(new Control[] { userLabel, _UserName, passwordLabel, _Password, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		public NetworkCredential Credentials
		{
			get { return new NetworkCredential(_UserName.Text, _Password.Text); }
		}
	}
}
