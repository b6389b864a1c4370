/*
 * Closes the presentation manager's active view when one exists; otherwise it does nothing.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
	internal class CloseActiveViewViewOperation
        : ViewOperation
	{
		protected override void OnPerformOperation(IForm form,
			IPresentationManager presentationManager)
		{
			if (presentationManager.HasActiveView)
				presentationManager.CloseView();
		}
	}
}
