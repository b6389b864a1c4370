/*
 * Step control for importing printer profiles, exchanging one ProfileData item with the host and
 * raising AllowForward.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles {
    public interface IPrinterProfileImportControl {
		event EventHandler AllowForward;

		string ClientName { set; }

		/// <summary>
		/// Unlike the assistant control's list, this carries a single ProfileData item.
		/// </summary>
		ProfileData ControlInformation { get; set; }

		int ControlCount { get; set; }

		bool Visible { get; set; }

		bool Enabled { get; set; }

		DockStyle Dock { get; set; }
    }
}
