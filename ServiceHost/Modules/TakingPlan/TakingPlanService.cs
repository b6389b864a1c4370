using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

namespace Dorrezo.Evlerio.ServerModule.TakingPlan
{
    /// <summary>
    /// The taking plan service (078's MedicationTakingPlanServiceProxy, served as
    /// "Medication.TakingPlanService"; 095's MedicationTakingPlan module calls it). 103 holds no
    /// data layer for it, so it keeps its rows itself (procedures TP_*): a medication plan (MEP) as
    /// the plan's XML with its patient, care provider, cost center and dates (table TakingPlan),
    /// a BMP as its XML carrier (TakingPlanBmp), each user's options (TakingPlanOptions) and the
    /// Marcumar plans' entries (MarcumarPlanEntry). A plan
    /// or BMP saved with the id of a stored one replaces it. The contract names no web method, so
    /// the service marks those the client calls. Failures reach the client as SOAP faults.
    /// </summary>
    [WebService(Name = "Medication.TakingPlanService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class TakingPlanService : ITakingPlanService
    {
        private static readonly XmlSerializer PlanSerializer = new XmlSerializer(typeof(Plan));

        #region Medication plans (MEP)

        [WebMethod]
        public long SaveTakingPlan(Plan plan, long userID)
        {
            if (plan == null)
                throw new SoapException("plan", SoapException.ClientFaultCode);
            StringWriter data = new StringWriter();
            PlanSerializer.Serialize(data, plan);
            return Call("TP_SavePlan", c =>
            {
                c.AddInParameter("planId", DbType.Int64, plan.PlanId);
                c.AddInParameter("patientId", DbType.Int64, plan.PatientId);
                c.AddInParameter("careProviderId", DbType.Int64, plan.CareProviderId);
                c.AddInParameter("costCenterId", DbType.Int64, plan.CostCenterId);
                c.AddInParameter("createdDate", DbType.DateTime, plan.CreatedDate);
                c.AddInParameter("printDate", DbType.DateTime, plan.PrintDate);
                c.AddInParameter("userId", DbType.Int64, userID);
                c.AddInParameter("data", DbType.String, data.ToString());
            }, (db, c) => Convert.ToInt64(db.ExecuteScalar(c)));
        }

        /// <summary>The stored plan under its id, or null.</summary>
        [WebMethod]
        public Plan LoadTakingPlan(long planID)
        {
            string data = Scalar<string>("TP_GetPlan", "planId", planID);
            if (data == null)
                return null;
            Plan plan = (Plan)PlanSerializer.Deserialize(new StringReader(data));
            plan.PlanId = planID;
            return plan;
        }

        [WebMethod]
        public DeleteTakingPlanResponse DeleteTakingPlan(DeleteTakingPlanRequest request)
        {
            DeleteTakingPlanResponse response = new DeleteTakingPlanResponse { State = ResultCode.InvalidRequest };
            if (request != null)
                response.State = Scalar<long>("TP_DeletePlan", "planId", request.TakingPlanId) > 0 ? ResultCode.Succeeded : ResultCode.NoResult;
            return response;
        }

        /// <summary>The id of the patient's latest plan, 0 for none.</summary>
        [WebMethod]
        public long GetMostRecentMEPForPatient(long PatientID)
        {
            return Scalar<long>("TP_GetMostRecentPlanId", "patientId", PatientID);
        }

        [WebMethod]
        public long SavePatientRecordEntry(Plan plan)
        {
            return SaveTakingPlan(plan, World.Instance.CurrentUser.ID);
        }

        #endregion

        #region BMP

        [WebMethod]
        public long SaveBMP(long BMPID, long PatientID, DateTime LastTimeStamp, string BmpFullCarrierXml, long CareProviderId, long CostCenterBaseId, bool deleted, DateTime? wasPrinted)
        {
            return Call("TP_SaveBmp", c =>
            {
                c.AddInParameter("bmpId", DbType.Int64, BMPID);
                c.AddInParameter("patientId", DbType.Int64, PatientID);
                c.AddInParameter("lastTimeStamp", DbType.DateTime, LastTimeStamp);
                c.AddInParameter("carrier", DbType.String, BmpFullCarrierXml);
                c.AddInParameter("careProviderId", DbType.Int64, CareProviderId);
                c.AddInParameter("costCenterBaseId", DbType.Int64, CostCenterBaseId);
                c.AddInParameter("deleted", DbType.Boolean, deleted);
                c.AddInParameter("printed", DbType.DateTime, wasPrinted);
            }, (db, c) => Convert.ToInt64(db.ExecuteScalar(c)));
        }

        [WebMethod]
        public long SavePatientRecordEntryForBMP(BMPlan plan, long PatientID, long CareProviderId, long CostCenterBaseId)
        {
            return SaveBMP(plan.BMPId, PatientID, DateTime.Now, plan.ToXmlCarrier(), CareProviderId, CostCenterBaseId, false, plan.PrintedDatum);
        }

        /// <summary>A deleted BMP stays only when deleted logically (it is then no longer the most recent).</summary>
        [WebMethod]
        public void DeleteBMP(long BMPID, bool logicallyOnly)
        {
            Call("TP_DeleteBmp", c =>
            {
                c.AddInParameter("bmpId", DbType.Int64, BMPID);
                c.AddInParameter("logicallyOnly", DbType.Boolean, logicallyOnly);
            }, (db, c) => db.ExecuteNonQuery(c));
        }

        /// <summary>The id of the patient's latest BMP not deleted, 0 for none.</summary>
        [WebMethod]
        public long GetMostRecentBMPIdByPatient(long PatientID)
        {
            return Scalar<long>("TP_GetMostRecentBmpId", "patientId", PatientID);
        }

        [WebMethod]
        public string GetBMPCarrierById(long BMPID)
        {
            return Scalar<string>("TP_GetBmpCarrier", "bmpId", BMPID);
        }

        /// <summary>The BMP read from its carrier, with its id and print date; null for none.</summary>
        [WebMethod]
        public BMPlan GetFullBMPByID(long BMPId)
        {
            return Call("TP_GetBmp", c => c.AddInParameter("bmpId", DbType.Int64, BMPId), (db, c) =>
            {
                using (IDataReader reader = db.ExecuteReader(c))
                {
                    if (!reader.Read())
                        return null;
                    BMPlan plan = BMPlan.FromXmlCarrier(reader.GetString(0));
                    if (plan != null)
                    {
                        plan.BMPId = BMPId;
                        plan.PrintedDatum = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                    }
                    return plan;
                }
            });
        }

        #endregion

        #region Options

        /// <summary>The user's options, the defaults where none are stored.</summary>
        [WebMethod]
        public TakingPlanOptions GetOptions(long userID)
        {
            return Call("TP_GetOptions", c => c.AddInParameter("userId", DbType.Int64, userID), (db, c) =>
            {
                using (IDataReader reader = db.ExecuteReader(c))
                    return reader.Read() ? new TakingPlanOptions(Convert.ToBoolean(reader[0]), Convert.ToBoolean(reader[1])) : TakingPlanOptions.CreateDefault();
            });
        }

        [WebMethod]
        public void SaveOptions(TakingPlanOptions options, long userID)
        {
            Call("TP_SaveOptions", c =>
            {
                c.AddInParameter("userId", DbType.Int64, userID);
                c.AddInParameter("adoptPermanentMedication", DbType.Boolean, options.AdoptPermanentMedication);
                c.AddInParameter("adoptPrescriptionMedication", DbType.Boolean, options.AdoptPrescriptionMedication);
            }, (db, c) => db.ExecuteNonQuery(c));
        }

        #endregion

        #region Marcumar plans

        /// <summary>
        /// Saves the container's entries in one transaction (table MarcumarPlanEntry): an entry
        /// marked deleted is removed, the others are stored under the container's patient and cost
        /// center. Answers the container with the entries kept, each with its id.
        /// </summary>
        [WebMethod]
        public MarcumarPlanContainer SaveMarcumarPlan(MarcumarPlanContainer plan)
        {
            if (plan == null)
                throw new SoapException("plan", SoapException.ClientFaultCode);
            using (DbContext db = new DbContext())
            {
                try
                {
                    db.BeginTransaction();
                    List<MarcumarPlan> kept = new List<MarcumarPlan>();
                    foreach (MarcumarPlan entry in plan.Data ?? new MarcumarPlan[0])
                    {
                        entry.PatientId = plan.PatientId;
                        if (entry.Deleted)
                            DeleteMarcumarEntry(db, plan.PatientId, entry.Id);
                        else
                        {
                            entry.Id = SaveMarcumarEntry(db, plan.CostCenterId, entry);
                            kept.Add(entry);
                        }
                    }
                    db.Commit();
                    plan.Data = kept.ToArray();
                    return plan;
                }
                catch (Exception exc)
                {
                    if (db.InTransaction)
                        db.Rollback();
                    throw new SoapException(exc.Message, SoapException.ClientFaultCode);
                }
            }
        }

        [WebMethod]
        public void DeleteMarcumarPlan(long patientId, long id)
        {
            Call("TP_DeleteMarcumarEntry", c =>
            {
                c.AddInParameter("patientId", DbType.Int64, patientId);
                c.AddInParameter("entryId", DbType.Int64, id);
            }, (db, c) => db.ExecuteNonQuery(c));
        }

        /// <summary>The entries the request selects (by id, ids, patient, row dates), by row date.</summary>
        [WebMethod]
        public MarcumarPlanContainer LoadMarcumarPlan(MarcumarPlanRequest r)
        {
            if (r == null)
                throw new SoapException("r", SoapException.ClientFaultCode);
            return Call("TP_GetMarcumarEntries", c =>
            {
                c.AddInParameter("entryId", DbType.Int64, r.Id);
                c.AddInParameter("entryIds", DbType.String, r.Ids == null || r.Ids.Count == 0 ? null : string.Join(",", r.Ids));
                c.AddInParameter("patientId", DbType.Int64, r.PatientId);
                c.AddInParameter("fromDate", DbType.DateTime, r.From);
                c.AddInParameter("untilDate", DbType.DateTime, r.Until);
            }, (db, c) =>
            {
                MarcumarPlanContainer container = new MarcumarPlanContainer { PatientId = r.PatientId };
                List<MarcumarPlan> entries = new List<MarcumarPlan>();
                using (IDataReader reader = db.ExecuteReader(c))
                    while (reader.Read())
                    {
                        container.CostCenterId = reader.GetInt64(2);
                        entries.Add(new MarcumarPlan
                        {
                            Id = reader.GetInt64(0), PatientId = reader.GetInt64(1), Created = reader.GetDateTime(3), Changed = reader.GetDateTime(4),
                            RowDate = reader.GetDateTime(5), Quick = reader.GetDouble(6), INR = reader.GetDouble(7),
                            Monday = Day(reader, 8), Tuesday = Day(reader, 9), Wednesday = Day(reader, 10), Thursday = Day(reader, 11),
                            Friday = Day(reader, 12), Saturday = Day(reader, 13), Sunday = Day(reader, 14),
                            Notes = reader.IsDBNull(15) ? null : reader.GetString(15)
                        });
                    }
                container.Data = entries.ToArray();
                if (container.PatientId == 0 && entries.Count > 0)
                    container.PatientId = entries[0].PatientId;
                return container;
            });
        }

        private static double? Day(IDataReader reader, int i)
        {
            return reader.IsDBNull(i) ? (double?)null : reader.GetDouble(i);
        }

        private static long SaveMarcumarEntry(DbContext db, long costCenterId, MarcumarPlan entry)
        {
            using (DBCommandWrapper c = db.GetStoredProcCommandWrapper("TP_SaveMarcumarEntry"))
            {
                c.AddInParameter("entryId", DbType.Int64, entry.Id);
                c.AddInParameter("patientId", DbType.Int64, entry.PatientId);
                c.AddInParameter("costCenterId", DbType.Int64, costCenterId);
                c.AddInParameter("rowDate", DbType.DateTime, entry.RowDate);
                c.AddInParameter("quick", DbType.Double, entry.Quick);
                c.AddInParameter("inr", DbType.Double, entry.INR);
                c.AddInParameter("monday", DbType.Double, entry.Monday);
                c.AddInParameter("tuesday", DbType.Double, entry.Tuesday);
                c.AddInParameter("wednesday", DbType.Double, entry.Wednesday);
                c.AddInParameter("thursday", DbType.Double, entry.Thursday);
                c.AddInParameter("friday", DbType.Double, entry.Friday);
                c.AddInParameter("saturday", DbType.Double, entry.Saturday);
                c.AddInParameter("sunday", DbType.Double, entry.Sunday);
                c.AddInParameter("notes", DbType.String, entry.Notes);
                return Convert.ToInt64(db.ExecuteScalar(c));
            }
        }

        private static void DeleteMarcumarEntry(DbContext db, long patientId, long id)
        {
            using (DBCommandWrapper c = db.GetStoredProcCommandWrapper("TP_DeleteMarcumarEntry"))
            {
                c.AddInParameter("patientId", DbType.Int64, patientId);
                c.AddInParameter("entryId", DbType.Int64, id);
                db.ExecuteNonQuery(c);
            }
        }

        #endregion

        #region Plan documents

        /// <summary>The BMP as its print document (PDF, BmpDocument).</summary>
        [WebMethod]
        public byte[] CreateBMP(BMPlan plan)
        {
            if (plan == null)
                throw new SoapException("plan", SoapException.ClientFaultCode);
            try
            {
                return BmpDocument.Create(plan);
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, SoapException.ServerFaultCode);
            }
        }

        /// <summary>A medication plan (MEP) printed as a BMP: the plan as a BMP, then its document.</summary>
        [WebMethod]
        public byte[] CreateBMPOld(Plan plan)
        {
            if (plan == null)
                throw new SoapException("plan", SoapException.ClientFaultCode);
            return CreateBMP(ToBmp(plan));
        }

        /// <summary>The stored MEP as a BMP's XML carrier; null where no plan is stored under the id.</summary>
        [WebMethod]
        public string GetXMLCarrierFromMEP(long MEPId)
        {
            Plan plan = LoadTakingPlan(MEPId);
            return plan == null ? null : ToBmp(plan).ToXmlCarrier();
        }

        /// <summary>
        /// A MEP as a BMP, as 095's presenter builds one from packages: its patient, the prescribed
        /// packages in a block without headline, the continuous medication in a block headed
        /// Dauermedikation (each package a MedicationItem, named by its text).
        /// </summary>
        private static BMPlan ToBmp(Plan plan)
        {
            BMPlan bmp = new BMPlan { MedicationBlocks = new List<MedicationBlock>() };
            if (plan.PatientId > 0)
                bmp.BmpPatient = new BMPMikroPatient(ServiceCall.Run(db =>
                    new DataAccessPatient(db, World.Instance.CurrentUser.Organisation.ID).GetPatientByID(plan.PatientId)));
            Package[] packages = plan.Packages ?? new Package[0];
            foreach (bool continuous in new[] { false, true })
            {
                List<object> items = packages.Where(p => (p.Source == Source.ContinuousMedication) == continuous)
                    .Select(p => (object)new MedicationItem(p) { HandelsName = p.DisplayText }).ToList();
                if (items.Count > 0)
                    bmp.MedicationBlocks.Add(continuous
                        ? new MedicationBlock { BlockItems = items, CodierteUeberschrift = ZwischenueberschriftCode.Dauermedikation }
                        : new MedicationBlock { BlockItems = items });
            }
            return bmp;
        }

        #endregion

        private static T Scalar<T>(string procedure, string name, long id)
        {
            return Call(procedure, c => c.AddInParameter(name, DbType.Int64, id), (db, c) =>
            {
                object value = db.ExecuteScalar(c);
                return value == null || value is DBNull ? default(T) : (T)Convert.ChangeType(value, typeof(T));
            });
        }

        private static T Call<T>(string procedure, Action<DBCommandWrapper> parameters, Func<DbContext, DBCommandWrapper, T> run)
        {
            try
            {
                using (DbContext db = new DbContext())
                using (DBCommandWrapper command = db.GetStoredProcCommandWrapper(procedure))
                {
                    parameters(command);
                    return run(db, command);
                }
            }
            catch (Exception exc)
            {
                throw new SoapException(exc.Message, SoapException.ClientFaultCode);
            }
        }
    }
}
