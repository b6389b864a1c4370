using System;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Focuses a form element by its id, switching to the page that holds it first; the name may
	/// instead be a page part name.
	/// </summary>
	internal sealed class FocusSpecificControlByNameViewOperation
    : ViewOperation
	{
		public FocusSpecificControlByNameViewOperation(string requestedControl)
		{
			_RequestedControlName = requestedControl;
		}

		protected override void OnPerformOperation(IForm form,
			IPresentationManager presentationManager)
		{
			Document document = form.FindAndCast<Document>(Filters.Document);
			try
			{
                // Let's look for the name of either a form element or a page
                FormElement foundElement = Array.Find(document.GetAllFormElements(),
                                 element =>element.Id.Equals(_RequestedControlName));

                Page newPage;
                if (foundElement != null)
                {
                    // We have found a _RequestedControl name with form element
                    newPage = FindParentPageByFormElement(foundElement);
                    // Re-renders only when the target page differs from the one shown, so focusing
                    // on the current page keeps the view as it is.
                    if ((newPage != null) &&
                        !ReferenceEquals(newPage, presentationManager.DisplayedPage))
                    {
                        // The visible-page position is stored, as in the by-number operation.
                        presentationManager.PageNumber = document.GetVisiblePageNumber(newPage);
                        presentationManager.RenderView(newPage);
                    }

                    // Focus is requested after any render, so that it lands on the control of the
                    // newly shown page.
                    presentationManager.FocusControl(foundElement);
                }
                else
                {
                     // The _RequestedControlName could be the name of a page
                    newPage = document.GetPageByPartName(_RequestedControlName);
                    if ((newPage != null) &&
                        !ReferenceEquals(newPage, presentationManager.DisplayedPage))
                    {
                        presentationManager.PageNumber = document.GetVisiblePageNumber(newPage);
                        presentationManager.RenderView(newPage);
                    }
                }
			}
			catch (ArgumentOutOfRangeException)
			{
				// Either switching to another client form while this one is empty
				// or this one was never loaded with a document.
				// In both cases, try to refresh manually.
				presentationManager.RefreshDisplayInformation();
			}
		}


        #region Private methods

        // Find parent page by form element
        private static Page FindParentPageByFormElement(Foundation.Component searchElement)
        {
            // Walks up through parents until a Page is found. If the chain ends without a page,
            // the next call's "as" cast yields null and dereferencing it throws.
            if (searchElement is Page)
            {
                return searchElement as Page;
            }
            return FindParentPageByFormElement(searchElement.Parent as Foundation.Component);
        }

        #endregion

        private readonly string _RequestedControlName;
	}
}
