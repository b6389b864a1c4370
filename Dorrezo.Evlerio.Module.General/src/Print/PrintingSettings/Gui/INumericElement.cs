/*
 * View element holding a number.
 */
using Dorrezo.Evlerio.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
	public interface INumericElement : IViewElement
	{
		/// <summary>
		/// Nullable, so the value can also be empty.
		/// </summary>
		decimal? Value { get; set; }
	}
}
