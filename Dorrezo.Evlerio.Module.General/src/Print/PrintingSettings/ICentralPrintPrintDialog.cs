/*
 * Disposable print dialog that receives printer profiles and exposes the chosen form profiles.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
	public interface ICentralPrintPrintDialog : IDisposable
	{
		PrinterProfile[] PrinterProfiles { set; }
		DialogResult ShowDialog();
		FormProfile[] SelectedFormProfiles { get; set; }
	}
}
