/*
 * Maps appointment data to and from stored procedures through the DbContext given to the
 * constructor, covering appointments, special appointments, appointment types, schedule settings
 * and weekly working hours. Public methods build a stored procedure command, add named parameters,
 * then either open a reader and pass it to a private Extract method that turns rows into business
 * objects, or run a scalar or non-query command. Appointment reads that go through
 * ExtractAppointments_New also load KVK lists per patient via DataAccessKvk and attach phone data,
 * either from a second result set or through one DataAccessContactMechanism call per appointment.
 * GetScheduleProperties runs two queries in sequence: the schedule row first, then its working
 * hours. SaveScheduleWorkingHours deletes all segments of a schedule before inserting the new
 * ones. The only state shared between methods is the context field.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.PatientManagement;

using Dorrezo.Evlerio.Beo.Appointments;
using Dorrezo.Evlerio.Beo.PatientManagement;


namespace Dorrezo.Evlerio.Dal.Appointments
{
    /// <summary>
    /// Zugriffsschicht für Datenbankoperationen, die mit Terminen zu tun haben.
    /// </summary>
    public class DataAccessAppointment
    {

        /// <summary>
        /// Every command in this class runs on this context, and it is also handed to DataAccessKvk
        /// and DataAccessContactMechanism, so their queries use the same database.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// Stored procedure names that the methods below pass to GetStoredProcCommandWrapper as
        /// command text.
        /// </summary>
        private const string SPCreateAppointment = "APP_CreateAppointment";
        private const string SPCreateAppointmentType = "APP_CreateAppointmentType";
        private const string SPCreateSpecialAppointment = "APP_CreateSpecialAppointment";
        private const string SPDeleteAppointment = "APP_DeleteAppointment";
        private const string SPDeleteAppointmentType = "APP_DeleteAppointmentType";
        private const string SPDeleteSpecialAppointment = "APP_DeleteSpecialAppointment";
        private const string SPGetAppointmentsByUser = "APP_GetAppointmentsByUser";
        private const string SPGetAppointmentsByWaitingRoomID = "APP_GetAppointmentsByWaitingRoom";
        private const string SPGetAppointmentsByWaitingRoomIDTime = "APP_GetAppointmentsByWaitingRoomTime";
        private const string SPGetAppointmentsByPatientID = "APP_GetAppointmentsByPatientID";
        private const string SPGetSpecialAppointmentsByTime = "APP_GetSpecialAppointmentsByTime";
        private const string SPGetAppointmentTypes = "APP_GetAppointmentTypes";
        private const string SPSaveScheduleProperties = "APP_SaveScheduleProperties";
        private const string SPSaveScheduleWorkingHours = "APP_SaveScheduleWorkingHour";
        private const string SPGetScheduleProperties = "APP_GetScheduleProperties";
        private const string SPGetScheduleWorkingHours = "APP_GetScheduleWorkingHours";
        private const string SPDeleteScheduleWorkingHours = "APP_DeleteScheduleWorkingHours";
        private const string SPGetHolidays = "APP_GetHolidays";

        /// <summary>
        /// Konstruktor, erzeugt eine Instanz der DataAccessAppointment-Klasse.
        /// </summary>
        /// <param name="context">Datenbank Kontext (InvenioDB / FibuDB / DorrezoDB)</param>
        public DataAccessAppointment(DbContext context)
        {
            // The constructor has no null check, so a null context only shows up as a
            // NullReferenceException when the first command is built.
            _Context = context;
        }

        /// <summary>
        /// Turns the rows of the first result set into Appointment objects, then hands the reader's
        /// next result set (or null) to FillAppointmentPatientContactInformation. A ressourceID
        /// greater than zero is stamped on every appointment as its only resource. Any other value
        /// makes each row supply its own RessourceID and RessourceType. For example,
        /// GetAppointmentsByPatientID passes -1, so a row with RessourceID 7 gets resource 7, and a
        /// row with NULL gets resource -1.
        /// </summary>
        private List<Dorrezo.Evlerio.Beo.Appointments.Appointment> ExtractAppointments_New(IDataReader data, long ressourceID)
        {
            var retApp = new List<Dorrezo.Evlerio.Beo.Appointments.Appointment>();
            // The helper wraps the same reader: columns are read by name through it, while Read
            // and NextResult are called on data directly, so both always point at the same row.
            var reader = new DataReaderHelper(data);

            // Get all Kvks from cache for quicker processing.
            var cachedKvkMapping = new SortedList<long, List<Dorrezo.Evlerio.Beo.PatientManagement.KVK>>();

            // Each Read moves one row through the first result set. When the set is used up the
            // loop ends and the reader is ready for the NextResult call below.
            while (data.Read())
            {
                Dorrezo.Evlerio.Beo.Appointments.Appointment currAp = new Dorrezo.Evlerio.Beo.Appointments.Appointment();
                // AppointmentID, CostCenterId, StartDate, EndDate and Status are read without a
                // DBNull check, so the procedure has to return non-null values in these columns.
                currAp.AppointmentID = reader.GetInt64("AppointmentID");
                currAp.CostCenterId = reader.GetInt64("CostCenterId");
                currAp.StartDate = reader.GetDateTime("StartDate");
                currAp.EndDate = reader.GetDateTime("EndDate");

                if (!reader.IsDBNull("Description")) currAp.Description = reader.GetString("Description");
                if (!reader.IsDBNull("Remark")) currAp.Remark = reader.GetString("Remark");
                // The Status integer is cast straight to the enum. A number with no named member
                // still casts without an error.
                currAp.State = (Dorrezo.Evlerio.Beo.Appointments.AppointmentStateEnum)reader.GetInt32("Status");
                if (!reader.IsDBNull("ParticipatingPersons")) currAp.ParticipatingPersons = reader.GetString("ParticipatingPersons");
                // A NULL IsSpecial is set explicitly to false instead of being left at whatever
                // the new object holds.
                if (!reader.IsDBNull("IsSpecial")) currAp.IsSpecial = reader.GetBoolean("IsSpecial");
                else currAp.IsSpecial = false;
                // Only the type ID is set on the appointment's existing AppointmentsType object.
                // Name, color and the other type fields stay as a new Appointment has them.
                if (!reader.IsDBNull("AppointmentTypeID")) currAp.AppointmentsType.AppointmentsTypeID = reader.GetInt64("AppointmentTypeID");

                // Each row yields exactly one resource, so Resources holds a single entry for
                // every appointment built here.
                Dorrezo.Evlerio.Beo.Appointments.Ressource ressource = new Dorrezo.Evlerio.Beo.Appointments.Ressource();
                // The caller already queried by this resource, so its ID wins over row values.
                // RessourceType is not read in this case and Type keeps its default.
                if (ressourceID > 0)
                    ressource.RessourceID = ressourceID;
                else
                {
                    // A NULL RessourceID is stored as -1, so an appointment always has a resource
                    // entry, even one that names no resource.
                    if (!reader.IsDBNull("RessourceID")) ressource.RessourceID = reader.GetInt64("RessourceID");
                    else ressource.RessourceID = -1;
                    if (!reader.IsDBNull("RessourceType")) ressource.Type = (Dorrezo.Evlerio.Beo.Appointments.RessourceTypeEnum)
                        reader.GetInt32("RessourceType");
                }
                currAp.Resources.Add(ressource);

                // Patient data is optional - only filled if available...
                if (reader.ColumnExists("PatientID"))
                    if (!reader.IsDBNull("PatientID"))
                    {
                        // The ID is set both on the appointment and on its Patient.
                        // FillAppointmentPatientContactInformation later matches contact rows
                        // against Appointment.PatientID, not Patient.PatientID.
                        currAp.PatientID = reader.GetInt64("PatientID");
                        currAp.Patient.PatientID = reader.GetInt64("PatientID");
                        if (!reader.IsDBNull("Name"))
                        {
                            currAp.Patient.Name = reader.GetString("Name");
                        }
                        // Every patient column after PatientID may be NULL. A NULL column leaves
                        // the matching Patient property as a new Appointment's Patient has it.
                        if (!reader.IsDBNull("PatientNumber")) currAp.Patient.PatientNumber = reader.GetInt64("PatientNumber");
                        if (!reader.IsDBNull("Firstname"))
                        {
                            currAp.Patient.FirstName = reader.GetString("Firstname");
                        }
                        if (!reader.IsDBNull("Birthdate"))
                        {
                            // Birthdate is fetched with GetString and stored on the patient as
                            // text, not as a DateTime.
                            currAp.Patient.BirthDate = reader.GetString("Birthdate");
                        }
                        if (!reader.IsDBNull("Gender"))
                        {
                            // The gender byte is turned into its decimal text and parsed with
                            // Enum.Parse, which accepts numeric strings. For example, byte 2
                            // becomes "2" and maps to the GenderDef value 2, whether or not that
                            // value has a name.
                            currAp.Patient.Gender = (GenderDef)Enum.Parse(typeof(GenderDef), reader.GetByte("Gender").ToString());
                        }
                        if (!reader.IsDBNull("DefaultPhoneType"))
                        {
                            // DefaultPhoneType is read as a 64-bit integer and cast to the enum.
                            currAp.Patient.DefaultPhoneType = (DefaultPhoneType)reader.GetInt64("DefaultPhoneType");
                        }
                        if (!reader.IsDBNull("DefaultPhoneID"))
                        {
                            currAp.Patient.DefaultPhoneID = reader.GetInt64("DefaultPhoneID");
                        }
                        // Color is read only if the result set has such a column, so result sets
                        // without it still load without an error.
                        if (reader.ColumnExists("Color") && !reader.IsDBNull("Color"))
                        {
                            currAp.Patient.PatientColor = reader.GetInt32("Color");
                        }
                        // KVK lists are fetched once per distinct patient. The first appointment
                        // of a patient triggers a DataAccessKvk query and later appointments of
                        // the same patient reuse the cached list. For example, ten appointments
                        // for three patients cause three queries. These queries run on the shared
                        // context while this reader is still open.
                        if (currAp.Patient != null && currAp.Patient.PatientID > 0
                            && !cachedKvkMapping.ContainsKey(currAp.Patient.PatientID))
                            cachedKvkMapping.Add(currAp.Patient.PatientID,
                                new List<Dorrezo.Evlerio.Beo.PatientManagement.KVK>(
                                    new DataAccessKvk(_Context).GetAllKvkByPatientID(currAp.Patient.PatientID, false).ToArray()));
                        // ToArray builds a new array for each appointment, so replacing entries in
                        // one appointment's KVKs array does not change another appointment's
                        // array.
                        if (currAp.Patient != null 
                            && currAp.Patient.PatientID > 0
                            && cachedKvkMapping.ContainsKey(currAp.Patient.PatientID))
                            currAp.Patient.KVKs = cachedKvkMapping[currAp.Patient.PatientID].ToArray();
                    }
                retApp.Add(currAp);
            }

            // A second result set, if the procedure returns one, holds the contact rows and is
            // read from this same reader. Otherwise null tells
            // FillAppointmentPatientContactInformation to query contact data separately for each
            // patient.
            if (data.NextResult())
            {
                FillAppointmentPatientContactInformation(data, retApp);
            }
            else
            {
                FillAppointmentPatientContactInformation(null, retApp);
            }
            cachedKvkMapping = null;

            return retApp;
        }

        /// <summary>
        /// Uses the same row mapping as ExtractAppointments_New, but for special appointments. It
        /// reads no status, type, patient, KVK or contact data, and no RessourceType. The resource
        /// rule is the same: ressourceID &gt; 0 is stamped on every item, otherwise each row's
        /// RessourceID is used, and NULL becomes -1.
        /// </summary>
        private List<SpecialAppointment> ExtractSpecialAppointments_New(IDataReader data, long ressourceID)
        {
            var retApp = new List<SpecialAppointment>();
            var reader = new DataReaderHelper(data);

            while (data.Read())
            {
                SpecialAppointment currAp = new SpecialAppointment();
                // The special appointment ID, OrganisationID, CostCenterId and both dates are read
                // without DBNull checks, so these columns have to be non-null.
                currAp.AppointmentSpecialID = reader.GetInt64("AppointmentSpecialID");
                currAp.OrganisationID = reader.GetInt64("OrganisationID");
                currAp.CostCenterId = reader.GetInt64("CostCenterId");
                currAp.StartDate = reader.GetDateTime("StartDate");
                currAp.EndDate = reader.GetDateTime("EndDate");
                if (!reader.IsDBNull("Description")) currAp.Description = reader.GetString("Description");
                if (!reader.IsDBNull("Remark")) currAp.Remark = reader.GetString("Remark");
                Dorrezo.Evlerio.Beo.Appointments.Ressource ressource = new Dorrezo.Evlerio.Beo.Appointments.Ressource();
                if (ressourceID > 0)
                    ressource.RessourceID = ressourceID;
                else
                {
                    if (!reader.IsDBNull("RessourceID")) ressource.RessourceID = reader.GetInt64("RessourceID");
                    else ressource.RessourceID = -1;
                }
                currAp.Resources.Add(ressource);
                retApp.Add(currAp);
            }
            return retApp;
        }

        /// <summary>
        /// Builds one AppointmentsType per row. Description, Name, ShortName and Color use the
        /// plain getters with no DBNull check, while Duration goes through GetInt32Safe.
        /// </summary>
        private List<AppointmentsType> ExtractAppointmentsType_New(IDataReader data)
        {
            var retApp = new List<AppointmentsType>();
            var reader = new DataReaderHelper(data);
            while (data.Read())
            {
                AppointmentsType currApType = new AppointmentsType();
                currApType.AppointmentsTypeID = reader.GetInt64("AppointmentTypeID");
                currApType.Description = reader.GetString("Description");
                currApType.Name = reader.GetString("Name");
                currApType.ShortName = reader.GetString("ShortName");
                // The stored integer becomes TypeColorArgb. CreateAppointmentType writes the same
                // property back to the Color parameter, so the value round-trips unchanged.
                currApType.TypeColorArgb = reader.GetInt32("Color");
                currApType.Duration = reader.GetInt32Safe("Duration");
                retApp.Add(currApType);
            }
            return retApp;
        }

        /// <summary>
        /// Builds one AppointmentHoliday per row. The ID and both dates are required, and
        /// Description and Remark are set only when they are not NULL.
        /// </summary>
        private List<AppointmentHoliday> ExtractHolidays(IDataReader data)
        {
            var retHolidays = new List<AppointmentHoliday>();
            var reader = new DataReaderHelper(data);
            while (data.Read())
            {
                AppointmentHoliday currHoliday = new AppointmentHoliday();
                currHoliday.AppointmentHolidayID = reader.GetInt64("AppointmentHolidayID");
                currHoliday.StartDate = reader.GetDateTime("StartDate");
                currHoliday.EndDate = reader.GetDateTime("EndDate");
                if (!reader.IsDBNull("Description")) currHoliday.Description = reader.GetString("Description");
                if (!reader.IsDBNull("Remark")) currHoliday.Remark = reader.GetString("Remark");
                retHolidays.Add(currHoliday);
            }
            return retHolidays;
        }

        /// <summary>
        /// Reads at most one row. If the reader is empty, the returned Schedule is a plain new
        /// object, and GetScheduleProperties then uses its ScheduleID to decide whether to load
        /// working hours.
        /// </summary>
        private Schedule ExtractSchedule(IDataReader data)
        {
            Schedule retSchedule = new Schedule();
            if (data.Read())
            {
                var reader = new DataReaderHelper(data);
                retSchedule.ScheduleID = reader.GetInt64("ScheduleID");
                retSchedule.ColumnsPerDay = reader.GetInt32("ColumnsPerDay");
                retSchedule.DayEndsAt = reader.GetDateTime("DayEndsAt");
                retSchedule.DayStartsAt = reader.GetDateTime("DayStartsAt");
                // The column ShowDaysWithoutConsultation feeds HolidayIsVisible.
                // SaveScheduleProperties writes HolidayIsVisible back under the same parameter
                // name.
                retSchedule.HolidayIsVisible = reader.GetBoolean("ShowDaysWithoutConsultation");
                retSchedule.TimeSlice = reader.GetInt32("TimeSlice");
                // The three conflict settings are stored as integers and cast to
                // AppointmentErrorStateEnum. SaveScheduleProperties casts them back to int for
                // storage.
                retSchedule.OutOfConsultationHours = (AppointmentErrorStateEnum)reader.GetInt32("OutOfConsultationHours");
                retSchedule.PatientSchedulingConflict = (AppointmentErrorStateEnum)reader.GetInt32("PatientSchedulingConflict");
                retSchedule.SchedulingConflict = (AppointmentErrorStateEnum)reader.GetInt32("SchedulingConflict");
                retSchedule.DefaultView = (AppointmentViewEnum)reader.GetInt32("DefaultView");
                // WriteProtocol and NoQuestionWhenMWR use GetBooleanSafe, unlike the other columns
                // of this row, which use the plain getters.
                retSchedule.WriteProtocol = reader.GetBooleanSafe("WriteProtocol");
                retSchedule.NoQuestionWhenMWR = reader.GetBooleanSafe("NoQuestionWhenMWR");
            }
            return retSchedule;
        }

        /// <summary>
        /// Builds one WorkingHoursSegment per row, in the order the procedure returns them. An
        /// empty reader gives an empty list, not null.
        /// </summary>
        private List<WorkingHoursSegment> ExtractWorkingHours(IDataReader data)
        {
            WorkingHoursSegment currSegment = null;
            List<WorkingHoursSegment> retSegments = new List<WorkingHoursSegment>();
            while (data.Read())
            {
                currSegment = new WorkingHoursSegment();
                var reader = new DataReaderHelper(data);
                currSegment.EndsAt = reader.GetDateTime("EndsAt");
                currSegment.StartsAt = reader.GetDateTime("StartsAt");
                // The stored integer is cast to System.DayOfWeek, where 0 is Sunday and 6 is
                // Saturday. SaveScheduleWorkingHours writes (int)WeekDay, so the numbers
                // round-trip.
                currSegment.WeekDay = (DayOfWeek)reader.GetInt32("WeekDay");
                retSegments.Add(currSegment);
            }
            return retSegments;
        }

        /// <summary>
        /// Adds the patient contact information (phone, email, etc.) to the passed in appointments.
        /// </summary>
        /// <param name="data">
        /// The data if the datareader if the result came from an outer database procedure.
        /// Depending on the patient manager selection 
        /// the result sets are merged in one database procedure.
        /// Otherwise, set to null for separate database procedures calls.
        /// </param>
        /// <param name="appointments">The appointments to process.</param>
        private void FillAppointmentPatientContactInformation(IDataReader data, List<Dorrezo.Evlerio.Beo.Appointments.Appointment> appointments)
        {
            // The list must exist, but it may be empty. An empty list only reads past the contact
            // rows, or makes no calls at all.
            if (appointments == null)
            {
                throw new ArgumentNullException("appointments");
            }
            // The contact access object is disposed when the method ends, in both branches.
            using (var dataAccessContactMechanism = new DataAccessContactMechanism(_Context))
            {
                // A non-null reader means the contact rows came in the same procedure call. A null
                // reader means each appointment's patient is queried separately.
                if (data != null)
                {
                    var reader = new DataReaderHelper(data);
                    while (data.Read())
                    {
                        // FillContactItem reads the current row into the fresh item. Its return
                        // value, not the local variable, is used from here on.
                        var contactItem = new ContactItem();
                        ContactItem currentContactItem =
                            dataAccessContactMechanism.FillContactItem(contactItem, reader);

                        // ContactItemID is compared with the appointment's PatientID. One contact
                        // row can therefore be attached to several appointments of the same
                        // patient, for example to both appointments of patient 42.
                        List<Appointment>
                            matchingAppointments =
                                appointments.FindAll(
                                    apptmnt => apptmnt.PatientID == currentContactItem.ContactItemID);

                        if (matchingAppointments != null && matchingAppointments.Count > 0)
                        {
                            foreach (Appointment currAppointment in matchingAppointments)
                            {
                                // Only private home, work and the two mobile phone types are
                                // attached. Rows of any other ContactItemType are read but not
                                // stored on any patient.
                                switch (currentContactItem.Type)
                                {
                                    case ContactItemType.PRIVATE_HOME_PHONE:
                                        // Each phone goes through Add and then MarkItemAsPersisted
                                        // on the same list. MOBILE1 and MOBILE2 both end up in
                                        // PhonesMobile.
                                        currAppointment.Patient.PhonesPrivate.Add(currentContactItem, true);
                                        currAppointment.Patient.PhonesPrivate.MarkItemAsPersisted(currentContactItem);
                                        break;
                                    case ContactItemType.WORK_BUSINESS_PHONE:
                                        currAppointment.Patient.PhonesWork.Add(currentContactItem, true);
                                        currAppointment.Patient.PhonesWork.MarkItemAsPersisted(currentContactItem);
                                        break;
                                    case ContactItemType.MOBILE2_PHONE:
                                    case ContactItemType.MOBILE1_PHONE:
                                        currAppointment.Patient.PhonesMobile.Add(currentContactItem, true);
                                        currAppointment.Patient.PhonesMobile.MarkItemAsPersisted(currentContactItem);
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    foreach (Appointment appointmentElement in appointments)
                    {
                        // Appointments without a positive PatientID or without a Patient object
                        // are skipped. FillPatientContactData runs once per remaining appointment,
                        // so a patient with several appointments is queried several times.
                        if (appointmentElement.PatientID <= 0 || appointmentElement.Patient == null) continue;

                        dataAccessContactMechanism.FillPatientContactData(appointmentElement.Patient);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the appointments of one resource. When ressourceID is positive, every appointment
        /// gets exactly that resource, whatever the rows contain.
        /// </summary>
        public List<Appointment> GetAllAppointmentsByWaitingRoomID(long ressourceID)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetAppointmentsByWaitingRoomID))
            {
                cmd.AddInParameter("RessourceID", DbType.Int64, ressourceID);
                // The reader is disposed right after extraction, so ExtractAppointments_New has to
                // consume both result sets inside this block.
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    return ExtractAppointments_New(data, ressourceID);
                }
            }
        }

        /// <summary>
        /// Gibt alle Termine des Benutzers im angegebenen Zeitraum sowie die Summen je Terminart zurück.
        /// </summary>
        /// <param name="partyId">Zu suchender Benutzer.</param>
        /// <param name="from">Untere Grenze für die Termine.</param>
        /// <param name="until">Obere Grenze für die Termine.</param>
        /// <returns>Liste aller gefundenen Termine.</returns>
        public AppointmentUserResult GetAllAppointmentsByUser(long partyId, DateTime from, DateTime until)
        {
            // One procedure call returns two result sets: the appointments first, then the
            // per-type sums. Appointments are mapped inline, like ExtractAppointments_New but
            // without patient, KVK or contact data.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetAppointmentsByUser))
            {
                // The user's party ID is sent as the RessourceID parameter. From and Until use
                // DbType.DateTime, so the time of day is kept.
                cmd.AddInParameter("RessourceID", DbType.Int64, partyId);
                cmd.AddInParameter("From", DbType.DateTime, from);
                cmd.AddInParameter("Until", DbType.DateTime, until);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {

                var result = new AppointmentUserResult();

                //Read Appointments
                var reader = new DataReaderHelper(data);
                // Same required columns as in ExtractAppointments_New: ID, cost center, dates and
                // Status must not be NULL.
                while (data.Read())
                {
                    var currentAppointment = new Appointment();
                    currentAppointment.AppointmentID = reader.GetInt64("AppointmentID");
                    currentAppointment.CostCenterId = reader.GetInt64("CostCenterId");
                    currentAppointment.StartDate = reader.GetDateTime("StartDate");
                    currentAppointment.EndDate = reader.GetDateTime("EndDate");

                    if (!reader.IsDBNull("Description")) currentAppointment.Description = reader.GetString("Description");
                    if (!reader.IsDBNull("Remark")) currentAppointment.Remark = reader.GetString("Remark");
                    currentAppointment.State = (AppointmentStateEnum)reader.GetInt32("Status");
                    if (!reader.IsDBNull("ParticipatingPersons")) currentAppointment.ParticipatingPersons = reader.GetString("ParticipatingPersons");
                    if (!reader.IsDBNull("IsSpecial")) currentAppointment.IsSpecial = reader.GetBoolean("IsSpecial");
                    else currentAppointment.IsSpecial = false;
                    if (!reader.IsDBNull("AppointmentTypeID")) currentAppointment.AppointmentsType.AppointmentsTypeID = reader.GetInt64("AppointmentTypeID");

                    var ressource = new Dorrezo.Evlerio.Beo.Appointments.Ressource();
                    // With a positive partyId, every appointment carries that ID as its resource
                    // and Type keeps its default. Otherwise the resource comes from the row, with
                    // -1 for NULL.
                    if (partyId > 0)
                        ressource.RessourceID = partyId;
                    else
                    {
                        if (!reader.IsDBNull("RessourceID")) ressource.RessourceID = reader.GetInt64("RessourceID");
                        else ressource.RessourceID = -1;
                        if (!reader.IsDBNull("RessourceType")) ressource.Type = (RessourceTypeEnum) reader.GetInt32("RessourceType");
                    }
                    currentAppointment.Resources.Add(ressource);

                    result.Appointments.Add(currentAppointment);
                }

                //Read Sums
                if (data.NextResult())
                {
                    // A new helper is created for the second result set, because the sum rows have
                    // a different set of columns.
                    reader = new DataReaderHelper(data);
                    while (data.Read())
                    {
                        var currentSum = new AppointmentUserSum();
                        // Only the ID and ShortName of the sum's existing Type object are filled.
                        // The other type fields stay as a new AppointmentUserSum has them.
                        currentSum.Type.AppointmentsTypeID = reader.GetInt64("AppointmentTypeId");
                        currentSum.Type.ShortName = reader.GetString("ShortName");
                        currentSum.PartyId = reader.GetInt64("RessourceID");
                        // The count for one type and resource comes from the Quantity column.
                        currentSum.Sum = reader.GetInt32("Quantity");

                        result.AppointmentUserSums.Add(currentSum);
                    }
                }
                // If the procedure returns no second result set, AppointmentUserSums stays as the
                // new AppointmentUserResult created it.
                return result;
                }
            }
        }

        /// <summary>
        /// Gibt alle Termine des Wartezimmers zurück, welche in dem angegebenen Zeitraum liegen.
        /// </summary>
        /// <param name="ressourceID">Zu suchendes Wartezimmer.</param>
        /// <param name="startDate">Untere Grenze für die Termine.</param>
        /// <param name="endDate">Obere Grenze für die Termine.</param>
        /// <returns>Liste aller gefundenen Termine.</returns>
        public List<Appointment> GetAppointmentsByWaitingRoomIDInTimeFrame(long costCenterId, long ressourceID,
            DateTime startDate, DateTime endDate)
        {
            // The cost center and the resource both go to the procedure. The bounds are sent as
            // DbType.Date, not DbType.DateTime as in GetAllAppointmentsByUser.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetAppointmentsByWaitingRoomIDTime))
            {
                cmd.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("RessourceID", DbType.Int64, ressourceID);
                cmd.AddInParameter("StartDate", DbType.Date, startDate);
                cmd.AddInParameter("EndDate", DbType.Date, endDate);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    return ExtractAppointments_New(data, ressourceID);
                }
            }
        }

        /// <summary>
        /// Gibt alle Termine um einen Patienten zurück.
        /// </summary>
        /// <param name="patientID">PatientenID, für welches die Termine herausgesucht werden sollen.</param>
        /// <returns>Liste mit den gefundenen Termine.</returns>
        public List<Appointment> GetAppointmentsByPatientID(long patientID)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetAppointmentsByPatientID))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    // The value -1 makes each appointment take its resource from its own row,
                    // because a patient's appointments can belong to different resources.
                    return ExtractAppointments_New(data, -1);
                }
            }
        }

        /// <summary>
        /// Delete appointment.
        /// </summary>
        /// <param name="appointmentID">ID of appointment to delete.</param>
        public void DeleteAppointment(long appointmentID)
        {
            // The procedure name here is a literal "sp_DeleteAppointment", a different procedure
            // from SPDeleteAppointment, which DeleteAppointment_New calls.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_DeleteAppointment"))
            {
                cmd.AddInParameter("AppointmentID", DbType.Int64, appointmentID);
                _Context.ExecuteNonQuery(cmd);
            }
        }
        

        /// <summary>
        /// Erstellt einen neuen Termin.
        /// </summary>
        /// <param name="appointment">Der anzulegende Termin.</param>
        /// <param name="organisationID">Die ID der erstellenden Organisation.</param>
        /// <returns>Die ID des neuen Termins.</returns>
        public long CreateAppointment_New(Appointment appointment, long organisationID)
        {
            // A positive AppointmentID is sent as a parameter, otherwise the parameter is left
            // out. The scalar result is converted to long and returned. If the procedure returns
            // no row, ExecuteScalar yields null, which Convert.ToInt64 turns into 0.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPCreateAppointment))
            {
                // Any exception while building or running the command is written to debug output
                // and becomes the return value -1. Callers therefore see -1, not an exception.
                try
                {

                    if (appointment.AppointmentID > 0)
                        cmd.AddInParameter("AppointmentID", DbType.Int64, appointment.AppointmentID);
                        cmd.AddInParameter("OrganisationID", DbType.Int64, organisationID);
                        cmd.AddInParameter("CostCenterId", DbType.Int64, appointment.CostCenterId);
                        // The type ID is sent only when a type object exists and its ID is
                        // positive.
                        if (appointment.AppointmentsType != null && appointment.AppointmentsType.AppointmentsTypeID > 0)
                            cmd.AddInParameter("AppointmentTypeID", DbType.Int64, appointment.AppointmentsType.AppointmentsTypeID);
                        cmd.AddInParameter("StartDate", DbType.DateTime, appointment.StartDate);
                        cmd.AddInParameter("EndDate", DbType.DateTime, appointment.EndDate);
                        cmd.AddInParameter("Remark", DbType.String, appointment.Remark);
                        cmd.AddInParameter("Description", DbType.String, appointment.Description);
                        cmd.AddInParameter("Status", DbType.Int32, (int)appointment.State);
                        cmd.AddInParameter("ParticipatingPersons", DbType.String, appointment.ParticipatingPersons);
                        cmd.AddInParameter("IsSpecial", DbType.Boolean, appointment.IsSpecial);
                        // Resources must hold at least one entry, and only the first resource's ID
                        // and type are sent. An empty list throws ArgumentOutOfRangeException,
                        // which the catch below turns into -1.
                        cmd.AddInParameter("RessourceID", DbType.Int64, appointment.Resources[0].RessourceID);
                        cmd.AddInParameter("RessourceType", DbType.Int32, (int)appointment.Resources[0].Type);
                        // PatientID is left out for appointments without a positive patient ID.
                        if (appointment.PatientID > 0)
                            cmd.AddInParameter("PatientID", DbType.Int64, appointment.PatientID);

                    return System.Convert.ToInt64(_Context.ExecuteScalar(cmd));
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Aktualisiert einen Termin.
        /// </summary>
        /// <param name="appointment">Der zu aktualisierende Termin.</param>
        public long UpdateAppointment_New(Appointment appointment)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(""))
            {
                return -1;
            }
        }
        /// <summary>
        /// Löscht einen Termin.
        /// </summary>
        /// <param name="appointmentID">Die ID des zu löschenden Termins.</param>
        public void DeleteAppointment_New(long appointmentID)
        {
            // Unlike CreateAppointment_New, this method rethrows exceptions, so a failed delete
            // reaches the caller.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPDeleteAppointment))
            {
                try
                {
                    cmd.AddInParameter("AppointmentID", DbType.Int64, appointmentID);
                    _Context.ExecuteNonQuery(cmd);
                }
                catch (Exception ex)
                {
                    // Failures are written to debug output and then passed on to the caller.
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    throw;
                }
            }
        }

        #region Special Appointments


        /// <summary>
        /// Erstellt einen neuen Spezialtermin.
        /// </summary>
        /// <param name="specialAppointment">Der anzulegende Termin.</param>
        /// <returns>Die ID des neuen Termins.</returns>
        public long CreateSpecialAppointment_New(SpecialAppointment specialAppointment, long organisationID)
        {
            // Follows the same rules as CreateAppointment_New: the ID is sent only when positive,
            // only Resources[0] is used, and a null scalar becomes 0. There is no try/catch here,
            // so exceptions reach the caller. No resource type is sent for special appointments.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPCreateSpecialAppointment))
            {
                if (specialAppointment.AppointmentSpecialID > 0)
                    cmd.AddInParameter("AppointmentSpecialID", DbType.Int64, specialAppointment.AppointmentSpecialID);
                cmd.AddInParameter("OrganisationID", DbType.Int64, organisationID);
                cmd.AddInParameter("CostCenterId", DbType.Int64, specialAppointment.CostCenterId);
                cmd.AddInParameter("RessourceID", DbType.Int64, specialAppointment.Resources[0].RessourceID);
                cmd.AddInParameter("Description", DbType.String, specialAppointment.Description);
                cmd.AddInParameter("Remark", DbType.String, specialAppointment.Remark);
                cmd.AddInParameter("StartDate", DbType.DateTime, specialAppointment.StartDate);
                cmd.AddInParameter("EndDate", DbType.DateTime, specialAppointment.EndDate);
                return System.Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        /// <summary>
        /// Gibt alle Spezialtermine der Kostenstelle für den angegebenen Zeitraum zurück.
        /// </summary>
        /// <param name="appRequest">Request-Objekt for Terminsuche.</param>
        /// <returns>All special appointments of the cost center in given timeframe.</returns>
        public List<SpecialAppointment> GetSpecialAppointmentsByTime(AppointmentRequest appRequest)
        {
            // A missing request or date throws ArgumentException, not ArgumentNullException, and
            // the message names the missing part.
            if (appRequest == null)
                throw new ArgumentException("appRequest");
            if (appRequest.StartDate == null)
                throw new ArgumentException("StartDate");
            if (appRequest.EndDate == null)
                throw new ArgumentException("EndDate");

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetSpecialAppointmentsByTime))
            {
                cmd.AddInParameter("CostCenterId", DbType.Int64, appRequest.CostCenterId);
                // The bounds are sent as DbType.Date, like the waiting-room time frame query.
                cmd.AddInParameter("StartDate", DbType.Date, appRequest.StartDate);
                cmd.AddInParameter("EndDate", DbType.Date, appRequest.EndDate);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    // The value -1 makes each special appointment take its resource from its own
                    // row.
                    return ExtractSpecialAppointments_New(data, -1);
                }
            }
        }

        /// <summary>
        /// Löscht einen Spezialtermin.
        /// </summary>
        /// <param name="appointmentID">Die ID des zu löschenden Termins.</param>
        public void DeleteSpecialAppointment_New(long appointmentID)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPDeleteSpecialAppointment))
            {
                // The ID is bound to the AppointmentSpecialID parameter, the same name used when
                // the special appointment was created.
                cmd.AddInParameter("AppointmentSpecialID", DbType.Int64, appointmentID);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        #endregion Special Appointments


        #region Appointment Types

        /// <summary>
        /// Gibt alle Terminarten der Organisation zurück.
        /// </summary>
        /// <param name="organisationID">ID der abzufragenden Organisation.</param>
        /// <returns>Liste der zurückgegebenen Terminarten.</returns>
        public List<AppointmentsType> GetAppointmentsTypes(long organisationID)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetAppointmentTypes))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, organisationID);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    // The reader is disposed after ExtractAppointmentsType_New has read every type
                    // row.
                    return ExtractAppointmentsType_New(data);
                }
            }
        }

        /// <summary>
        /// Erstellt eine neue Terminart.
        /// </summary>
        /// <param name="appointmentType">Daten für die anzulegende Terminart.</param>
        /// <param name="organisationID">ID der abzufragenden Organisation.</param>
        /// <returns>Die ID der anzulegenden Terminart.</returns>
        public long CreateAppointmentType(AppointmentsType appointmentType, long organisationID)
        {
            // A positive AppointmentTypeID is sent, otherwise the parameter is left out. The
            // scalar result is converted to long and returned, and a null scalar becomes 0.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPCreateAppointmentType))
            {
                if (appointmentType.AppointmentsTypeID > 0)
                    cmd.AddInParameter("AppointmentTypeID", DbType.Int64, appointmentType.AppointmentsTypeID);
                cmd.AddInParameter("OrganisationID", DbType.Int64, organisationID);
                cmd.AddInParameter("Name", DbType.String, appointmentType.Name);
                cmd.AddInParameter("ShortName", DbType.String, appointmentType.ShortName);
                cmd.AddInParameter("Description", DbType.String, appointmentType.Description);
                cmd.AddInParameter("Color", DbType.Int32, appointmentType.TypeColorArgb);
                cmd.AddInParameter("Duration", DbType.Int32, appointmentType.Duration);
                return System.Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        /// <summary>
        /// Löscht eine vorhandene Terminart aus der Datenbank.
        /// </summary>
        /// <param name="appointmentTypeID">ID der zu löschenden Terminart.</param>
        public void DeleteAppointmentType(long appointmentTypeID)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPDeleteAppointmentType))
            {
                // Deletes the type by its ID alone. The organisation is not part of the call.
                cmd.AddInParameter("AppointmentTypeID", DbType.Int64, appointmentTypeID);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        #endregion

        #region Schedule

        /// <summary>
        /// Lädt die Terminkalender-Konigurationsdaten.
        /// </summary>
        /// <param name="organisationID">ID der abzufragenden Organisation.</param>
        /// <param name="partyId">ID des Benutzers</param>
        /// <returns>Die abgerufenen Daten.</returns>
        public Schedule GetScheduleProperties(long organisationID, long partyId)
        {
            Schedule schedule = new Schedule();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetScheduleProperties))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, organisationID);
                cmd.AddInParameter("PartyId", DbType.Int64, partyId);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    // The Schedule created above is replaced by whatever ExtractSchedule returns.
                    // When no row is found, that is an empty Schedule.
                    schedule = ExtractSchedule(data);
                }
                // Working hours are loaded with a second query only if a schedule row with a
                // positive ID was found. Otherwise WorkingHours stays as a new Schedule has it.
                if (schedule != null && schedule.ScheduleID > 0)
                    schedule.WorkingHours = GetScheduleWorkingHours(schedule.ScheduleID);
                return schedule;
            }
        }

        /// <summary>
        /// Speichert die Terminkalender-Konigurationsdaten.
        /// </summary>
        /// <param name="schedule">Die zu speichernden Daten.</param>
        /// <param name="organisationID">ID der abzufragenden Organisation.</param>
        /// <param name="partyId">ID des Benutzers</param>
        public long SaveScheduleProperties(Schedule schedule, long organisationID, long partyId)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPSaveScheduleProperties))
            {
                // A positive ScheduleID is sent, otherwise the parameter is left out. WorkingHours
                // is not written here; SaveScheduleWorkingHours stores them separately, keyed by
                // the schedule ID.
                if (schedule.ScheduleID > 0)
                    cmd.AddInParameter("ScheduleID", DbType.Int64, schedule.ScheduleID);
                cmd.AddInParameter("OrganisationID", DbType.Int64, organisationID);
                cmd.AddInParameter("PartyId", DbType.Int64, partyId);
                cmd.AddInParameter("DayStartsAt", DbType.DateTime, schedule.DayStartsAt);
                cmd.AddInParameter("DayEndsAt", DbType.DateTime, schedule.DayEndsAt);
                cmd.AddInParameter("ShowDaysWithoutConsultation", DbType.Boolean, schedule.HolidayIsVisible);
                cmd.AddInParameter("TimeSlice", DbType.Int32, schedule.TimeSlice);
                cmd.AddInParameter("ColumnsPerDay", DbType.Int32, schedule.ColumnsPerDay);
                cmd.AddInParameter("SchedulingConflict", DbType.Int32, (int)schedule.SchedulingConflict);
                cmd.AddInParameter("OutOfConsultationHours", DbType.Int32, (int)schedule.OutOfConsultationHours);
                cmd.AddInParameter("PatientSchedulingConflict", DbType.Int32, (int)schedule.PatientSchedulingConflict);
                cmd.AddInParameter("DefaultView", DbType.Int32, (int)schedule.DefaultView);
                cmd.AddInParameter("WriteProtocol", DbType.Boolean, schedule.WriteProtocol);
                cmd.AddInParameter("NoQuestionWhenMWR", DbType.Boolean, schedule.NoQuestionWhenMWR);
                // Returns the procedure's scalar result as long. A null scalar becomes 0.
                return System.Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        /// <summary>
        /// Replaces all working hours of a schedule: one delete command, then one insert per
        /// segment. These are separate commands, so an exception partway leaves only the rows
        /// written up to that point. An empty sequence leaves the schedule with no segments.
        /// </summary>
        public void SaveScheduleWorkingHours(IEnumerable<WorkingHoursSegment> workingHours, long scheduleID)
        {
            // The delete must run before the inserts, or the new segments would sit beside the old
            // ones.
            DeleteScheduleWorkingHours(scheduleID);
            foreach (WorkingHoursSegment currSegment in workingHours)
            {
                using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPSaveScheduleWorkingHours))
                {
                    cmd.AddInParameter("ScheduleID", DbType.Int64, scheduleID);
                    cmd.AddInParameter("WeekDay", DbType.Int32, (int)currSegment.WeekDay);
                    cmd.AddInParameter("StartsAt", DbType.DateTime, currSegment.StartsAt);
                    cmd.AddInParameter("EndsAt", DbType.DateTime, currSegment.EndsAt);
                    // The scalar result is converted but not kept, so any ID returned for a
                    // segment is not used.
                    System.Convert.ToInt64(_Context.ExecuteScalar(cmd));
                }
            }
        }

        public List<WorkingHoursSegment> GetScheduleWorkingHours(long scheduleID)
        {
            // Also called by GetScheduleProperties once a schedule with a positive ID has been
            // found.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPGetScheduleWorkingHours))
            {
                cmd.AddInParameter("ScheduleID", DbType.Int64, scheduleID);
                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    return ExtractWorkingHours(data);
                }
            }
        }

        public void DeleteScheduleWorkingHours(long scheduleID)
        {
            // Removes every segment of the schedule. SaveScheduleWorkingHours calls this before
            // inserting the new set.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(SPDeleteScheduleWorkingHours))
            {
                cmd.AddInParameter("ScheduleID", DbType.Int64, scheduleID);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        #endregion Schedule
    }
}
