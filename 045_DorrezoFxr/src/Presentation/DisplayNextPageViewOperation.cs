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

			Page nextPage = document.GetFollowingPage(page);
			// Stepping past the last page does nothing.
			if (nextPage == null)
				return;

			// The number is bumped by one, so it only stays correct if GetFollowingPage returns
			// the next counted page.
			presentationManager.PageNumber += 1;
			presentationManager.RenderView(nextPage);
		}
	}
}
