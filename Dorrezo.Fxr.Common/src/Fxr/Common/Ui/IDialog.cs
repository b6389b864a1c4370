using System;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of dialog whose return value is 
	/// represented by a <see cref="System.Windows.Forms.DialogResult"> System.Windows.Forms.DialogResult</see>
	/// </summary>
	public interface IDialog : IDisposable
	{
		/// <summary>
		/// Show the dialog modal.
		/// </summary>
		System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner);

		/// <summary>
		/// Dialog destroy event.
		/// </summary>
		event EventHandler Disposed;

	}
}
