using Dorrezo.Common;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Presentation
{
	/// <summary>
	/// Facilitates common view operations through a fixed number of instances
	/// and through a class hierchy.
	/// </summary>
	public abstract class ViewOperation
	{
		#region Public static singleton access

		/// <summary>
		/// A <see cref="ViewOperation"/> identifying a display next page operation.
		/// </summary>
		public static readonly ViewOperation DisplayNextPage = new DisplayNextPageViewOperation();

		/// <summary>
		/// A <see cref="ViewOperation"/> identifying a display previous page operation.
		/// </summary>
		public static readonly ViewOperation DisplayPreviousPage = new DisplayPreviousPageViewOperation();

		/// <summary>
		/// A <see cref="ViewOperation"/> identifying a display first page operation.
		/// </summary>
		public static readonly ViewOperation DisplayFirstPage = new DisplayFirstPageViewOperation();

		/// <summary>
		/// A <see cref="ViewOperation"/> identifying a display last page operation.
		/// </summary>
		public static readonly ViewOperation DisplayLastPage = new DisplayLastPageViewOperation();
		/// <summary>
		/// A <see cref="ViewOperation"/> identifying a view closing operation.
		/// </summary>
		public static readonly ViewOperation CloseActiveView = new CloseActiveViewViewOperation();

		/// <summary>
		/// Creates a <see cref="ViewOperation"/> identifying a display a specific page operation.
		/// </summary>
		/// <param name="pageNumber">
		/// The page number of the page to render.
		/// </param>
		/// <returns>
		/// A view operation.
		/// </returns>
		public static ViewOperation DisplayPage(int pageNumber)
		{
			// Each call creates a new instance, unlike the shared static operations, and the
			// number is not checked here.
			return new DisplaySpecificPageByNumberViewOperation(pageNumber);
		}

		/// <summary>
		/// Creates a <see cref="ViewOperation"/> identifying a display a specific page by page display number operation.
		/// </summary>
		/// <param name="humanPageNumber">
		/// The page display number for the page to render.
		/// </param>
		/// <returns>
		/// A view operation.
		/// </returns>
		public static ViewOperation DisplayPageByHumanNumber(int humanPageNumber)
		{
			// Takes the page display number, as opposed to the number taken by DisplayPage.
			return new DisplaySpecificPageByHumanNumberViewOperation(humanPageNumber);
		}

		/// <summary>
		/// Creates a <see cref="ViewOperation"/> identifying a focus a specific control operation.
		/// </summary>
		/// <param name="controlName"> The name of the control to focus.</param>
		/// <returns> A view operation.</returns>
		public static ViewOperation FocusControl(string controlName)
		{
			// A new instance is created per call, and the name is not checked here.
			return new FocusSpecificControlByNameViewOperation(controlName);
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Both arguments are checked here, so OnPerformOperation overrides can rely on a non-null
		/// form and manager.
		/// </summary>
		internal void PerformOperation(IForm form, IPresentationManager presentationManager)
		{
			// Guard
			Guard.ArgumentNotNull(form, "form");
			Guard.ArgumentNotNull(presentationManager, "presentationManager");

			// Run concrete implementation
			OnPerformOperation(form, presentationManager);
		}

		/// <summary>
		/// Invoked when the concrete implementation is to be run.
		/// </summary>
		/// <param name="form">
		/// The fxr form.
		/// </param>
		/// <param name="presentationManager">
		/// The presentation manager corresponding to the <paramref name="form"/>.
		/// </param>
		protected abstract void OnPerformOperation(IForm form, IPresentationManager presentationManager);
		#endregion
	}
}
