/*
 * Keeps per-user ePrescription settings in a property container found by the current user's ID and
 * a workstation path, and reads each value fresh from that container on every get. Each getter
 * also refreshes a cached backing field. Each setter first checks whether the value changed, then
 * writes the new value into a freshly fetched container, saves it through the property service,
 * and raises the static change event.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Module.Communication.Telematics
{
    /// <summary>
    /// User-specific options for ePrescription, that are stored in a user-workplace-dependent file.
    /// </summary>
    public class EPrescriptionOptions
    {
        private static ILog _Log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.Telematics.EPrescriptionOptions");

        /// <summary>
        /// Fallback for AvailableFunctions when no "Functions" entry is stored; it is stored and
        /// read back as its int value.
        /// </summary>
        private static EPrescriptionAction _DefaultAvailableFunctions = EPrescriptionAction.Check |
                EPrescriptionAction.Show |
                EPrescriptionAction.Delete |
                EPrescriptionAction.Dispense |
                EPrescriptionAction.DeleteOrphans;

        private static EPrescriptionAction _AvailableFunctions;
        private static bool _AttachXmlEntryFile;
        private static bool _SignPrescription;

        /// <summary>
        /// If enabled, the XMLEntryFile will be stored in an xml-file in addition to the display-version of
        /// the ePrescription.
        /// </summary>
        public static bool AttachXmlEntryFile
        {
            get
            {
                // Falls back to false when no "SaveXml" entry exists, and updates the cached field
                // that the setter compares against.
                _AttachXmlEntryFile = GetUserPropertyContainer().GetBoolean("SaveXml", false);
                return _AttachXmlEntryFile;
            }
            set
            {
                // Compares with the last value read or written; before any get the field is false,
                // so assigning false first saves nothing and raises no event.
                if (_AttachXmlEntryFile != value)
                {
                    _AttachXmlEntryFile = value;
                    IPropertyContainer container = GetUserPropertyContainer();
                    container.SetBoolean("SaveXml", value);
                    AppRuntime.PropertyService.SaveProperties(container);
                    OnEPrescriptionOptionsChanged(System.EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// If enabled, ePrescriptions and responses will be signed with the signature card.
        /// </summary>
        public static bool SignPrescription
        {
            get
            {
                // Falls back to true when nothing is stored.
                _SignPrescription = GetUserPropertyContainer().GetBoolean("SignPrescription", true);
                return _SignPrescription;
            }
            set
            {
                // Goes through the getter, so the comparison is against the stored value, and the
                // field is refreshed before the assignment.
                if (SignPrescription != value)
                {
                    _SignPrescription = value;
                    IPropertyContainer container = GetUserPropertyContainer();
                    container.SetBoolean("SignPrescription", value);
                    AppRuntime.PropertyService.SaveProperties(container);
                    OnEPrescriptionOptionsChanged(System.EventArgs.Empty);
                }
            }
        }
        public static EPrescriptionAction AvailableFunctions
        {
            get
            {
                // Flags are kept as a plain Int32 and cast back, so a stored combination is
                // restored bit for bit.
                _AvailableFunctions = (EPrescriptionAction)GetUserPropertyContainer().GetInt32("Functions",
                    (int)_DefaultAvailableFunctions);
                return _AvailableFunctions;
            }
            set
            {
                // The field holds the enum's zero value until the first get, so assigning zero
                // before any read is not saved.
                if (_AvailableFunctions != value)
                {
                    _AvailableFunctions = value;
                    IPropertyContainer container = GetUserPropertyContainer();
                    container.SetInt32("Functions", (int)value);
                    AppRuntime.PropertyService.SaveProperties(container);
                    OnEPrescriptionOptionsChanged(System.EventArgs.Empty);
                }
            }
        }
        public static event System.EventHandler EPrescriptionOptionsChanged;
        /// <summary>
        /// Keyed by the current user ID and a workstation path, so settings differ per user and
        /// workstation.
        /// </summary>
        private static IPropertyContainer GetUserPropertyContainer()
        {
            return Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath("/Communication/EPrescription/"), false);
        }
        private static void OnEPrescriptionOptionsChanged(System.EventArgs e)
        {
            if (EPrescriptionOptionsChanged != null)
            {
                // The sender is null because the event is static; every option change sends the
                // same empty arguments.
                EPrescriptionOptionsChanged(null, e);
            }
        }
    }
}
