/*
 * Stores and loads waiting rooms, and the patient entries queued in them, through named stored
 * procedures on one DbContext. Queries pass their reader to the Extract helpers, which create one
 * object per row and fill it through SetWaitingRoomData or SetWaitingRoomEntryData. Writes fill
 * command parameters through AddWaitingroomParams or AddWaitingroomEntryParams.
 * MovePatientBetweenWRs chains the lookup, removal and creation calls to move one patient between
 * rooms. Single-object lookups return null when no row comes back, and list lookups return an
 * empty array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
	/// <summary>
	///     Funksjoner for ventelister.
	/// </summary>
	public class DataAccessWaitingRoom
	{
		/// <summary>
		/// Every method uses this context, and each opens its command wrapper in a using block, so
		/// no command outlives the call.
		/// </summary>
		private DbContext _Context;

		public DataAccessWaitingRoom(DbContext context)
		{
			_Context = context;
		}

		/// <summary>
		/// Stored procedure names, each used by exactly one public method below.
		/// </summary>
		private const string _ProcGetWaitingRoomIsClearAfterCall = "PM_WR_GetClearAfterCall";
		private const string _ProcUpdateWaitingRoomEntryPriority = "PM_WR_UpdatePriority";
		private const string _ProcUpdateWaitingRoomSorting = "PM_WR_UpdateSorting";
		private const string _ProcWaitingRoomEntryToClearEveryDay = "PM_WR_ClearEveryDay";
		private const string _ProcDeleteWaitingRoom = "PM_WR_DeleteWR";
		private const string _ProcDeleteWaitingRoomEntry = "PM_WR_DeleteWRE";
		private const string _ProcRemovePatientFromWaitingRoom = "PM_WR_RemovePatientFromWR";
		private const string _ProcCreateWaitingRoom = "PM_WR_CreateWR";
		private const string _ProcCreateWaitingRoomEntry = "PM_WR_CreateWRE";
		private const string _ProcUpdateWaitingRoomEntry = "PM_WR_UpdateWRE";
		private const string _ProcGetWaitingRoom = "PM_WR_GetWR";
		private const string _ProcGetWaitingRooms = "PM_WR_GetWRs";
		private const string _ProcGetWaitingRoomEntry = "PM_WR_GetWRE";
		private const string _ProcGetWaitingRoomEntriesCount = "PM_WR_GetWREsCount";

		/// <summary>
		/// Fills an existing WaitingRoom from the current reader row, so the caller must already
		/// have called Read. ParentWaitingRoomID, Description, WaitingRoomName, Sorting,
		/// OrganisationID and the two cost center columns may be DBNull, and then the property is
		/// left untouched. The id and the flag columns are read without a null check.
		/// </summary>
		private static void SetWaitingRoomData(WaitingRoom waitingRoom, IDataReader data)
		{
			if (waitingRoom == null) throw new ArgumentException(SR.InvalidArgument, "waitingRoom");
			if (data == null) throw new ArgumentException(SR.InvalidArgument, "row");

			var helper = new DataReaderHelper(data);
			waitingRoom.WaitingRoomID = helper.GetInt64("WaitingRoomID");
			if (!helper.IsDBNull("ParentWaitingRoomID")) waitingRoom.ParentWaitingRoomID = helper.GetInt64("ParentWaitingRoomID");
			waitingRoom.ClearEveryDay = helper.GetBoolean("ClearEveryDay");
			waitingRoom.ClearAfterCall = helper.GetBoolean("ClearAfterCall");
			waitingRoom.IsActive = helper.GetBoolean("IsActive");
			if (!helper.IsDBNull("Description")) waitingRoom.Description = helper.GetString("Description");
			if (!helper.IsDBNull("WaitingRoomName")) waitingRoom.WaitingRoomName = helper.GetString("WaitingRoomName");
			waitingRoom.IsCategory = helper.GetBoolean("IsCategory");
			waitingRoom.IsSchedule = helper.GetBoolean("IsSchedule");
			if (!helper.IsDBNull("Sorting")) waitingRoom.Sorting = helper.GetInt32("Sorting");
			// The OrganisationID column goes into PartyID, and AddWaitingroomParams sends PartyID
			// back under the same OrganisationID name.
			if (!helper.IsDBNull("OrganisationID")) waitingRoom.PartyID = helper.GetInt64("OrganisationID");
			if (!helper.IsDBNull("CostCenterId")) waitingRoom.CostCenterId = helper.GetInt64("CostCenterId");
			if (!helper.IsDBNull("CostCenterAnnexId")) waitingRoom.CostCenterAnnexId = helper.GetInt64("CostCenterAnnexId");
			// Unlike the other flags, this one is read through the overload that also takes false.
			waitingRoom.Is_eTSWaitingRoom = helper.GetBoolean("Is_eTSWaitingRoom", false);
		}

		/// <summary>
		/// Reads at most one row, so any later rows in the result are ignored. Returns null when
		/// the reader is empty.
		/// </summary>
		private WaitingRoom ExtractWaitingRoom(IDataReader data)
		{
			WaitingRoom waitingRoom = null;
			if (data.Read())
			{
				waitingRoom = new WaitingRoom();
				SetWaitingRoomData(waitingRoom, data);
			}
			return waitingRoom;
		}

		/// <summary>
		/// Follows the same single-row rule as ExtractWaitingRoom: returns null on an empty reader
		/// and ignores extra rows.
		/// </summary>
		private WaitingRoomEntry ExtractWaitingRoomEntry(IDataReader data)
		{
			WaitingRoomEntry waitingRoomEntry = null;
			if (data.Read())
			{
				waitingRoomEntry = new WaitingRoomEntry();
				SetWaitingRoomEntryData(waitingRoomEntry, data);
			}
			return waitingRoomEntry;
		}

		/// <summary>
		/// Consumes the whole reader and adds one new WaitingRoom per row, in the order the
		/// procedure returns them.
		/// </summary>
		private WaitingRoom[] ExtractWaitingRooms(IDataReader data)
		{
			var waitingRooms = new List<WaitingRoom>();
			while (data.Read())
			{
				var waitingRoom = new WaitingRoom();
				SetWaitingRoomData(waitingRoom, data);
				waitingRooms.Add(waitingRoom);
			}
			return waitingRooms.ToArray();
		}

		private WaitingRoomEntry[] ExtractWaitingRoomEntries(IDataReader data)
		{
			var waitingRoomEntries = new List<WaitingRoomEntry>();
			while (data.Read())
			{
				var waitingRoomEntry = new WaitingRoomEntry();
				SetWaitingRoomEntryData(waitingRoomEntry, data);
				waitingRoomEntries.Add(waitingRoomEntry);
			}
			return waitingRoomEntries.ToArray();
		}

		/// <summary>
		/// Fills an entry from the current row. Note is the only column checked for DBNull.
		/// </summary>
		private static void SetWaitingRoomEntryData(WaitingRoomEntry waitingRoomEntry, IDataReader data)
		{
			if (waitingRoomEntry == null) throw new ArgumentException(SR.InvalidArgument, "waitingRoomEntry");
			if (data == null) throw new ArgumentException(SR.InvalidArgument, "data");

			var helper = new DataReaderHelper(data);
			waitingRoomEntry.WaitingRoomEntryID = helper.GetInt64("WaitingRoomEntryID");
			waitingRoomEntry.WaitingRoomID = helper.GetInt64("WaitingRoomID");
			waitingRoomEntry.PatientID = helper.GetInt64("PatientID");
			waitingRoomEntry.Time = helper.GetDateTime("Time");
			// Priority is stored as a byte. Its number is turned into text and parsed back: a
			// stored 2 becomes the string "2", and Enum.Parse yields the WaitingPriority whose
			// value is 2.
			waitingRoomEntry.Priority = (WaitingPriority)Enum.Parse(typeof(WaitingPriority), Convert.ToString(helper.GetByte("Priority")));
			if (!helper.IsDBNull("Note")) waitingRoomEntry.Note = helper.GetString("Note");
			waitingRoomEntry.UserID = helper.GetInt64("UserID");
			waitingRoomEntry.QueueNumber = helper.GetInt64("QueueNumber");
			waitingRoomEntry.IsDate = helper.GetBoolean("IsDate");
		}

		/// <summary>
		///     Oppretter en venteliste og setter WaitingRoomID.
		/// </summary>
		/// <param name="room">Ventelistedata</param>
		public WaitingRoom CreateWaitingRoom(WaitingRoom room)
		{
			if (room == null) throw new ArgumentNullException("room");

			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcCreateWaitingRoom))
			{
				AddWaitingroomParams(room, wrapper);

				// The scalar returned by PM_WR_CreateWR is converted to Int64 and written into
				// room, so both the caller's object and the return value carry the new id.
				room.WaitingRoomID = Convert.ToInt64(_Context.ExecuteScalar(wrapper));
			}
			return room;
		}

		/// <summary>
		///     Oppretter ventelisteentries.
		/// </summary>
		/// <param name="waitingRoomEntries">Ventelisteentry-array</param>
		public void CreateWaitingRoomEntry(WaitingRoomEntry[] waitingRoomEntries)
		{
			if (waitingRoomEntries == null) throw new ArgumentNullException("waitingRoomEntry");

			// Each non-null entry runs PM_WR_CreateWRE as its own command. Null elements are
			// skipped and an empty array does nothing. The scalar result is discarded, so
			// WaitingRoomEntryID on the passed entries is not updated.
			foreach (WaitingRoomEntry waitingRoomEntry in waitingRoomEntries)
			{
				if (waitingRoomEntry != null)
				{
					using(var wrapper = _Context.GetStoredProcCommandWrapper(_ProcCreateWaitingRoomEntry))
					{
						AddWaitingroomEntryParams(waitingRoomEntry, wrapper);
						_Context.ExecuteScalar(wrapper);
					}
				}
			}
		}

		/// <summary>
		/// Sends only the entry id, Priority, Note, Time and IsDate. WaitingRoomID, PatientID and
		/// UserID are not parameters here, so moving an entry to another room goes through
		/// MovePatientBetweenWRs instead.
		/// </summary>
		public void UpdateWaitingRoomEntry(WaitingRoomEntry wre)
		{
			if (wre == null)
				throw new ArgumentNullException("waitingRoomEntry");

			using (var wrapper = _Context.GetStoredProcCommandWrapper(_ProcUpdateWaitingRoomEntry))
			{
				wrapper.AddInParameter("WaitingRoomEntryID", DbType.Int64, wre.WaitingRoomEntryID);
				wrapper.AddInParameter("Priority", DbType.Int16, (int)wre.Priority);
				wrapper.AddInParameter("Note", DbType.String, wre.Note);
				wrapper.AddInParameter("Time", DbType.DateTime, wre.Time);
				wrapper.AddInParameter("IsDate", DbType.Boolean, wre.IsDate);

				_Context.ExecuteScalar(wrapper);
			}
		}

		/// <summary>
		/// Returns false without changing anything when the patient already has an entry in the new
		/// room or has none in the old one. If oldWrID equals newWrID and the patient is there, the
		/// first check already returns false. Otherwise the old entry's Note, Priority, Time,
		/// UserID and IsDate are copied into a new entry for newWrID.
		/// </summary>
		public bool MovePatientBetweenWRs(long patientID, long oldWrID, long newWrID)
		{
			WaitingRoomEntry existingNewWr = new WaitingRoomEntry();
			existingNewWr = GetWaitingRoomEntry(patientID, newWrID);
			//om pasient finnes i ny VL, skal den ikke flyttes igjen
			if (existingNewWr != null)
			{
				return false;
			}

			//ellers hente ut pasient fra gammel VL og slette i database
			WaitingRoomEntry oldWre = new WaitingRoomEntry();
			oldWre = GetWaitingRoomEntry(patientID, oldWrID);
			if (oldWre == null)
			{
				return false;
			}

			//og legge samme pasient til i ny (kun WaitingRoomID som skal endres)
			WaitingRoomEntry newWre = new WaitingRoomEntry();
			newWre.PatientID = patientID;
			newWre.WaitingRoomID = newWrID;
			newWre.Note = oldWre.Note;
			newWre.Priority = oldWre.Priority;
			newWre.Time = oldWre.Time;
			newWre.UserID = oldWre.UserID;
			newWre.IsDate = oldWre.IsDate;

			// QueueNumber is not copied, and AddWaitingroomEntryParams never sends one anyway.
			var newWreArray = new[] { newWre };
			// The old entry is removed before the new one is created, and the two calls run as
			// separate commands on the context.
			RemovePatientFromWaitingRoom(patientID, oldWrID);
			CreateWaitingRoomEntry(newWreArray);
			return true;
		}

		/// <summary>
		///     Sletter ventelisten
		/// </summary>
		/// <param name="waitingRoomId">Venteliste id</param>
		public void DeleteWaitingRoom(long waitingRoomId)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcDeleteWaitingRoom))
			{
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomId);
				_Context.ExecuteNonQuery(wrapper);
			}
		}

		/// <summary>
		/// Returns null when PM_WR_GetWR yields no row.
		/// </summary>
		public WaitingRoom GetWaitingRoom(long waitingRoomID)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetWaitingRoom))
			{
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomID);
				using (IDataReader data = _Context.ExecuteReader(wrapper))
				{
					return ExtractWaitingRoom(data);
				}
			}
		}

		/// <summary>
		/// Looks up by patient and room, not by entry id. A null result means the patient has no
		/// entry in that room, which MovePatientBetweenWRs relies on for both of its checks.
		/// </summary>
		public WaitingRoomEntry GetWaitingRoomEntry(long patientID, long waitingRoomID)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetWaitingRoomEntry))
			{
				wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomID);
				using (IDataReader data = _Context.ExecuteReader(wrapper))
				{
					return ExtractWaitingRoomEntry(data);
				}
			}
		}

		public WaitingRoom[] GetWaitingRooms(long organisationID, long costCenterId, long ccAnnexId)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetWaitingRooms))
			{
				// OrganisationID and CostCenterId are always sent, even when zero, while the annex
				// filter is added only for ids above zero.
				wrapper.AddInParameter("OrganisationID", DbType.Int64, organisationID);
				wrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);

				if (ccAnnexId > 0)
				{
					wrapper.AddInParameter("CostCenterAnnexId", DbType.Int64, ccAnnexId);
				}
				using (IDataReader data = _Context.ExecuteReader(wrapper))
				{
					return ExtractWaitingRooms(data);
				}
			}
		}

		public long GetWaitingRoomEntriesCount(long waitingRoomID)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetWaitingRoomEntriesCount))
			{
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomID);
				return Convert.ToInt64(_Context.ExecuteScalar(wrapper));
			}
		}

		/// <summary>
		///     Sletter en ventelisteentry med ventelisteentry-id
		/// </summary>
		public void DeleteWaitingRoomEntry(long waitingRoomEntryID)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcDeleteWaitingRoomEntry))
			{
				wrapper.AddInParameter("WaitingRoomEntryID", DbType.Int64, waitingRoomEntryID);
				_Context.ExecuteNonQuery(wrapper);
			}
		}

		/// <summary>
		/// Removes entries by patient and room rather than by entry id.
		/// </summary>
		public void RemovePatientFromWaitingRoom(long patientID, long waitingRoomID)
		{
			using (var wrapper = _Context.GetStoredProcCommandWrapper(_ProcRemovePatientFromWaitingRoom))
			{
				wrapper.AddInParameter("PatientID", DbType.Int64, patientID);
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomID);
				// MovePatientBetweenWRs calls this before it creates the replacement entry in the
				// other room.
				_Context.ExecuteNonQuery(wrapper);
			}
		}

		/// <summary>
		///     Henter aktivering indikator for å slette ventelisteentryen etter kall.
		/// </summary>
		/// <param name="waitingRoomID">Venteliste id</param>
		public bool GetWaitingRoomIsClearAfterCall(long waitingRoomID)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcGetWaitingRoomIsClearAfterCall))
			{
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomID);
				// Convert.ToBoolean turns a bit or any nonzero number into true and zero into
				// false.
				return Convert.ToBoolean(_Context.ExecuteScalar(wrapper));
			}
		}

		/// <summary>
		///     oppdaterer pasientets prioritet i ventelisten(ventelisteentry)
		/// </summary>
		/// <param name="wp"> Ny prioritet </param>
		/// <param name="waitingRoomEntryId"> Ventelisteentryen </param>
		public void UpdatePriority(WaitingPriority wp, long waitingRoomEntryId)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcUpdateWaitingRoomEntryPriority))
			{
				// The priority is sent as its integer value tagged Int16, and
				// SetWaitingRoomEntryData reads the column back as a byte.
				wrapper.AddInParameter("Priority", DbType.Int16, (int)wp);
				wrapper.AddInParameter("WaitingRoomEntryID", DbType.Int64, waitingRoomEntryId);
				_Context.ExecuteNonQuery(wrapper);
			}
		}

		/// <summary>
		///     Oppdatere ventelisten med et sorteringsid.
		/// </summary>
		/// <param name="waitingRoomId">Ventelisteid</param>
		/// <param name="sortingNumber">Nytt sorteringsid</param>
		public void UpdateSorting(long waitingRoomId, int sortingNumber)
		{
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcUpdateWaitingRoomSorting))
			{
				wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomId);
				wrapper.AddInParameter("Sorting", DbType.Int32, sortingNumber);
				_Context.ExecuteNonQuery(wrapper);
			}
		}

		/// <summary>
		///     Sletter ventelisteentriene for alle ventelistene i ClearEveryDay-kategorien.
		/// </summary>
		public void ClearEveryDay()
		{
			// Takes no parameters, so which rooms get cleared is decided entirely inside
			// PM_WR_ClearEveryDay.
			using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(_ProcWaitingRoomEntryToClearEveryDay))
			{
				_Context.ExecuteNonQuery(wrapper);
			}
		}

		/// <summary>
		/// WaitingRoomID is sent when it is zero or above, so a room whose id is -1 reaches the
		/// procedure without it. Sorting and the optional ids are sent only when above zero, so a
		/// Sorting or CostCenterId of 0 is treated the same as no value.
		/// </summary>
		private void AddWaitingroomParams(WaitingRoom waitingroom, DBCommandWrapper wrapper)
		{
			if (waitingroom.WaitingRoomID > -1) wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingroom.WaitingRoomID);
			wrapper.AddInParameter("IsActive", DbType.Boolean, waitingroom.IsActive);
			wrapper.AddInParameter("ClearEveryDay", DbType.Boolean, waitingroom.ClearEveryDay);
			wrapper.AddInParameter("Description", DbType.String, waitingroom.Description);
			wrapper.AddInParameter("WaitingRoomName", DbType.String, waitingroom.WaitingRoomName);
			wrapper.AddInParameter("ClearAfterCall", DbType.Boolean, waitingroom.ClearAfterCall);
			if (waitingroom.ParentWaitingRoomID > 0) wrapper.AddInParameter("ParentWaitingRoomID", DbType.Int64, waitingroom.ParentWaitingRoomID);
			wrapper.AddInParameter("IsCategory", DbType.Boolean, waitingroom.IsCategory);
			wrapper.AddInParameter("IsSchedule", DbType.Boolean, waitingroom.IsSchedule);
			
			if (waitingroom.Sorting > 0) wrapper.AddInParameter("Sorting", DbType.Int32, waitingroom.Sorting);
			if (waitingroom.PartyID > 0) wrapper.AddInParameter("OrganisationID", DbType.Int64, waitingroom.PartyID);
			if (waitingroom.CostCenterId > 0) wrapper.AddInParameter("CostCenterId", DbType.Int64, waitingroom.CostCenterId);
			if (waitingroom.CostCenterAnnexId > 0) wrapper.AddInParameter("CostCenterAnnexId", DbType.Int64, waitingroom.CostCenterAnnexId);
			wrapper.AddInParameter("Is_eTSWaitingRoom", DbType.Boolean, waitingroom.Is_eTSWaitingRoom);
		}

		/// <summary>
		/// Uses the same rule as AddWaitingroomParams: WaitingRoomEntryID is left out only when it
		/// is below zero. QueueNumber is read by SetWaitingRoomEntryData but never sent here.
		/// </summary>
		private void AddWaitingroomEntryParams(WaitingRoomEntry waitingRoomEntry, DBCommandWrapper wrapper)
		{
			if (waitingRoomEntry.WaitingRoomEntryID > -1) wrapper.AddInParameter("WaitingRoomEntryID", DbType.Int64, waitingRoomEntry.WaitingRoomEntryID);
			wrapper.AddInParameter("WaitingRoomID", DbType.Int64, waitingRoomEntry.WaitingRoomID);
			wrapper.AddInParameter("PatientID", DbType.Int64, waitingRoomEntry.PatientID);
			// Priority is cast to int and tagged Int16, the same way UpdateWaitingRoomEntry and
			// UpdatePriority send it.
			wrapper.AddInParameter("Priority", DbType.Int16, (int)waitingRoomEntry.Priority);
			wrapper.AddInParameter("Note", DbType.String, waitingRoomEntry.Note);
			wrapper.AddInParameter("Time", DbType.DateTime, waitingRoomEntry.Time);
			wrapper.AddInParameter("UserID", DbType.Int64, waitingRoomEntry.UserID);
			wrapper.AddInParameter("IsDate", DbType.Boolean, waitingRoomEntry.IsDate);
		}
	}
}
