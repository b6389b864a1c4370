/*
 * Contract for one step control in a printer-profile assistant. It receives the client name,
 * reports whether its data is valid, raises AllowForward, and hands its PrinterProfile list to the
 * host.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants {
    public interface IPrinterProfileAssistantControl {
		event EventHandler AllowForward;

		/// <summary>
		/// Set-only, so the control can receive the name but callers can't read it back.
		/// </summary>
		string ClientName { set; }

		bool HasValidData { get; }

		List<PrinterProfile> ControlInformation { get; }

		int ControlCount { get; set; }

		bool Visible { get; set; }

		bool Enabled { get; set; }

		DockStyle Dock { get; set; }
    }
}
