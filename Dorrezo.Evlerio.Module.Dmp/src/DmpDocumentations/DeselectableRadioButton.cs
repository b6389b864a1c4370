using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
	/// <summary>
	/// Special RadioButton that can also be deselected after selection
	/// </summary>
	[ToolboxItem(false)]
	public class DeselectableRadioButton : RadioButton
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public DeselectableRadioButton()
			: base()
		{
		}

		/// <summary>
		/// Overwrite Remove and add functionality
		/// </summary>
		/// <param name="e">Click event</param>
		protected override void OnClick(EventArgs e)
		{
			MouseEventArgs me = e as MouseEventArgs;
			if (me != null)
			{
				// A click released outside the button still raises OnClick, so it is ignored and
				// the state stays unchanged.
				if (!this.ClientRectangle.Contains(me.Location))
				{
					return;
				}
			}

			// The state is read before the base click, which would otherwise leave a checked
			// button checked.
			bool oldValue = this.Checked;
			base.OnClick(e);
			if (oldValue)
			{
				this.Checked = false;
			}
		}
	}
}
