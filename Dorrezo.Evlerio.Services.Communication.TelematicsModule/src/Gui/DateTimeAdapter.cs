using System;

using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="UltraDateTimeEditor"/>.
	/// </summary>
	public class DateTimeAdapter : GenericAdapter<UltraDateTimeEditor>, IDateTimeElement, IViewElement
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="control"><see cref="Proxy{TControl}"/> for further information.</param>
		public DateTimeAdapter(UltraDateTimeEditor control)
			: base(control)
		{

		}

		/// <summary>
		/// The DateTime value of the editor.
		/// </summary>
		public DateTime DateTime
		{
			get
			{
				return Control.DateTime;
			}
			set
			{
				// Each setter goes through InvokeIfNeeded, so a value can be set from a background
				// thread.
				InvokeIfNeeded(() => { Control.DateTime = value; });
			}
		}

		/// <summary>
		/// The maximum date of the editor.
		/// </summary>
		public DateTime MaxDate
		{
			get
			{
				return Control.MaxDate;
			}
			set
			{
				// Only the setter is marshalled; reading MaxDate uses the control on the calling
				// thread.
				InvokeIfNeeded(() => { Control.MaxDate = value; });
			}
		}

		/// <summary>
		/// True if the editor can only be viewed. False if the editor can be edited.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return Control.ReadOnly;
			}
			set
			{
				// Unlike the other adapters, ReadOnly here is also set through InvokeIfNeeded.
				InvokeIfNeeded(() => { Control.ReadOnly = value; });
			}
		}

		/// <summary>
		/// The value of the editor. 
		/// </summary>
		public object Value
		{
			get
			{
				return Control.Value;
			}
			set
			{
				InvokeIfNeeded(() => { Control.Value = value; });
			}
		}
	}
}
