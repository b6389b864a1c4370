/*
 * Loads, inserts, updates and deletes vaccination records through stored procedures on a shared
 * DbContext. A read takes two result sets: the vaccination row first, then its reason rows.
 * Inserts and updates share one parameter builder. Whether a record is new (VaccinationId of zero
 * or less) decides whether the owning patient, cost centre and care provider IDs are sent or only
 * the record ID. The reason list is not sent row by row; it goes to the procedure as one XML
 * string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Vaccination;

namespace Dorrezo.Evlerio.Dal.Vaccination
{
    /// <summary>
    /// Data access for vaccinations. Every public method opens its own stored-procedure command and
    /// disposes of it before returning.
    /// </summary>
    public class VaccinationDataAccess
    {        
        /// <summary>
        /// The context is set once by the constructor and is never null afterwards, so no method
        /// checks it again.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// Rejects a null context at once, so the failure surfaces here and not at the first
        /// database call.
        /// </summary>
        public VaccinationDataAccess(DbContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            _Context = context;
        }

        /// <summary>
        /// Returns null when the first result set has no row. Otherwise it returns the mapped
        /// vaccination, with Reasons filled from the second result set when one exists.
        /// </summary>
        public Beo.Vaccination.Vaccination GetVaccinationById(long vaccinationId)
        {
            Beo.Vaccination.Vaccination vaccination = null;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(VaccinationDataConstants.GetVaccinationById))
            {
                command.AddInParameter(VaccinationDataConstants.VaccinationId, DbType.Int64, vaccinationId);

                using (IDataReader dataReader = _Context.ExecuteReader(command))
                {
                    // Only the first row of the vaccination result set is read. Any further rows
                    // are ignored.
                    if (dataReader.Read())
                    {
                        DataReaderHelper drh = new DataReaderHelper(dataReader);
                        vaccination = SetVaccinationData(drh);

                        // NextResult moves past any unread vaccination rows to the reason rows.
                        // Without a second set, Reasons keeps whatever the Vaccination constructor
                        // gave it.
                        if (dataReader.NextResult())
                        {                            
                            // A new helper wraps the same reader for the reason result set.
                            drh = new DataReaderHelper(dataReader);
                            while (dataReader.Read())
                            {
                                vaccination.Reasons.Add(SetVaccinationReasonData(drh));
                            }
                        }
                    }
                }
            }

            return vaccination;
        }
        
        /// <summary>
        /// Maps the current reader row to a new Vaccination. The string and date columns go through
        /// the two-argument getters, and the Int64 ID columns go through the one-argument getter.
        /// </summary>
        private Beo.Vaccination.Vaccination SetVaccinationData(DataReaderHelper drh)
        {
            Beo.Vaccination.Vaccination vaccination = new Beo.Vaccination.Vaccination();
            
            vaccination.VaccinationId = drh.GetInt64(VaccinationDataConstants.VaccinationId);
            vaccination.Date          = drh.GetDateTime(VaccinationDataConstants.Date, 0);
            vaccination.Name          = drh.GetString(VaccinationDataConstants.Name, 0);
            vaccination.Number        = drh.GetString(VaccinationDataConstants.Number, 0);
            vaccination.Reaction      = drh.GetString(VaccinationDataConstants.Reaction, 0);
            vaccination.Description   = drh.GetString(VaccinationDataConstants.Description, 0);
            vaccination.PatientId     = drh.GetInt64(VaccinationDataConstants.PatientId);
            vaccination.CostCenterId  = drh.GetInt64(VaccinationDataConstants.CostCenterId);
            vaccination.CareProviderId= drh.GetInt64(VaccinationDataConstants.CareProviderId);

            return vaccination;
        }

        /// <summary>
        /// Maps one reason row. VaccinationId is read from the reason row itself, not copied from
        /// the parent.
        /// </summary>
        private VaccinationReason SetVaccinationReasonData(DataReaderHelper drh)
        {
            VaccinationReason vaccinationReason = new VaccinationReason();
                        
            vaccinationReason.ReasonId      = drh.GetInt64(VaccinationDataConstants.ReasonId);
            vaccinationReason.VaccinationId = drh.GetInt64(VaccinationDataConstants.VaccinationId);
            vaccinationReason.Code          = drh.GetString(VaccinationDataConstants.Code, 0);
            vaccinationReason.Name          = drh.GetString(VaccinationDataConstants.Name, 0);

            return vaccinationReason;
        }

        /// <summary>
        /// Returns the value of the procedure's first column. The cast is an unboxing, so that
        /// value must be a boxed Int64.
        /// </summary>
        public long InsertVaccination(Beo.Vaccination.Vaccination vaccination)
        {
            // The value -1 is overwritten by the cast. It is returned only if that line is
            // removed.
            long vaccinationId = -1;

            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(VaccinationDataConstants.InsertVaccination))
            {
                GetVaccinationData(vaccination, command);                       

                vaccinationId = (long)_Context.ExecuteScalar(command);
            }

            return vaccinationId;
        }    
    
        /// <summary>
        /// Adds the shared insert/update parameters. An ID of zero or less marks a new record,
        /// which sends the owning IDs in place of VaccinationId. An update therefore never sends
        /// PatientId, CostCenterId or CareProviderId, so those cannot change through it.
        /// </summary>
        private void GetVaccinationData(Beo.Vaccination.Vaccination vaccination, DBCommandWrapper command)
        {
            if (vaccination.VaccinationId <= 0)
            {
                GetInsertVaccinationData(vaccination, command);
            }
            else
            {
                command.AddInParameter(VaccinationDataConstants.VaccinationId, DbType.Int64, vaccination.VaccinationId);
            }

            command.AddInParameter(VaccinationDataConstants.Date, DbType.DateTime, vaccination.Date);
            // Reasons must not be null, because GenerateReasonXml enumerates the list.
            command.AddInParameter(VaccinationDataConstants.Reasons, DbType.String, GenerateReasonXml(vaccination.Reasons));
            command.AddInParameter(VaccinationDataConstants.Name, DbType.String, vaccination.Name);
            command.AddInParameter(VaccinationDataConstants.Number, DbType.String, vaccination.Number);
            command.AddInParameter(VaccinationDataConstants.Reaction, DbType.String, vaccination.Reaction);
            command.AddInParameter(VaccinationDataConstants.Description, DbType.String, vaccination.Description);            
        }
        
        private void GetInsertVaccinationData(Beo.Vaccination.Vaccination vaccination, DBCommandWrapper command)
        {
            command.AddInParameter(VaccinationDataConstants.PatientId, DbType.Int64, vaccination.PatientId);
            command.AddInParameter(VaccinationDataConstants.CostCenterId, DbType.Int64, vaccination.CostCenterId);
            command.AddInParameter(VaccinationDataConstants.CareProviderId, DbType.Int64, vaccination.CareProviderId);
        }
    
        /// <summary>
        /// Serialises only each reason's Code and Name. ReasonId and VaccinationId are left out.
        /// For one reason with Code "A" and Name "B", the result is
        /// &lt;Reasons&gt;&lt;Reason&gt;&lt;Code&gt;A&lt;/Code&gt;&lt;Name&gt;B&lt;/Name&gt;&lt;/Reason&gt;&lt;/Reasons&gt;.
        /// An empty list gives &lt;Reasons /&gt;.
        /// </summary>
        private string GenerateReasonXml(List<VaccinationReason> reasons)
        {
            XmlDocument reasonXmlDocument = new XmlDocument();
            
            XmlElement role = reasonXmlDocument.CreateElement("", "Reasons", "");
            foreach (VaccinationReason reason in reasons)
            {
                XmlElement reasonElement = reasonXmlDocument.CreateElement("", "Reason", "");
                XmlElement first         = reasonXmlDocument.CreateElement("", "Code", "");
                // InnerText escapes markup characters, so a code containing "<" stays well-formed.
                first.InnerText          = reason.Code;
                XmlElement second        = reasonXmlDocument.CreateElement("", "Name", "");
                second.InnerText         = reason.Name;
                reasonElement.AppendChild(first);
                reasonElement.AppendChild(second);
                role.AppendChild(reasonElement);
            }

            // The root is attached only after all children are built. No XML declaration is added,
            // so OuterXml starts at <Reasons>.
            reasonXmlDocument.AppendChild(role);

            return reasonXmlDocument.OuterXml;
        }

        /// <summary>
        /// The entity must have a positive VaccinationId. Otherwise GetVaccinationData sends the
        /// insert parameters to the update procedure.
        /// </summary>
        public void UpdateVaccination(Beo.Vaccination.Vaccination vaccination)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(VaccinationDataConstants.UpdateVaccination))
            {
                GetVaccinationData(vaccination, command);                

                _Context.ExecuteNonQuery(command);            
            }
        }

        public void DeleteVaccination(long vaccinationId)
        {
            using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(VaccinationDataConstants.DeleteVaccination))
            {
                command.AddInParameter(VaccinationDataConstants.VaccinationId, DbType.Int64, vaccinationId);

                _Context.ExecuteNonQuery(command);
            }
        }        
    }
}
