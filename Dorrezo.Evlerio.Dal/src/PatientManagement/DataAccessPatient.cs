/*
 * Reads, searches, creates, updates, moves and merges patient master data through stored
 * procedures, all run on one shared DbContext and scoped by an organisation ID fixed at
 * construction. Result rows become Patient objects through the static SetPatientData, which
 * ExtractPatient and ExtractPatients call once per row. Most read paths then fill contact and
 * exemption data through helper data-access classes that get the same context. Writes go the other
 * way: AddPatientParams maps a Patient onto the create or update command, and contact, exemption
 * and first-name/gender data are saved by separate calls afterwards. The full-patient reads walk
 * several result sets with NextResult in a fixed order, so that order must match what the
 * procedure returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web.Services.Protocols;

using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.PatientManagement.Library;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.Data;
using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using KVK = Dorrezo.Evlerio.Beo.PatientManagement.KVK;
using EntryFile = Dorrezo.Evlerio.Beo.Phr.EntryFile;
using PatientRecordEntry = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    /// <summary>
    /// Datenzugriff für Patientenstammdaten
    /// Name: DataAccessPatient
    /// </summary>
    /// <created>07.02.2006</created>
    /// <changed>07.02.2006</changed>
    public class DataAccessPatient
    {
        /// <summary>
        /// Database context that every command in this class is built from and run on. It is also
        /// handed to each helper data-access object created here, so their queries run on the same
        /// context.
        /// </summary>
        private DbContext _Context = null;
        /// <summary>
        /// Organisation scope sent as the OrganisationID parameter for new patients, lists and most
        /// searches. It is set only in the constructors and never changed afterwards.
        /// </summary>
        private long _OrganisationID;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="T:DataAccessPatient"/>-Klasse.
        /// </summary>
        /// <remarks>
        /// Erstellt am: 07.02.2006.<br></br>
        /// Geändert am: 07.02.2006.
        /// </remarks>
        public DataAccessPatient(DbContext context)
        {
            this._Context = context;
            // Uses the logged-in user's organisation when World.Instance and its CurrentUser
            // exist, and falls back to 1 otherwise. The value is read once here, so a later change
            // of the current user does not reach this instance.
            this._OrganisationID = (World.Instance != null && World.Instance.CurrentUser != null ? World.Instance.CurrentUser.Organisation.ID : 1);
        }

        /// <summary>
        /// Erzeugt eine neue Instanz <see cref="T:DataAccessPatient"/>.
        /// </summary>
        /// <param name="context">Der Kontext.</param>
        /// <remarks>
        /// Erstellt am: 07.02.2006.<br></br>
        /// Geändert am: 07.02.2006.
        /// </remarks>
        public DataAccessPatient(DbContext context, long orgaID)
        {
            // Takes the organisation ID as given and does no lookup of the current user.
            this._OrganisationID = orgaID;
            this._Context = context;
        }

        #region SetPatientData
        /// <summary>
        /// Setzt Patienten Daten.
        /// </summary>
        /// <created>20.04.2004</created>
        /// <changed>20.04.2004</changed>
        public static Patient SetPatientData(Patient patient, IDataReader data)
        {
            // Both checks throw ArgumentException, not ArgumentNullException, carrying the
            // parameter name. The method is public and static, so any reader of patient rows can
            // call it, not only ExtractPatients and ExtractPatient.
            if (patient == null)
                throw new ArgumentException(SR.InvalidArgument, "patient");
            if (data == null)
                throw new ArgumentException(SR.InvalidArgument, "data");

            // The helper reads the reader's current row. The caller must already have called Read
            // with a true result, because this method never advances the reader itself.
            DataReaderHelper drHelper = new DataReaderHelper(data);

            // These four identity columns are read without a DBNull check, unlike almost every
            // column below. The GUID is kept as its string form.
            patient.PatientID = drHelper.GetInt64("PatientID");
            patient.PatientNumber = drHelper.GetInt64("PatientNumber");
            patient.PatientGuid = drHelper.GetGuid("PatientGuid").ToString();
            patient.CostCenterId = drHelper.GetInt64("CostCenterId");

            // Each optional column is copied only when it is not DBNull. A null in the database
            // therefore leaves the property at whatever the passed-in Patient already holds, which
            // is its default value for a fresh new Patient().
            if (!drHelper.IsDBNull("Name"))
                patient.Name = drHelper.GetString("Name");
            if (!drHelper.IsDBNull("AltName"))
                patient.AltName = drHelper.GetString("AltName");
            if (!drHelper.IsDBNull("FirstName"))
                patient.FirstName = drHelper.GetString("FirstName");
            if (!drHelper.IsDBNull("AltFirstName"))
                patient.AltFirstName = drHelper.GetString("AltFirstName");
            if (!drHelper.IsDBNull("Salutation"))
                patient.Salutation = drHelper.GetString("Salutation");
            if (!drHelper.IsDBNull("BirthDate"))
                patient.BirthDate = drHelper.GetString("BirthDate");
            if (!drHelper.IsDBNull("Country"))
                patient.Country = drHelper.GetString("Country");
            if (!drHelper.IsDBNull("ZipCode"))
                patient.ZipCode = drHelper.GetString("ZipCode");
            if (!drHelper.IsDBNull("AltZipCode"))
                patient.AltZipCode = drHelper.GetString("AltZipCode");
            if (!drHelper.IsDBNull("City"))
                patient.City = drHelper.GetString("City");
            if (!drHelper.IsDBNull("AltCity"))
                patient.AltCity = drHelper.GetString("AltCity");
            if (!drHelper.IsDBNull("Gender"))
                patient.Gender = (GenderDef)System.Enum.Parse(typeof(GenderDef), drHelper.GetByte("Gender").ToString());
            if (!drHelper.IsDBNull("Title"))
                patient.Title = drHelper.GetString("Title");
            if (!drHelper.IsDBNull("NameAffix"))
                patient.NameAffix = drHelper.GetString("NameAffix");
            if (!drHelper.IsDBNull("Note"))
                patient.Note = drHelper.GetString("Note");
            // Photo bypasses the helper and casts the raw column value straight to byte[].
            if (!drHelper.IsDBNull("Photo"))
                patient.Photo = (byte[])data["Photo"];
            if (!drHelper.IsDBNull("EmailPrivate"))
                patient.EmailPrivate = drHelper.GetString("EmailPrivate");
            if (!drHelper.IsDBNull("EmailWork"))
                patient.EmailWork = drHelper.GetString("EmailWork");
            if (!drHelper.IsDBNull("FaxWork"))
                patient.FaxWork = drHelper.GetString("FaxWork");
            if (!drHelper.IsDBNull("FaxPrivate"))
                patient.FaxPrivate = drHelper.GetString("FaxPrivate");
            if (!drHelper.IsDBNull("DistanceToPractice"))
                patient.DistanceToPractice = (PracticeDistance)Enum.Parse(typeof(PracticeDistance), drHelper.GetInt32("DistanceToPractice").ToString());
            if (!drHelper.IsDBNull("PatientSince"))
                patient.PatientSince = drHelper.GetDateTime("PatientSince");
            if (!drHelper.IsDBNull("LastSeen"))
                patient.LastSeen = drHelper.GetDateTime("LastSeen");
            if (!drHelper.IsDBNull("NumberOfBirths"))
                patient.NumberOfBirths = drHelper.GetInt32("NumberOfBirths");
            if (!drHelper.IsDBNull("NumberOfChildren"))
                patient.NumberOfChildren = drHelper.GetInt32("NumberOfChildren");
            if (!drHelper.IsDBNull("DayOfDelivery"))
                patient.DayOfDelivery = drHelper.GetDateTime("DayOfDelivery");
            if (!drHelper.IsDBNull("NumberOfPregnancies"))
                patient.NumberOfPregnancies = drHelper.GetInt32("NumberOfPregnancies");
            if (!drHelper.IsDBNull("BloodPressureSystolic"))
                patient.BloodPressureSystolic = drHelper.GetInt32("BloodPressureSystolic");
            if (!drHelper.IsDBNull("BloodPressureDiastolic"))
                patient.BloodPressureDiastolic = drHelper.GetInt32("BloodPressureDiastolic");
            if (!drHelper.IsDBNull("Language"))
                patient.Language = (Languages)Enum.Parse(typeof(Languages), drHelper.GetInt32("Language").ToString());
            if (!drHelper.IsDBNull("Pregnant"))
                patient.Pregnant = drHelper.GetBoolean("Pregnant");
            if (!drHelper.IsDBNull("SmokerStatus"))
                patient.SmokerStatus = (SmokerStatus)Enum.Parse(typeof(SmokerStatus), drHelper.GetInt32("SmokerStatus").ToString());
            if (!drHelper.IsDBNull("SmokingAnamnesis"))
                patient.SmokingAnamnesis = (SmokingAnamnesis)Enum.Parse(typeof(SmokingAnamnesis), drHelper.GetInt32("SmokingAnamnesis").ToString());
            if (!drHelper.IsDBNull("BirthName"))
                patient.BirthName = drHelper.GetString("BirthName");
            if (!drHelper.IsDBNull("Height"))
                patient.Height = drHelper.GetInt32("Height");
            if (!drHelper.IsDBNull("Weight"))
                patient.Weight = drHelper.GetInt32("Weight");
            if (!drHelper.IsDBNull("Nationality"))
                patient.Nationality = (Nationality)Enum.Parse(typeof(Nationality), drHelper.GetInt32("Nationality").ToString());
            if (!drHelper.IsDBNull("EastWest"))
                patient.EastWest = (EastWestStatus)Enum.Parse(typeof(EastWestStatus), drHelper.GetInt32("EastWest").ToString());
            if (!drHelper.IsDBNull("SMSConfirmation"))
                patient.SMSConfirmation = drHelper.GetBoolean("SMSConfirmation");
            if (!drHelper.IsDBNull("XRayNumber"))
                patient.XRayNumber = drHelper.GetString("XRayNumber");
            if (!drHelper.IsDBNull("AddressCode"))
                patient.AddressCode = drHelper.GetString("AddressCode");
            if (!drHelper.IsDBNull("AltAddressCode"))
                patient.AltAddressCode = drHelper.GetString("AltAddressCode");
            if (!drHelper.IsDBNull("VIP"))
                patient.VIP = drHelper.GetBoolean("VIP");
            if (!drHelper.IsDBNull("PlaceOfBirth"))
                patient.PlaceOfBirth = drHelper.GetString("PlaceOfBirth");
            if (!drHelper.IsDBNull("SmokerNote"))
                patient.SmokerNote = drHelper.GetString("SmokerNote");
            if (!drHelper.IsDBNull("WaistMeasurement"))
                patient.WaistMeasurement = drHelper.GetInt32("WaistMeasurement");
            if (!drHelper.IsDBNull("HipMeasurement"))
                patient.HipMeasurement = drHelper.GetInt32("HipMeasurement");
            if (!drHelper.IsDBNull("HzVFAPState"))
                patient.HzVFAPState = drHelper.GetInt32("HzVFAPState");
            if (!drHelper.IsDBNull("HzVFAPStateChecked"))
                patient.HzVFAPStateChecked = drHelper.GetDateTime("HzVFAPStateChecked");

            // The Safe getters here have no IsDBNull guard. These properties are assigned on every
            // call, whereas the guarded ones above keep their prior value when the column is null.
            patient.PatientColor = drHelper.GetInt32Safe("Color");
            patient.Tag = drHelper.GetStringSafe("Tag");
            patient.Deceased = drHelper.GetBooleanSafe("Deceased");

            patient.PatientSignature = drHelper.GetBooleanSafe("PatientSignature");
            patient.PrivateAccountingInformation = drHelper.GetStringSafe("PrivateAccountingInformation");
            patient.OBVINORParticipation = drHelper.GetBooleanSafe("OBVINORParticipation");
            if (!drHelper.IsDBNull("OBVINORParticipationChecked"))
                patient.OBVINORParticipationChecked = drHelper.GetDateTime("OBVINORParticipationChecked");

            // The database Street and AltStreet columns fill the StreetOhneHN properties. The
            // house-number handling further down can still rewrite these values.
            if (!drHelper.IsDBNull("Street"))
                patient.StreetOhneHN = drHelper.GetString("Street");
            if (!drHelper.IsDBNull("AltStreet"))
                patient.AltStreetOhneHN = drHelper.GetString("AltStreet");

            #region Felder aus conPRO - Declered, OrtZusatzFeld, Ass, postal address

            // These address fields follow the same rule as above: they are copied only when the
            // column is not null.
            if (!drHelper.IsDBNull("Vorsatzwort"))
                patient.VorsatzWort = drHelper.GetString("Vorsatzwort");

            if (!drHelper.IsDBNull("AnschriftZusatz"))
                patient.AnschriftZusatz = drHelper.GetString("AnschriftZusatz");

            // HausNummer has to be read before the split below, because the split runs only when
            // this value is still empty after the read.
            if (!drHelper.IsDBNull("Hausnummer"))
                patient.HausNummer = drHelper.GetString("Hausnummer");

            // Hausnummer ist hier nur gefüllt, wenn das haus_nr Feld gefüll ist in der DB
            // falls gefülle sind, sind auch default die Straße ohne Nummern gefüllt und muss nichts weiter passieren
            // falls nicht, müssen wir die Straße/Nrn erneut splitten und die Werte für diese Felder setzen

            if (String.IsNullOrEmpty(patient.HausNummer))
            {
                // With no house number from the database, the street text is split by
                // RegexUtil.SplitStreetAndHousenumber. Street and number are overwritten only when
                // the split yields a non-empty number part; otherwise StreetOhneHN stays as read.
                // The primary street is passed to the split even when it is null or empty.
                string streetPart, hausNrPart;

                Dorrezo.Common.Util.RegexUtil.SplitStreetAndHousenumber(patient.StreetOhneHN, out streetPart, out hausNrPart);

                if (!String.IsNullOrEmpty(hausNrPart))
                {
                    patient.HausNummer = hausNrPart;
                    patient.StreetOhneHN = streetPart;
                }
            }

            if (!drHelper.IsDBNull("AltHausnummer"))
                patient.AltHausNummer = drHelper.GetString("AltHausnummer");

            // The alternative address gets the same split, but only when it has no house number of
            // its own and the alternative street text is non-empty.
            if (String.IsNullOrEmpty(patient.AltHausNummer) && !String.IsNullOrEmpty(patient.AltStreetOhneHN))
            {
                string streetPart, hausNrPart;

                Dorrezo.Common.Util.RegexUtil.SplitStreetAndHousenumber(patient.AltStreetOhneHN, out streetPart, out hausNrPart);

                if (!String.IsNullOrEmpty(hausNrPart))
                {
                    patient.AltHausNummer = hausNrPart;
                    patient.AltStreetOhneHN = streetPart;
                }
            }
            // The post-box fields are plain guarded copies. They take no part in the street/number
            // split.
            if (!drHelper.IsDBNull("Postfach"))
                patient.PostFach = drHelper.GetString("Postfach");
            if (!drHelper.IsDBNull("PostfachZipCode"))
                patient.PostFachZipCode = drHelper.GetString("PostfachZipCode");
            if (!drHelper.IsDBNull("PostfachCity"))
                patient.PostFachCity = drHelper.GetString("PostfachCity");
            if (!drHelper.IsDBNull("PostfachWLC"))
                patient.PostFachWLC = drHelper.GetString("PostfachWLC");

            if (!drHelper.IsDBNull("HasChronicDisease"))
                patient.HasChronicDisease = drHelper.GetBoolean("HasChronicDisease");
            if (!drHelper.IsDBNull("BeginOfCycle"))
                patient.BeginOfCycle = drHelper.GetDateTime("BeginOfCycle");
            if (!drHelper.IsDBNull("VarianceInDays"))
                patient.VarianceInDays = drHelper.GetInt32("VarianceInDays");
            if (!drHelper.IsDBNull("OrganDonorCard"))
                patient.OrganDonorCard = drHelper.GetBoolean("OrganDonorCard");
            if (!drHelper.IsDBNull("PatientsProvision"))
                patient.PatientsProvision = drHelper.GetBoolean("PatientsProvision");

            patient.IsDmpParticipant = drHelper.GetBooleanSafe("IsDmpParticipant");
            // DefaultPhoneType is read as Int64 and cast straight to the enum, without Enum.Parse.
            // DefaultPhoneID is guarded by IsDBNull even though a default of -1 is also given.
            patient.DefaultPhoneType = (DefaultPhoneType)drHelper.GetInt64Safe("DefaultPhoneType");
            if (!drHelper.IsDBNull("DefaultPhoneID"))
                patient.DefaultPhoneID = drHelper.GetInt64("DefaultPhoneID", -1);
            patient.IsRefund = drHelper.GetBooleanSafe("IsRefund");
            if (!drHelper.IsDBNull("SerumCreatinineLevel"))
                patient.SerumCreatinineLevel = drHelper.GetDouble("SerumCreatinineLevel");
            if (!drHelper.IsDBNull("SerumCreatinineLevelUnit"))
                patient.SerumCreatinineLevelUnit = drHelper.GetInt32("SerumCreatinineLevelUnit");

            // FiktiverPatient and Inactive are read with the Safe getter and are set on every
            // call.
            patient.FiktiverPatient = drHelper.GetBooleanSafe("FiktiverPatient");
            patient.Inactive = drHelper.GetBooleanSafe("Inactive");

            // The patient row can carry one joined external key. The overloads with fallback
            // values are used, so a null comes back as an empty string, -1 or false.
            string extPatKeyValue = drHelper.GetString("ExternalPatientKey", string.Empty);
            long extPatKeyID = drHelper.GetInt64("ExternalPatientKeyID", -1);
            bool defaultForXDTConnection = drHelper.GetBoolean("IsDefaultForXDTConnection", false);

            ExternalPatientKey extPatKey = new ExternalPatientKey();
            extPatKey.ExternalPatientKeyValue = extPatKeyValue;
            extPatKey.IsDefaultForXDTConnection = defaultForXDTConnection;
            // The key takes its cost center from the patient row just read, not from a column of
            // its own.
            extPatKey.CostCenterID = patient.CostCenterId;
            extPatKey.ExternalPatientKeyID = extPatKeyID;
            // Only a non-empty key is added, and the Contains check skips a key the collection
            // already holds. This matters when ExtractExternalPatientKeys later adds keys from a
            // further result set to the same patient.
            if (!extPatKey.IsEmpty)
            {
                if (!patient.ExternalPatientKeys.Contains(extPatKey))
                {
                    patient.ExternalPatientKeys.Add(extPatKey);
                }
            }

            #endregion

            // Returns the same instance that was passed in, now filled. This is why callers can
            // write SetPatientData(new Patient(), data).
            return patient;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Extrahiert Patienten aus einem Datenstrom.
        /// </summary>
        /// <created>20.04.2004</created>
        /// <changed>20.04.2004</changed>
        private Patient[] ExtractPatients(IDataReader data)
        {
            // Reads every remaining row of the current result set into a new Patient each. An
            // empty set gives a zero-length array.
            List<Patient> patienten = new List<Patient>();
            while (data.Read())
            {
                patienten.Add(SetPatientData(new Patient(), data));
            }
            return patienten.ToArray();
        }

        private Patient ExtractPatient(IDataReader data)
        {
            // Reads only the first row and leaves any further rows of this set unread, so a
            // following NextResult moves straight to the next set. Returns null when the set has
            // no rows.
            if (data.Read())
                return SetPatientData(new Patient(), data);
            else
                return null;
        }

        /// <summary>
        /// Fügt Patientenspezifische Parameter hinzu.
        /// </summary>
        /// <created>20.04.2004</created>
        /// <changed>20.04.2004</changed>
        private void AddPatientParams(Patient patient, DBCommandWrapper wrapper)
        {
            // New patients are sent with the organisation and cost center, existing ones only with
            // PatientID. The cost center is therefore not part of an update;
            // MovePatientToOtherCostCenter handles that change.
            if (patient.IsNew)
            {
                wrapper.AddInParameter("OrganisationID", DbType.Int64, _OrganisationID);
                wrapper.AddInParameter("CostCenterId", DbType.Int64, patient.CostCenterId);
            }
            else
                wrapper.AddInParameter("PatientID", DbType.Int64, patient.PatientID);

            // Enum properties such as DistanceToPractice, EastWest, Gender and Language are handed
            // over as enum values together with integer DbTypes. Strings and nullable values are
            // passed unchanged, including null.
            wrapper.AddInParameter("AddressCode", DbType.String, patient.AddressCode);
            wrapper.AddInParameter("BirthDate", DbType.String, patient.BirthDate);
            wrapper.AddInParameter("BirthName", DbType.String, patient.BirthName);
            wrapper.AddInParameter("BloodPressureDiastolic", DbType.Int32, patient.BloodPressureDiastolic);
            wrapper.AddInParameter("BloodPressureSystolic", DbType.Int32, patient.BloodPressureSystolic);
            wrapper.AddInParameter("City", DbType.String, patient.City);
            wrapper.AddInParameter("Country", DbType.String, patient.Country);
            wrapper.AddInParameter("DistanceToPractice", DbType.Int32, patient.DistanceToPractice);
            wrapper.AddInParameter("EastWest", DbType.Int32, patient.EastWest);
            wrapper.AddInParameter("EmailPrivate", DbType.String, patient.EmailPrivate);
            wrapper.AddInParameter("EmailWork", DbType.String, patient.EmailWork);
            wrapper.AddInParameter("FaxPrivate", DbType.String, patient.FaxPrivate);
            wrapper.AddInParameter("FaxWork", DbType.String, patient.FaxWork);
            wrapper.AddInParameter("FirstName", DbType.String, patient.FirstName);
            wrapper.AddInParameter("Gender", DbType.Int16, patient.Gender);
            wrapper.AddInParameter("Height", DbType.Int32, patient.Height);
            wrapper.AddInParameter("Language", DbType.Int32, patient.Language);
            wrapper.AddInParameter("LastSeen", DbType.DateTime, patient.LastSeen);
            wrapper.AddInParameter("Name", DbType.String, patient.Name);
            wrapper.AddInParameter("NameAffix", DbType.String, patient.NameAffix);
            wrapper.AddInParameter("Nationality", DbType.Int32, patient.Nationality);
            wrapper.AddInParameter("Note", DbType.String, patient.Note);
            wrapper.AddInParameter("NumberOfBirths", DbType.Int32, patient.NumberOfBirths);
            wrapper.AddInParameter("NumberOfChildren", DbType.Int32, patient.NumberOfChildren);
            wrapper.AddInParameter("NumberOfPregnancies", DbType.Int32, patient.NumberOfPregnancies);
            wrapper.AddInParameter("PatientSince", DbType.DateTime, patient.PatientSince);
            wrapper.AddInParameter("Photo", DbType.Binary, patient.Photo);
            wrapper.AddInParameter("Pregnant", DbType.Boolean, patient.Pregnant);
            wrapper.AddInParameter("Salutation", DbType.String, patient.Salutation);
            wrapper.AddInParameter("SmokerStatus", DbType.Int32, patient.SmokerStatus);
            wrapper.AddInParameter("SmokingAnamnesis", DbType.Int32, patient.SmokingAnamnesis);
            wrapper.AddInParameter("SMSConfirmation", DbType.Boolean, patient.SMSConfirmation);
            wrapper.AddInParameter("Title", DbType.String, patient.Title);
            wrapper.AddInParameter("Weight", DbType.Int32, patient.Weight);
            wrapper.AddInParameter("XRayNumber", DbType.String, patient.XRayNumber);
            wrapper.AddInParameter("ZipCode", DbType.String, patient.ZipCode);
            // DayOfDelivery here, and ImportDate further down, are added only when they hold a
            // value. Otherwise the parameter is left out of the command altogether.
            if (patient.DayOfDelivery.HasValue)
                wrapper.AddInParameter("DayOfDelivery", DbType.DateTime, patient.DayOfDelivery.Value);
            wrapper.AddInParameter("AltName", DbType.String, patient.AltName);
            wrapper.AddInParameter("AltFirstName", DbType.String, patient.AltFirstName);
            wrapper.AddInParameter("AltZipCode", DbType.String, patient.AltZipCode);
            wrapper.AddInParameter("AltCity", DbType.String, patient.AltCity);
            wrapper.AddInParameter("AltAddressCode", DbType.String, patient.AltAddressCode);
            wrapper.AddInParameter("VIP", DbType.Boolean, patient.VIP);
            wrapper.AddInParameter("PlaceOfBirth", DbType.String, patient.PlaceOfBirth);
            wrapper.AddInParameter("SmokerNote", DbType.String, patient.SmokerNote);
            // WaistMeasurement is sent with DbType.String although the property is read as an int.
            // HipMeasurement, HzVFAPState and OBVINORParticipationChecked are read in SetPatientData
            // but never sent here. SetHzVFAPState handles the HzVFAP values separately.
            wrapper.AddInParameter("WaistMeasurement", DbType.String, patient.WaistMeasurement);
            wrapper.AddInParameter("BeginOfCycle", DbType.DateTime, patient.BeginOfCycle);
            wrapper.AddInParameter("HasChronicDisease", DbType.Boolean, patient.HasChronicDisease);
            wrapper.AddInParameter("IsDmpParticipant", DbType.Boolean, patient.IsDmpParticipant);
            wrapper.AddInParameter("DefaultPhoneType", DbType.Int64, patient.DefaultPhoneType);
            wrapper.AddInParameter("DefaultPhoneID", DbType.Int64, patient.DefaultPhoneID);
            wrapper.AddInParameter("IsRefund", DbType.Boolean, patient.IsRefund);

            // PatientColor goes to the Color parameter, which matches the Color column that
            // SetPatientData reads back.
            wrapper.AddInParameter("Color", DbType.Int32, patient.PatientColor);
            wrapper.AddInParameter("Tag", DbType.String, patient.Tag);
            wrapper.AddInParameter("Deceased", DbType.Boolean, patient.Deceased);

            wrapper.AddInParameter("PatientSignature", DbType.Boolean, patient.PatientSignature);
            wrapper.AddInParameter("SerumCreatinineLevel", DbType.Double, patient.SerumCreatinineLevel);
            wrapper.AddInParameter("SerumCreatinineLevelUnit", DbType.Int32, patient.SerumCreatinineLevelUnit);
            wrapper.AddInParameter("PrivateAccountingInformation", DbType.String, patient.PrivateAccountingInformation);
            // OBVINORParticipation is read as a boolean but is sent here with DbType.String.
            wrapper.AddInParameter("OBVINORParticipation", DbType.String, patient.OBVINORParticipation);
            wrapper.AddInParameter("OrganDonorCard", DbType.Boolean, patient.OrganDonorCard);
            wrapper.AddInParameter("PatientsProvision", DbType.Boolean, patient.PatientsProvision);
            // ImportDate is sent only when set, which fits a value that exists only for imported
            // patients. The same omission rule as DayOfDelivery applies.
            if (patient.ImportDate != null)
            {
                wrapper.AddInParameter("ImportDate", DbType.DateTime, patient.ImportDate.Value);
            }

            #region Felder aus conPRO

            // These send the split street and house number values that SetPatientData produced,
            // under the parameter names Street and Hausnummer and their Alt counterparts.
            wrapper.AddInParameter("AltHausnummer", DbType.String, patient.AltHausNummer);
            wrapper.AddInParameter("AltStreet", DbType.String, patient.AltStreetOhneHN);
            wrapper.AddInParameter("AnschriftZusatz", DbType.String, patient.AnschriftZusatz);
            wrapper.AddInParameter("Hausnummer", DbType.String, patient.HausNummer);
            wrapper.AddInParameter("Postfach", DbType.String, patient.PostFach);
            wrapper.AddInParameter("PostfachCity", DbType.String, patient.PostFachCity);
            wrapper.AddInParameter("PostfachWLC", DbType.String, patient.PostFachWLC);
            wrapper.AddInParameter("PostfachZipCode", DbType.String, patient.PostFachZipCode);
            wrapper.AddInParameter("Street", DbType.String, patient.StreetOhneHN);
            wrapper.AddInParameter("Vorsatzwort", DbType.String, patient.VorsatzWort);
            wrapper.AddInParameter("FiktiverPatient", DbType.Boolean, patient.FiktiverPatient);
            wrapper.AddInParameter("Inactive", DbType.Boolean, patient.Inactive);

            // VarianceInDays is sent, while BeginOfCycle is sent earlier as a DateTime, so the
            // cycle pair round-trips with SetPatientData.
            wrapper.AddInParameter("VarianceInDays", DbType.Int32, patient.VarianceInDays);

            #endregion
        }

        /// <summary>
        /// Fügt Patientenspezifische Suchparameter hinzu.
        /// </summary>
        private void AddFindPatientParams(long costCenterId, long? patientId, string patientName,
            string firstName, string address, DateTime? lastSeen,
            DateTime? patientSince, string country, string city,
            string zipCode, string emailPrivate, string birthDate, int mode, string versichertenID, DBCommandWrapper wrapper)
        {
            // Organisation, cost center and mode are sent on every call. Every other criterion is
            // added only when it is non-empty or has a value, so a missing criterion is left out
            // of the command rather than passed as null or an empty string.
            wrapper.AddInParameter("OrganisationID", System.Data.DbType.Int64, _OrganisationID);
            wrapper.AddInParameter("CostCenterId", System.Data.DbType.Int64, costCenterId);

            if (!string.IsNullOrEmpty(address))
                wrapper.AddInParameter("address", DbType.String, address);
            if (!string.IsNullOrEmpty(city))
                wrapper.AddInParameter("city", DbType.String, city);
            if (!string.IsNullOrEmpty(country))
                wrapper.AddInParameter("country", DbType.String, country);
            if (!string.IsNullOrEmpty(emailPrivate))
                wrapper.AddInParameter("email_private", DbType.String, emailPrivate);
            if (!string.IsNullOrEmpty(firstName))
                wrapper.AddInParameter("firstname", DbType.String, firstName);
            if (lastSeen.HasValue)
                wrapper.AddInParameter("last_seen", DbType.DateTime, lastSeen.Value);
            wrapper.AddInParameter("mode", DbType.Int32, mode);
            if (!string.IsNullOrEmpty(patientName))
                wrapper.AddInParameter("name", DbType.String, patientName);
            if (patientId.HasValue)
                wrapper.AddInParameter("id", DbType.Int64, patientId.Value);
            if (patientSince.HasValue)
                wrapper.AddInParameter("patient_since", DbType.DateTime, patientSince.Value);
            // An empty zip code or birth date likewise adds no parameter. A birth date of "" is
            // therefore the same as no birth date filter.
            if (!string.IsNullOrEmpty(zipCode))
                wrapper.AddInParameter("zip_code", DbType.String, zipCode);
            if (!string.IsNullOrEmpty(birthDate))
            {
                wrapper.AddInParameter("birthdate", DbType.String, birthDate);
            }
            // The insurance number uses IsNullOrWhiteSpace, so a value made only of blanks is
            // skipped as well, unlike the string filters above that use IsNullOrEmpty.
            if (!string.IsNullOrWhiteSpace(versichertenID))
            {
                wrapper.AddInParameter("InsuranceNo", DbType.String, versichertenID);
            }
        }
        /// <summary>
        /// Extrahiert Daten aus einem Datenstrom.
        /// </summary>
        private KVK[] ExtractKVKList(DataSet set)
        {
            // Reads only the first table of the DataSet, copying each row through KVK.SetKVKData.
            // A DataSet with no tables, or an empty first table, gives a zero-length array.
            List<KVK> kvkList = new List<KVK>();
            if (set.Tables.Count > 0)
            {
                foreach (DataRow r in set.Tables[0].Rows)
                {
                    KVK kvk = new KVK();
                    kvk.SetKVKData(r);
                    kvkList.Add(kvk);
                }
            }
            return kvkList.ToArray();
        }

        #endregion

        #region GetPatientList

        /// <summary>
        /// returns the Patient List
        /// </summary>
        /// <created>17.01.2006</created>
        /// <changed>24.01.2006 GetPatientContactData</changed>
        public Patient[] GetPatientList()
        {
            // Loads all patients of the organisation through patient_list. After the reader is
            // disposed, contact data is filled once per patient, so the cost grows with the number
            // of patients.
            Patient[] patients = null;

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("patient_list"))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                // The reader is disposed before the contact fill loop starts, so the fills run
                // with no open reader on this command.
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    patients = ExtractPatients(reader);
                }
                if (patients != null)
                {
                    foreach (Patient pat in patients)
                    {
                        GetPatientContactData(pat);
                    }
                }
            }
            return patients;
        }
        #endregion

        #region GetKVAccountingList

        /// <summary>
        /// Gets the patients for the KV accounting of a surgery and quarter.
        /// </summary>
        public Patient[] GetPatientKVAccountingList(long surgeryId, DateTime quarter)
        {
            Patient[] patients = null;

            // Follows the same pattern as GetPatientList, additionally filtered by surgery and
            // quarter. Each patient found also gets its contact data filled.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("Patient_KVAccountingList"))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                cmd.AddInParameter("Surgery", DbType.Int64, surgeryId);
                cmd.AddInParameter("Quarter", DbType.DateTime, quarter);

                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    patients = ExtractPatients(reader);
                }

                if (patients != null)
                {
                    foreach (Patient pat in patients)
                    {
                        GetPatientContactData(pat);
                    }
                }
            }
            return patients;
        }
        #endregion GetKVAccountingList

        #region CreateNewPatient
        /// <summary>
        /// Legt einen neuen Patienten an.
        /// </summary>
        /// <created>20.04.2004</created>
        /// <changed>20.04.2004</changed>
        public Patient CreateNewPatient(Patient patient)
        {
            // Creating a patient runs in steps: create_patient, then write the assigned IDs back,
            // then save the exemption when one exists, then update the first-name/gender matching.
            // No transaction is opened in this method.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("create_patient"))
            {
                // Eingaben der Parameter:
                AddPatientParams(patient, cmd);

                // Ausgabe der Werte:
                using (IDataReader reader = this._Context.ExecuteReader(cmd))
                {
                    // The first row of the result holds the ID, number and GUID the procedure
                    // assigned. They are written into the passed patient, which is also the object
                    // returned.
                    reader.Read();
                    DataReaderHelper rHelper = new DataReaderHelper(reader);
                    patient.PatientID = rHelper.GetInt64("PatientID");
                    patient.PatientNumber = rHelper.GetInt64("PatientNumber");
                    patient.PatientGuid = rHelper.GetGuid("PatientGuid").ToString();
                }

                // Exemption data is saved only when exactly one exemption is present, after its
                // PatientID has been set to the new ID. Contact data is not saved here, unlike in
                // UpdatePatientData.
                if (patient.ExemptionList != null && patient.ExemptionList.Count == 1)
                {
                    patient.ExemptionList[0].PatientID = patient.PatientID;
                    this.SavePatientExemptionData(patient);
                }
                
                // Update Gender to Firstname Matching Table
                try
                {
                    // A failure of the matching update only writes a trace line, and the new
                    // patient is still returned. A null FirstName makes
                    // UpdateFirstNameGenderMatching throw ArgumentNullException, which this catch
                    // absorbs too.
                    UpdateFirstNameGenderMatching(patient.FirstName, patient.Gender);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(
                        string.Format(
                            "Fehler in Dal.PatientManagement.DAPatient.CreateNewPatient=> UpdateFirstNameGenderMatching: {0}", 
                            ex.Message));
                }
            }

            return patient;
        }
        #endregion

        #region UpdatePatientData
        /// <summary>
        /// Aktualisiert Patientendaten.
        /// </summary>
        /// <created>14.05.2004</created>
        /// <changed>14.05.2004</changed>
        public void UpdatePatientData(Patient patient)
        {
            // Updating runs three separate calls in order: the patient row, then contact data,
            // then exemption data. No transaction is opened here, so if a later step fails, the
            // earlier writes stay unless the context itself wraps them.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("update_patient"))
            {
                AddPatientParams(patient, cmd);

                this._Context.ExecuteNonQuery(cmd);
            }

            SavePatientContactData(patient);

            SavePatientExemptionData(patient);
        }
        #endregion

        #region UpdateHzVFAPState
        /// <summary>
        /// Aktualisiert den Zustand des Systems zur Bearbeitung von Hzv Eingangsvorgaaengen.
        /// </summary>
        public void SetHzVFAPState(Patient patient)
        {
            // Writes only the HzVFAP state and its check time for an existing PatientID. No other
            // patient field is touched.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("PM_SetHzVFAPState"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patient.PatientID);
                cmd.AddInParameter("HzVFAPState", DbType.Int32, patient.HzVFAPState);
                cmd.AddInParameter("HzVFAPStateChecked", DbType.DateTime, patient.HzVFAPStateChecked);

                this._Context.ExecuteNonQuery(cmd);
            }
        }
        #endregion

        #region DeletePatient
        /// <summary>
        /// Löscht einen Patienten.
        /// </summary>
        /// <created>20.04.2004</created>
        /// <changed>14.05.2004</changed>
        public void DeletePatient(long patientId)
        {
            // Deletes by ID only. What happens to dependent rows is left to delete_patient.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("delete_patient"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientId);
                this._Context.ExecuteNonQuery(cmd);
            }
        }
        #endregion

        #region GetKVK

        /// <summary>
        /// Findet die KVK.
        /// </summary>
        public KVK[] FindKvk(long? kvkID, long costCenterId, string name, string firstName, string birthDate, string ik, string vknr,
            string memberID, int mode)
        {
            // The shorter overload passes null for the historical card number, so no
            // HistoricalKVKNumber parameter is sent.
            return FindKvk(kvkID, costCenterId, name, firstName, birthDate, ik, vknr, memberID, null, mode);
        }

        /// <summary>
        /// Findet die KVK.
        /// </summary>
        /// <param name="historicalKVKNumber">Wenn vorhanden: historische Versichertennummer der Karte. 
        /// Dann muss sie bei der Suche in der KVK-Tabelle als KVT_ALT_NR zusätzlich noch gesucht werden (alte KVKs sind dort im Feld KVT_NR nicht mehr gespeichert, aber die DORREZO-Patienten in KVT_ALT_NR).</param>
        public KVK[] FindKvk(long? kvkID, long costCenterId, string name, string firstName, string birthDate, string ik, string vknr,
            string memberID, string historicalKVKNumber, int mode)
        {

            // Without an IK or a membership ID no query runs and an empty array is returned.
            // Because of this, IK and MembershipID reach the parameter block below non-empty on
            // every call that gets there.
            if (string.IsNullOrEmpty(ik) || string.IsNullOrEmpty(memberID))
                return new KVK[0];

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_FindKvk"))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                cmd.AddInParameter("CostCenterID", DbType.Int64, costCenterId);

                // The optional filters follow the usual rule: each is added only when present. The
                // KVK ID is sent only when it is not null.
                if (kvkID != null)
                    cmd.AddInParameter("KVKID", DbType.Int64, (long)kvkID);

                if (!string.IsNullOrEmpty(name))
                    cmd.AddInParameter("Name", DbType.String, name);
                if (!string.IsNullOrEmpty(firstName))
                    cmd.AddInParameter("FirstName", DbType.String, firstName);
                if (!string.IsNullOrEmpty(ik))
                    cmd.AddInParameter("IK", DbType.String, ik);
                if (!string.IsNullOrEmpty(vknr))
                    cmd.AddInParameter("VKNR", DbType.String, vknr);
                if (!string.IsNullOrEmpty(memberID))
                    cmd.AddInParameter("MembershipID", DbType.String, memberID);
                if (!string.IsNullOrEmpty(historicalKVKNumber))
                    cmd.AddInParameter("HistoricalKVKNumber", DbType.String, historicalKVKNumber);

                // The mode parameter's name is taken from KVKParams.Mode rather than written as a
                // literal.
                cmd.AddInParameter(KVKParams.Mode, DbType.Int32, mode);

                if (!string.IsNullOrEmpty(birthDate))
                {
                    cmd.AddInParameter("DateOfBirth", DbType.String, birthDate);
                }

                // The whole result is buffered in a DataSet and turned into KVK objects by
                // ExtractKVKList.
                DataSet kvkSet = _Context.ExecuteDataSet(cmd);

                return ExtractKVKList(kvkSet);
            }
        }


        /// <summary>
        /// Was sind die Sub-KVNrs einer bestimmten Haupt-KVNr?
        /// </summary>
        /// <param name="VkNr">Hauptverwaltungs-KVNr die untersucht werden soll</param>
        /// <returns>Array mit den ICS-bekannten IKs der zugehörigen KKn</returns>
        public string[] FindSubVkNrIk(string VkNr)
        {
            // Returns the IK column of each row and skips null IKs. Duplicates are kept, unlike in
            // GetAllIKsForVKNR. An empty input returns an empty array without any query.
            if (string.IsNullOrEmpty(VkNr))
                return new string[0];

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_FindSubVkNrIk"))
            {
                cmd.AddInParameter("InVkNr", DbType.String, VkNr);

                List<string> SubVk = new List<string>();

                // Failures are passed on to the caller, so an empty answer always means no match.
                try
                {

                    using (IDataReader reader = _Context.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            DataReaderHelper rHelp = new DataReaderHelper(reader);

                            if (!rHelp.IsDBNull("IK")) SubVk.Add(rHelp.GetString("IK"));
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                return SubVk.ToArray();
            }

        }

        #endregion

        #region FindAlternativePatientData

        /// <summary>
        /// Findet die alternativen Patientenadressen.
        /// </summary>
        public DataSet FindAlternativePatientData(string altName, string altFirstName, string altAddress,
            string altAddressCode, string altCity, string altZipCode, int mode)
        {
            // Runs the same find_patient procedure as FindPatient, but sends the organisation and
            // only the alternative-address filters, with no cost center. Empty filters are left
            // out.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("find_patient"))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                if (!string.IsNullOrEmpty(altName))
                    cmd.AddInParameter("AltName", DbType.String, altName);
                if (!string.IsNullOrEmpty(altAddress))
                    cmd.AddInParameter("AltStreet", DbType.String, altAddress);
                if (!string.IsNullOrEmpty(altAddressCode))
                    cmd.AddInParameter("AltAddressCode", DbType.String, altAddressCode);
                if (!string.IsNullOrEmpty(altCity))
                    cmd.AddInParameter("AltCity", DbType.String, altCity);
                if (!string.IsNullOrEmpty(altFirstName))
                    cmd.AddInParameter("AltFirstName", DbType.String, altFirstName);
                if (!string.IsNullOrEmpty(altZipCode))
                    cmd.AddInParameter("AltZipCode", DbType.String, altZipCode);

                return _Context.ExecuteDataSet(cmd);
            }
        }

        #endregion
        /// <summary>
        /// FindPatientUseDataSet
        /// </summary>
        /// <remarks>
        /// Erstellt am: 20.07.2005.<br></br>
        /// Geändert am: 20.07.2005.
        /// </remarks>
        public DataSet FindPatientUseDataSet(long costCenterId, long? patientId, string patientName,
            string firstName, string address, DateTime? lastSeen,
            DateTime? patientSince, string country, string city,
            string zipCode, string emailPrivate, string birthDate, int mode)
        {
            // Takes the same criteria as FindPatient without the insurance number, and returns the
            // raw DataSet with no contact fill.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("find_patient"))
            {
                AddFindPatientParams(costCenterId, patientId, patientName, firstName, address, lastSeen,
                                     patientSince, country, city, zipCode, emailPrivate, birthDate, mode, null, cmd);

                return _Context.ExecuteDataSet(cmd);
            }
        }
        #region FindPatient
        /// <summary>
        /// Patientensuche nach den angegebenen Parametern.
        /// </summary>
        /// <created>14.05.2004</created>
        /// <changed>14.05.2004</changed>
        public Patient[] FindPatient(long costCenterId, long? patientId, string patientName,
            string firstName, string address, DateTime? lastSeen,
            DateTime? patientSince, string country, string city,
            string zipCode, string emailPrivate, string birthDate, int mode, string versichertenID = null)
        {
            // 03.11.05 - War bisher nur als leeres Array auszulesen. Falsch!
            Patient[] foundPatients = null;

            // Searches with find_patient, maps each row into a Patient and then fills contact data
            // per patient. The result array can be empty, but it is not null on success.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("find_patient"))
            {
                AddFindPatientParams(costCenterId, patientId, patientName, firstName, address, lastSeen,
                                     patientSince, country, city, zipCode, emailPrivate, birthDate, mode, versichertenID, cmd);

                // 03.11.05 - FindPatient liefert eine alte Version eines Patienten, 
                // alle kontaktdatenrelevanten Felder müssen hiernach nochmal aus der DB gehohlt werden.
                try
                {
                    using (IDataReader data = _Context.ExecuteReader(cmd))
                    {
                        foundPatients = ExtractPatients(data);
                    }

                    if (foundPatients != null)
                    {
                        foreach (Patient pat in foundPatients)
                        {
                            // The contact fill runs after the reader is disposed and is inside the
                            // same try block, so a failure here is converted by the catch below as
                            // well.
                            GetPatientContactData(pat);
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    // Any failure in the search or the contact fill is rethrown as a
                    // SoapHeaderException. It carries the message, the exception type's full name
                    // as the qualified code, and the original exception's InnerException, not the
                    // original exception itself.
                    throw new SoapHeaderException(ex.Message, new System.Xml.XmlQualifiedName(ex.GetType().FullName), ex.InnerException);
                }
            }

            return foundPatients;
        }

        /// <summary>
        /// Sucht Patienten anhand eines Suchausdrucks.
        /// </summary>
        public DataSet FindPatientDS(long costCenterId, string columnList, string searchExpression)
        {
            // The column list and search expression are passed through unchanged to
            // sp_FindPatient. Organisation is not sent; cost center is the only scope.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_FindPatient"))
            {

                cmd.AddInParameter("CostCenterID", DbType.Int64, costCenterId);
                cmd.AddInParameter("SearchString", DbType.String, searchExpression);
                cmd.AddInParameter("ColumnList", DbType.String, columnList);

                return _Context.ExecuteDataSet(cmd);
            }
        }
        #endregion

		#region FindPatientDailyStatistic

		/// <summary>
		/// Gibt eine Liste der Patienten des entsprechenden Tages zurück.
		/// </summary>
        public DataSet FindPatientDailyStatistic(DateTime startTime, DateTime endTime,
			string columnList, string searchExpression, long costCenterId,
            long careProviderId, string IK, int gender)
        {
            // The shorter overload passes null for the last flag, so UseLeistungInsteadOfPatVisit
            // is not sent.
            return FindPatientDailyStatistic(startTime, endTime, columnList, searchExpression, costCenterId,
                careProviderId, IK, gender, null);
        }

		/// <summary>
		/// Gibt eine Liste der Patienten des entsprechenden Tages zurück.
		/// </summary>
        public DataSet FindPatientDailyStatistic(DateTime startTime, DateTime endTime,
			string columnList, string searchExpression, long costCenterId,
            long careProviderId, string IK, int gender, bool? UseLeistungenInsteadOfPatientVisit)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("sp_GetDailyStatisticPatients"))
            {
                // The command timeout is raised to 600 seconds for this procedure only. Other
                // commands in this class keep the context's default timeout.
                cmd.Command.CommandTimeout = 600;

                cmd.AddInParameter("StartTime", DbType.DateTime, startTime);
				cmd.AddInParameter("EndTime", DbType.DateTime, endTime);
				cmd.AddInParameter("SearchString", DbType.String, searchExpression);
				cmd.AddInParameter("ColumnList", DbType.String, columnList);

                // A filter with a value of zero or less, or an empty IK, is left out. For example,
                // gender 0 or careProviderId 0 sends no such parameter. The organisation is
                // included only when positive.
                if (_OrganisationID > 0) cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                if (costCenterId > 0) cmd.AddInParameter("CostCenterID", DbType.Int64, costCenterId);
                if (careProviderId > 0) cmd.AddInParameter("CareProviderID", DbType.Int64, careProviderId);
                if (IK != null && IK.Length > 0) cmd.AddInParameter("IK", DbType.String, IK);
                if (gender > 0) cmd.AddInParameter("Gender", DbType.Int32, gender);

                // The flag is sent only when it has a value. With null, the parameter is left out.
                if (UseLeistungenInsteadOfPatientVisit.HasValue)
                {
                    cmd.AddInParameter("UseLeistungInsteadOfPatVisit", DbType.Boolean, UseLeistungenInsteadOfPatientVisit.Value);
                }

                try
                {
                    return _Context.ExecuteDataSet(cmd);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    // Any failure returns null instead of throwing, so callers must handle a null
                    // DataSet.
                    return null;
                }
            }
        }
        #endregion

        #region FindPatientPaging

        /// <summary>
        /// Findet Patienten mit Berücksichtigung des Pagings.
        /// </summary>
        /// <created>14.05.2004</created>
        /// <changed>14.05.2004</changed>
        public DataSet FindPatientPaging(IEnumerable<SearchParameter> Parameters)
        {
            // Null entries are dropped. A DmpFallNumber with a value goes only to the DMP list,
            // CostCenterID goes to both lists, and everything else goes to the normal list.
            List<SearchParameter> _Parameters = new List<SearchParameter>();
            List<SearchParameter> DmpFallParameters = new List<SearchParameter>();
            foreach (SearchParameter para in Parameters)
            {
                if (para != null)
                {
                    if (para.Key == "DmpFallNumber")
                    {
                        if (para.Value != null)
                            DmpFallParameters.Add(para);
                    }
                    else if (para.Key == "CostCenterID")
                    {
                        DmpFallParameters.Add(para);
                        _Parameters.Add(para);
                    }
                    else
                    {
                        _Parameters.Add(para);
                    }
                }             
            }            
            // Only the count is checked. One CostCenterID plus one DmpFallNumber, which is 2
            // entries, picks the DMP search; a DmpFallNumber alone gives 1 and falls back to
            // PM_FindPatient. Two CostCenterID entries would also count as 2.
            if(DmpFallParameters != null && DmpFallParameters.Count == 2)
                return FindPatientDmpPaging(DmpFallParameters);
            else
                return FindPatientParametersPaging(_Parameters);
        }

        /// <summary>
        /// Findet Patienten mit Berücksichtigung des Pagings.
        /// </summary>
        public DataSet FindContactPaging(IEnumerable<SearchParameter> Parameters)
        {
            // Drops null entries and hands the rest to FindContactParametersPaging, which renames
            // or removes keys.
            List<SearchParameter> _Parameters = new List<SearchParameter>();
            foreach (SearchParameter para in Parameters)
            {
                if (para != null)
                    _Parameters.Add(para);
            }
            return FindContactParametersPaging(_Parameters);
        }

        /// <summary>
        /// Every DMP parameter, including CostCenterID, is sent unchanged under its own key and
        /// type.
        /// </summary>
        private DataSet FindPatientDmpPaging(IEnumerable<SearchParameter> Parameters)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_FindPatient_ForDMP"))
            {
                foreach (SearchParameter para in Parameters)
                {
                    cmd.AddInParameter(para.Key, para.Type, para.Value);
                }

                return _Context.ExecuteDataSet(cmd);
            }
        }

        private DataSet FindPatientParametersPaging(IEnumerable<SearchParameter> Parameters)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_FindPatient"))
            {
                // Null entries and entries with a null or empty key are skipped, as well as
                // ContactType.
                foreach (SearchParameter para in Parameters)
                {
                    // Dateres: gesteuert wo die Suche stattfinden soll, daher nicht in den SP aufnehmen
                    if (para != null && !string.IsNullOrEmpty(para.Key) && para.Key.CompareTo("ContactType") != 0)
                        cmd.AddInParameter(para.Key, para.Type, para.Value);
                }

                return _Context.ExecuteDataSet(cmd);
            }
        }

        private DataSet FindContactParametersPaging(IEnumerable<SearchParameter> Parameters)
        {
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_FindContacts"))
            {
                foreach (SearchParameter para in Parameters)
                {
                    // Keys are matched in lowercase and changed in place on the caller's
                    // SearchParameter objects. After this call, the caller's PatientID entry is
                    // named ContactId, and the listed keys are empty. Keys not listed pass
                    // unchanged.
                    switch (para.Key.ToLower())
                    {
                        case "patientid":
                            // A patient ID filter becomes a contact ID filter, because
                            // PM_FindContacts is queried by contact.
                            para.Key = "ContactId";
                            break;
                        case "selectedpatientid":
                            para.Key = "SelectedContactId";
                            break;
                        // Name and first name are sent under their original keys.
                        case "name":
                        case "firstname":
                            break;
                        case "street":
                        case "zipcode":
                        case "city":
                        case "day":
                        case "month":
                        case "year":
                        case "exactsearch":
                        case "organisationid":
                        case "costcenterid":
                        case "waitingroomid":
                        case "waitingroomcategoryid":
                        case "contractmatching":
                        case "patientnumber":
                        case "pedvnumber":
                        case "dmpfallnumber":
                        case "skt_fk4124":
                        case "egknumber":
                        case "kvknumber":
                        case "inactive":
                        case "s3chealthinsurances":
                        case "costcenters":
                            // Dateres: gesteuert wo die Suche stattfinden soll, daher nicht in den SP aufnehmen
                            para.Key = string.Empty;
                            break;
                    }
                    // Only entries whose key is still non-empty become parameters. Entries blanked
                    // in the switch are dropped.
                    if (para != null && para.Key != string.Empty)
                        cmd.AddInParameter(para.Key, para.Type, para.Value);
                }

                return _Context.ExecuteDataSet(cmd);
            }
        }
        #endregion

        #region GetPatientWREntriesCount
        /// <summary>
        /// Gibt die Anzahl der Wartezimmereinträge eines Patienten.
        /// </summary>
        /// <created>14.05.2004</created>
        /// <changed>14.05.2004</changed>
        public PatientWaitingRoomDetail GetPatientWREntriesCount(PatientWaitingRoomDetail details)
        {
            // Zuerst den aktuellen Wartezimmereintrag auslesen:
            DataAccessWaitingRoom wrDalos = new DataAccessWaitingRoom(this._Context);
            // CurrentWRECount is set to 1 only when the current waiting-room entry exists.
            // Otherwise it keeps the value the caller passed in.
            WaitingRoomEntry entry = wrDalos.GetWaitingRoomEntry(details.PatientID, details.CurrentWRID);
            if (entry != null)
                details.CurrentWRECount = 1;

            // Anzahl her Wartezimmereinträge:
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_GetPatient_WREsCount"))
            {
                // The scalar is converted with Convert.ToInt32, which turns a null result into 0.
                // A DBNull result would throw InvalidCastException instead.
                cmd.AddInParameter("PatientID", DbType.Int64, details.PatientID);

                // 03.12.2007: fehlende Handle-Abfrage mit conventToX ergaenzt, da sich SQL-Count in C# und VB.Net anders verhaelt
                details.CommonWRECount = Convert.ToInt32(_Context.ExecuteScalar(cmd));
            }

            // Returns the same details object that was passed in, with the counts filled.
            return details;
        }
        #endregion

        #region FindZipCode

        /// <summary>
        /// Findet die Existenz einer PLZ
        /// </summary>
        /// <remarks>
        /// Erstellt am: 13.09.2006.<br></br>
        /// Geändert am: 13.09.2006.
        /// </remarks>
        public bool FindZipCode(string zipCode)
        {
            // Returns true when the first result table has at least one row. Tables[0] is indexed
            // without checking that a table exists.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_PLZ_FindExistingZipCode"))
            {
                cmd.AddInParameter("ZipCode", DbType.String, zipCode); 

                DataSet set = _Context.ExecuteDataSet(cmd);
                if(set.Tables[0].Rows.Count > 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Gets all ZipCodes.
        /// </summary>
        /// <remarks>
        /// Erstellt am: 17.08.2007.<br></br>
        /// Geändert am: 17.08.2007.
        /// </remarks>
        public List<string> GetAllZipCodes()
        {
            List<string> result = new List<string>();

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("C_PLZ_GetAllZipCodes"))
            {
                using(IDataReader r = _Context.ExecuteReader(cmd))
                {
                    while (r.Read())
                    {
                        // Only column 0 of each row is read, as a string. The procedure's first
                        // column must therefore be the zip code.
                        result.Add(r.GetString(0));
                    }
                }
            }

            return result;
        }
        #endregion

        #region Patient

        /// <summary>
        /// Gets the Patient by patientID, including its KVKs, contact and exemption data.
        /// </summary>
        /// <param name="patientID">the ID</param>
        /// <remarks>
        /// Erstellt am: 07.02.2006.<br></br>
        /// Geändert am: 07.02.2006.
        /// </remarks>
        /// <returns>the patient, or null, if no patient with a matching ID has been found.</returns>
        public Patient GetPatientByID(long patientID)
        {
            // The procedure returns two result sets in order: first the patient row, then its
            // KVKs.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("get_patient_by_id"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                Patient patient = null;
                // Abfrage der Patientendaten:
                KVK[] kvkData = null;
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    patient = ExtractPatient(reader);
                    // NextResult and the KVK extraction run even when no patient row was found.
                    // The KVKs are attached only when a patient exists.
                    reader.NextResult();
                    kvkData = DataAccessKvk.ExtractKvks(reader);
                }

                if (kvkData != null && kvkData.Length > 0)
                {
                    // add VSDM data, if present
                    DataAccessKvk kvkDal = new DataAccessKvk(this._Context);
                    // The helper gets a new list built from kvkData. Adding or removing items in
                    // that list does not change kvkData, which is the array assigned to the
                    // patient below.
                    kvkDal.AddVSDMDataToKVKs(new List<KVK>(kvkData));
                }

                if (patient != null)
                {
                    patient.KVKs = kvkData;

                    // The contact and exemption fills run after the reader is disposed, and only
                    // for a found patient. The exemption data is what distinguishes this from the
                    // plain list reads.
                    GetPatientContactData(patient);
                    GetPatientExemptionData(patient);
                }

                return patient;
            }
        }

        /// <summary>
        /// Retrieves patient object(s) by external patient key.
        /// </summary>
        public Patient[] GetPatientsByExternalKey(long costCenterId, string externalPatientKey, long organisationId)
        {
            // Uses the organisation passed in, not _OrganisationID, so a caller can look up keys
            // across organisations.
            Patient[] patients = null;

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_GetPatientsByExternalPatientKey"))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, organisationId);
                cmd.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
                cmd.AddInParameter("ExternalPatientKey", DbType.String, externalPatientKey);

                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    patients = ExtractPatients(reader);
                }
                if (patients != null)
                {
                    foreach (var patient in patients)
                    {
                        // Each match gets both contact and exemption data filled, which means two
                        // helper calls per patient.
                        GetPatientContactData(patient);
                        GetPatientExemptionData(patient);
                    }
                }
            }

            return patients;
        }

        /// <summary>
        /// Creates a new ExternalPatientKey logged to a special patient.
        /// </summary>
        public void CreateExternalPatientKey(long patientID, string externalPatientKey, long? CostCenterID, bool? createAsDefaultForXDT = false)
        {
            // CostCenterId is sent only when given. IsDefaultForXDTConnection is sent only when
            // true, so false and null both leave it out.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_CreateExternalPatientKey"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                cmd.AddInParameter("ExternalPatientKey", DbType.String, externalPatientKey);

                if (CostCenterID.HasValue)
                {
                    cmd.AddInParameter("CostCenterId", DbType.Int64, CostCenterID);
                }

                if (createAsDefaultForXDT.HasValue && createAsDefaultForXDT.Value == true)
                {
                    cmd.AddInParameter("IsDefaultForXDTConnection", DbType.Boolean, createAsDefaultForXDT.Value);
                }

                _Context.ExecuteNonQuery(cmd);
            }
        }


        /// <summary>
        /// Deletes an existing ExternalPatientKey given by value.
        /// </summary>
        public void DeleteExternalPatientKey(long patientID, string externalPatientKey, long externalPatientKeyId, long? CostCenterID)
        {
            // The key is identified by value and ID together. The cost center is added only when
            // given.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_DeleteExternalPatientKey"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                cmd.AddInParameter("ExternalPatientKey", DbType.String, externalPatientKey);
                cmd.AddInParameter("ExternalPatientKeyID", DbType.Int64, externalPatientKeyId);
                if (CostCenterID.HasValue)
                {
                    cmd.AddInParameter("CostCenterId", DbType.Int64, CostCenterID);
                }
                _Context.ExecuteNonQuery(cmd);
            }
        }

        public void CreateExternalPatientKeyIfNecessary(Patient patientToUse, bool ignoreCostCenter, bool? createAsDefaultForXDT = false)
        {
            // The patient number, as text, becomes the key value; for example, PatientNumber 4711
            // gives "4711". Whether a key is actually created is decided by the procedure.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("PM_CreateExternalPatientKeyIfNecessary"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientToUse.PatientID);
                cmd.AddInParameter("ExternalPatientKey", DbType.String, patientToUse.PatientNumber.ToString());

                // With ignoreCostCenter set to true, the cost center is not sent. The XDT default
                // flag follows the same rule as in CreateExternalPatientKey.
                if (!ignoreCostCenter)
                {
                    cmd.AddInParameter("CostCenterId", DbType.Int64, patientToUse.CostCenterId);
                }

                if (createAsDefaultForXDT.HasValue && createAsDefaultForXDT.Value == true)
                {
                    cmd.AddInParameter("IsDefaultForXDTConnection", DbType.Boolean, createAsDefaultForXDT.Value);
                }
                _Context.ExecuteNonQuery(cmd);
            }
        }


        public void FillUpExternalPatientKeys(long CostCenterId, bool ignoreCostCenter)
        {
            // Without a cost center, when ignoreCostCenter is true, the procedure runs with no
            // scope parameter at all.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("PM_FillUpExternalPatientKeys"))
            {
                if (!ignoreCostCenter)
                {
                    cmd.AddInParameter("CostCenterId", DbType.Int64, CostCenterId);
                }
                _Context.ExecuteNonQuery(cmd);
            }
        }


        /// <summary>
        /// Gets the complete data of a Patient, including KVKs, Contacaets etc.
        /// </summary>
        public Patient GetFullPatientByID(long patientID)
        {
            Patient patient;
            // The result sets are read in a fixed order: patient, cave, contacts, employments,
            // treatment relations, children, parent, relations, KVKs and external keys. Each
            // NextResult must match the procedure's output order, or every later extractor reads
            // the wrong set.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_GetFullPatientData"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    patient = ExtractPatient(reader);
                    // Without a patient row, the remaining sets are not read at all.
                    if (patient != null)
                    {
                        reader.NextResult();
                        patient.Cave = ExtractCave(reader);
                        reader.NextResult();
                        patient.Contacts = DataAccessContact.ExtractContacts(reader);
                        reader.NextResult();
                        patient.Employments = DataAccessContact.ExtractEmployments(reader);
                        reader.NextResult();
                        patient.TreatmentRelations = DataAccessContact.ExtractTreatmentRelations(reader);
                        reader.NextResult();
                        // Children and parent are written into the patient by the helper itself,
                        // so no return value is assigned here.
                        DataAccessContact.ExtractContactChildren(patient, reader);
                        reader.NextResult();
                        DataAccessContact.ExtractContactParent(patient, reader);
                        reader.NextResult();
                        patient.Relations = DataAccessContact.ExtractRelations(reader);
                        reader.NextResult();
                        KVK[] kvkData = DataAccessKvk.ExtractKvks(reader);

                        if (kvkData != null && kvkData.Length > 0)
                        {
                            // add VSDM data, if present
                            DataAccessKvk kvkDal = new DataAccessKvk(this._Context);
                            kvkDal.AddVSDMDataToKVKs(new List<KVK>(kvkData));
                        }

                        patient.KVKs = kvkData;
                        reader.NextResult();
                        // Keys from this set are added to any key already taken from the patient
                        // row. Duplicates are skipped by Contains.
                        patient = ExtractExternalPatientKeys(reader, patient);
                    }
                }

                // Contact and exemption data are filled after the reader is disposed, through
                // separate helper calls on the same context.
                if (patient != null)
                {
                    GetPatientContactData(patient);
                    GetPatientExemptionData(patient);
                }

                return patient;
            }
        }
        /// <summary>
        /// Gets the patient contact data.
        /// </summary>
        /// <created>24.01.2006</created>
        private void GetPatientContactData(Patient patient)
        {
            // Each call creates and disposes its own contact-mechanism object on the shared
            // context. The helper fills the given patient in place.
            using (DataAccessContactMechanism dalosCM = new DataAccessContactMechanism(this._Context))
            {
                dalosCM.FillPatientContactData(patient);
            }
        }

        /// <summary>
        /// Speichert die Kontaktdaten.
        /// </summary>
        /// <created>24.01.2006</created>
        private void SavePatientContactData(Patient patient)
        {
            // Saving goes through a new contact-mechanism object each time. The patient's contact
            // collections are what gets written.
            using (DataAccessContactMechanism dalosCM = new DataAccessContactMechanism(this._Context))
            {
                dalosCM.SavePatientContactData(patient);
            }
        }

        /// <summary>
        /// Gets the patient exemption data.
        /// </summary>
        /// <created>24.01.2006</created>
        private void GetPatientExemptionData(Patient patient)
        {
            // Fills the exemption list of the given patient in place. The helper object is
            // disposed afterwards.
            using (DataAccessExemptionMechanism dalosEm = new DataAccessExemptionMechanism(this._Context))
            {
                dalosEm.FillPatientExemptionData(patient);
            }
        }

        /// <summary>
        /// Speichert die Eremption Data.
        /// </summary>
        /// <remarks>
        /// Erstellt am: 19.04.2007.<br></br>
        /// Geändert am: 19.04.2007.
        /// </remarks>
        private void SavePatientExemptionData(Patient patient)
        {
            // Saves whatever exemption data the patient currently carries. CreateNewPatient calls
            // this only when exactly one exemption exists.
            using (DataAccessExemptionMechanism dalosEm = new DataAccessExemptionMechanism(this._Context))
            {
                dalosEm.SavePatientExemptionData(patient);
            }
        }

        #endregion

        #region Gender from FirstName Matching

        /// <summary>
        /// Holt das Geschlecht anhand des Vornamens.
        /// </summary>
        public GenderDef GetGenderFromFirstName(string firstName)
        {
            // Null throws ArgumentNullException, while an empty name returns None without any
            // database call.
            if (firstName == null)
            {
                throw new ArgumentNullException("firstName");
            }

            if (string.IsNullOrEmpty(firstName))
            {
                return GenderDef.None;
            }

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper(_ProcFindGenderByFirstName))
            {
                cmd.AddInParameter("@firstName", DbType.String, firstName);

                using (IDataReader reader = this._Context.ExecuteReader(cmd))
                {
                    // Missing rows and a null gender both give None. Only the first row is used.
                    if (reader == null || !reader.Read())
                    {
                        return GenderDef.None;
                    }

                    DataReaderHelper rHelper = new DataReaderHelper(reader);

                    if (rHelper.IsDBNull("gender"))
                    {
                        return GenderDef.None;
                    }

                    int genderResult = rHelper.GetInt32("gender");

                    // A value of -1 gives Divers and any value above 4 gives All; every other
                    // value is cast directly. For example, 7 gives All and 2 gives (GenderDef)2.
                    // Values below -1 are cast as well.
                    switch (genderResult)
                    {
                        case -1:
                            return GenderDef.Divers;
                    }

                    if (genderResult > 4)
                    {
                        return GenderDef.All;
                    }

                    try
                    {
                        return (GenderDef)genderResult;
                    }
                    catch (Exception)
                    {
                        return GenderDef.None;
                    }
                }
            }
        }

        /// <summary>
        /// Name of the stored procedure that looks up a gender by first name.
        /// </summary>
        private const string _ProcFindGenderByFirstName = "PM_GetGenderByFirstName";

        /// <summary>
        /// Updated den Vornamen und des entsprechenden Geschlechtes
        /// </summary>
        /// <remarks>
        /// Erstellt am: 26.09.2006.<br></br>
        /// Geändert am: 26.09.2006.
        /// </remarks>
        public void UpdateFirstNameGenderMatching(string firstName, GenderDef gender)
        {
            // Null throws ArgumentNullException, while an empty name returns silently without
            // writing anything.
            if (firstName == null)
            {
                throw new ArgumentNullException("firstName");
            }

            if(string.IsNullOrEmpty(firstName))
            {
                return;
            }

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper(_ProcUpdateFirstNameGenderMatching))
            {
                cmd.AddInParameter("@firstName", DbType.String, firstName);
                // The enum is sent as its integer value, so a stored gender uses the same numbers
                // GetGenderFromFirstName casts back.
                cmd.AddInParameter("@gender", DbType.Int32, (int)gender);
                this._Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Name of the stored procedure that stores a first-name/gender pair.
        /// </summary>
        private const string _ProcUpdateFirstNameGenderMatching = "PM_UpdateFirstNameGenderMatching";
        #endregion

        #region Patient Import Service

        /// <summary>
        /// Gets the full patient data, including KVK, by import data.
        /// </summary>
        public Patient GetFullPatientByImportData(long CostCenterId, string ik, string membershipId, string name, string firstName, string birthDate, out bool hasSchein)
        {
            // The shorter overload passes null as the historical card number.
            return GetFullPatientByImportData(CostCenterId, ik, membershipId, name, firstName, birthDate, null, out hasSchein);
        }

        /// <summary>
        /// Gets the full patient data, including KVK, by import data.
        /// </summary>
        public Patient GetFullPatientByImportData(long CostCenterId, string ik, string membershipId, string name, string firstName, string birthDate, string historicalKVKnr, out bool hasSchein)
        {
            Patient patient = null;
            // hasSchein is set to false first, so it has a value on every path, including when no
            // patient is found.
            hasSchein = false;

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("PM_GetPatientByImportData"))
            {
                cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                cmd.AddInParameter("CostCenterId", DbType.Int64, CostCenterId);
                cmd.AddInParameter("IK", DbType.String, ik);
                cmd.AddInParameter("MembershipID", DbType.String, membershipId);
                cmd.AddInParameter("Name", DbType.String, name);
                cmd.AddInParameter("FirstName", DbType.String, firstName);
                cmd.AddInParameter("BirthDate", DbType.String, birthDate);
                // Every parameter is sent even when null or empty, unlike FindKvk, which leaves
                // empty filters out.
                cmd.AddInParameter("HistoricalKVKNumber", DbType.String, historicalKVKnr);

                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    // The result sets come in the same order as in GetFullPatientByID, plus one
                    // more set after the external keys.
                    patient = ExtractPatient(reader);

                    if (patient != null)
                    {
                        reader.NextResult();
                        patient.Cave = DataAccessPatient.ExtractCave(reader);
                        reader.NextResult();
                        patient.Contacts = DataAccessContact.ExtractContacts(reader);
                        reader.NextResult();
                        patient.Employments = DataAccessContact.ExtractEmployments(reader);
                        reader.NextResult();
                        patient.TreatmentRelations = DataAccessContact.ExtractTreatmentRelations(reader);
                        reader.NextResult();
                        DataAccessContact.ExtractContactChildren(patient, reader);
                        reader.NextResult();
                        DataAccessContact.ExtractContactParent(patient, reader);
                        reader.NextResult();
                        patient.Relations = DataAccessContact.ExtractRelations(reader);
                        reader.NextResult();
                        KVK[] kvkData = DataAccessKvk.ExtractKvks(reader);

                        if (kvkData != null && kvkData.Length > 0)
                        {
                            // add VSDM data, if present
                            DataAccessKvk kvkDal = new DataAccessKvk(this._Context);
                            kvkDal.AddVSDMDataToKVKs(new List<KVK>(kvkData));
                        }

                        patient.KVKs = kvkData;

                        reader.NextResult();
                        patient = ExtractExternalPatientKeys(reader, patient);

                        reader.NextResult();
                        // hasSchein is true when that last set has at least one row. The row's
                        // content is not read.
                        if (reader.Read())
                        {
                            hasSchein = true;
                        }
                        else
                        {
                            hasSchein = false;
                        }
                    }
                }
            }

            return patient;
        }

        #region send

        /// <summary>
        /// Liefert alle mögliche IKs zur VKNR
        /// Fixing #53645
        /// </summary>
        public string[] GetAllIKsForVKNR(string VKNR)
        {
            // An empty VKNR returns an empty array without a query. Today's date is sent together
            // with the VKNR.
            if (string.IsNullOrEmpty(VKNR))
                return new string[0];
            List<string> iks = new List<string>();

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("PM_GetAllIKsForVKNR"))
            {
                cmd.AddInParameter("VKNR", DbType.String, VKNR);
                cmd.AddInParameter("date", DbType.DateTime, DateTime.Today);

                // Any failure is passed on to the caller.
                try
                {
                    using (IDataReader reader = _Context.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            DataReaderHelper rHelp = new DataReaderHelper(reader);

                            if (!rHelp.IsDBNull("IKNr"))
                            {
                                string tmpIK = rHelp.GetString("IKNr");
                                // Duplicates are removed with a list Contains check, so the IKs
                                // keep the order in which they first appear.
                                if (!iks.Contains(tmpIK))
                                    iks.Add(tmpIK);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
                return iks.ToArray();

            }



        }


        /// <summary>
        /// Findet kvks
        /// </summary>
        public KVK[] FindKvksToIKList(long costCenterId, string[] ikListe, string memberID)
        {

            // An empty IK list or membership ID returns an empty array without a query. ikListe is
            // used without a null check.
            if (ikListe.Length == 0 || string.IsNullOrEmpty(memberID))
                return new KVK[0];
            List<KVK> kvks = new List<KVK>();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_FindKvk"))
            {
                // A database failure is passed on to the caller.
                try
                {
                    cmd.AddInParameter("OrganisationID", DbType.Int64, this._OrganisationID);
                    cmd.AddInParameter("CostCenterID", DbType.Int64, costCenterId);
                    // The single IK is sent as an empty string. The actual list of IKs goes as XML
                    // through KVKParams.IKs, with mode set to the default.
                    cmd.AddInParameter("IK", DbType.String, string.Empty);
                    cmd.AddInParameter("MembershipID", DbType.String, memberID);
                    cmd.AddInParameter(KVKParams.Mode, DbType.Int32, (int)KVKParams.ModeEnum.DEFAULT);
                    cmd.AddInParameter(KVKParams.IKs, DbType.Xml, ContainerTools.SerializeObjectToXml(ikListe));

                    DataSet kvkSet = _Context.ExecuteDataSet(cmd);
                    kvks.AddRange(ExtractKVKList(kvkSet));
                }
                catch (Exception)
                {
                    throw;
                }
                return kvks.ToArray();
            }
        }

        #endregion send

        #endregion

        #region Smart Objects

        #region PatientFormulars

        /// <summary>
        /// Gibt die Patienten Formulardaten zurück.
        /// </summary>
        public PatientFormulars GetPatientFormulars(PatientFormularsRequest r)
        {
            // The request object is normalised in place, so the caller sees the adjusted dates.
            // For example, with NumberOfMonth 3 and only From set to January 10, Until becomes
            // April 10, is capped at today, and then set to 23:59:59 of that day.
            if (!r.NoTimeRange)
            {
                if (r.From.HasValue)
                    r.From = r.From.Value.Date;
                if (r.Until.HasValue)
                    r.Until = r.Until.Value.Date;              
                
                // 22.02.2008 Idee bezoegl. abweichenden defaults
                if (!r.From.HasValue && !r.Until.HasValue)
                {
                    // When neither date is given, the window ends today and starts NumberOfMonth
                    // months earlier.
                    r.Until = System.DateTime.Now.Date;
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                }                
                if (r.From.HasValue && !r.Until.HasValue)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                // With only Until given, From is set NumberOfMonth months before it.
                if (!r.From.HasValue)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                
                // zu starke Einschraenkung falls beide Parameter vorgegeben sind
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                
                // Unsinnig weit in der Zukunft Abfragezeiträume
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;            
                // Until is moved to 23:59:59 of its day so that entries from that whole day are
                // included. For today's date, the next check then lowers it to the current time.
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);  
                
                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;
            }
            else
            {
                // With NoTimeRange set, both dates are cleared, so the procedure receives null for
                // From and Until.
                r.From = null;
                r.Until = null;
            }

            PatientFormulars ret = new PatientFormulars();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_GetPatientFormulars"))
            {
                // 30.11.2007: Das Objekt wird nicht marshalled, deshalb muss das XML-Schema zur Uebergabe selbst erstellt werden.
                List<int> _Ety = new List<int>();
                // The entry types are turned into an int array and serialised to XML for the
                // EntryTypes parameter.
                foreach (SystemEntryType et in r.EntryTypes)
                    _Ety.Add((int)et);
                cmd.AddInParameter("EntryTypes", DbType.Xml, ContainerTools.SerializeObjectToXml(_Ety.ToArray()));

                cmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                cmd.AddInParameter("From", DbType.DateTime, r.From);       
                cmd.AddInParameter("Until", DbType.DateTime, r.Until);
                
                // Any failure while reading is passed on to the caller.
                try
                {
                    using (IDataReader data = _Context.ExecuteReader(cmd))
                    {
                        while (data.Read())
                        {
                            // A row whose mapping fails comes back as null and is skipped, so one
                            // bad row does not stop the list.
                            PatientRecordEntry e = GetPatientRecordEntryData(data);
                            if (e != null)
                                ret.Data.Add(e);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return ret;
        }

        /// <summary>
        /// Maps one row into a record entry. Any exception while reading, including a null
        /// EntryType, makes the whole row null instead of throwing.
        /// </summary>
        private PatientRecordEntry GetPatientRecordEntryData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            PatientRecordEntry ret = new PatientRecordEntry();

            DataReaderHelper rHelper = new DataReaderHelper(data);

            try
            {
                ret.PatientId = rHelper.GetInt64Safe("PatientId");
                ret.IDEntry = rHelper.GetInt64Safe("IDEntry");
                ret.IDEntryDetail = rHelper.GetInt64Safe("IDEntryDetail");
                ret.DetailTextLong = rHelper.GetStringSafe("DetailTextLong");
                ret.ColorMarker = rHelper.GetInt32Safe("ColorMarker");
                ret.Inserted = rHelper.GetDateTimeSafe("TimeInserted");
                ret.Updated = rHelper.GetDateTimeSafe("TimeUpdated");

                ret.EntryType.IdEntryType = rHelper.GetInt64Safe("IDEntryType");
                ret.EntryType.TypeShort = rHelper.GetStringSafe("TypeShort");
                ret.EntryType.TypeLong = rHelper.GetStringSafe("TypeLong");
                ret.EntryType.Description = rHelper.GetStringSafe("Description");
                ret.EntryType.SystemEntryType = (SystemEntryType)rHelper.GetInt16Safe("SystemType");
                ret.EntryType.EntryColorWrapper = rHelper.GetInt32Safe("ColorARGB");
                // Form details are read only when the result has a Printed column. Otherwise
                // DynFormObject stays unset.
                if (rHelper.ColumnExists("Printed"))
                {
                    DynFormEntry dfe = new DynFormEntry();
                    dfe.Printed = rHelper.GetBooleanSafe("Printed");
                    dfe.FormName = rHelper.GetStringSafe("FormName");
                    dfe.ValidFrom = rHelper.GetDateTimeSafe("FormValidFrom");
                    ret.DynFormObject = dfe;
                }
            }
            catch
            {
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// Gets all EntryTyoes from a specific Patient, within a given DateRange.
        /// </summary>
        /// <param name="r">A PatientFormularsRequest with the Request-Data</param>
        /// <returns>The entry types of the received data.</returns>
        public EntryType[] GetPatientFormularEntryTypes(PatientFormularsRequest r)
        {
            // Normalises the date window with the same rules as GetPatientFormulars and also
            // changes the request in place.
            if (!r.NoTimeRange)
            {

                if (r.From.HasValue)
                    r.From = r.From.Value.Date;
                if (r.Until.HasValue)
                    r.Until = r.Until.Value.Date;

                // 22.02.2008 Idee bezoegl. abweichenden defaults
                if (!r.From.HasValue && !r.Until.HasValue)
                {
                    r.Until = System.DateTime.Now.Date;
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                }
                if (r.From.HasValue && !r.Until.HasValue)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);
                if (!r.From.HasValue)
                    r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);

                // zu starke Einschraenkung falls beide Parameter vorgegeben sind
                if (r.From.Value.Date.AddMonths(r.NumberOfMonth) < r.Until.Value.Date)
                    r.Until = r.From.Value.Date.AddMonths(r.NumberOfMonth);

                // Unsinnig weit in der Zukunft Abfragezeiträume
                if (r.Until.Value.Date > DateTime.Today)
                    r.Until = DateTime.Today;
                r.Until = r.Until.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                if (r.Until > DateTime.Now)
                    r.Until = DateTime.Now;
            }
            else
            {
                r.From = null;
                r.Until = null;
            }

            List<EntryType> entryTypes = new List<EntryType>();

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("PM_GetPatientFormularEntryTypes"))
            {
                // 21.05.2008: Das Objekt wird nicht marshalled, deshalb muss das XML-Schema zur Uebergabe selbst erstellt werden.
                List<int> entryTypeListSystem = new List<int>();
                // The entry types are serialised to XML in the same way as in GetPatientFormulars.
                foreach (SystemEntryType entryType in r.EntryTypes)
                    entryTypeListSystem.Add((int)entryType);
                cmd.AddInParameter("EntryTypes", DbType.Xml, ContainerTools.SerializeObjectToXml(entryTypeListSystem.ToArray()));

                cmd.AddInParameter("PatientId", DbType.Int64, r.PatientId);
                cmd.AddInParameter("From", DbType.DateTime, r.From);
                cmd.AddInParameter("Until", DbType.DateTime, r.Until);

                try
                {
                    using (IDataReader data = _Context.ExecuteReader(cmd))
                    {
                        while (data.Read())
                        {
                            EntryType e = GetPatientFormularEntryType(data);
                            
                            // Rows that could not be mapped come back as null and are left out of
                            // the result array.
                            if( e != null )
                                entryTypes.Add(e);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return entryTypes.ToArray();
        }

        /// <summary>
        /// Maps one row into an EntryType, using the same columns as the EntryType part of
        /// GetPatientRecordEntryData. Any read failure gives null.
        /// </summary>
        private EntryType GetPatientFormularEntryType(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            EntryType ret = new EntryType();

            DataReaderHelper rHelper = new DataReaderHelper(data);

            try
            {
                ret.IdEntryType = rHelper.GetInt64Safe("IDEntryType");
                ret.TypeShort = rHelper.GetStringSafe("TypeShort");
                ret.TypeLong = rHelper.GetStringSafe("TypeLong");
                ret.Description = rHelper.GetStringSafe("Description");
                ret.SystemEntryType = (SystemEntryType)rHelper.GetInt16Safe("SystemType");
                ret.EntryColorWrapper = rHelper.GetInt32Safe("ColorARGB");
            }
            catch
            {
                ret = null;
            }
            return ret;
        }

        #endregion

        #region Patient Colors

        /// <summary>
        /// Liefert alle benutzen Farben einer Patientenliste.
        /// </summary>
        public int[] GetPatientUsedColors()
        {
            // Returns the patient colors that do not equal the ARGB value of any KnownColor. For
            // example, opaque red is -65536, which is KnownColor.Red, so it is excluded.
            // Duplicates from the procedure are kept.
            List<int> colorList = new List<int>();

            // Gibt es auswahlbare Farben, welche noch nicht verwendet sind ?
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_GetPatientUsedColors"))
            {
                try
                {
                    // bekannte Farben aus Bildschurm-Schema    (nicht blau, ro,grün... "Farbkasten"))
                    List<int> knownColors = new List<int>();
                    
                    // The KnownColor list is rebuilt on every call. It includes system colors,
                    // whose ARGB values follow the current system settings.
                    foreach (System.Drawing.KnownColor koloer in Enum.GetValues(typeof(System.Drawing.KnownColor)))                    
                        knownColors.Add(System.Drawing.Color.FromKnownColor(koloer).ToArgb());


                    using (IDataReader reader = _Context.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            DataReaderHelper rHelper = new DataReaderHelper(reader);
                            int color = rHelper.GetInt32Safe("Color");

                            if (!knownColors.Contains(color)) colorList.Add(color);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure ends the reading, and the colors collected so far are returned,
                    // possibly none.
                    string ExceptionMessage = ex.Message;
                }
            }
            return colorList.ToArray();
        }

        #endregion

        #endregion

        #region Cave (Closed Area Validation Engine)

        /// <summary>
        /// Returns the first row of get_cave as a Cave, or null when there is none.
        /// </summary>
        public Cave GetCave(long patientID)
        {
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("get_cave"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                using (IDataReader reader = _Context.ExecuteReader(cmd))
                {
                    return ExtractCave(reader);
                }
            }
        }

        public void DeleteCave(long patientID)
        {
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("delete_cave"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, patientID);
                _Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Returns the scalar result as a long. A null scalar becomes 0 through Convert.ToInt64.
        /// </summary>
        public long CreateCave(Cave cave)
        {
            if (cave == null)
                throw new ArgumentNullException("cave");

            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("create_cave"))
            {
                cmd.AddInParameter("PatientID", DbType.Int64, cave.PatientID);
                cmd.AddInParameter("Text", DbType.String, cave.Text);
                cmd.AddInParameter("SensitiveText", DbType.String, cave.SensitiveText);
                return Convert.ToInt64(_Context.ExecuteScalar(cmd));
            }
        }

        /// <summary>
        /// Reads at most one row from the current set, and null texts become empty strings. It is
        /// also used on a middle result set of the full-patient reads, where a second cave row
        /// would stay unread before the next NextResult.
        /// </summary>
        public static Cave ExtractCave(IDataReader dr)
        {
            Cave cave = null;
            DataReaderHelper rHelper = new DataReaderHelper(dr);

            if (dr.Read())
            {
                cave = new Cave();
                cave.CaveID = rHelper.GetInt64("CaveID");
                cave.PatientID = rHelper.GetInt64("PatientID");
                if (!rHelper.IsDBNull("Text"))
                    cave.Text = rHelper.GetString("Text");
                else
                    cave.Text = string.Empty;
                if (!rHelper.IsDBNull("SensitiveText"))
                    cave.SensitiveText = rHelper.GetString("SensitiveText");
                else
                    cave.SensitiveText = string.Empty;
            }
            return cave;
        }
        #endregion

        #region ExternalPatientKeys

        /// <summary>
        /// Extrahiert ExternalPatientKeys aus einem DataReader und fügt sie dem gegebenen Patienten hinzu.
        /// </summary>
        public static Patient ExtractExternalPatientKeys(IDataReader dr, Patient patient)
        {
            // Reads every row of the current set into keys for the given patient. Each key gets
            // the patient's cost center, not a value from the row.
            while (dr.Read())
            {
                DataReaderHelper rHelper = new DataReaderHelper(dr);
                string extPatKeyValue = rHelper.GetString("ExternalPatientKey", string.Empty);
                long extPatKeyID = rHelper.GetInt64("ExternalPatientKeyID", -1);
                bool defaultForXDTConnection = rHelper.GetBoolean("IsDefaultForXDTConnection", false);

                ExternalPatientKey extPatKey = new ExternalPatientKey();
                extPatKey.ExternalPatientKeyValue = extPatKeyValue;
                extPatKey.IsDefaultForXDTConnection = defaultForXDTConnection;
                extPatKey.CostCenterID = patient.CostCenterId;
                extPatKey.ExternalPatientKeyID = extPatKeyID;
                // Empty keys are skipped, and keys already present are not added a second time.
                if (!extPatKey.IsEmpty)
                {
                    if (!patient.ExternalPatientKeys.Contains(extPatKey))
                    {
                        patient.ExternalPatientKeys.Add(extPatKey);
                    }
                }
            }
            return patient;
        }

        #endregion

		#region Patient Merge

        /// <summary>
        /// Führt zwei Versichertenkarten mit gleicher IK zusammen.
        /// </summary>
        /// <param name="OldKVKId"></param>
        /// <param name="NewKVKId"></param>
        /// <param name="ValidUntilDate"></param>
        public void MergeKVKsSameIK(long OldKVKId, long NewKVKId, DateTime? ValidUntilDate)
        {
            // The old card is passed as the dissolving card and the new one as the remaining card.
            // ValidUntilDate may be null.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_MergeInsurancecardsSameIK"))
            {
                cmd.AddInParameter("@DissolvingKVKId", DbType.Int64, OldKVKId);
                cmd.AddInParameter("@RemainingKVKId", DbType.Int64, NewKVKId);
                cmd.AddInParameter("@ValidUntilDate", DbType.DateTime, ValidUntilDate);

                _Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Führt zwei Versichertenkarten mit unterschiedlichen IKs zusammen.
        /// </summary>
        /// <param name="OldKVKId"></param>
        /// <param name="NewKVKId"></param>
        /// <param name="BlockDate"></param>
        public void MergeKVKsDifferentIKs(long OldKVKId, long NewKVKId, DateTime? BlockDate)
        {
            // This works like MergeKVKsSameIK, but with a block date instead of a validity end.
            // BlockDate may be null.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_MergeInsurancecardsDifferentIKs"))
            {
                cmd.AddInParameter("@DissolvingKVKId", DbType.Int64, OldKVKId);
                cmd.AddInParameter("@RemainingKVKId", DbType.Int64, NewKVKId);
                cmd.AddInParameter("@BlockDate", DbType.DateTime, BlockDate);

                _Context.ExecuteNonQuery(cmd);
            }
        }

        /// <summary>
        /// Setzt die ID des gelöschten Patienten in den assoziierten Tabellen auf die
        /// entsprechende ID des zusammengeführten Patienten.
        /// </summary>
        public void MergeSubtables(long OldPatientId, long NewPatientId)
        {
            // Passes the old and new patient IDs to PM_MergeSubtables.
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_MergeSubtables"))
            {
                cmd.AddInParameter("@OldPatientId", DbType.Int64, OldPatientId);
                cmd.AddInParameter("@NewPatientId", DbType.Int64, NewPatientId);

                _Context.ExecuteNonQuery(cmd);
            }
        }
        

        /// <summary>
        /// Verschiebt alle Daten eines Patienten in die Kosntenstelle der mitgegebenen CostCenterid.
        /// Derzeit werden nur unstrukturierte Daten verschoben (Die Dateien/ Scans bleiben aber noch im alten Pfad).
        /// Struktuierte Daten, welche mit PHRDId Verknüpft sind, können / sollen auch nicht verschoben werden.
        /// </summary>
        public bool MovePatientToOtherCostCenter(long CostCenterIdOld, long CostCenterIdNew, long PatientId)
        {
            // Any ID of zero or less throws ArgumentOutOfRangeException. With this overload, the
            // German text is the message and the inner exception is null.
            if (!(CostCenterIdOld > 0 && CostCenterIdNew > 0) || !(PatientId > 0))
            {
                Exception ex = null;
                throw new System.ArgumentOutOfRangeException("Ungültige ID beim Verschieben des Patienten (ID <=0)", ex);
            }
            
            var dal = new PatientRecordEntryDataAccess(_Context);

            /* 6.7.2011 - Wenn man eine Datei verschiebt, muss man die physische Datei in den neuen Archiv-Pfad kopieren und in der Datenbank den Link anpassen
             *  per "FileUrl = Path.GetFileName(by.FileUrl))" holt man sich den Dateinamen OHNE Pfad, um diese dann an den neuen physischen Speicherort zu kopieren.
             *  Somit ENthalten auch die entsprechende Metadaten (Kostenstelle) der x-Dokumente  die neuen Daten.
             */
            var file_request = new EntryFileRequest();
            // The patient's entry files up to today are collected before the move procedure runs.
            file_request.Until = DateTime.Today;
            List<EntryFile> eFiles = dal.GetEntryFilesByPatient(PatientId, file_request);

            var updatedEntryFiles = new List<EntryFile>();
            if (eFiles != null && eFiles.Count > 0)
            {
                string path = dal.GetFileArchivePath(CostCenterIdNew, 0, 0);

                foreach (EntryFile f in eFiles)
                {
                    // Each file is loaded again by its ID so that the full object is available to
                    // save after the move.
                    updatedEntryFiles.Add(dal.GetEntryFileById(f.IdEntryFile));
                }
            }

            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_MovePatientToOtherCostCenter"))
            {
                cmd.AddInParameter("@CostCenterIdOld", DbType.Int64, CostCenterIdOld);
                cmd.AddInParameter("@CostCenterIdNew", DbType.Int64, CostCenterIdNew);
                // The move procedure runs first, and the saved file records are then rewritten for
                // the new cost center.
                cmd.AddInParameter("@PatientId", DbType.Int64, PatientId);

                // "PM_MovePatientToOtherCostCenter" refreshed die neuen Metadaten-Information (Kostenstelle) im Datenspeicher 
                int nRows = _Context.ExecuteNonQuery(cmd);

                /* 6.7.2011 - da die Daten veraendert wurden und in der DB zu jedem Dokument ein Attribut [FileUrl] gespeichert ist,
                 * muessen die Datein Physich verschoben werden.
                 */
                if (updatedEntryFiles != null && updatedEntryFiles.Count > 0)
                {
                    foreach (EntryFile file in updatedEntryFiles)
                    {
                        // Only non-blob files whose File property is set are saved again. For
                        // those, the entry's cost center is set to the new one and FileUrl is cut
                        // to the bare file name before SaveEntryFile.
                        if (!file.IsBlob && file.File != null)
                        {
                            if (file.PatientRecordEntry != null)
                            {
                                file.PatientRecordEntry.CostCenterId = CostCenterIdNew;
                            }

                            file.FileUrl = System.IO.Path.GetFileName(file.FileUrl);
                            dal.SaveEntryFile(file);
                        }
                    }
                }

                // The result reflects only the row count reported by the move procedure, not the
                // file saves.
                return nRows > 0;
            }
        }

		/// <summary>
		/// Mergt die Daten zweier Patienten mittels StoredProcedure.
		/// </summary>
		public void MergePatientTable(long OldPatientId, long NewPatientId)
		{
			// Runs PM_MergePatientTable with the old patient ID as its only parameter.
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_MergePatientTable"))
			{
				cmd.AddInParameter("@OldPatientId", DbType.Int64, OldPatientId);

				_Context.ExecuteNonQuery( cmd );
			}
		}

		#region Merging von Scheinen

		/// <summary>
		/// Mergt die Scheizdatein zweier Patienten mittels StoredProcedure.
		/// </summary>
		public void MergeScheine(long OldScheinId, long NewScheinId)
		{
			// Passes the old and new Schein IDs to PM_MergeScheine.
			using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("PM_MergeScheine"))
			{
				cmd.AddInParameter("@OldScheinId", DbType.Int64, OldScheinId);
				cmd.AddInParameter("@NewScheinId", DbType.Int64, NewScheinId);

				_Context.ExecuteNonQuery( cmd );
			}
		}

		#endregion Merging von Scheinen


		#endregion Merging

        #region DigMus

        /// <summary>
        /// Maps one DigMus row. Null columns are read with the Safe getters, and a missing Name
        /// column leaves Patient unset.
        /// </summary>
        private DigMusRow GetDigMusEntryData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DataReaderHelper rHelper = new DataReaderHelper(data);

            DigMusRow r = new DigMusRow();

            r.CareProviderId = rHelper.GetInt64Safe("CareProviderId");
            r.CostCenterId = rHelper.GetInt64Safe("CostCenterId");

            r.DocumentId = rHelper.GetInt64Safe("SignedDocumentId");


            if (rHelper.IsDBNull("DocumentType"))
            {
                // Without a DocumentType, the type is derived from SystemType: XDocument gives 0,
                // 112 gives 3, and anything else gives 99. For example, SystemType 112 gives
                // (SignedDocumentType)3.
                r.DocumentType = (SignedDocumentType)(rHelper.GetInt16Safe("SystemType") == (int)SystemEntryType.XDocument ? 0 : rHelper.GetInt16Safe("SystemType") == 112 ? 3 : 99);
            }
            else
            {
                r.DocumentType = (SignedDocumentType)rHelper.GetInt32Safe("DocumentType");
            }

            r.EntryDetailId = rHelper.GetInt64Safe("IDEntryDetail");
            r.EntryId = rHelper.GetInt64Safe("IDEntry");

            r.DocumentId = rHelper.GetInt64Safe("SignedDocumentId");
            r.RowId = rHelper.GetInt64Safe("RowId");
            r.Created = rHelper.GetDateTimeSafe("CreatedDate");
            r.Deleted = rHelper.GetDateTimeSafe("DeletedDate");
            r.Printed = rHelper.GetDateTimeSafe("PrintedDate");
            r.Sent = rHelper.GetDateTimeSafe("SentDate");
            r.Signed = rHelper.GetDateTimeSafe("SignedDate");
            r.TimeInserted = rHelper.GetDateTimeSafe("TimeInserted");

            r.TextShort = rHelper.GetStringSafe("DetailTextShort");

            r.eGK = rHelper.GetBooleanSafe("eGK");

            // Patient details are filled only when the result includes a Name column.
            if (rHelper.ColumnExists("Name"))
            {
                r.Patient = new Beo.Analyses.SmartObjects.Patient();
                r.Patient.Name = rHelper.GetStringSafe("Name");
                r.Patient.FirstName = rHelper.GetStringSafe("FirstName");
                r.Patient.PatientId = rHelper.GetInt64Safe("PatientId");
                r.Patient.PatientNumber = rHelper.GetInt64Safe("PatientNumber");
                r.Patient.BirthDate = rHelper.GetStringSafe("BirthDate");
            }
            return r;
        }

        public DigMusResult DigMusGetList(DigMusRequest req)
        {
            DigMusResult ret = new DigMusResult();
            using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper("DigMus_Get"))
            {
                cmd.AddInParameter("@CareProviderId", DbType.Int64, req.CareProviderId);
                cmd.AddInParameter("@CostCenterId", DbType.Int64, req.CostCenterId);
                cmd.AddInParameter("@DateFrom", DbType.DateTime, req.StartDate);
                cmd.AddInParameter("@DateUntil", DbType.DateTime, req.MaxDate);
                // State and document type are sent as their integer enum values.
                cmd.AddInParameter("@State", DbType.Int32, (int)req.State);
                cmd.AddInParameter("@DocumentType", DbType.Int32, (int)req.DocumentType);

                using (IDataReader data = _Context.ExecuteReader(cmd))
                {
                    try
                    {
                        while (data.Read())
                        {
                            DigMusRow r = GetDigMusEntryData(data);
                            if (r != null)
                                ret.Rows.Add(r);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading rows is rethrown as a plain Exception with the
                        // same message and the original as its inner exception.
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            return ret;
        }
        #endregion
    }
}
