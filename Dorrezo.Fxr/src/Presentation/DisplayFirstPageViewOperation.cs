/*
 * Shows the document's first page and sets the page number to 1. Nothing happens when that page is
 * already displayed.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
	internal class DisplayFirstPageViewOperation
    : ViewOperation
	{
		protected override void OnPerformOperation(
			IForm form,
			IPresentationManager presentationManager)
		{
			Document document = form.FindAndCast<Document>(Filters.Document);

			Page page = presentationManager.DisplayedPage;
			if (page == document.FirstPage)
				return;

			// Settings are initialized only when no page is displayed yet, before the first
			// render.
			if (page == null)
			{
				presentationManager.InitSettings(form);
			}

			presentationManager.PageNumber = 1;
			presentationManager.RenderView(document.FirstPage);
		}
	}
}
