namespace Dorrezo.Evlerio.Client.Services
{
    using System;
	using System.Collections.Generic;
    using System.Windows.Forms;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Evlerio.Beo.Sdkv;
    using Dorrezo.Common.Services;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;

    /// <summary>
    /// Service to deal with sdkv stuff
    /// </summary>
	public partial interface ISdkvService : IService, ICommonService
	{
		#region Properties

		/// <summary>
		/// List of valid Fk4113 values
		/// </summary>
		List<string> ValidFK4113Values {get;}
		#endregion
		
	}

    /// <summary>
    /// Identifying methods based on KV and Quartal
    /// </summary>
    [Dorrezo.Common.Security.Dac]
    public partial interface ISdkvService
    {
        /// <summary>
        /// Checks whether the MFR "neutral" is visible by Kv und quartal
        /// </summary>
        /// <param name="kv">KV</param>
        /// <param name="dateInQuartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>true - if neutral is visibile by kv and quartal, false neutral not visible (Kv und quartal dependend)</returns>
        bool CatalogForQuartalInserted(string kv, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// Checks whether the MFR "neutral" is visible by Kv (for current quartal)
        /// </summary>
        /// <param name="kv">KV</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>true - if neutral is visibile by kv, false neutral not visible (Kv und quartal dependend)</returns>
        bool CatalogInserted(string kv, IWin32Window winContext);

        /// <summary>
        /// checks whether timestamp is required (by kv and quartal)
        /// </summary>
        /// <param name="kv">the kv</param>
        /// <param name="dateInQuartal">a date in the quartal to check (for example the current date)</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>true - timestamp is required for the selected quartal/kv</returns>
        bool TimeStampRequiredForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// checks whether timestamp is required (by kv for the current quartal)
        /// </summary>
        /// <param name="kv">the kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>true - timestamp is required for the selected quartal/kv</returns>
        bool TimeStampRequired(string kv, IWin32Window winContext);

        /// <summary>
        /// Gets the dkm bmae usage for the selected kv und dateInQuartal
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="dateInQuartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the dkmbmaeusage for the selected kv and quartal</returns>
        DkmBmaeUsage GetDkmBmaeUsageForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// Gets dkm bmae usage for the selected kv and the current quartal
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the dkmbmaeusage for the selected kv</returns>
        DkmBmaeUsage GetDkmBmaeUsage(string kv, IWin32Window winContext);

        /// <summary>
        /// gets the dkm ego usage by kv and quartal
        /// </summary>
        /// <param name="kv">the active kv</param>
        /// <param name="dateInQuartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the dkmegousage for the selected kv and quartal</returns>
        DkmEgoUsage GetDkmEgoUsageForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// gets the dkm ego usage by kv and for the  current quartal
        /// </summary>
        /// <param name="kv">the active kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the dkmegousage for the selected kv and quartal</returns>
        DkmEgoUsage GetDkmEgoUsage(string kv, IWin32Window winContext);

        /// <summary>
        /// checks whether the gnr is used for the selected kv and quartal
        /// </summary>
        /// <param name="kv">the kv</param>
        /// <param name="dateInQuartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>true - if the gnr is used for the selected kv and quartal</returns>
        bool UsePseudoGNRForQuartal(string kv, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// checks whether the gnr is used for the selected kv 
        /// </summary>
        /// <param name="kv">the kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>true - if the gnr is used for the selected kv</returns>
        bool UsePseudoGNR(string kv, IWin32Window winContext);

        /// <summary>
        /// returns the pseudognr list for the selectec kv and a quartal
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="dateInquartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>a dictionary containing pairs of gnr and kv for the selected kv and quartal</returns>
        Dictionary<string, string> GetPseudoGnrListForQuartal(string kv, DateTime dateInquartal, IWin32Window winContext);

        /// <summary>
        /// returns the pseudognr list for the selectec kv 
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>a dictionary containing pairs of gnr and kv for the selected kv and quartal</returns>
        Dictionary<string, string> GetPseudoGnrList(string kv, IWin32Window winContext);

        /// <summary>
        /// gets the valid ktab values for the selected kv and quartal (and showactivestufedquartal)
        /// </summary>
        /// <param name="kv">the kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>valid ktab values for the selected kv and quartal</returns>
        Ktab[] GetValidKtabs(string kv, IWin32Window winContext);

        /// <summary>
        /// gets the valid ktab values for the selected kv and quartal (and showactivestufedquartal)
        /// </summary>
        /// <param name="kv">the selected Kv</param>
        /// <param name="dateInQartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>valid ktab values for the selected kv and quartal</returns>
        Ktab[] GetValidKtabsForQuartal(string kv, DateTime dateInQartal, IWin32Window winContext);

        /// <summary>
        /// gets valid schein untergruppe-subgroup for the selected kv und quartal (and showactivestufedquartal)
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>all valid subgroups for the selected kv und quartal</returns>
        Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinUnterGruppe(string kv, IWin32Window winContext);

        /// <summary>
        /// gets valid schein untergruppe-subgroup for the selected kv
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="dateInquartal">date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>all valid subgroups for the selected kv und quartal</returns>
        Dictionary<ScheinUntergruppe, List<AbrechnungsGebiet>> GetValidScheinUnterGruppeForQuartal(string kv, DateTime dateInquartal, IWin32Window winContext);

        /// <summary>
        /// gets the valid personkrieses for the selected kv, the selected ktgroup ans ast current quartal
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="ktGroup">the selected ktgroup</param>
        /// <param name="ktab">the ktab</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the personkreis for the selected kv, the selected ktgroup ans ast current quartal</returns>
        PersonenKreis[] GetAdditionalData4123(string kv, string ktGroup, string ktab, IWin32Window winContext);

        /// <summary>
        /// gets the  additional dat group for the selected kv, the selected ktgroup for the selected quartal
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="ktGroup">the selected ktgroup</param>
        /// <param name="ktab">the ktab</param>
        /// <param name="dateInQuartal">the date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the  additional data group for the selected kv, the selected ktgroup for the selected quartal</returns>
        AdditionalDataGroup GetAdditionalDataGroupForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// Gets the 4124 additional data for ukv
        /// </summary>
        /// <param name="kv">The selected kv</param>
        /// <param name="ktGroup">The selected groupt</param>
        /// <param name="ktab">the ktab</param>
        /// <param name="winContext">The owner</param>
        /// <returns></returns>
        AdditionalData4124Spec GetAdditionalData4124(string kv, string ktGroup, string ktab, IWin32Window winContext);

        /// <summary>
        /// gets the additional data 4125 spec for the selected kv, the selected ktgroup for the selected quartal
        /// </summary>
        /// <param name="kv">the selected kv</param>
        /// <param name="ktGroup">the selected ktgroup</param>
        /// <param name="ktab">the ktab</param>
        /// <param name="dateInQuartal">the date in quarter</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>the additional data 4125 spec for the selected kv, the selected ktgroup for the selected quartal</returns>
        AdditionalData4125Spec GetAdditionalData4125ForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// Gets the additional data 4125 spec for a given kv, ktgroup and ktab
        /// </summary>
        /// <param name="kv">kv for which valid datapackages should be used</param>
        /// <param name="ktGroup">ktgroup for which valid datapackages should be used</param>
        /// <param name="ktab">ktab for which valid datapackages should be used</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>valid datapackages for the selected kv, ktgroup and ktab</returns>
        AdditionalData4125Spec GetAdditionalData4125(string kv, string ktGroup, string ktab, IWin32Window winContext);

        /// <summary>
        /// gets list of not allowed datapackages for the selected kv, ktgroup and ktab and quartal
        /// </summary>
        /// <param name="kv">kv for which valid datapackages should be used</param>
        /// <param name="ktGroup">ktgroup for which valid datapackages should be used</param>
        /// <param name="ktab">ktab for which valid datapackages should be used</param>
        /// <param name="dateInQuartal">the date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>not allowed datapackages for the selected kv, ktgroup and ktab and quartal</returns>
        ScheinType[] GetNonValidDataPackagesForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// gets list of not allowed datapackages for the selected kv, ktgroup and ktab 
        /// </summary>
        /// <param name="kv">kv for which valid datapackages should be used</param>
        /// <param name="ktGroup">ktgroup for which valid datapackages should be used</param>
        /// <param name="ktab">ktab for which valid datapackages should be used</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>not allowed datapackages for the selected kv, ktgroup and ktab</returns>
        ScheinType[] GetNonValidDataPackages(string kv, string ktGroup, string ktab, IWin32Window winContext);

        /// <summary>
        /// gets the not valid muster fr types for the selected kv, ktgroup and ktab and quartal
        /// </summary>
        /// <param name="kv">kv for which valid müfrs should be used</param>
        /// <param name="ktGroup">ktgroup for which valid müfrs should be used</param>
        /// <param name="ktab">ktab for which valid müfrs should be used</param>
        /// <param name="dateInQuartal">the date in quartal</param>
        /// <param name="winContext">the owner window</param>
        /// <returns>not valid muster FR types for the selected kv, ktgroup and ktab and quartal</returns>
        InsurantTypes[] GetNonValidMfrTypesforQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal, IWin32Window winContext);
        
        /// <summary>
        /// gets the not valid MFR types for the selected kv, ktgroup and ktab 
        /// </summary>
        /// <param name="kv">kv for which valid müfrs should be used</param>
        /// <param name="ktGroup">ktgroup for which valid müfrs should be used</param>
        /// <param name="ktab">ktab for which valid müfrs should be used</param>
        /// <param name="winContext">The owner window</param>
        /// <returns>not valid MFR types for the selected kv, ktgroup and ktab</returns>
        InsurantTypes[] GetNonValidMfrTypes(string kv, string ktGroup, string ktab, IWin32Window winContext);

        /// <summary>
        /// gets the allowed ktabs for the selected kv, ktgroup, dp and müfr
        /// </summary>
        /// <param name="kv">kv</param>
        /// <param name="ktGroup">ktgroup</param>
        /// <param name="scheinType">dp</param>
        /// <param name="insurantType">müfr</param>
        /// <param name="winContext">The owner window</param>
        /// <returns>allowed ktabs for the selected kv, ktgroup, dp and müfr</returns>
        Ktab[] GetAllowedKtabs(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, IWin32Window winContext);

        /// <summary>
        /// gets the allowed ktabs for the selected kv, ktgroup, dp and müfr and quartal
        /// </summary>
        /// <param name="kv">kv</param>
        /// <param name="ktGroup">ktgroup</param>
        /// <param name="scheinType">dp</param>
        /// <param name="insurantType">müfr</param>
        /// <param name="dateInQuartal">the date in quartal</param>
        /// <param name="winContext">The owner window</param>
        /// <returns>allowed ktabs for the selected kv, ktgroup, dp and müfr and quartal</returns>
        Ktab[] GetAllowedKtabsForQuartal(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, DateTime dateInQuartal, IWin32Window winContext);

        /// <summary>
        /// checks whether the quartal is ukv or okv for the selected kv
        /// </summary>
        /// <param name="kv">The kv</param>
        /// <param name="dateTime">The date in quartal</param>
        /// <param name="winContex">The owner window</param>
        /// <returns>true okv or ukv is valid, false for the selected kv and quartal</returns>
        bool IsOkvOrUkvValid(string kv, DateTime dateTime, IWin32Window winContex);

        /// <summary>
        /// checks whether the quartal is ukv for the selected kv
        /// </summary>
        /// <param name="kv">The kv</param>
        /// <param name="dateTime">The date in quartal</param>
        /// <param name="winContex">The owner window</param>
        /// <returns>true ukv is valid, false for the selected kv and quartal</returns>
        bool IsUkvValid(string kv, DateTime dateTime, IWin32Window winContex);

        /// <summary>
        /// checks whether the quartal is okv for the selected kv
        /// </summary>
        /// <param name="kv">The kv</param>
        /// <param name="dateTime">The date in quartal</param>
        /// <param name="winContex">The owner window</param>
        /// <returns>true okv is valid, false for the selected kv and quartal</returns>
        bool IsOkvValid(string kv, DateTime dateTime, IWin32Window winContex);

        /// <summary>
        /// gets all okvs for a ukv. ONLY usable for selectable UKV!!
        /// </summary>
        /// <param name="kvNr">the kv number</param>
        /// <param name="dateTime">the date in quartal</param>
        /// <param name="winContex">The owner window</param>
        /// <returns>all okvs for a ukv. null if no okv exists</returns>
        UKV2OKV GetUkv2Okv(int kvNr, DateTime dateTime, IWin32Window winContex);

        /// <summary>
        /// gets all ukvs for type ukv and a specific okv. ONLY usable for selectable UKV!!
        /// </summary>
        /// <param name="okv">the okv</param>
        /// <param name="dateTime">the date in quartal</param>
        /// <returns>all kovs of type ukv for the selceted okv. null if no kv exists</returns>
        UKV2OKV[] GetAllUkvForOkv(string okv, DateTime dateTime);

    }
}
