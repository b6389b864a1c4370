namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Properties of a gradient panel.
	/// </summary>
	public enum GradientPanelProperty
	{
		GradientStartColor,
		GradientEndColor,
		GradientBandStartColor,
		GradientBandEndColor,
		/// <summary>
		/// Unlike the colour entries before it, this names an on/off setting.
		/// </summary>
		Animated
	}
}
