namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of ElementValidator.
	/// </summary>
	public interface IElementValidator
	{
		/// <summary>
		/// The validated element or elements.
		/// </summary>
		IViewElement Element { get;  }
		
		/// <summary>
		/// Errormessage of the validation result.
		/// </summary>
		string Message { get; }
		
		/// <summary>
		/// Checks whether the validated element or elements is a valid data source.
		/// </summary>
		/// <returns>True if the value is valid otherwise false.</returns>
		bool IsValid();
	}
}
