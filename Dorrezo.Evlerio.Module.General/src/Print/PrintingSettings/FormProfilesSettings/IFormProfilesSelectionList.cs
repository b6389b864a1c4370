/*
 * Selection list of form identities shown through a toolbox element, loaded by FillControl.
 */
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;


namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    public interface IFormProfilesSelectionList
    {
		IToolBoxElement<FormIdentity> ToolBoxControl { get; }

        void FillControl();
    }
}
