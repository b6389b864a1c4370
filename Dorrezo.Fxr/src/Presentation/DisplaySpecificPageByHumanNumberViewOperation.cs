using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Moves the view to a page given by its position among the visible pages only.
	/// </summary>
	internal sealed class DisplaySpecificPageByHumanNumberViewOperation
    : ViewOperation
	{
		public DisplaySpecificPageByHumanNumberViewOperation(int requestedPage)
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
				// An out-of-range number surfaces as ArgumentOutOfRangeException, handled below.
				Page newPage = document.GetVisiblePageByHumanNumber(_RequestedPage);

				// Requesting the page already shown renders nothing.
				if (newPage == currentPage)
					return;

				// Nothing has been shown yet, so the view settings must be set up before the first
				// render.
				if (currentPage == null)
					presentationManager.InitSettings(form);

				// The page number is stored before rendering, so that handlers reacting to the
				// render see the new number.
				presentationManager.PageNumber = _RequestedPage;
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
