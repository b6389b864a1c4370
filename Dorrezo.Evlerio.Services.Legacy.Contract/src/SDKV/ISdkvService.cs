/*
 * Declares a SOAP contract of lookups keyed by a kv string: whether catalogue data are present,
 * time-stamp and usage settings, pseudo GNR lists, valid and allowed Ktabs, Schein subgroups,
 * additional-data specifications, and kv validity checks. No member takes an object to store; each
 * returns data for the strings, dates, ints and enum values passed in. Most lookups come in pairs,
 * one taking only the kv and a ForQuartal twin that also takes a DateTime inside the quarter; the
 * undated form takes no date, so the implementation picks its period.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Collections;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Sdkv;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.SDKV
{
  /// <summary>
  /// Like the Leistung binding, this one claims Basic Profile 1.1, which requires unique operation
  /// names, so the dated variants cannot be overloads of the undated ones.
  /// </summary>
  [System.Web.Services.WebServiceBindingAttribute(Name = "SdkvServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
  public interface ISdkvService : IDisposable
  {
    [System.Web.Services.WebMethodAttribute()]
    bool CatalogForQuartalInserted(string kv, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    bool CatalogInserted(string kv);

    [System.Web.Services.WebMethodAttribute()]
    bool TimeStampRequiredForQuartal(string kv, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    bool TimeStampRequired(string kv);

    [System.Web.Services.WebMethodAttribute()]
    DkmBmaeUsage GetDkmBmaeUsageForQuartal(string kv, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    DkmBmaeUsage GetDkmBmaeUsage(string kv);

    [System.Web.Services.WebMethodAttribute()]
    DkmEgoUsage GetDkmEgoUsageForQuartal(string kv, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    DkmEgoUsage GetDkmEgoUsage(string kv);

    [System.Web.Services.WebMethodAttribute()]
    bool UsePseudoGNRForQuartal(string kv, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    bool UsePseudoGNR(string kv);

    [System.Web.Services.WebMethodAttribute()]
    DictionaryWrapper<string, string> GetPseudoGnrListForQuartal(string kv, DateTime dateInquartal);

    [System.Web.Services.WebMethodAttribute()]
    DictionaryWrapper<string, string> GetPseudoGnrList(string kv);

    [System.Web.Services.WebMethodAttribute()]
    Ktab[] GetValidKtabs(string kv);

    [System.Web.Services.WebMethodAttribute()]
    Ktab[] GetValidKtabsForQuartal(string kv, DateTime dateInQartal);

    /// <summary>
    /// The result maps each ScheinUntergruppe to a List of AbrechnungsGebiet, wrapped in
    /// DictionaryWrapper since XmlSerializer cannot serialize IDictionary types.
    /// </summary>
    [System.Web.Services.WebMethodAttribute()]
    DictionaryWrapper<ScheinUntergruppe, System.Collections.Generic.List<AbrechnungsGebiet>> GetValidScheinUnterGruppe(string kv);

    [System.Web.Services.WebMethodAttribute()]
    DictionaryWrapper<ScheinUntergruppe, System.Collections.Generic.List<AbrechnungsGebiet>> GetValidScheinUnterGruppeForQuartal(string kv, DateTime dateInquartal);

    /// <summary>
    /// The additional-data lookups narrow the kv by ktGroup and ktab; 4123 and 4124 exist only
    /// undated and the group lookup only dated, so the usual pairing does not hold for them.
    /// </summary>
    [System.Web.Services.WebMethodAttribute()]
    PersonenKreis[] GetAdditionalData4123(string kv, string ktGroup, string ktab);

    [System.Web.Services.WebMethodAttribute()]
    AdditionalData4124Spec GetAdditionalData4124(string kv, string ktGroup, string ktab);

    [System.Web.Services.WebMethodAttribute()]
    AdditionalData4125Spec GetAdditionalData4125ForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    AdditionalDataGroup GetAdditionalDataGroupForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    AdditionalData4125Spec GetAdditionalData4125(string kv, string ktGroup, string ktab);

    [System.Web.Services.WebMethodAttribute()]
    ScheinType[] GetNonValidDataPackagesForQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    ScheinType[] GetNonValidDataPackages(string kv, string ktGroup, string ktab);

    [System.Web.Services.WebMethodAttribute()]
    InsurantTypes[] GetNonValidMfrTypesforQuartal(string kv, string ktGroup, string ktab, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    InsurantTypes[] GetNonValidMfrTypes(string kv, string ktGroup, string ktab);

    /// <summary>
    /// GetAllowedKtabs narrows further than GetValidKtabs: beyond the kv it also takes the ktGroup,
    /// ScheinType and InsurantTypes to filter by.
    /// </summary>
    [System.Web.Services.WebMethodAttribute()]
    Ktab[] GetAllowedKtabsForQuartal(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType, DateTime dateInQuartal);

    [System.Web.Services.WebMethodAttribute()]
    Ktab[] GetAllowedKtabs(string kv, string ktGroup, ScheinType scheinType, InsurantTypes insurantType);

    /// <summary>
    /// UkvValid and IsUkvValid have the same signature but are separate operations;
    /// IsOkvOrUkvValid, IsUkvValid and IsOkvValid each check one kv at the given DateTime.
    /// </summary>
    [System.Web.Services.WebMethodAttribute()]
    bool UkvValid(string kv, DateTime dateTime);

    [System.Web.Services.WebMethodAttribute()]
    bool IsOkvOrUkvValid(string kv, DateTime dateTime);

    [System.Web.Services.WebMethodAttribute()]
    bool IsUkvValid(string kv, DateTime dateTime);

    [System.Web.Services.WebMethodAttribute()]
    bool IsOkvValid(string kv, DateTime dateTime);

    /// <summary>
    /// GetUkv2Okv is the only lookup taking the kv as an int, kvNr, and returns one mapping, while
    /// GetAllUkvForOkv takes an okv string and returns an array of mappings.
    /// </summary>
    [System.Web.Services.WebMethodAttribute()]
    UKV2OKV GetUkv2Okv(int kvNr, DateTime dateTime);

    [System.Web.Services.WebMethodAttribute()]
    UKV2OKV[] GetAllUkvForOkv(string okv, DateTime dateTime);
  }
}
