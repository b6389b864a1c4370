namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of providers that display error information for view elements.
	/// </summary>
	public interface IInfoProvider
	{
		/// <summary>
		/// Removes all displayed errors.
		/// </summary>
		void ClearErrors();

		/// <summary>
		/// Sets the error message of an element.
		/// </summary>
		void SetError(IViewElement element, string errorMessage);
	}
}
