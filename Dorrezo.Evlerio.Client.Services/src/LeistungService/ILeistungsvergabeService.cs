using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Gebuehrennummer = Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm.Gebuehrennummer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;

using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services.LeistungService
{
    /// <summary>
    /// Result container that holds all parsed GNR from a gnr text
    /// </summary>
    public interface IGnrParsingResult
    {
        /// <summary>
        /// did the gnr text failed to be parsed
        /// </summary>
        bool ParsingFailed { get; }
        /// <summary>
        /// Position of the GNR string cursor when the parsing failed
        /// </summary>
        int ErrorPositionInText { get; }
        /// <summary>
        /// Description of the failed parsing when ParsingFailed is true
        /// </summary>
        string ErrorDescription { get; }
        /// <summary>
        /// does some content of the parsed GNR text invalidated the creation of the result container
        /// </summary>
        bool ContentCheckFailed { get; }
    }


    /// <summary>
    /// Operations for the Leistungsvergabe Dashboard and Service Plugin
    /// </summary>
    public interface ILeistungsvergabeService : IService, ICommonService
    {
        /// <summary>
        /// Create new PHR Leistungen from QuickEntry. 
        /// </summary>
        /// <param name="callingWnd">The control who is calling</param>
        /// <param name="quickEntryText">Gebuehrennummer text</param>
        /// <param name="date">Leistung Vergabedatum</param>
        /// <returns>True when successfull, false when canceled or an error occured</returns>
        bool CreatePhrLeistungenFromQuickEntry(System.Windows.Forms.IWin32Window callingWnd, string quickEntryText, DateTime date);

        /// <summary>
        /// Create a new contact for the given patient and its schein(s)
        /// </summary>
        /// <param name="patientID"></param>
        void CreateNewBehandlungsKontaktOnSchein(Schein schein);

        /// <summary>
        /// Create a new contact for the given patient and its schein(s)
        /// </summary>
        /// <param name="patientID"></param>
        void CreateNewBehandlungsKontaktOnCurrentScheineOfCurrentPatient(DateTime validFrom, DateTime validUntil);

        /// <summary>
        /// Create a new contact for the given patient and its current schein(s)
        /// </summary>
        /// <param name="patientID"></param>
        void CreateNewBehandlungsKontaktOnCurrentScheine(long patientId, DateTime validFrom, DateTime validUntil);

        /// <summary>
        /// Create new PHR Leistungen from QuickEntry. 
        /// Rule checks are handled by the caller.
        /// </summary>
        /// <param name="callingWnd">The control who is calling</param>
        /// <param name="quickEntryText">Gebuehrennummer text</param>
        /// <param name="date">Leistung Vergabedatum</param>
        /// <returns>True when successfull, false when canceled or an error occured</returns>
        bool CreatePhrLeistungenFromQuickEntry(System.Windows.Forms.IWin32Window callingWnd, string quickEntryText, DateTime date, bool doRuleCheck);

        /// <summary>
        /// Create new PHR Leistungen from QuickEntry. 
        /// Rule checks are handled by the caller.
        /// </summary>
        /// <param name="callingWnd">The control who is calling</param>
        /// <param name="quickEntryText">Gebuehrennummer text</param>
        /// <param name="date">Leistung Vergabedatum</param>
        /// <param name="schein">Diese Schein ist mit diese Leistungskontakt verbunden</param>
        /// <returns>True when successfull, false when canceled or an error occured</returns>
        bool CreatePhrLeistungenFromQuickEntry(System.Windows.Forms.IWin32Window callingWnd, string quickEntryText, Schein schein, DateTime date);

        /// <summary>
        /// Create new PHR Leistungen from QuickEntry. 
        /// Rule checks are handled by the caller.
        /// </summary>
        /// <param name="callingWnd">The control who is calling</param>
        /// <param name="quickEntryText">Gebuehrennummer text</param>
        /// <param name="date">Leistung Vergabedatum</param>
        /// <param name="schein">Diese Schein ist mit diese Leistungskontakt verbunden</param>
        /// <returns>True when successfull, false when canceled or an error occured</returns>
        bool CreatePhrLeistungenFromQuickEntry(System.Windows.Forms.IWin32Window callingWnd, string quickEntryText, Schein schein, DateTime date, bool doRuleCheck);

        /// <summary>
        /// Create new PHR Leistungen from QuickEntry. 
        /// Rule checks are handled by the caller.
        /// </summary>
        /// <param name="callingWnd">The control who is calling</param>
        /// <param name="quickEntryText">Gebuehrennummer text</param>
        /// <param name="date">Leistung Vergabedatum</param>
        /// <param name="schein">Diese Schein ist mit diese Leistungskontakt verbunden</param>
        /// <returns>True when successfull, false when canceled or an error occured</returns>
        bool CreatePhrLeistungenFromQuickEntry(System.Windows.Forms.IWin32Window callingWnd, string quickEntryText, Schein schein, DateTime date, CareProvider careProvider, string lanr);

        /// <summary>
        /// Create new PHR Leistungen from QuickEntry. 
        /// Rule checks are handled by the caller.
        /// </summary>
        /// <param name="callingWnd">The control who is calling</param>
        /// <param name="quickEntryText">Gebuehrennummer text</param>
        /// <param name="date">Leistung Vergabedatum</param>
        /// <param name="schein">Diese Schein ist mit diese Leistungskontakt verbunden</param>
        /// <returns>True when successfull, false when canceled or an error occured</returns>
        bool CreatePhrLeistungenFromQuickEntry(System.Windows.Forms.IWin32Window callingWnd, string quickEntryText, Schein schein, DateTime date, CareProvider careProvider, string lanr, bool doRuleCheck);

        /// <summary>
        /// Creates phr leistungs from given gnr container
        /// </summary>
        /// <param name="gnrs"></param>
        /// <param name="schein"></param>
        /// <param name="careProvider"></param>
        /// <param name="lanr"></param>
        List<Leistung> CreateLeistungenFromGebuehrennummern(List<Gebuehrennummer> gnrs, Schein schein, CareProvider careProvider, string lanr, bool doRuleCheck);

        /// <summary>
        /// Open the Leistung Search Window
        /// </summary>
        void OpenLeistungSearchWindow();

        /// <summary>
        /// Opens the Leistung Search Window and changes the focus to the textbox on the defined subview
        /// </summary>
        /// <param name="subview">the name of the subview to switch to</param>
        void OpenLeistungSearchWindow(string subview);

        /// <summary>
        /// Shows the LeistungDialogException
        /// </summary>
        /// <param name="callingWnd">The Control who is calling/throwing the exception</param>
        /// <param name="ex">The Leistungsverfassungsexception</param>
        void ShowLeistungsException(System.Windows.Forms.Control callingWnd, Exception ex);

        /// <summary>
        /// Open's the search when a Leistung has been found.
        /// </summary>
        /// <param name="lei">The Leistung that has been found and should be shown in the search.</param>
        void OpenLeistungSearchWindow(Leistung leistung);

        /// <summary>
        /// Opens and searches the leistung search with the given text and date
        /// </summary>
        void OpenLeistungSearchWindow(string text, DateTime searchDate);

        /// <summary>
        /// Gets the Leistung by the Id of an Schein.
        /// </summary>
        /// <param name="scheinId">The id of the Schein to load all Leistungen by its scheinId</param>
        /// <returns>A list of Leistungen</returns>
        IList<Leistung> GetLeistungByScheinId(long scheinId, IWin32Window owner);

        /// <summary>
        /// TIF Checking for the Schein. Used to do the different rulechecks and also checks the consitency.         
        /// </summary>
        /// <param name="scheinIds">Id of the scheins to check</param>
        /// <param name="rules">The rules which should be checked</param>
        /// <param name="callingWnd">The path of the window which is calling this method</param>
        /// <returns>A list of ErrorMessages which has been by the different rule checks.</returns>
        IList<ErrorMessage> DoRuleCheckForSchein(long[] scheinIds, RuleChecks rules, IWin32Window callingWnd,  GebuehrenOrdnung go);

        /// <summary>
        /// Returns a list of patient receipt infos for the leistung search window.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="gsYearQuater"></param>
        /// <returns></returns>
        List<PatientReceiptInfo> GetPatientReceiptInfo(IWin32Window callingWnd, DateTime date, GebuehrenOrdnung gebuehrenOrdnung, string[] gnrList, string kv);

        /// <summary>
        /// Gets a container with all Fachgruppeninformation 
        /// Key is the Code of the entry
        /// Value is a value/label pair with the information
        /// </summary>
        /// <param name="callingWindow">the calling window which can be null</param>
        /// <returns>the information container</returns>
        Dictionary<string, string> GetFachgruppenInfo(IWin32Window callingWindow);

        /// <summary>
        /// Gets a container with all Fachgruppeninformation 
        /// Key is the Code of the entry
        /// Value is a value/label pair with the information
        /// </summary>
        /// <param name="fachgruppenOrderColumn">fachgruppenOrderColumn</param>
        /// <returns>the information container</returns>
        Dictionary<string, string> GetFachgruppenInfo(FachgruppenOrderColumn fachgruppenOrderColumn);

        /// <summary>
        /// Gets a container with all Versorgungsbereiche
        /// Key is the Code of the entry
        /// Value is a value/label pair with the information
        /// </summary>
        /// <param name="callingWindow">the calling window which can be null</param>
        /// <returns>the information container</returns>
        Dictionary<string, string> GetVersorgungsbereichInfo(IWin32Window callingWindow);

        /// <summary>
        /// Gets all existing KVBereiche.
        /// </summary>
        /// <param name="callingWnd">IWin32 to display error messages (if any)</param>
        /// <returns>A string List of KV-Bereiche as string.</returns>
        List<string> GetExistingKVBereiche(System.Windows.Forms.IWin32Window callingWnd);

        /// <summary>
        /// Gets a list with SimpleZiffern struct objects of the given gebuehrenziffers.
        /// </summary>
        /// <param name="callingWnd">IWin32 control</param>
        /// <param name="gebuehrenziffern">list of the gebuehrenziffer</param>
        /// <returns>list with SimpleZiffern struct objects</returns>
        List<SimpleZiffer> GetSimpleZiffern(IWin32Window callingWnd, string[] gebuehrenziffern);

        /// <summary>
        /// Determines for a given leistung if this is the first one for this ttday, the hd_ld amount this patient have and the ttday
        /// </summary>
        /// <param name="phrLeistungId">The phr leistung id of the leistung which should be checked</param>
        /// <returns>True is this leistung is the first for this ttday, false else</returns>
        bool IsFirstLeistungOfTTDay(IWin32Window callingWnd, long leistungId);

        /// <summary>
        /// Deletes the leistung and the corresponding phr entry.
        /// </summary>
        /// <param name="leistungId">Leistung to delete.</param>
        /// <param name="patient">Patient from which this Leistung should deleted.</param>
        void DeleteLeistungAndPhrEntry(long leistungId, Schein schein, IWin32Window callingWnd);

        /// <summary>
        /// Create a new PHR Leistung (as common used) based on the simlpe Leistungsziffer class.
        /// Be sure that gnr string is commaseparated.
        /// </summary>
        /// <param name="ziffer">HausarztPlus Leistung to save.</param>Gebühre
        /// <param name="schein">Schein this Leistung should connected.</param>
        /// <param name="leistungsDate">Date of this Leistung</param>
        /// <returns>Id of the newly created PHR Leistung.</returns>
        long CreatePhrLeistungForHaev(Leistungsziffer ziffer, IvSchein schein, DateTime leistungsDate);

        /// <summary>
        /// Create a new PHR Leistung (as common used) based on the simlpe Leistungsziffer class.
        /// Be sure that gnr string is commaseparated.
        /// </summary>
        /// <param name="ziffer">HausarztPlus Leistung to save.</param>Gebühre
        /// <param name="schein">Schein this Leistung should connected.</param>
        /// <returns>Id of the newly created PHR Leistung.</returns>
        long CreatePhrLeistungForHaev(Leistung leistung, Schein schein);

        /// <summary>
        /// Create a new PHR Leistung (as common used) based on the simlpe Leistungsziffer class.
        /// Be sure that gnr string is commaseparated.
        /// </summary>
        /// <param name="ziffer">HausarztPlus Leistung to save.</param>Gebühre
        /// <param name="schein">Schein this Leistung should connected.</param>
        /// <returns>Id of the newly created PHR Leistung.</returns>
        long CreatePhrLeistungForHaev(Leistung leistung, Schein schein, IList<AuditResultLog> auditResultLogs);

        /// <summary>
        /// Performs a rule check for a HAVE leistung which is of group 16 (Headcode).
        /// </summary>
        /// <param name="patient">Patient that should assigned to the leistung</param>
        /// <param name="schein">Schein that for the assignment</param>
        /// <param name="identifiyingName">Identifiying name of the HAV leistung</param>
        /// <param name="ziffer">A HausarztPlus Leistungsziffer</param>
        /// <returns>TRUE if all checks have been succeeded, FALSE if the first check failed</returns>
        bool CheckLeistungForHzv(Patient patient, IvSchein schein, string identifiyingName, string feeAnnexIdentifyingName, Leistungsziffer ziffer, Control owner);

        /// <summary>
        /// Loads a Leistung by its phrLeistungId.
        /// </summary>
        /// <param name="leistungID">Id of the Id to load.</param>
        /// <param name="owner">Owner control/window.</param>
        /// <returns>Leistung object</returns>
        Leistung GetLeistungByID(long leistungID, IWin32Window owner);

        /// <summary>
        /// Gets the fachgruppeninfo object by array of lanrFachgruppenCodes (stammdatei, LANR specialty code)
        /// </summary>
        /// <param name="stammdateiID">the stammdateiId</param>
        /// <param name="lanrFachgruppenCodes">an array of strings with the (fachgruppen code and the LANR code)</param>
        /// <returns>a dictionary with the key of FachgruppenCode and LANR and the details about the code</returns>
        Dictionary<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(long stammdateiID, string[] lanrFachgruppenCodes);
        /// <summary>
        /// Overload keyed by KV area instead of stammdatei id; both return codes mapped to their
        /// keytab entries.
        /// </summary>
        Dictionary<string, KeytabEntry[]> GetFachgruppenInfoByLanrFachgruppe(string kv, string[] lanrFachgruppenCodes);

        /// <summary>
        /// Creates phr leistungen and gnr entries from Gebuehrennummer (Labor)
        /// </summary>
        /// <param name="labGnrs">list of Gebuehrennnummer container</param>
        /// <param name="schein">schein</param>
        /// <param name="careProvider">careProvider</param>
        /// <param name="date">Vergabedatum</param>
        void CreateLeistungenFromLabGebuehrennummern(List<Dorrezo.Evlerio.Beo.Lab.Gebuehrennummer> labGnrs, Schein schein, CareProvider careProvider, string lanr, DateTime date);

        /// <summary>
        /// Fuer die Prüfung der Praxisgebühren muessen die Ziffer Objekte der aktuellen Kv vorliegen
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="KvBereiche"></param>
        /// <returns></returns>
        List<Gebuehrennummer> GetPraxisgebuehrZiffernByKv(string kvBereich, string[] fachgruppenCodes);

        /// <summary>
        /// Delete areas of 5044 from given schein
        /// </summary>
        /// <param name="callingWnd">the caller to</param>
        /// <param name="schein">The schein</param>
        void DeleteFk5044ForScheinLeistungen(IWin32Window callingWnd, Schein schein);

        /// <summary>
        /// Checks the given list of leistungen for the ZZE leistungen. If found, the user is displayed 
        /// dialog to choose the alternatives until the ZZE leistung gets replaced/new entry added.
        /// Only those and added, which will result maximal limit of selected chain values.
        /// </summary>
        /// <returns>
        /// True - if no ZZE was found or the zze has been replaced by simple Gnr or updated
        /// False - if no ZZE was found
        /// Null - if chain (standarad and one additional value) could not be found and the user clicked cancel.
        /// Use this value to cancel the leistung selection process. 
        /// </returns>
        bool ShowZiffernzusatzDialog(IWin32Window callingWindow, IList<Leistung> leistungen, Schein schein);

        /// <summary>
        /// the generic method used to save all kind of leistungen. To save Chain Leistung which gets saved as GnrChain to the Phr
        /// Use SaveChainAsPhrEntries method
        /// </summary>
        /// <param name="patient">Patient to save for</param>
        /// <param name="schein">Schein to save for</param>
        /// <param name="lei">leistung to save</param>
        /// <param name="leistungen">all available leistungen</param>
        /// <param name="dictVisitYearTtday">dictionary with ttday and year (yyyy-ttday) for checking which year month block a tt day falls</param>
        /// <param name="auditResult">the selected auditresult which keylocks the saved ausprägungen</param>
        /// <param name="ziffer">Leistungsziffer for haev saving</param>
        /// <param name="date">visit date</param>
        /// <param name="owner">owner window</param>
        bool SaveLeistung(Patient patient,
                        IvSchein schein,
                        Leistung lei,
                        List<Leistung> leistungen,
                        List<PatientVisit> patientVisits,
                        Dictionary<long, List<AuditResult>> auditResults,
                        IList<AuditResultLog> auditResultLogs,
                        Leistungsziffer ziffer,
                        DateTime date,
                        long careProviderId,
                        Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation careProviderParticipation,
                        long costCenterId,
                        bool automatically,
                        Control owner);

        /// <summary>
        /// Prueft ob zu den Leistungsabfragen ein 'Auditventil' aufgeht (pro Datensatz eine Frage: auditventil -1:N- auditdatensatz -1:N- leistung)
        /// </summary>
        /// <param name="leistungen">list of leistungen to be checked</param>
        /// <returns>
        /// a list with all leistungen which needs to be saved with or 
        /// an empty list when no audit requests opens
        /// </returns>
        IList<AuditResultLog> LoadAuditResultsForLeistungen(List<Leistung> leistungen, Dictionary<long, List<AuditResult>> auditResults, IvSchein schein, long costCenterId, long careProviderId, Control owner);

        /// <summary>
        /// Creates a sorted array of audit results given as input. Every audit is
        /// sorted and for every question the sorting order is conserved.
        /// 
        /// i.e.
        /// 
        /// old sort order QID1 SortOrder 0, QID1 SortOrder 2, QID2 SortOrder 1
        /// new sort order QID2 SortOrder 0, QID1 SortOrder 1, QID1 SortOrder 2
        /// </summary>
        /// <param name="auditResultLog">audit result log</param>
        /// <param name="auditResults">audit results</param>
        void SortAuditResults(AuditResultLog auditResultLog, Dictionary<long, List<AuditResult>> auditResults);

        /// <summary>
        /// Opens a dialog where the user can select the leistungen from the given chain.
        /// </summary>
        /// <param name="chainShort">Short code of the chain.</param>
        /// <param name="gebuehrenziffernList">List of Gebuehrennummer to be filled.</param>
        /// <returns>True, if the gebuehrenziffern were selected sucessfully, else false</returns>
        string SelectLeistungenFromTextChain(IWin32Window callingWindow, string chainShort, DateTime date);

        /// <summary>
        /// Retrieves the current version of the omim chain information
        /// </summary>
        /// <returns></returns>
        string GetOmimVersion();

        /// <summary>
        /// Retrieves a list of all available omim g and p codes
        /// </summary>
        /// <returns>OmimAngabe[]</returns>
        List<OmimAngabe> GetOmimGAndPCodes();

        /// <summary>
        /// Gets an OmimChain by its id
        /// </summary>
        /// <param name="chainID"></param>
        /// <returns>OmimChain</returns>
        OMIMChain GetOMIMChainByID(long chainID);

        /// <summary>
        /// Gets all available OmimChains
        /// </summary>
        /// <returns>OmimChain[]</returns>
        OMIMChain[] GetAllOMIMChains();

        /// <summary>
        /// Saves an OmimChain
        /// </summary>
        /// <param name="chain"></param>
        /// <returns>long</returns>
        long SaveOMIMChain(OMIMChain chain);

        /// <summary>
        /// Deletes an OmimChain
        /// </summary>
        /// <param name="chainID"></param>
        void DeleteOMIMChain(long chainID);

        /// <summary>
        /// Retrieves a list of all available hgnc codes
        /// </summary>
        /// <returns>HGNCAngabe[]</returns>
        [System.Web.Services.WebMethod]
        HGNCAngabe[] GetAllHGNCCodes();

        /// <summary>
        /// Gets a hgnc chain by id
        /// </summary>
        /// <param name="chainID"></param>
        /// <returns>HGNCChain</returns>
        [System.Web.Services.WebMethod]
        HGNCChain GetHGNCChainByID(long chainID);

        /// <summary>
        /// Gets all available hgnc changes
        /// </summary>
        /// <returns>HGNCChain[]</returns>
        [System.Web.Services.WebMethod]
        HGNCChain[] GetAllHGNCChains();

        /// <summary>
        /// Saves a hgnc chain
        /// </summary>
        /// <param name="chain"></param>
        /// <returns>long</returns>
        [System.Web.Services.WebMethod]
        long SaveHGNCChain(HGNCChain chain);

        /// <summary>
        /// Deletes a hgnc chain
        /// </summary>
        /// <param name="chainID"></param>
        [System.Web.Services.WebMethod]
        void DeleteHGNCChain(long chainID);

        /// <summary>
        /// Specific NBSNR and LANR values override the defaults for later calls until the matching
        /// Reset is called. Each value has its own pair of methods, so both must be reset when both
        /// were set.
        /// </summary>
        void SetSpecificNBSNR(string NBSNR);
        void SetSpecificLANR(string LANR);
        /// <summary>
        /// Resets only the NBSNR; a LANR that was set stays in effect.
        /// </summary>
        void ResetSpecificNBSNR();
        void ResetSpecificLANR();
        /// <summary>
        /// Books one fee number without a patient contact. A null factor means no multiplier is
        /// passed on, and the bool reports success. The care provider, LANR, cost centre and user
        /// are passed explicitly instead of being read from the current selection.
        /// </summary>
        bool InsertPhrAndLeistungWithoutPatientContact(string Gnr, CareProvider currentCareProvider, string LANR, long CostCenterId, long UserId, Schein schein, DateTime VergabeDatum, double? Steigerungsfaktor);



    }

}
