/*
 * Reads and writes patient recall records through stored procedures on the DbContext passed to the
 * constructor. The read paths run a procedure and turn each reader row into a Recall with
 * GetRecallData: RecallFromDB reads one row and RecallGetList reads every row. RecallToDB sends a
 * Recall's fields through SetRecallData and stores the scalar result as its Id. Errors raised
 * during execution are rethrown as a plain Exception with the same message, keeping the original
 * as InnerException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
	public class DataAccessPatientRecall
	{
		/// <summary>
		/// Every method uses this context, and each call opens and disposes its own command wrapper
		/// in a using block.
		/// </summary>
		private DbContext _Context;

		public DataAccessPatientRecall(DbContext context)
		{
			_Context = context;
		}

		/// <summary>
		/// Maps the current reader row, so the caller must already have called Read. Reminded stays
		/// unset when its column is DBNull, and RecallType is read as a 64-bit value before the
		/// enum cast.
		/// </summary>
		private Recall GetRecallData(IDataReader data)
		{
			if (data == null) throw new ArgumentNullException("data");

			var helper = new DataReaderHelper(data);
			var recall = new Recall();

			recall.Changed = helper.GetDateTimeSafe("Changed");
			recall.CostCenterId = helper.GetInt64Safe("CostCenterId");
			recall.Created = helper.GetDateTimeSafe("Created");
			recall.Cypher = helper.GetStringSafe("Cypher");
			recall.Description = helper.GetStringSafe("Description");
			recall.Diagnosis = helper.GetStringSafe("Diagnosis");
			recall.NumberOfDays = helper.GetInt32Safe("NumberOfDays");
			recall.PatientId = helper.GetInt64Safe("PatientId");
			recall.Id = helper.GetInt64Safe("RecallId");
			recall.RecallState = (RecallState) helper.GetInt32Safe("RecallState");
			recall.RecallType = (RecallType) helper.GetInt64Safe("RecallType");
			if (!helper.IsDBNull("Reminded")) recall.Reminded = helper.GetDateTime("Reminded");
			recall.TargetDate = helper.GetDateTimeSafe("TargetDate");

			// Patient
			if (helper.ColumnExists("Name"))
			{
				// Patient is filled only when the result set has a Name column, so a procedure
				// that returns no patient columns leaves Patient at the Recall's default.
				recall.Patient = new Beo.Analyses.SmartObjects.Patient();
				recall.Patient.Name = helper.GetStringSafe("Name");
				recall.Patient.FirstName = helper.GetStringSafe("FirstName");
				recall.Patient.PatientId = helper.GetInt64Safe("PatientId");
				recall.Patient.PatientNumber = helper.GetInt64Safe("PatientNumber");
				recall.Patient.BirthDate = helper.GetStringSafe("BirthDate");
			}

			return recall;
		}

		/// <summary>
		/// Id is sent as ID only when it is positive, and Reminded only when it has a value, so the
		/// procedure gets neither for a zero Id or a null Reminded. RecallState and RecallType are
		/// sent as their integer values.
		/// </summary>
		private void SetRecallData(Recall recall, DBCommandWrapper wrapper)
		{
			if (recall.Id > 0) wrapper.AddInParameter("ID", DbType.Int64, recall.Id);
			wrapper.AddInParameter("CostCenterId", DbType.Int64, recall.CostCenterId);
			wrapper.AddInParameter("Cypher", DbType.String, recall.Cypher);
			wrapper.AddInParameter("Description", DbType.String, recall.Description);
			wrapper.AddInParameter("Diagnosis", DbType.String, recall.Diagnosis);
			wrapper.AddInParameter("NumberOfDays", DbType.Int32, recall.NumberOfDays);
			wrapper.AddInParameter("PatientId", DbType.Int64, recall.PatientId);
			wrapper.AddInParameter("RecallState", DbType.Int32, (int) recall.RecallState);
			wrapper.AddInParameter("RecallType", DbType.Int64, (int) recall.RecallType);
			if (recall.Reminded.HasValue) wrapper.AddInParameter("Reminded", DbType.DateTime, recall.Reminded);
			wrapper.AddInParameter("TargetDate", DbType.DateTime, recall.TargetDate);
		}

		/// <summary>
		/// Reads to the end of the reader, so an empty result gives an empty list, not null.
		/// </summary>
		private List<Recall> RecallGetList(IDataReader data)
		{
			var list = new List<Recall>();
			while(data.Read())
			{
				list.Add(GetRecallData(data));
			}
			return list;
		}

		public Recall RecallToDB(Recall recall)
		{
			using(var wrapper = _Context.GetStoredProcCommandWrapper("Recall_SetValues"))
			{
				SetRecallData(recall, wrapper);
				try
				{
					var data = _Context.ExecuteScalar(wrapper);
					// The scalar returned by Recall_SetValues becomes the Id and overwrites
					// whatever the Recall held. The same object is then returned.
					recall.Id = Convert.ToInt64(data, CultureInfo.InvariantCulture);
				}
				catch(Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
			}
			return recall;
		}

		public Recall RecallFromDB(long recallId)
		{
			// When Recall_Get returns no row, this empty Recall is returned instead of null, so a
			// null check cannot tell a caller that the id was missing.
			var recall = new Recall();
			using(var wrapper = _Context.GetStoredProcCommandWrapper("Recall_Get"))
			{
				wrapper.AddInParameter("RecallID", DbType.Int64, recallId);
				using(IDataReader data = _Context.ExecuteReader(wrapper))
				{
					try
					{
						if(data.Read())
						{
							recall = GetRecallData(data);
						}
					}
					catch(Exception ex)
					{
						throw new Exception(ex.Message, ex);
					}
				}
			}
			return recall;
		}

		public RecallResponse RecallGetList(RecallRequest r)
		{
			var response = new RecallResponse(RecallResponseType.Recalls);
			using(var wrapper = _Context.GetStoredProcCommandWrapper("Recalls_Get"))
			{
				// Each filter is sent only when it is set: ids above zero, dates with a value,
				// enum values present, and a non-empty Description. Anything else leaves that
				// parameter out of the call.
				if(r.RecallId > 0) wrapper.AddInParameter("RecallId", DbType.Int64, r.RecallId);
				if(r.CostCenterId > 0) wrapper.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
				if(r.PatientId > 0) wrapper.AddInParameter("PatientId", DbType.Int64, r.PatientId);
				if (r.From.HasValue) wrapper.AddInParameter("From", DbType.DateTime, r.From.Value);
				if (r.Until.HasValue) wrapper.AddInParameter("Until", DbType.DateTime, r.Until.Value);
				if (r.RecallType.HasValue) wrapper.AddInParameter("RecallType", DbType.Int64, (long) r.RecallType.Value);
				if (r.RecallState.HasValue) wrapper.AddInParameter("RecallState", DbType.Int32, (int) r.RecallState.Value);
				if (!String.IsNullOrEmpty(r.Description)) wrapper.AddInParameter("Description", DbType.String, r.Description);

				try
				{
					using(var data = _Context.ExecuteReader(wrapper))
					{
						response.Data = RecallGetList(data);
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
			}
			return response;
		}

		public void RecallDelete(long recallId)
		{
			try
			{
				using(var wrapper = _Context.GetStoredProcCommandWrapper("Recall_Delete"))
				{
					wrapper.AddInParameter("ID", DbType.Int64, recallId);
					_Context.ExecuteNonQuery(wrapper);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message, ex);
			}
		}

		public RecallResponse RecallPatientState(long patientId)
		{
			var response = new RecallResponse(RecallResponseType.PatientState);
			using(var wrapper = _Context.GetStoredProcCommandWrapper("Recalls_PatientHas"))
			{
				wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
				try
				{
					var data = _Context.ExecuteScalar(wrapper);
					// The scalar is converted to int and cast to RecallPatientState, so a value of
					// 2 becomes the enum value 2 whether or not a member with that number is
					// defined.
					response.PatientState = (RecallPatientState) Convert.ToInt32(data, CultureInfo.InvariantCulture);
				}
				catch (Exception ex)
				{
					throw new Exception(ex.Message, ex);
				}
			}
			return response;
		}
	}
}
