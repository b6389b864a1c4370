using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft;
using Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft;

namespace Dorrezo.Evlerio.ServerModule.Kinderuntersuchungsheft
{
    /// <summary>
    /// A patient's children's examination booklet (071 through 083's proxy) over 103's
    /// KinderuntersuchungsheftDataAccess: created for a child, stored as the CDA documents of its
    /// examinations with its patient record entry, loaded, updated and deleted; the CDA documents
    /// and the growth charts (files of the data layer's Graphics folder) as the data layer makes them.
    /// </summary>
    [WebService(Name = "KinderuntersuchungsheftService", Namespace = "http://services.example/p4m")]
    [Policy("ServerPolicy")]
    public class KinderuntersuchungsheftService : IKinderuntersuchungsheftService
    {
        public KinderuntersuchungsheftBO CreateKinderuntersuchungsheft(long pPatientId)
        {
            return Run(da => da.CreateKinderuntersuchungsheft(pPatientId));
        }

        /// <summary>The booklet with its id; pPreFrom, where given, is the record entry it was opened from.</summary>
        public KinderuntersuchungsheftBO LoadKinderuntersuchungsheft(long pId, [XmlElement(IsNullable = true)] long? pPreFrom)
        {
            KinderuntersuchungsheftBO booklet = Run(da => da.LoadKinderuntersuchungsheft(pId));
            if (pPreFrom.HasValue)
                booklet.ReferencedRecordEntryId = pPreFrom;
            return booklet;
        }

        /// <summary>The ids of the new record entry and of the booklet.</summary>
        public long[] SaveKinderuntersuchungsheft(PatientRecordEntry entry)
        {
            return Run(da =>
            {
                PatientRecordEntry saved = da.SaveKinderuntersuchungsheft(entry);
                return new[] { saved.IdEntry, ((KinderuntersuchungsheftBO)saved.EntryDetail).Id.Value };
            });
        }

        public long UpdateKinderuntersuchungsheft(PatientRecordEntry entry)
        {
            return Run(da =>
            {
                da.UpdateKinderuntersuchungsheft(entry);
                return ((KinderuntersuchungsheftBO)entry.EntryDetail).Id.Value;
            });
        }

        public void DeleteKinderuntersuchungsheft(long pId)
        {
            Run(da => { da.DeleteKinderuntersuchungsheft(pId); return 0; });
        }

        public XmlDocument GetChart(string pName) { return Run(da => da.GetChart(pName)); }

        public XmlDocument GetCDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetCDA(doc)); }

        public XmlDocument GetU1CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU1CDA(doc)); }

        public XmlDocument GetU2CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU2CDA(doc)); }

        public XmlDocument GetU3CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU3CDA(doc)); }

        public XmlDocument GetHueftSonoCDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetHueftSonoCDA(doc)); }

        public XmlDocument GetU4CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU4CDA(doc)); }

        public XmlDocument GetU5CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU5CDA(doc)); }

        public XmlDocument GetU6CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU6CDA(doc)); }

        public XmlDocument GetU7CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU7CDA(doc)); }

        public XmlDocument GetU8CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU8CDA(doc)); }

        public XmlDocument GetU9CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU9CDA(doc)); }

        public XmlDocument GetU10CDA(KinderuntersuchungsheftBO doc) { return Run(da => da.GetU10CDA(doc)); }

        public void Dispose()
        {
        }

        /// <summary>
        /// One transaction a call. The data access is made before it: on its first use it adds the
        /// practice's booklet entry type in a transaction of its own.
        /// </summary>
        private static T Run<T>(Func<KinderuntersuchungsheftDataAccess, T> work)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    KinderuntersuchungsheftDataAccess booklets = new KinderuntersuchungsheftDataAccess(db);
                    db.BeginTransaction();
                    T result = work(booklets);
                    db.Commit();
                    return result;
                }
                catch (Exception exc)
                {
                    if (db.InTransaction)
                        db.Rollback();
                    // The data layer wraps its causes (a missing patient, a database fault) in its own
                    // exceptions: their messages go along.
                    string message = exc.Message;
                    for (Exception inner = exc.InnerException; inner != null; inner = inner.InnerException)
                        message += " " + inner.Message;
                    throw new SoapException(message, new XmlQualifiedName(exc.GetType().Name));
                }
            }
        }
    }
}
