/*
 * Decides whether the row selected in the printer profiles grid may be removed. IsValid rejects an
 * empty selection, a profile flagged as the standard laser or standard formular printer, and a
 * profile that the settings service reports as still having form assignments; it stores a message
 * only for the last two cases. Message runs IsValid again on every read, so it returns an empty
 * string while removal is allowed.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui
{
    /// <summary>
    /// Validator for the printer profiles table.
    /// </summary>
    public class PrinterProfileTableRemoveItemValidator : IElementValidator
    {
        private readonly IDataGridElement<PrinterProfileTableObject> _Element;
        private readonly IPrinterProfilesSettingsService _Service;
        private string _Message;

        public PrinterProfileTableRemoveItemValidator(IDataGridElement<PrinterProfileTableObject> element):
            this(element, ServiceManager.GetService<IPrinterProfilesSettingsService>())
        {
        }

        public PrinterProfileTableRemoveItemValidator(IDataGridElement<PrinterProfileTableObject> element,
            IPrinterProfilesSettingsService service)
        {
            Guard.ArgumentNotNull(element, "element");
            Guard.ArgumentNotNull(service, "service");
            _Element = element;
            _Service = service;
        }

        public IViewElement Element
        {
            get { return _Element; }
        }

        public bool IsValid()
        {
            // No selection fails without setting a message, so Message then returns the text
            // stored by an earlier failure, or null if nothing was stored.
            if (_Element.SelectedItem == null)
            {
                return false;
            }

            PrinterProfile profileToRemove = _Element.SelectedItem.GetPrinterProfile();

            // Standard profiles are checked first, so a standard profile that also has form
            // assignments reports the standard-profile message.
            if (profileToRemove.StandardPrinter == StandardPrinterType.StandardLaserPrinter ||
                profileToRemove.StandardPrinter == StandardPrinterType.StandardFormularPrinter)
            {
                _Message = string.Format(SR.NoRemoveStandardProfile, profileToRemove.PrinterProfileName);
                return false;
            }


            if (_Service.CheckExistFormAssingments(profileToRemove))
            {
                _Message = string.Format(SR.FormAssigningExistException, profileToRemove.PrinterProfileName);
                return false;
            }

            return true;
        }

        public string Message
        {
            get
            {
                // Because of this re-check, each read of Message queries the service again.
                if (IsValid())
                {
                    return string.Empty;
                }

                return _Message;
            }
        }
    }
}
