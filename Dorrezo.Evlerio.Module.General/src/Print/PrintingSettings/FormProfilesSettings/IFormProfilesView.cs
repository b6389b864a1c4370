/*
 * Top-level form-profile view that combines the details area, the table and the forms list, and
 * offers message boxes and closing.
 */
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
	public interface IFormProfilesView
    {
        IViewElement GroupBoxAdapter { get; }
		IFormProfileDetailsArea DetailsArea { get; }
		IFormProfilesTable Table { get; }
        IFormProfilesSelectionList Forms { get; }

        void RefreshView();
        /// <summary>
        /// The returned DialogResult tells the caller which button was chosen. The yes/no/cancel
        /// variant also allows Cancel.
        /// </summary>
        DialogResult ShowYesNoMessage(string infoMessage);
        DialogResult ShowYesNoCancelMessage(string infoMessage);
		void ShowErrorMessage( string errorMessage );

		void CloseView(CommandEventArgs args);
	}
}
