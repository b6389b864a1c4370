/*
 * Wizard-style import view: a content panel, a title, four navigation events, and methods that set
 * which buttons are enabled and visible.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles {
    public interface IPrinterProfileImportView {
		Panel ContentPanel { get; }

		void SetTitle( string title );
		void Close();
		bool ValidateView();

		event System.EventHandler Forward;
		event System.EventHandler Backward;
    	event System.EventHandler Finish;
    	event System.EventHandler Next;

		/// <summary>
		/// Argument order is backward, forward, finish, next, the same order SetButtonsVisible
		/// uses.
		/// </summary>
		void SetButtonsEnabled(bool backwardEnabled, bool forwardEnabled, bool finishEnabled, bool nextEnabled);
    	void SetButtonsVisible(bool backwardVisible, bool forwardVisible, bool finishVisible, bool nextVisible);
    }
}
