/*
 * Disposable service for the form print dialog: reads printer profiles, finds form profiles for a
 * form identity, and builds profile settings from a chosen profile.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
	public interface IFormPrintDialogService : IService, IDisposable
	{
		PrinterProfile[] GetPrinterProfiles();
		FormProfile[] GetAllFormProfilesByIdentity(FormIdentity formIdentity);
		FormProfile GetDefaultFormProfileByIdentity(FormIdentity formIdentity);
		ProfileSettings CreateProfileSettingsByFormProfile(FormProfile profile);
	}
}
