using System;
using System.Web.Services;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.Communication
{
    /// <summary>
    /// The telematics service of 044's and 102's client: a health card's contract data at the
    /// container's workplace, and the binary content of a document of the container's health record
    /// (its system, account and user mapping), both through 085's SDK platform.
    /// </summary>
    [WebService(Name = "TelematicsService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class TelematicsService : ITelematicsService
    {
        /// <summary>The document's content; the error container holds the platform's failure.</summary>
        [WebMethod]
        public BinaryDataContainer LoadDocumentBinaryData(TelematicsContainer TeleCont, string EntryId)
        {
            BinaryDataContainer result = new BinaryDataContainer();
            OperationContainer oc = CommunicationBackendService.OnPlatform(TeleCont.Workplace, TeleCont.System, TeleCont.Account, (platform, records) =>
            {
                IHealthRecord record = TeleCont.Usermap == null || string.IsNullOrEmpty(TeleCont.Usermap.Id) ? records.Get() : records.Get(TeleCont.Usermap);
                Document id = new Document();
                id.EntryId = EntryId;
                Document doc = record.Get(id) as Document;
                result.BinaryData = doc == null ? null : doc.GetBinaryData();
            });
            result.ReturnCode = oc.ReturnCode;
            result.ErrorContainer = oc.ErrorContainer;
            return result;
        }

        [WebMethod]
        public RecordEntriesContainer FindEntries(TelematicsContainer TeleCont, HealthRecordEntryType[] EntryTypes)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public RecordEntriesContainer SaveNewEntries(TelematicsContainer TeleCont, BaseHealthRecordEntry[] entries)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public void ExportEntries(TelematicsContainer TeleCont, long[] entryList)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public void ExportEntriesWithCommfx(TelematicsContainer TeleCont, CommunicationContainer CommCont, long[] entryList)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public void UpdateEntryWithCommfx(TelematicsContainer TeleCont, CommunicationContainer CommCont, long EntryId)
        {
            throw CommunicationBackendService.NotServed();
        }

        /// <summary>The contract data of the health card in the terminal of the container's workplace.</summary>
        [WebMethod]
        public OperationContainer ReadContractData(TelematicsContainer TeleCont, out ContractData cd)
        {
            using (ConnectorService connector = new ConnectorService())
                return connector.ReadContractData(TeleCont.Workplace, out cd);
        }

        [WebMethod]
        public OperationContainer FindAccessibleUsers(TelematicsContainer TeleCont, long PatientID, out Person[] Persons, out long ThePatientId)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public OperationContainer DeleteEntries(TelematicsContainer TeleCont, long PatientId, HealthRecordEntryType entryType, string[] entryIds, out long ThePatientId)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public void SdkTest()
        {
            throw CommunicationBackendService.NotServed();
        }

        public void Dispose()
        {
        }
    }
}
