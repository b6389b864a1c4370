using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
    /// <summary>
    /// Looks a page up by its overall number, then stores its position among the visible pages. For
    /// example, if page 3 follows a hidden page 2, the stored number is 2.
    /// </summary>
    internal sealed class DisplaySpecificPageByNumberViewOperation
    : ViewOperation
	{
		public DisplaySpecificPageByNumberViewOperation(int requestedPage)
		{
			_RequestedPage = requestedPage;
		}

		protected override void OnPerformOperation(IForm form,
			IPresentationManager presentationManager)
		{
			Document document = form.FindAndCast<Document>(Filters.Document);

			try
			{
				Page currentPage = presentationManager.DisplayedPage;
				// A number out of range throws ArgumentOutOfRangeException, caught below.
				Page newPage = document.GetPageByHumanNumber(_RequestedPage);

				if (newPage == currentPage)
					return;

				// Settings must be set up before the first render.
				if (currentPage == null)
					presentationManager.InitSettings(form);

				// This happens before PageNumber is set, so a lookup failure leaves the stored
				// number unchanged.
				int visiblePageNumber = document.GetVisiblePageNumber(newPage);
				presentationManager.PageNumber = visiblePageNumber;
				presentationManager.RenderView(newPage);
			}
			catch (System.ArgumentOutOfRangeException)
			{
				// Either switching to another client form while this one is empty
				// or this one was never loaded with a document.
				// In both cases, try to refresh manually.
				presentationManager.RefreshDisplayInformation();
			}
		}

		private readonly int _RequestedPage;
	}
}
