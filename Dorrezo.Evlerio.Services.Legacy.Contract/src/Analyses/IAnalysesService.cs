/*
 * Declares the analyses operations of a SOAP web service as a disposable interface, so client
 * proxies and server implementations can sit behind one contract. Most operations take a single
 * request object and return one statistic or list type. SetPatientOpened returns nothing, and
 * LoadRGVStatisticOptions and SaveRGVStatisticOptions read and write an options object rather than
 * computing a statistic.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Analyses
{
    /// <summary>
    /// The binding name and namespace are written into the service description, and this namespace
    /// is shared with the appointment and communication bindings. Because the binding claims Basic
    /// Profile 1.1 conformance, each operation must keep a distinct name, so no existing method
    /// here can be overloaded.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="AnalysesServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IAnalysesService : IDisposable {
        
        /// <summary>
        /// Takes the same DailyListRequest as GetDailyList, GetVERAHList, GetOBVINORList and
        /// GetPseudoCypher88192Statistic, so a change to that type alters all five requests.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        PatientList GetChroniclerStatistic(DailyListRequest r);
        
        [System.Web.Services.WebMethodAttribute()]
        DailyList GetDailyList(DailyListRequest r);

        [System.Web.Services.WebMethodAttribute()]
        DailyList GetVERAHList(DailyListRequest r);

        [System.Web.Services.WebMethodAttribute()]
        DailyList GetOBVINORList(DailyListRequest r);
        
        [System.Web.Services.WebMethodAttribute()]
        KRWDiagnosesStatistic GetKRWList(KRWStatisticRequest r);
        
        /// <summary>
        /// A void web method without a one-way marker still waits for an empty response, so the
        /// caller learns that the call completed and also receives any server fault.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void SetPatientOpened(PatientOpenedValues r);

        [System.Web.Services.WebMethodAttribute()]
        ScheinListCount GetScheinListCount(ScheinListCountRequest r);

        [System.Web.Services.WebMethodAttribute()]
        PatientListWithSchein GetPatientListByLeistung(PatientListByLeistungRequest r);
        
        [System.Web.Services.WebMethodAttribute()]
        CypherStatistic GetCypherStatistic(CypherStatisticRequest r);

        [System.Web.Services.WebMethodAttribute()]
        TimeProfileStatistic GetTimeProfileStatistic(TimeProfileStatisticRequest r);

        [System.Web.Services.WebMethodAttribute()]
        PrescriptionStatistic GetPrescriptionStatistic(PrescriptionStatisticRequest r);

        [System.Web.Services.WebMethodAttribute()]
        ScheinSearchStatistic GetScheinSearchStatistic(ScheinSearchStatisticRequest r);
        
        [System.Web.Services.WebMethodAttribute()]
        DiagnosesStatistic GetDiagnosesStatistic(DiagnosesStatisticRequest r);

        [System.Web.Services.WebMethodAttribute()]
        NewEntryFiles GetEntryFiles(EntryFilesRequest r);

        [System.Web.Services.WebMethodAttribute()]
        PatientCombinedSearchList GetPatientCombinedSearchStatistic(PatientCombinedSearchStatisticRequest r);

        [System.Web.Services.WebMethodAttribute()]
        RGVStatistic GetRGVStatistic(RGVStatisticRequest r);
        
        /// <summary>
        /// Returns the same PatientList type as GetChroniclerStatistic, while the other three
        /// operations that take its request type return DailyList.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        PatientList GetPseudoCypher88192Statistic(DailyListRequest r);

        /// <summary>
        /// This is the only operation here that takes its keys as separate primitive parameters
        /// instead of a request object, so adding a key changes the operation's signature rather
        /// than a request type.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        RGVStatisticOptions LoadRGVStatisticOptions(long costCenterId, long careProviderId, int quarterIndex);
        
        [System.Web.Services.WebMethodAttribute()]
        bool SaveRGVStatisticOptions(RGVStatisticOptions rgvo);
    }
}
