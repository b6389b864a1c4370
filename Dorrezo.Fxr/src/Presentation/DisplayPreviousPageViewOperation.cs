/*
 * Steps the display back to the nearest earlier visible page and decreases the page number by one.
 * Nothing happens when no page is shown or no earlier visible page exists.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
    internal sealed class DisplayPreviousPageViewOperation
    : ViewOperation

	{
		protected override void OnPerformOperation(
			IForm form,
			IPresentationManager presentationManager)
		{
			Document document = form.FindAndCast<Document>(Filters.Document);

			Page page = presentationManager.DisplayedPage;
			if (page == null)
				return;

			Page previousPage = GetPreviousPage(document, page);
			if (previousPage == null)
				return;

			presentationManager.PageNumber -= 1;
			presentationManager.RenderView(previousPage);
		}

        /// <summary>
        /// Walks backwards from currentPage, skipping invisible pages. For example, from page 4
        /// with page 3 hidden, it returns page 2; it returns null once it passes the start.
        /// </summary>
        private static Page GetPreviousPage(Document document,
                                            Page currentPage)
        {
            Page returnPage;
            do
            {
               returnPage = document.GetPreviousPage(currentPage);
               currentPage = returnPage;
            } while (returnPage != null && !returnPage.Visible);
            return returnPage;
        }
	}
}
