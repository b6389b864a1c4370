using System;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of views generated from an Resourceeditor.
	/// </summary>
	public interface IEditorView : IDisposable
	{
		/// <summary>
		/// Shows the view modally.
		/// </summary>
		System.Windows.Forms.DialogResult ShowDialog();
	}
}
