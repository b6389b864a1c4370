namespace Dorrezo.Evlerio.Client.Dialogs
{
	/// <summary>
	/// Members are lower case and are matched by name, so renaming one changes how the dialog
	/// behaves.
	/// </summary>
	public enum DialogInputType : int
	{
		text,
		percentage,
		numeric,
		multipercentage,
		password,
		/// <summary>The name the form runtime uses for numeric.</summary>
		Numeric = numeric
	}
}
