/*
 * Declares the SOAP contract for printer profiles, form profiles and the profile settings tied to
 * them, mostly scoped by a cost center id and a client name. PrinterProfileServiceProxy implements
 * every member by passing the method name and arguments to Invoke and casting the first returned
 * value. The two remove methods return nothing and ignore the response. Only UpdateForm also has
 * an asynchronous, event-based variant, which exists on the proxy and not on this interface.
 */
namespace Dorrezo.Evlerio.Services.Printing.Contract {
    using System.Web.Services;
    using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
    
    
    /// <summary>
    /// The binding name and namespace are repeated on PrinterProfileServiceProxy, and all of its
    /// SOAP actions sit under this namespace.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="PrinterProfileServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IPrinterProfileService : System.IDisposable {
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData GetProfileDataByClient(long costCenterId, string clientName);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile GetFormProfile(long costCenterId, string clientName, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity uniqueFormName);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] GetFormProfilesByUniqueNames(long costCenterId, string clientName, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity[] uniqueFormNames);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[] GetPrinterProfiles(long costCenterId, string clientName);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] GetFormProfiles(long costCenterId, string clientName);
        
        /// <summary>
        /// The whole batch goes in one request. The proxy casts the first response value to long[]
        /// and returns it unchanged.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        long[] SavePrinterProfiles(long costCenterId, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[] profiles);
        
        [System.Web.Services.WebMethodAttribute()]
        void RemovePrinterProfiles(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile[] profile);
        
        /// <summary>
        /// As with SavePrinterProfiles, the batch goes in one request and the proxy returns the
        /// long[] response as received.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        long[] SaveFormProfiles(long costCenterId, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] profiles);
        
        [System.Web.Services.WebMethodAttribute()]
        void RemoveFormProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] profiles);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings GetProfileSettingsByFormUniqueName(long costCenterId, string clientName, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormIdentity formUniqueName);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings GetProfileSettingsByFormProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile profile);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings GetProfileSettingsByPrinterProfile(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile profile);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettings[] GetProfileSettingsByFormProfiles(Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] profiles);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData[] GetAllProfileDataWithoutClientName(long costCenterId, string clientName);

        /// <summary>
        /// Sends one printer profile together with an array of form profiles in a single request,
        /// scoped to the given cost center.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileData ImportPrintingSettings(long costCenterId, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.PrinterProfile printerProfile, Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.FormProfile[] formProfiles);

        /// <summary>
        /// The proxy also offers UpdateFormAsync, which creates its completion callback once,
        /// reuses it, and then raises UpdateFormCompleted. Reading Result in that event throws the
        /// stored error if the call failed or was cancelled. ValidFromNew is nullable, while
        /// ValidFromOrg must always be given.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        bool UpdateForm(string FormName, System.DateTime ValidFromOrg, System.Nullable<System.DateTime> ValidFromNew, string Locator);
    }
}
