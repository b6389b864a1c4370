using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Asks for one value under the given caption and label. A password is masked; a numeric or
	/// percentage value can be confirmed only while it reads as a number. Value holds what was
	/// entered once the dialog closes with OK.
	/// </summary>
	public class InputDialog : Form
	{
		private readonly TextBox _Input;
		private readonly Button _OkButton;
		private readonly DialogInputType _Type;

		public InputDialog(DialogInputType type, string caption, string label)
			: this(type, caption, label, string.Empty)
		{
		}

		public InputDialog(DialogInputType type, string caption, string label, string defaultValue)
		{
			_Type = type;
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 80);

			Label inputLabel = new Label { Text = label, Location = new Point(12, 15), AutoSize = true };
			_Input = new TextBox { Location = new Point(150, 12), Width = 198, Text = defaultValue ?? string.Empty, UseSystemPasswordChar = type == DialogInputType.password };
			_OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 45) };
			Button cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(273, 45) };

			Controls.AddRange(new Control[] { inputLabel, _Input, _OkButton, cancelButton });
			AcceptButton = _OkButton;
			CancelButton = cancelButton;
			_Input.TextChanged += delegate { _OkButton.Enabled = IsValid(); };
			_OkButton.Enabled = IsValid();
		}

		/// <summary>
		/// The text entered.
		/// </summary>
		public string Value
		{
			get { return _Input.Text; }
		}

		private bool IsValid()
		{
			if (_Type != DialogInputType.numeric && _Type != DialogInputType.percentage)
				return true;
			double number;
			return double.TryParse(_Input.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out number);
		}
	}
}
