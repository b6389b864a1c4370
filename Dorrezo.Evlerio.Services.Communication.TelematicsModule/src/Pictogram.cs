using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
	/// <summary>
	/// Small picture in the detail controls that shows where an entry came from; hovering over it
	/// shows its tool tip.
	/// </summary>
	public class Pictogram : PictureBox
	{
		private readonly System.Windows.Forms.ToolTip _ToolTipProvider = new System.Windows.Forms.ToolTip();
		private string _ToolTip;

		/// <summary>
		/// The text shown when the mouse rests on the picture.
		/// </summary>
		public string ToolTip
		{
			get { return _ToolTip; }
			set
			{
				_ToolTip = value;
				_ToolTipProvider.SetToolTip(this, value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_ToolTipProvider.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
