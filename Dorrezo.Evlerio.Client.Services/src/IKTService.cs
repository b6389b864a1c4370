/*
 * Declares the payer lookup service: search windows with two events, master record lookups by
 * VKNR, IK or search name, printed payer names, IK validation, temporary master records, and a
 * separate set of calls for private records keyed by Guid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface IKTService : IService, ICommonService
    {
        event EventHandler<KTSearchFlyWindowResultValidatedEventArgs> SearchFlyWindowResultValidated;
        event KTServiceEventHandler.SearchWindowAddingHandler NewSearchWindowAdded;
        void ShowSearchFlyWindow();
        void ShowSearchFlyWindow(SearchWindowFilter searchFilter);
        /// <summary>
        /// The fullest of three overloads; the other two take fewer of the filter and activation
        /// arguments.
        /// </summary>
        void ShowSearchFlyWindow(SearchWindowFilter ktSearchFilter, bool activateFlyoutWindow);
        KTValidationResult ShowKostentraegerSearchDialog(Control owner, SearchWindowFilter searchFilter);
        bool ExistsSearchFlyWindow();
        KTStammsaetzeWithEKK KTGetStammsaetzeByKassensuchname(string searchName, string kvArztNr, SearchWindowFilter searchfilter);
        KTStammsatz KTGetStammsatzByVknr(string vknr);
        /// <summary>
        /// Adds a date to the VKNR lookup; GetKassennameBedruckung has the same pair of overloads.
        /// </summary>
        KTStammsatz KTGetStammsatzByVknr(string vknr, DateTime date);
        string GetKassennameBedruckung(string vknr, Ktab ktab);
        string GetKassennameBedruckung(string vknr, Ktab ktab, DateTime date);
        /// <summary>
        /// The four IK validation overloads all take the IK string first and differ only in whether
        /// a Ktab, a KV string and a current date are also passed.
        /// </summary>
        KTValidationResult KTIkValidation(string ik_Fk2003, Ktab ktab);
        bool EvaluateValidationResult(KTValidationResult ktValidationResult, ValidationResultSet validation);
        KTValidationResult KTIkValidation(string ik_Fk2003);
        KTValidationResult KTIkValidation(string ik_Fk2003, string kv, DateTime currentDate);
        KTValidationResult KTIkValidation(string ik_Fk2003, Ktab ktab, string kv, DateTime currentDate);
        /// <summary>
        /// Insert and UpdateTemporaryStammsatz take the same seven strings; update also takes the
        /// record's Guid.
        /// </summary>
        void InsertTemporaryStammsatz(string Kassensuchname, string Ortssuchname, string KassenNameBedruckung,
            string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung);
        KTAbrechnungsart GetAbrechnungsart(string ik_Fk2003);
        KTStammsatz KTGetStammsatzByIk(string ik, DateTime QuarterDate);
        void UpdateTemporaryStammsatz(Guid StammsatzID, string Kassensuchname, string Ortssuchname, string KassenNameBedruckung, 
                                      string IKfk2003, string VkNr, string KTAbrechnung, string Gebuehrenordnung);
        string GetCurrentKvBereich();
        List<KTStammsatzPrivat> KTGetPrivatStammsaetze(int searchType, string searchText);
        /// <summary>
        /// Returns the Guid that KTDeletePrivatStammsatzByID takes.
        /// </summary>
        Guid KTInsertPrivatStammsatz(KTStammsatzPrivat stammsatz);
        void KTUpdatePrivatStammsatz(KTStammsatzPrivat stammsatz);
        void KTDeletePrivatStammsatzByID(Guid id);
        void TransferPrivateKVK2DB(string kassenname, string unternehmensNr);
        KTKeytab[] KTGetAllKeyTabsByQuarterDate(DateTime quarterDate);

        KTStammsatz KTGetEKRegionalStammsatzByVKNR(string vknr, DateTime currentDate, string patient_wlc, string patient_plz, string praxis_plz);
    }
}
