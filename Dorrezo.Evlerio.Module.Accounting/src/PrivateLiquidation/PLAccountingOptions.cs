/*
 * Stores and reads private liquidation accounting options per cost center through the
 * application's property service, and notifies listeners when one changes. Each getter opens the
 * cost-center property container for the given id, reads one key with a fixed default, copies the
 * result into a static field and returns it. Each setter reads the current stored value first.
 * Only when the new value differs does it write the value into a newly fetched container, save
 * that container and raise PLAccountingOptionsChanged. The static fields are shared by all cost
 * centers and hold whatever value was last read or written.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary>
    /// Handles system options.
    /// </summary>
    public static class PLAccountingOptions
    {
        #region Property path constants

        /// <summary>
        /// Relative paths that the helper methods below turn into UNC paths before asking the
        /// property service for a container.
        /// </summary>
        private const string PropertyPLAccountingSystemPath = "/System/PLAccounting/";
        private const string PropertyPLAccountingCostCenterPath = "/CostCenter/PLAccounting/";
        private const string PropertyPLAccountingUserPath = "/User/PLAccounting/";
        /// <summary>
        /// Key names inside the cost-center container, passed to the typed Get and Set calls.
        /// </summary>
        private const string PropertyInvoiceNrFormat = "InvoiceNrFormat";      
        private const string PropertyDuePeriod = "DuePeriod";
        private const string PropertyNumberOfInvoiceCopies = "NumberOfInvoiceCopies";
        private const string PropertyPrintToManager = "PrintToManager";

        /// <summary>
        /// Keys prefixed PVS live in the same cost-center container and follow the same get and set
        /// pattern as the invoice keys.
        /// </summary>
        private const string PropertyPVSMemberShipNo = "PVSMemberShipNo";
        private const string PropertyPVSExportPath = "PVSExportPath";
        private const string PropertyPVSFilePrefix = "PVSFilePrefix";
        private const string PropertyPVSFileExtension = "PVSFileExtension";
        private const string PropertyPVSVolumeName = "PVSVolumeName";
        private const string PropertyPVSEncoding = "PVSEncoding";

        #endregion

        #region Private fields

        /// <summary>
        /// Shared by every cost center: after getDuePeriod(5) and then getDuePeriod(7), _DuePeriod
        /// holds cost center 7's value. Nothing in the methods shown reads these fields back; each
        /// getter returns a freshly read value.
        /// </summary>
        private static string _InvoiceNrFormat; 
        private static int _DuePeriod;
        private static int _NumberOfInvoiceCopies;
        private static bool _PrintToManager;

        private static string _PVSMemberShipNo;
        private static string _PVSExportPath;
        private static string _PVSFilePrefix;
        private static string _PVSFileExtension;
        private static string _PVSVolumeName;
        private static string _PVSEncoding;

        #endregion

        /// <summary>
        /// Uses owner id 0 with a workstation-scoped path built from the system path.
        /// </summary>
        private static IPropertyContainer GetSystemPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(PropertyPLAccountingSystemPath), false);
        }

        /// <summary>
        /// The cost center id is the owner id, so each cost center keeps its own set of these keys.
        /// </summary>
        private static IPropertyContainer GetCostCenterPropertyContainer(long costCenterId)
        {
            return AppRuntime.PropertyService.GetPropertyContainer(costCenterId, UncPathHelper.BuildDbsUncPath(PropertyPLAccountingCostCenterPath), false);
        }

        private static IPropertyContainer GetUserPropertyContainer()
        {
            // Owner id is the current user's ID, taken after casting CurrentUser to Party.
            return AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(PropertyPLAccountingUserPath), false);
        }

        #region Events

        /// <summary>
        /// Raised with a null sender and EventArgs.Empty, so handlers cannot tell which option or
        /// which cost center changed.
        /// </summary>
        public static event EventHandler PLAccountingOptionsChanged;

        #endregion

        #region Public methods

        /// <summary>
        /// Returns an empty string when the key has never been stored.
        /// </summary>
        public static string getInvoiceNrFormat(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            _InvoiceNrFormat = pc.GetString(PropertyInvoiceNrFormat, String.Empty);

            return _InvoiceNrFormat;
        }

        /// <summary>
        /// Each setter compares against the value stored for this cost center. If that value
        /// equals the new one, nothing is saved and no event is raised.
        /// </summary>
        public static void setInvoiceNrFormat(long costCenterId, string value)
        {
            // Compares against the stored value read through the getter, which also refreshes the
            // static field. String inequality compares contents, so passing null when nothing is
            // stored differs from the empty default and does get saved.
            if (getInvoiceNrFormat(costCenterId) != value)
            {
                _InvoiceNrFormat = value;
                // A new container is fetched for writing instead of reusing the one the getter
                // read.
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyInvoiceNrFormat, value);
                // The event is raised only after the save returns, so a handler that reads the
                // option sees the new value.
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static int getDuePeriod(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Defaults to 30 when unset. The setter stores any int, with no range check.
            _DuePeriod = pc.GetInt32(PropertyDuePeriod, 30);

            return _DuePeriod;
        }

        public static void setDuePeriod(long costCenterId, int value)
        {
            // Setting 30 on a cost center with no stored value matches the default, so nothing is
            // saved and the key stays unset.
            if (getDuePeriod(costCenterId) != value)
            {
                _DuePeriod = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetInt32(PropertyDuePeriod, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static int getNumberOfInvoiceCopies(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Defaults to 0 when unset.
            _NumberOfInvoiceCopies = pc.GetInt32(PropertyNumberOfInvoiceCopies, 0);

            return _NumberOfInvoiceCopies;
        }

        public static void setNumberOfInvoiceCopies(long costCenterId, int value)
        {
            if (getNumberOfInvoiceCopies(costCenterId) != value)
            {
                _NumberOfInvoiceCopies = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetInt32(PropertyNumberOfInvoiceCopies, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static bool getPrintToManager(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Defaults to false when unset.
            _PrintToManager = pc.GetBoolean(PropertyPrintToManager, false);

            return _PrintToManager;
        }

        public static void setPrintToManager(long costCenterId, bool value)
        {
            // Setting false on a cost center with no stored value is treated as no change.
            if (getPrintToManager(costCenterId) != value)
            {
                _PrintToManager = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetBoolean(PropertyPrintToManager, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static string getPVSMemberShipNo(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Returns an empty string when unset.
            _PVSMemberShipNo = pc.GetString(PropertyPVSMemberShipNo, String.Empty);

            return _PVSMemberShipNo;
        }

        public static void setPVSMemberShipNo(long costCenterId, string value)
        {
            // Same pattern as setInvoiceNrFormat: no save and no event when the stored value
            // already matches.
            if (getPVSMemberShipNo(costCenterId) != value)
            {
                _PVSMemberShipNo = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyPVSMemberShipNo, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static string getPVSExportPath(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Returns an empty string when unset. No path validation happens here or in the
            // setter.
            _PVSExportPath = pc.GetString(PropertyPVSExportPath, String.Empty);

            return _PVSExportPath;
        }

        public static void setPVSExportPath(long costCenterId, string value)
        {
            if (getPVSExportPath(costCenterId) != value)
            {
                _PVSExportPath = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyPVSExportPath, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static string getPVSFilePrefix(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Defaults to "PV". Example: with the key unset, getPVSFilePrefix returns "PV", so
            // setPVSFilePrefix(id, "PV") finds no difference and saves nothing.
            _PVSFilePrefix = pc.GetString(PropertyPVSFilePrefix, "PV");

            return _PVSFilePrefix;
        }

        public static void setPVSFilePrefix(long costCenterId, string value)
        {
            if (getPVSFilePrefix(costCenterId) != value)
            {
                _PVSFilePrefix = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyPVSFilePrefix, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static string getPVSFileExtension(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Defaults to "DAT" when unset, with no leading dot added.
            _PVSFileExtension = pc.GetString(PropertyPVSFileExtension, "DAT");

            return _PVSFileExtension;
        }

        public static void setPVSFileExtension(long costCenterId, string value)
        {
            if (getPVSFileExtension(costCenterId) != value)
            {
                _PVSFileExtension = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyPVSFileExtension, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static string getPVSVolumeName(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // Returns an empty string when unset.
            _PVSVolumeName = pc.GetString(PropertyPVSVolumeName, String.Empty);

            return _PVSVolumeName;
        }

        public static void setPVSVolumeName(long costCenterId, string value)
        {
            if (getPVSVolumeName(costCenterId) != value)
            {
                _PVSVolumeName = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyPVSVolumeName, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        public static Encoding getPVSEncoding(long costCenterId)
        {
            IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
            // The cache field holds the stored encoding name, not the resolved Encoding.
            _PVSEncoding = pc.GetString(PropertyPVSEncoding, String.Empty);

            // A null or empty name falls through to the Latin-1 default. Any other name goes to
            // Encoding.GetEncoding, which throws for a name it does not recognize.
            if (!String.IsNullOrEmpty(_PVSEncoding))
                return Encoding.GetEncoding(_PVSEncoding);

            return Encoding.GetEncoding("iso-8859-1"); // Default file export is Latin1, aka iso-8859-1
        }

        public static void setPVSEncoding(long costCenterId, string value)
        {
            // The change check is against the name stored for this cost center, read without
            // resolving it, so a bad stored name can still be replaced.
            if (GetCostCenterPropertyContainer(costCenterId).GetString(PropertyPVSEncoding, String.Empty) != value)
            {
                // Only the name string is cached and stored. It is not checked here, so a bad name
                // fails only when getPVSEncoding later resolves it.
                _PVSEncoding = value;
                IPropertyContainer pc = GetCostCenterPropertyContainer(costCenterId);
                pc.SetProperty(PropertyPVSEncoding, value);
                AppRuntime.PropertyService.SaveProperties(pc);
                // Raised through the same shared event as every other option change.
                OnPLAccountingOptionsChanged(EventArgs.Empty);
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Passes null as the sender because the class is static. When no handler is subscribed,
        /// nothing happens.
        /// </summary>
        static void OnPLAccountingOptionsChanged(EventArgs e)
        {
            if (PLAccountingOptionsChanged != null)
            {
                PLAccountingOptionsChanged(null, e);
            }
        }

        #endregion
    }
}
