using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// The text box of the password dialogs: what is typed is shown masked.
	/// </summary>
	[ToolboxItem(false)]
	public class PasswordTextBox : TextBox
	{
		/// <summary>
		/// Masks the input with the system's password character (the dialogs call it after
		/// InitializeComponent, so the designer's settings cannot turn the masking off).
		/// </summary>
		public void UpdatePasswordChar()
		{
			UseSystemPasswordChar = true;
		}
	}
}
