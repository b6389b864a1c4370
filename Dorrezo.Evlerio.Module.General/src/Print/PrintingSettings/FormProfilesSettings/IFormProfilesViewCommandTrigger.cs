/*
 * Command handlers for the form-profile view. Each has the (sender, CommandEventArgs) shape so it
 * can be attached to a command event.
 */
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
	public interface IFormProfilesViewCommandTrigger
	{
		void SaveFormProfile( object sender, CommandEventArgs args );
		void RemoveFormProfile( object sender, CommandEventArgs args );
		void CreateFormProfile( object sender, CommandEventArgs args );
		void RefreshProfiles( object sender, CommandEventArgs args );
		void EditFormProfile( object sender, CommandEventArgs args );
		void CancelView( object sender, CommandEventArgs args );
	}
}
