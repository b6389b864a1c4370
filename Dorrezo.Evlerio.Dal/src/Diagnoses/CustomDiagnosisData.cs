/*
 * Stores and loads custom diagnosis entries through stored procedures on one shared DbContext,
 * turning ICustomBase and CustomDiagnosis objects into command parameters and reader rows back
 * into objects. SaveCustomDiagnosis is the write entry point: an entry with a positive id is
 * updated; otherwise an identical stored entry is looked up first, and only if none is found is a
 * new row inserted. Every full read is mapped by GetCustomDiagnosisByData, so each procedure that
 * feeds it must return the column names used there. The FK6006, FK6008 and
 * AmbulantCodingConventions lists travel to and from the database as XML strings.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Common.Data;
using System.Data;
using System.Data.SqlClient;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
	public class CustomDiagnosisData
	{
		/// <summary>
		/// Every command in this class runs on this context, and SaveCustomDiagnosis hands the same
		/// context to CustomOpsData, so lookups and writes share its connection and any transaction
		/// it holds.
		/// </summary>
		private DbContext _Context;

		public CustomDiagnosisData(DbContext ctx)
		{
			if (ctx == null) throw new ArgumentNullException("ctx");
			_Context = ctx;
		}

		/// <summary>
		/// Adds a new row through sp_insertCustomDiagnosis and returns the id from ExecuteScalar.
		/// The cast to long requires the procedure to return a non-null bigint as its first value;
		/// a null or differently typed value throws instead of returning.
		/// </summary>
		private long InsertCustomDiagnosis(ICustomBase custom)
		{
			if (custom == null)
			{
				throw new System.ArgumentNullException("custom");
			}

            long customId = 0;

			using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_insertCustomDiagnosis"))
			{
				dbCommand.AddInParameter("custom_diagnosis_text", DbType.String, custom.CustomText);
				dbCommand.AddInParameter("FK6003", DbType.Int32, (int)custom.FK6003);
				dbCommand.AddInParameter("FK6004", DbType.Int32, (int)custom.FK6004);
				// Both lists are stored as XML strings; GetCustomDiagnosisByData deserializes them
				// back into List<string>.
				dbCommand.AddInParameter("FK6006", DbType.String, ContainerTools.SerializeObjectToXml(custom.FK6006));
				dbCommand.AddInParameter("FK6008", DbType.String, ContainerTools.SerializeObjectToXml(custom.FK6008));
				dbCommand.AddInParameter("patient_nr", DbType.Int64, custom.PatientId);
				dbCommand.AddInParameter("schein_id", DbType.Int64, custom.ScheinId);
				dbCommand.AddInParameter("mandator_id", DbType.Int64, custom.UserId);

				// Without a Diagnosis, only fk6001 is added, with a null value. The other
				// diagnosis parameters are left out of the command entirely rather than sent as
				// null.
				if (custom.Diagnosis != null)
				{
					dbCommand.AddInParameter("fk6001", DbType.String, custom.Diagnosis.FK6001);
					dbCommand.AddInParameter("fk6100", DbType.String, custom.Diagnosis.FK6100);
					dbCommand.AddInParameter("fk6103", DbType.String, custom.Diagnosis.FK6103);
					dbCommand.AddInParameter("fk6126", DbType.String, custom.Diagnosis.FK6126);
					dbCommand.AddInParameter("fk6127", DbType.String, custom.Diagnosis.FK6127);
					dbCommand.AddInParameter("fk6128", DbType.String, custom.Diagnosis.FK6128);
					dbCommand.AddInParameter("fk6129", DbType.String, custom.Diagnosis.FK6129);
					dbCommand.AddInParameter("fk6130", DbType.String, custom.Diagnosis.FK6130);
					dbCommand.AddInParameter("fk6131", DbType.String, custom.Diagnosis.FK6131);
					dbCommand.AddInParameter("fk6132", DbType.String, custom.Diagnosis.FK6132);
					dbCommand.AddInParameter("fk6133", DbType.String, custom.Diagnosis.FK6133);
					dbCommand.AddInParameter("accountable_diagnosis", DbType.String, custom.Diagnosis.AccountableDiagnosis);
					dbCommand.AddInParameter("AmbulantCodingConventions", DbType.String, ContainerTools.SerializeObjectToXml(custom.Diagnosis.AmbulantCodingConventions));
				}
				else
					dbCommand.AddInParameter("fk6001", DbType.String, null);

				// The Ops branch follows the same pattern: with no Ops, only ops_key is added, as
				// null.
				if (custom.Ops != null)
				{
					dbCommand.AddInParameter("ops_key", DbType.String, custom.Ops.Key);
					dbCommand.AddInParameter("ops_name", DbType.String, custom.Ops.Name);
					dbCommand.AddInParameter("ops_advice", DbType.String, custom.Ops.Advice);
					dbCommand.AddInParameter("ops_sidelocalization", DbType.Boolean, custom.Ops.SideLocalization);
				}
				else
					dbCommand.AddInParameter("ops_key", DbType.String, null);
				
				// The catch rethrows with the original stack, so SQL errors reach the caller
				// unchanged.
				try
				{
                    customId = (long)_Context.ExecuteScalar(dbCommand);
				}
				catch (SqlException)
				{
					throw;
				}
			}

            return customId;
		}

        /// <summary>
        /// Saves a CustomDiagnosis.
        /// If reused, it returns the old one.
        /// </summary>
        /// <param name="custom">CustomDiagnosis Object to be saved</param>
		public CustomBase SaveCustomDiagnosis(CustomBase custom)
		{
			if (custom == null)
			{
				throw new System.ArgumentNullException("custom");
			}

			// A positive CustomId marks an entry that already exists. It is updated in place
			// without a duplicate check, and the caller's object is returned as it is.
			if (custom.CustomId > 0) //Existierende Schreibweise updaten
			{
				UpdateCustomDiagnosis(custom);
			}
			else
			{
				// A non-null Diagnosis selects the diagnosis duplicate check; otherwise the entry
				// is checked as an Ops entry through CustomOpsData on the same context.
				if (custom.Diagnosis != null)
				{
					CustomDiagnosis old;
					if (this.CustomDiagnosisAlreadyExists(custom.ToCustomDiagnosis(), out old))
					{
						// When a matching entry exists, the caller's object is replaced by the
						// stored one converted to CustomBase. The returned CustomId is then the
						// existing id, and values that only the caller's object carried are not
						// saved.
						custom = old.ConvertToCustomBase();
					}
					else
					{
						// A new row is inserted, and its database id is written back into the
						// caller's object before it is returned.
						custom.CustomId = this.InsertCustomDiagnosis(custom);
					}
				}
				else
				{
                    Dorrezo.Evlerio.Beo.Ops.CustomOps old;
					if (new Ops.CustomOpsData(_Context).CustomOpsAlreadyExists(custom.ToCustomOps(), out old))
					{
						custom = old.ConvertToCustomBase();
					}
					else
					{
						custom.CustomId = this.InsertCustomDiagnosis(custom);
					}
				}
			}

            return custom;
		}

		/// <summary>
		/// Updates the row with the given CustomId. Of the linked codes, only fk6001 and ops_key
		/// are sent; the other diagnosis and Ops detail fields added by the insert are not part of
		/// this update. create_date is sent as well.
		/// </summary>
		private void UpdateCustomDiagnosis(ICustomBase custom)
		{
			if (custom == null)
			{
				throw new System.ArgumentNullException("custom");
			}

			using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_updateCustomDiagnosis"))
			{
				dbCommand.AddInParameter("custom_diagnosis_id", DbType.Int64, custom.CustomId);
				dbCommand.AddInParameter("custom_diagnosis_text", DbType.String, custom.CustomText);
				dbCommand.AddInParameter("FK6003", DbType.Int32, (int)custom.FK6003);
				dbCommand.AddInParameter("FK6004", DbType.Int32, (int)custom.FK6004);
				dbCommand.AddInParameter("FK6006", DbType.String, ContainerTools.SerializeObjectToXml(custom.FK6006));
				dbCommand.AddInParameter("FK6008", DbType.String, ContainerTools.SerializeObjectToXml(custom.FK6008));
				dbCommand.AddInParameter("patient_nr", DbType.Int64, custom.PatientId);
				dbCommand.AddInParameter("schein_id", DbType.Int64, custom.ScheinId);
				dbCommand.AddInParameter("mandator_id", DbType.Int64, custom.UserId);

				if (custom.Diagnosis != null)
					dbCommand.AddInParameter("fk6001", DbType.String, custom.Diagnosis.FK6001);
				else
					dbCommand.AddInParameter("fk6001", DbType.String, null);
				if (custom.Ops != null)
					dbCommand.AddInParameter("ops_key", DbType.String, custom.Ops.Key);
				else
					dbCommand.AddInParameter("ops_key", DbType.String, null);
				dbCommand.AddInParameter("create_date", DbType.DateTime, custom.CreateDate);

				try
				{
					_Context.ExecuteNonQuery(dbCommand);
				}
				catch (SqlException)
				{
					throw;
				}
			}

		}

		/// <summary>
		/// Requires a transaction on the context, checked by CheckRequiredTransaction before
		/// anything runs. It removes the entry's category links first and then the entry itself.
		/// Every path that returns yields true, because any failure leaves as an exception.
		/// </summary>
		public bool DeleteCustomDiagnosis(ICustomBase custom)
		{
			if (custom == null)
			{
				throw new System.ArgumentNullException("custom");
			}

            _Context.CheckRequiredTransaction();
			bool deleted = false;
			try
			{
                // Runs before sp_deleteCustomDiagnosis, so the category links are gone by the time
                // the entry row is deleted.
                this.DeleteDiagnosisFromAllCategories(custom.CustomId);

                using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_deleteCustomDiagnosis"))
                {
                    dbCommand.AddInParameter("custom_diagnosis_id", DbType.Int64, custom.CustomId);
                    _Context.ExecuteNonQuery(dbCommand);
                    deleted = true;
                }
			}
			catch (SqlException)
			{
				throw;
			}

			return deleted;
		}

		/// <summary>
		/// Returns the mapped entry from the first row, or null when the procedure returns no row.
		/// </summary>
		private CustomDiagnosis GetCustomDiagnosisById(long customDiagnosisId)
		{
			CustomDiagnosis custom = null;
			
			using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getCustomDiagnosisByID"))
			{
				dbCommand.AddInParameter("custom_diagnosis_id", DbType.Int64, customDiagnosisId);

                using (IDataReader reader = _Context.ExecuteReader(dbCommand))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					if (reader.Read())
					{
						custom = this.GetCustomDiagnosisByData(drh);
					}
				}
			}

			return custom;
		}

		/// <summary>
		/// Returns one mapped entry per row for the category, or an empty list when none match.
		/// </summary>
		public List<CustomDiagnosis> GetCustomDiagnosesByCategoryId(long categoryId)
		{

			List<CustomDiagnosis> customs = new List<CustomDiagnosis>();

			using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getCustomDiagnosesByCategoryID"))
			{
				dbCommand.AddInParameter("category_id", DbType.Int64, categoryId);

                using (IDataReader reader = _Context.ExecuteReader(dbCommand))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						CustomDiagnosis custom = this.GetCustomDiagnosisByData(drh);
						customs.Add(custom);
					}
				}
			}

			return customs;
		}

		/// <summary>
		/// Looks for a stored entry with the same code fields, patient, schein, mandator and text.
		/// custom.Diagnosis is dereferenced without a check, so it must not be null;
		/// SaveCustomDiagnosis only calls this when it is set. Here accountable_diagnosis is sent
		/// as a Boolean.
		/// </summary>
		public bool CustomDiagnosisAlreadyExists(CustomDiagnosis custom, out CustomDiagnosis oldCustomDiagnosis)
		{
			if (custom == null)
			{
				throw new System.ArgumentNullException("custom");
			}

			bool ret = false;
			oldCustomDiagnosis = null;
			long customDiagnosisId = 0;

			using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getCustomDiagnosisByDiagnosisMandatorAndText"))
			{
				dbCommand.AddInParameter("fk6001", DbType.String, custom.Diagnosis.FK6001);
				dbCommand.AddInParameter("patient_nr", DbType.Int64, custom.PatientId);
				dbCommand.AddInParameter("schein_id", DbType.Int64, custom.ScheinId);
				dbCommand.AddInParameter("mandator_id", DbType.Int64, custom.UserId);
				dbCommand.AddInParameter("custom_diagnosis_text", DbType.String, custom.CustomText);
				dbCommand.AddInParameter("fk6100", DbType.String, custom.Diagnosis.FK6100);
				dbCommand.AddInParameter("fk6103", DbType.String, custom.Diagnosis.FK6103);
				dbCommand.AddInParameter("fk6126", DbType.String, custom.Diagnosis.FK6126);
				dbCommand.AddInParameter("fk6127", DbType.String, custom.Diagnosis.FK6127);
				dbCommand.AddInParameter("fk6128", DbType.String, custom.Diagnosis.FK6128);
				dbCommand.AddInParameter("fk6129", DbType.String, custom.Diagnosis.FK6129);
				dbCommand.AddInParameter("fk6130", DbType.String, custom.Diagnosis.FK6130);
				dbCommand.AddInParameter("fk6131", DbType.String, custom.Diagnosis.FK6131);
				dbCommand.AddInParameter("fk6132", DbType.String, custom.Diagnosis.FK6132);
				dbCommand.AddInParameter("fk6133", DbType.String, custom.Diagnosis.FK6133);
				dbCommand.AddInParameter("accountable_diagnosis", DbType.Boolean, custom.Diagnosis.AccountableDiagnosis);
				dbCommand.AddInParameter("AmbulantCodingConventions", DbType.String, ContainerTools.SerializeObjectToXml(custom.Diagnosis.AmbulantCodingConventions));

                using (IDataReader reader = _Context.ExecuteReader(dbCommand))
				{
					if (reader.Read())
					{
						// Only the first column of the first row is read as the id, and any
						// further rows are ignored. ret becomes true as soon as a row exists,
						// whatever id it holds.
						customDiagnosisId = reader.GetInt64(0);
						ret = true;
					}
				}
			}

			// The full entry is loaded by a second query only for a positive id. For example, a
			// returned id of 0 leaves ret true and oldCustomDiagnosis null.
			if (customDiagnosisId > 0)
				oldCustomDiagnosis = this.GetCustomDiagnosisById(customDiagnosisId);

			return ret;
		}

        /// <summary>
        /// Passes the search word unchanged to the procedure, which decides how it matches, and
        /// maps every returned row.
        /// </summary>
        public List<CustomDiagnosis> SearchCustomDiagnosisByCustomText(string searchword)
        {
			List<CustomDiagnosis> customs = new List<CustomDiagnosis>();

			using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_searchCustomDiagnosisByCustomText"))
			{
				dbCommand.AddInParameter("searchword", DbType.String, searchword);

                using (IDataReader reader = _Context.ExecuteReader(dbCommand))
				{
					DataReaderHelper drh = new DataReaderHelper(reader);
					while (reader.Read())
					{
						customs.Add(this.GetCustomDiagnosisByData(drh));
					}
				}
			}

            return customs;
        }

        /// <summary>
        /// Removes every category association of the given entry id. The returned flag is never set
        /// to true inside this method.
        /// </summary>
        private bool DeleteDiagnosisFromAllCategories(long customDiagnosisId)
        {
            bool deleted = false;
            
            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_deleteDiagnosisFromAllCategories"))
            {
                dbCommand.AddInParameter("custom_diagnosis_id", DbType.Int64, customDiagnosisId);
                
                try
                {
                   _Context.ExecuteNonQuery(dbCommand);
                }
                catch (SqlException)
                {
                    throw;
                }
            }
            
            return deleted;
        }

        /// <summary>
        /// Maps the reader's current row, so the caller must have called Read first. A null FK6006
        /// or FK6008 column falls back to a serialized empty list, so both lists come back empty
        /// rather than null. The nested Diagnosis gets placeholder values such as -1, false and an
        /// empty list for the fields a custom diagnosis does not store.
        /// </summary>
        private CustomDiagnosis GetCustomDiagnosisByData(DataReaderHelper drh)
        {
            return new CustomDiagnosis(
                drh.GetInt64("custom_diagnosis_id"),
                drh.GetString("custom_diagnosis_text", string.Empty),
                (DiagnosticSureness)drh.GetInt32("FK6003"),
                (SideLocalization)drh.GetInt32("FK6004"),
                (List<string>)ContainerTools.DeserializeObjectFromXml(drh.GetString("FK6006", ContainerTools.SerializeObjectToXml(new List<string>())), typeof(List<string>)),
                (List<string>)ContainerTools.DeserializeObjectFromXml(drh.GetString("FK6008", ContainerTools.SerializeObjectToXml(new List<string>())), typeof(List<string>)),
                drh.GetInt64("patient_nr", null),
                drh.GetInt64("schein_id", null),
                drh.GetInt64("mandator_id"),
                drh.GetDateTime("create_date", null),

                // Diagnosis
                new Diagnosis(
                    -1, // Other fields are not needed for custom diagnosis
                    drh.GetString("fk6001", null),
                    drh.GetString("fk6100", null),
                    drh.GetString("fk6103", null),
                    drh.GetString("fk6126", null),
                    drh.GetString("fk6127", null),
                    drh.GetString("fk6128", null),
                    drh.GetString("fk6129", null),
                    drh.GetString("fk6130", null),
                    drh.GetString("fk6131", null),
                    drh.GetString("fk6132", null),
                    drh.GetString("fk6133", null),
                    drh.GetBoolean("accountable_diagnosis", false),
                    false, // Other fields are not needed for custom diagnosis
                    -1, //Other fields are not needed for custom diagnosis
                    new List<string>(), //Other fields are not needed for custom diagnosis
                    null, //Other fields are not needed for custom diagnosis
                    0, //Other fields are not needed for custom diagnosis
                    ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("AmbulantCodingConventions", null)),
                    null //Other fields are not needed for custom diagnosis
                             )
                );
        }


        /// <summary>
        /// Sends the cost centers as one XML parameter, and the procedure decides which rows come
        /// back and how many. Each row fills only the nested Diagnosis and its Anzahl, taken from
        /// the Counter column. All other CustomDiagnosis fields keep whatever the parameterless
        /// constructor sets.
        /// </summary>
        public List<CustomDiagnosis> GetTop10CustomDiagnosesByUser(CustomBase.CostCenters costCenterIds)
        {
            if (costCenterIds == null)
            {
                throw new ArgumentNullException("costCenterIds");
            }
            
            List<CustomDiagnosis> diags = new List<CustomDiagnosis>();
            CustomDiagnosis diag;
            
            using(DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper("sp_getTop10DiagnosisByMandator"))
            {

                dbCommand.AddInParameter("costcenters", DbType.String, ContainerTools.SerializeObjectToXml(costCenterIds));

                using (IDataReader reader = _Context.ExecuteReader(dbCommand))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);
                    while (reader.Read())
                    {
                        // A new object is created for each row, so the list entries stay
                        // independent even though the diag variable is reused.
                        diag = new CustomDiagnosis();

                        diag.Diagnosis = new Diagnosis();
                        diag.Diagnosis.FK6001 = drh.GetString("fk6001", null);
                        diag.Diagnosis.FK6100 = drh.GetString("fk6100", null);
                        diag.Diagnosis.FK6103 = drh.GetString("fk6103", null);
                        diag.Diagnosis.FK6126 = drh.GetString("fk6126", null);
                        diag.Diagnosis.FK6127 = drh.GetString("fk6127", null);
                        diag.Diagnosis.FK6128 = drh.GetString("fk6128", null);
                        diag.Diagnosis.FK6129 = drh.GetString("fk6129", null);
                        diag.Diagnosis.FK6130 = drh.GetString("fk6130", null);
                        diag.Diagnosis.FK6131 = drh.GetString("fk6131", null);
                        diag.Diagnosis.FK6132 = drh.GetString("fk6132", null);
                        diag.Diagnosis.FK6133 = drh.GetString("fk6133", null);
                        diag.Diagnosis.AccountableDiagnosis = drh.GetBoolean("accountable_diagnosis", false);
                        diag.Diagnosis.AmbulantCodingConventions = ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("AmbulantCodingConventions", null));
                        diag.Diagnosis.Anzahl = drh.GetInt32("Counter");
                        diags.Add(diag);
                    }
                }
            }
            
            return diags;
        }
    }
}
