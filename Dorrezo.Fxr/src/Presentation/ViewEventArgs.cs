using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Transfers as a tuple the information needed when the visibality of a page changes.
	/// </summary>
	public class ViewEventArgs<TViewBaseControl> : EventArgs where TViewBaseControl : class
	{
		/// <summary>
		/// Initializes a new <see cref="ViewEventArgs{TViewBaseControl}"/> tuple with the specified view and settings.
		/// </summary>
		/// <param name="settings">
		/// The <see cref="ViewSettings"/> of the display involved in the <see cref="EventArgs"/>.
		/// </param>
	    /// <param name="view"></param>
	    public ViewEventArgs(TViewBaseControl view, ViewSettings settings)
		{
			// Gaurd
			Guard.ArgumentNotNull(view, "view");
			// Both values are required, so handlers can read View and Settings without null
			// checks.
			Guard.ArgumentNotNull(settings, "settings");

			_View = view;
			// The settings are held by reference. The manager passes its live ViewSettings, so
			// later page changes show through this property.
			_Settings = settings;
		}

		#region Public properties

		/// <summary>
		/// The view involved in the <see cref="EventArgs"/>.
		/// </summary>
		public TViewBaseControl View { get { return _View; } }

		/// <summary>
		/// The <see cref="ViewSettings"/> of the display involved in the <see cref="EventArgs"/>.
		/// </summary>
		public ViewSettings Settings { get { return _Settings; } }

		#endregion

		#region Private fields

		private readonly ViewSettings _Settings;
		private readonly TViewBaseControl _View;
		#endregion
	}
}
