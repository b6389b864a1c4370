/*
 * Names the three kinds of validation: selected item, removal and whole view.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
	public enum ValidatingType
	{
		ValidateSelectedItem,
		ValidateRemoving,
		ValidateView
	}
}
