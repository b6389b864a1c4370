/*
 * Declares the SOAP contract for Leistung records: lookup by id, Schein or patient, rule checks
 * that report ErrorMessage arrays, Tagtrennung, combined writes of a Leistung with its patient
 * record entry, cost-center categories of fee numbers, and OMIM and HGNC code lists and chains.
 * Through inheritance it also takes in every member of ICustomEbmService,
 * ILeistungCatalogueService and ILeistungGoaeService, so an implementation must provide those too,
 * and IDisposable lets callers hold a client in a using block.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Xml.Serialization;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.DataContainer;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.Phr;
using Category = Dorrezo.Evlerio.Beo.Diagnoses.Category;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;



namespace Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe
{
  /// <summary>
  /// The binding claims WS-I Basic Profile 1.1 conformance and emits that claim, and that profile
  /// requires each operation exposed through it to have a unique name.
  /// </summary>
  [System.Web.Services.WebServiceBindingAttribute(Name = "LeistungServiceBinding", Namespace = "http://services.example/p4m", ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
  public interface ILeistungService : ICustomEbmService, IDisposable, ILeistungCatalogueService, ILeistungGoaeService
  {
    [System.Web.Services.WebMethodAttribute()]
    Leistung GetLeistungById(long leistungId);

    [System.Web.Services.WebMethodAttribute()]
    Leistung[] GetLeistungByScheinId(long scheinId);

    [System.Web.Services.WebMethodAttribute()]
    Leistung[] GetLeistungByPatientId(long patientId);

    /// <summary>
    /// This check takes Leistung objects the caller already holds, while DoRuleCheckForSchein takes
    /// only an array of Schein ids; both take the RuleChecks set and the fee schedule to apply.
    /// </summary>
    [System.Web.Services.WebMethodAttribute()]
    ErrorMessage[] DoRuleCheckForLeistung(Leistung[] leistungen, Dorrezo.Evlerio.Beo.Leistungsvergabe.RuleChecks rules, GebuehrenOrdnung go);

    [System.Web.Services.WebMethodAttribute()]
    ErrorMessage[] DoRuleCheckForSchein(long[] scheinIds, Dorrezo.Evlerio.Beo.Leistungsvergabe.RuleChecks rules, GebuehrenOrdnung go);

    [System.Web.Services.WebMethodAttribute()]
    void DoTagTrennung(long leistungId);

    [System.Web.Services.WebMethodAttribute()]
    long UndoTagtrennung(long leistungId);

    [System.Web.Services.WebMethodAttribute()]
    bool IsFirstLeistungOfTTDay(long leistungId);

    /// <summary>
    /// resultCount is a short, so at most 32767 entries can be requested; the signature puts no
    /// range on quarter.
    /// </summary>
    [System.Web.Services.WebMethod()]
    TopLeistung[] GetSurgeryMostAssignedZiffern(long costCenterId, int quarter, short resultCount);

    [System.Web.Services.WebMethod()]
    TopLeistung[] GetTopLeistungByPatientId(long patientId);

    /// <summary>
    /// Over SOAP the returned PatientRecordEntry is a new deserialized instance, so callers should
    /// continue with it rather than the one they sent; delete is keyed by the Leistung id, not by
    /// an entry.
    /// </summary>
    [System.Web.Services.WebMethod()]
    PatientRecordEntry InsertLeistungAndPhrEntry(PatientRecordEntry entry);

    [System.Web.Services.WebMethod()]
    void UpdateLeistungAndPhrEntry(PatientRecordEntry entry);

    [System.Web.Services.WebMethod()]
    void DeleteLeistungAndPhrEntry(long leistungId);

    [System.Web.Services.WebMethod()]
    bool GetScheinHasAccountableLeistungen(long scheinId);

    [System.Web.Services.WebMethod()]
    long InsertCategory(string name, long costCenterID, long? parentCategoryID);

    [System.Web.Services.WebMethod()]
    void UpdateCategory(long categoryID, string name);

    [System.Web.Services.WebMethod()]
    void DeleteCategory(long categoryID);

    /// <summary>
    /// Insert returns a long, but DeleteCategorizedGebuehrenziffer is keyed by category id plus the
    /// fee-number string, so that value is not needed to undo an insert.
    /// </summary>
    [System.Web.Services.WebMethod()]
    long InsertCategorizedGebuehrenziffer(long categoryID, string gebuehrenziffer, GebuehrenOrdnung gebuehrenordnung);

    [System.Web.Services.WebMethod()]
    void DeleteCategorizedGebuehrenziffer(long categoryID, string gebuehrenziffer);

    [System.Web.Services.WebMethod()]
    Category[] GetCategories(long costCenterID);

    [System.Web.Services.WebMethod()]
    Gebuehrennummer[] GetGnrsByCategory(long categoryID, long stammdateiID, GebuehrenOrdnung gebuehrenordnung, long costCenterID);

    [System.Web.Services.WebMethod()]
    Category[] GetCategoriesWithGnrs(long stammdateiID, GebuehrenOrdnung gebuehrenordnung, long costCenterID);

    [System.Web.Services.WebMethod()]
    string GetOmimVersion();

    [System.Web.Services.WebMethod()]
    OmimAngabe[] GetOmimGAndPCodes();

    [System.Web.Services.WebMethod()]
    OMIMChain GetOMIMChainByID(long chainID);

    [System.Web.Services.WebMethod()]
    OMIMChain[] GetAllOMIMChains();

    [System.Web.Services.WebMethod()]
    long SaveOMIMChain(OMIMChain chain);

    [System.Web.Services.WebMethod()]
    void DeleteOMIMChain(long chainID);

    [System.Web.Services.WebMethod()]
    HGNCAngabe[] GetAllHGNCCodes();

    [System.Web.Services.WebMethod()]
    HGNCChain GetHGNCChainByID(long chainID);

    [System.Web.Services.WebMethod()]
    HGNCChain[] GetAllHGNCChains();

    [System.Web.Services.WebMethod()]
    long SaveHGNCChain(HGNCChain chain);

    [System.Web.Services.WebMethod()]
    void DeleteHGNCChain(long chainID);

    /// <summary>
    /// Unlike every other member declared here, InsertLeistung and DeleteLeistung carry no
    /// WebMethod attribute, so they are not marked for exposure as web operations.
    /// </summary>
    void InsertLeistung(Leistung leistung);
  
    void DeleteLeistung(long leistungId);
  }
}
