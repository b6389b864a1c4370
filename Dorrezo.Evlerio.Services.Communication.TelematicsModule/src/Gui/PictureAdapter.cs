using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using System.Drawing;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="Pictogram"/>.
	/// </summary>
	public class PictureAdapter : GenericAdapter<Pictogram>, IPictureElement, IViewElement
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="control"><see cref="Proxy{TControl}"/> for further information.</param>
		public PictureAdapter(Pictogram control)
			: base(control)
		{

		}

		/// <summary>
		/// The image of the picture box.
		/// </summary>
		public Image Image
		{
			get { return Control.Image; }
			set
			{
				// Only writes are marshalled; the getters read the control on the calling thread.
				InvokeIfNeeded(() => { Control.Image = value; });
			}
		}

		/// <summary>
		/// The tooltip to show for the picture box.
		/// </summary>
		public string ToolTip
		{
			get { return Control.ToolTip; }
			set
			{
				// A null tooltip is passed through as is, which EmptyDetail relies on.
				InvokeIfNeeded(() => { Control.ToolTip = value; });
			}
		}
	}
}
