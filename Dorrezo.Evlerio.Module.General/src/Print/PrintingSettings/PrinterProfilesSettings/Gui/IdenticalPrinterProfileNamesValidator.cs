/*
 * Checks one printer profile for a name clash. IsValid asks the printer profiles settings service
 * whether another profile has an identical name; on a clash it stores a message built from the
 * view element's text and reports the profile as invalid. Message returns whatever the last
 * failing IsValid call stored, and a passing call leaves that value untouched, so read it only
 * after IsValid returns false.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings.Gui
{
    /// <summary>
    ///     Validator for the identical profile names.
    /// </summary>
    public class IdenticalPrinterProfileNamesValidator : IElementValidator
    {
        private readonly IViewElement _Element;
        private readonly IPrinterProfilesSettingsService _Service;
        private readonly PrinterProfile _PrinterProfile;
        private string _Message;

        /// <summary>
        /// Resolves the settings service from ServiceManager; the second constructor takes the
        /// service directly.
        /// </summary>
        public IdenticalPrinterProfileNamesValidator(IViewElement element, PrinterProfile printerProfile)
            : this(element, printerProfile,
                   ServiceManager.GetService<IPrinterProfilesSettingsService>())
        {
        }

        public IdenticalPrinterProfileNamesValidator(IViewElement element,
                                                     PrinterProfile printerProfile,
                                                     IPrinterProfilesSettingsService service)
        {
            Guard.ArgumentNotNull(printerProfile, "printerProfile");
            Guard.ArgumentNotNull(element, "element");
            Guard.ArgumentNotNull(service, "service");
            _Element = element;
            _PrinterProfile = printerProfile;
            _Service = service;
        }

        #region IElementValidator Members

        public IViewElement Element
        {
            get { return _Element; }
        }

        public bool IsValid()
        {
            if(_Service.CheckExistIdenticalPrinterProfileNames(_PrinterProfile))
            {
                // The message is formatted with the element's text, not with a value read from the
                // profile.
                _Message = string.Format(SR.ProfileNameExistException, _Element.Text);
                return false;
            }

            return true;
        }

        public string Message
        {
            get { return _Message; }
        }

        #endregion
    }
}
