using Dorrezo.Evlerio.Client.Services;
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Common.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    /// <summary>
    /// represents a service for importing printerprofiles of other clients
    /// </summary>
    public class PrinterProfileImportService : IPrinterProfileImportService
    {
        IPrinterProfileDataService _Service;
        object _SyncRoot = new object();

        /// <summary>
        /// constructor
        /// </summary>
        public PrinterProfileImportService()
            : this(Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrinterProfileDataService>())
        {
        }
       
        /// <summary>
        /// name of the current client
        /// </summary>
        public string ClientName
        {
            // The current client is identified by the data service's computer name.
            get { return _Service.ComputerName; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="service">IPrinterProfileDataService</param>
        public PrinterProfileImportService(IPrinterProfileDataService service)
        {
            Guard.ArgumentNotNull(service, "service");
            _Service = service;
        }

        /// <summary>
        /// gets all printerprofiles for a costcenter without selecting the profiles of the current client
        /// </summary>
        /// <param name="costCenterId">id of the costcenter</param>
        /// <param name="clientName">name of the client, profiles of this client should not be selected</param>
        /// <returns>System.Collections.Generic.IList</returns>
        public System.Collections.Generic.IList<ProfileData> GetAllProfileDataWithoutClientName(long costCenterId, string clientName)
        {
            // A null or empty client name returns null rather than every profile of the cost
            // center.
            if (string.IsNullOrEmpty(clientName))
                return null;
            // A new printing service is fetched for each call and disposed afterwards.
            using (IPrinterProfileService service = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
            {
                return service.GetAllProfileDataWithoutClientName(costCenterId, clientName);
            }
        }

        /// <summary>
        /// imports the given printerprofile with the formatprofiles from the given array for the given costcenter
        /// </summary>
        /// <param name="costCenterId">id of the costcenter</param>
        /// <param name="printerProfile">printerprofile which should be imported</param>
        /// <param name="formProfiles">array of formprofiles</param>
        /// <returns>ProfileData of the imported profile</returns>
        public ProfileData ImportPrintingSettings(long costCenterId, PrinterProfile printerProfile, FormProfile[] formProfiles)
        {
            Guard.ArgumentNotNull(printerProfile, "printerProfile");
            if (printerProfile == null)
                throw new ArgumentNullException("profile is null");
            ProfileData pd = null;
            // Imports through this instance run one at a time, and the refresh below belongs to
            // the same locked step.
            lock (_SyncRoot)
            {
                using (IPrinterProfileService service = Dorrezo.Common.Services.ServiceManager.GetService<IPrinterProfileService>())
                {
                    pd = service.ImportPrintingSettings(costCenterId, printerProfile, formProfiles);
                    // A null result throws before the refresh, so the client data is refreshed
                    // only after a successful import.
                    if (pd == null)
                        throw new ArgumentNullException("result of Import is not valid");
                    // The client's cached profile data for this cost center is reloaded so it
                    // includes the imported profiles.
                    _Service.RefreshClientProfileData(costCenterId);
                }
            }
            return pd;
        }

        /// <summary>
        /// description of the service
        /// </summary>
        public string Description
        {
            get { return SR.PrinterProfileImportServiceDescription; }
        }

        #region IService implementation

        /// <summary>
        /// initialze
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// name
        /// </summary>        
        public string Name
        {
            // ToString is not overridden here, so the name is the full type name.
            get { return ToString(); }
        }

        /// <summary>
        /// id of the service
        /// </summary>
        public Guid ServiceID
        {
            // A new Guid is built on every read, but from a constant string, so the ID never
            // changes.
            get { return new Guid("A40CC8AC-C802-48c3-A544-2291DC0010AE"); }
        }

        /// <summary>
        /// promot to close the service
        /// </summary>
        public void Shutdown()
        {
        }

        #endregion IService implementation
    }
}
