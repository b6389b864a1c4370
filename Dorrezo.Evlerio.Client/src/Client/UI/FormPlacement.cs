using System;
using System.Windows.Forms;
namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Form placement utility functions.
	/// </summary>
	internal static class FormPlacement
	{
		/// <summary>
		/// Restores a form to a given placement.
		/// </summary>
		/// <param name="form">Form whose placement you want to restore.</param>
		/// <param name="placementInfo">Form placement. This parameter should be a WINDOWPLACEMENT structure obtained with a call to SaveFormPlacement()</param>
		public static void RestoreFormPlacement(Form form, object placementInfo)
		{
			// Accessing form.Handle below creates the window if it does not exist yet.
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			if (placementInfo == null)
			{
				// A null placement, such as a failed save returns, leaves the form as it is.
				return;
			}
			// Retrieve the form's placement and show command state.
			NativeMethods.WINDOWPLACEMENT placement = (NativeMethods.WINDOWPLACEMENT) placementInfo;
			// The length must equal the structure size, 44 bytes, or Windows rejects the call, so
			// it is reset whatever the stored value held.
			placement.length = 44;
			NativeMethods.SetWindowPlacement(form.Handle, ref placement);
		}


		/// <summary>
		/// Saves the current placement of a form.
		/// </summary>
		/// <param name="form">Form whose placement you want to save.</param>
		public static object SaveFormPlacement(Form form)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}
			NativeMethods.WINDOWPLACEMENT info = new NativeMethods.WINDOWPLACEMENT();
			info.length = 44;
			if (NativeMethods.GetWindowPlacement(form.Handle, ref info))
			{
				// The boxed structure is meant to be passed back unchanged to
				// RestoreFormPlacement.
				return info;
			}
			return null;
		} // SaveFormPlacement


	} // FormPlacement
}
