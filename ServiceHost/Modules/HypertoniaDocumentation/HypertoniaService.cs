using System;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.HypertoniaDocumentation;
using Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation;

namespace Dorrezo.Evlerio.ServerModule.HypertoniaDocumentation
{
    /// <summary>
    /// A patient's hypertension documentation (087 through 083's proxy), stored with its patient
    /// record entry, over 103's HypertoniaDataAccess. The documenting doctor is a care provider
    /// of the host's World (CareProvider.FindByID), as the data layer reads it.
    /// </summary>
    [WebService(Name = "HypertoniaService", Namespace = "http://services.example/p4m")]
    [Policy("ServerPolicy")]
    public class HypertoniaService : IHypertoniaService
    {
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation CreateDocumentationByIds(long patientId, long doctorId)
        {
            return InTransaction(da => da.CreateDocumentation(patientId, doctorId));
        }

        /// <summary>
        /// The documentation with its id; preFrom, where given, is the patient record entry it
        /// was opened from, which an update of it saves again.
        /// </summary>
        public Beo.HypertoniaDocumentation.HypertoniaDocumentation LoadDocumentation(long id, long? preFrom)
        {
            Beo.HypertoniaDocumentation.HypertoniaDocumentation doc = InTransaction(da => da.LoadDocumentation(id));
            if (preFrom.HasValue)
                doc.ReferencedRecordEntryId = preFrom;
            return doc;
        }

        public PatientRecordEntry SaveDocumentation(PatientRecordEntry entry)
        {
            return InTransaction(da => da.SaveDocumentation(entry));
        }

        public PatientRecordEntry UpdateDocumentation(PatientRecordEntry entry)
        {
            return InTransaction(da => da.UpdateDocumentation(entry));
        }

        public void DeleteDocumentation(long id)
        {
            InTransaction(da => { da.DeleteDocumentation(id); return 0; });
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// One transaction a call: the data access creates the practice's Hypertonia entry type on its
        /// first use, and a documentation and its record entry are written together.
        /// </summary>
        private static T InTransaction<T>(Func<HypertoniaDataAccess, T> write)
        {
            using (DbContext db = new DbContext())
            {
                db.BeginTransaction();
                try
                {
                    T result = write(new HypertoniaDataAccess(db));
                    db.Commit();
                    return result;
                }
                catch
                {
                    db.Rollback();
                    throw;
                }
            }
        }
    }
}
