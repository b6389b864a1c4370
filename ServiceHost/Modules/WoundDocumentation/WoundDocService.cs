using System;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Dal.WoundDocumentation;
using Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation;

namespace Dorrezo.Evlerio.ServerModule.WoundDocumentation
{
    /// <summary>
    /// A patient's wound documentation (074 through 083's proxy) with its patient record entry,
    /// over 103's WoundDocumentationDataAccess; its photos are kept by the binary persistence
    /// service. The documenting doctor is a care provider of the host's World.
    /// </summary>
    [WebService(Name = "WoundDocService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class WoundDocService : IWoundDocService
    {
        public WoundDoc CreateWoundDocumentationByIds(long patientId, long doctorId)
        {
            throw new NotSupportedException();
        }

        public WoundDoc CreateWoundDocumentation(Patient patient, long doctorId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The documentation with its id; preFrom, where given, is the patient record entry it
        /// was opened from, which an update of it saves again.
        /// </summary>
        public WoundDoc LoadWoundDocumentation(long id, long? preFrom)
        {
            WoundDoc doc = ServiceCall.Run(db => new WoundDocumentationDataAccess(db).LoadWoundDocumentation(id, null));
            if (preFrom.HasValue)
                doc.PatientRecordEntryId = preFrom.Value;
            return doc;
        }

        public PatientRecordEntry SaveWoundDocumentation(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new WoundDocumentationDataAccess(db).SaveWoundDocumentation(entry));
        }

        public PatientRecordEntry UpdateWoundDocumentation(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new WoundDocumentationDataAccess(db).UpdateWoundDocumentation(entry));
        }

        public void DeleteWoundDocumentation(long id)
        {
            ServiceCall.Run(db => new WoundDocumentationDataAccess(db).DeleteWoundDocumentation(id));
        }

        public byte[] GetPrintableWoundDocumentationAsPDF(long id)
        {
            throw new NotSupportedException();
        }

        public void Dispose()
        {
        }
    }
}
