/*
 * Shows the document's last page. Nothing happens when that page is already displayed, and
 * settings are initialized first if no page is shown yet.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
    internal class DisplayLastPageViewOperation
    : ViewOperation
	{
		protected override void OnPerformOperation(
			IForm form,
			IPresentationManager presentationManager)
		{
			Document document = form.FindAndCast<Document>(Filters.Document);

			Page page = presentationManager.DisplayedPage;
			if (page == document.LastPage)
				return;

			if (page == null)
                presentationManager.InitSettings(form);

			// The page number counts visible pages, so a document with 4 visible pages gets
			// PageNumber 4.
			presentationManager.PageNumber = form.VisiblePagesTotal;
			presentationManager.RenderView(document.LastPage);
		}
	}

}
