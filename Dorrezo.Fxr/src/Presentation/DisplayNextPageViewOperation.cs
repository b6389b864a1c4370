using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
    internal sealed class DisplayNextPageViewOperation
    : ViewOperation
	{
		protected override void OnPerformOperation(
			IForm form,
			IPresentationManager presentationManager)
		{
			Document document = form.FindAndCast<Document>(Filters.Document);

			Page page = presentationManager.DisplayedPage;
			// Without a page on display there is nothing to step from, and settings are never set
			// up here.
			if (page == null)
                return;

			// Invisible pages are stepped over, as on the way back.
			Page nextPage = document.GetFollowingPage(page);
			while (nextPage != null && !nextPage.Visible)
				nextPage = document.GetFollowingPage(nextPage);
			// Stepping past the last visible page does nothing.
			if (nextPage == null)
				return;

			// The number counts visible pages, so it is bumped by one.
			presentationManager.PageNumber += 1;
			presentationManager.RenderView(nextPage);
		}
	}
}
