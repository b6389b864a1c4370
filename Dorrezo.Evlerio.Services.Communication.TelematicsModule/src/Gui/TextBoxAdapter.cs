using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="TextBox"/>.
	/// </summary>
	public class TextBoxAdapter : GenericAdapter<TextBox>, ITextBoxElement, IViewElement
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="control"><see cref="Proxy{TControl}"/> for further information.</param>
		public TextBoxAdapter(TextBox control)
			: base(control)
		{

		}

		/// <summary>
		/// True if the text box can only be viewed. False if the text box can be edited.
		/// </summary>
		public bool ReadOnly
		{
			// ReadOnly is read and written directly on the control, without InvokeIfNeeded.
			get { return Control.ReadOnly; }
			set { Control.ReadOnly = value; }
		}

		/// <summary>
		/// The value of the text box.
		/// </summary>
		public string Value
		{
			get
			{
				return Control.Text;
			}
			set
			{
				// Only the setter marshals to the UI thread; the getter reads Text on the calling
				// thread.
				InvokeIfNeeded(() => { Control.Text = value; });
			}
		}
	}
}
