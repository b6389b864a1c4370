namespace Dorrezo.Evlerio.Dal.EmergencyManagement
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SqlClient;
  using Dorrezo.Evlerio.Beo.Common;
  using Dorrezo.Evlerio.Beo.Diagnoses;
  using Dorrezo.Evlerio.Beo.EmergencyManagement;
  using Dorrezo.Evlerio.Beo.Phr;
  using Dorrezo.Evlerio.Dal.Common;
  using Dorrezo.Evlerio.Dal.Phr;
  using Dorrezo.Evlerio.Security;
  using Dorrezo.Common.Data;
  using DataReaderHelper = Dorrezo.Evlerio.Dal.DataReaderHelper;

  /// <summary>
  /// The EmergencyManagement data access class.
  /// </summary>
  public class EmDatabaseAccess : DatabaseAccess
  {
    #region constants

    /// <summary>
    /// The class object constants.
    /// </summary>
    private class DbConstantValues
    {
      /// <summary>
      /// Stored procedure name (EmergencyRecord select by ID).
      /// </summary>
      internal const string SpGetEmergencyRecordByID = "EM_selectEmergencyRecordByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecord insert).
      /// </summary>
      internal const string SpInsertEmergencyRecord = "EM_insertEmergencyRecord";

      /// <summary>
      /// Stored procedure name (EmergencyRecord update by ID).
      /// </summary>
      internal const string SpUpdateEmergencyRecordByID = "EM_updateEmergencyRecordByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecord delete by ID).
      /// </summary>
      internal const string SpDeleteEmergencyRecordByID = "EM_deleteEmergencyRecordByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecordVersion select by ID).
      /// </summary>
      internal const string SpGetEmergencyRecordVersionByID = "EM_selectEmergencyRecordVersionByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecordVersion insert).
      /// </summary>
      internal const string SpInsertEmergencyRecordVersion = "EM_insertEmergencyRecordVersion";

      /// <summary>
      /// Stored procedure name (EmergencyRecordVersion update by ID).
      /// </summary>
      internal const string SpUpdateEmergencyRecordVersionByID = "EM_updateEmergencyRecordVersionByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecordVersion delete by ID).
      /// </summary>
      internal const string SpDeleteEmergencyRecordVersionByID = "EM_deleteEmergencyRecordVersionByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecordEntry select by ID).
      /// </summary>
      internal const string SpGetEmergencyRecordEntryByID = "EM_selectEmergencyRecordEntryByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecordEntry insert).
      /// </summary>
      internal const string SpInsertEmergencyRecordEntry = "EM_insertEmergencyRecordEntry";

      /// <summary>
      /// Stored procedure name (EmergencyRecordEntry update by ID).
      /// </summary>
      internal const string SpUpdateEmergencyRecordEntryByID = "EM_updateEmergencyRecordEntryByID";

      /// <summary>
      /// Stored procedure name (EmergencyRecordEntry delete by ID).
      /// </summary>
      internal const string SpDeleteEmergencyRecordEntryByID = "EM_deleteEmergencyRecordEntryByID";

      /// <summary>
      /// Stored procedure name (EmergencyMedication select by ID).
      /// </summary>
      internal const string SpGetEmergencyMedicationByID = "EM_selectEmergencyMedicationByID";

      /// <summary>
      /// Stored procedure name (EmergencyMedication insert).
      /// </summary>
      internal const string SpInsertEmergencyMedication = "EM_insertEmergencyMedication";

      /// <summary>
      /// Stored procedure name (EmergencyMedication update by ID).
      /// </summary>
      internal const string SpUpdateEmergencyMedicationByID = "EM_updateEmergencyMedicationByID";

      /// <summary>
      /// Stored procedure name (EmergencyMedication delete by ID).
      /// </summary>
      internal const string SpDeleteEmergencyMedicationByID = "EM_deleteEmergencyMedicationByID";

      /// <summary>
      /// Stored procedure name (EmergencyMedication select by PatientID).
      /// </summary>
      internal const string SpCheckEmergencyMedicationExistsForPatientID = "EM_CheckEmergencyMedicationExistsForPatientID";

      /// <summary>
      /// Stored procedure name (EmergencyMedication select by PatientID).
      /// </summary>
      internal const string SpGetEmergencyMedicationsByPatientID = "EM_SelectEmergencyMedicationByPatientID";

      /// <summary>
      /// Stored procedure name (EmergencyRecod select latest).
      /// </summary>
      internal const string SpGetLatestEmergencyRecordVersion = "EM_SelectLatestEmergencyRecordVersion";

      /// <summary>
      /// Stored procedure name (EmergencyRecord select by filter).
      /// </summary>
      internal const string SpGetEmergencyRecordByFilter =
  "EM_SelectEmergencyRecordByFilter";

      /// <summary>
      /// Stored procedure name (insert EmergencyDiagnosisOps)
      /// </summary>
      internal const string SpInsertEmergencyDiagnosisOps = "EM_InsertEmergencyDiagnosisOps";

      /// <summary>
      /// Stored procedure name (update EmergencyDiagnosisOps by Id)
      /// </summary>
      internal const string SpUpdateEmergencyDiagnosisOpsById = "EM_UpdateEmergencyDiagnosisOpsById";

      /// <summary>
      /// Stored procedure name (delete EmergencyDiagnosisOps by Id)
      /// </summary>
      internal const string SpDeleteEmergencyDiagnosisOpsById = "EM_DeleteEmergencyDiagnosisOpsById";

      /// <summary>
      /// Stored procedure name (select EmergencyDiagnosisOps by ParientId)
      /// </summary>
      internal const string SpSelectEmergencyDiagnosisOpsByParientId = "EM_SelectEmergencyDiagnosisOpsByParientId";

      /// <summary>
      /// Stored procedure name (select EmergencyDiagnosisOps by Id)
      /// </summary>
      internal const string SpSelectEmergencyDiagnosisOpsById = "EM_SelectEmergencyDiagnosisOpsById";

      /// <summary>
      /// Stored procedure name (insert Incompatibility)
      /// </summary>
      internal const string SpInsertIncompatibility = "EM_InsertIncompatibility";

      /// <summary>
      /// Stored procedure name (update Incompatibility by Id)
      /// </summary>
      internal const string SpUpdateIncompatibilityById = "EM_UpdateIncompatibilityById";

      /// <summary>
      /// Stored procedure name (delete Incompatibility by Id)
      /// </summary>
      internal const string SpDeleteIncompatibilityById = "EM_DeleteIncompatibilityById";

      /// <summary>
      /// Stored procedure name (select Incompatibilities by ParientId)
      /// </summary>
      internal const string SpSelectIncompatibilitiesByPatientId = "EM_SelectIncompatibilitiesByPatientId";

      /// <summary>
      /// Stored procedure name (select Incompatibilities by ParientId)
      /// </summary>
      internal const string SpSelectEmergencyIncompatibilitiesByPatientId = "EM_SelectEmergencyIncompatibilitiesByPatientId";

      /// <summary>
      /// Stored procedure name (select incombatibiltiy by WHO-d Code)
      /// </summary>
      internal const string SpGetIncompatibilitybyCode = "EM_SelectIncompatibilityByCode";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamEmergencyRecordID = "EM_EmergencyRecordID";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamPatientID = "PatientID";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamEgkAdmissionDate = "EgkAdmissionDate";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamEgkAdmissionPhysican = "EgkAdmissionPhysican";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamAttendingPhysicanID = "AttendingPhysicanID";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamAttendingPhysican = "AttendingPhysican";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamContactToNotifyID = "ContactToNotifyID";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamContactToNotify = "ContactToNotify";

      /// <summary>
      /// Table definition for EmergencyRecord.
      /// </summary>
      internal const string ParamComments = "Comments";

      /// <summary>
      /// Table definition for EmergencyRecordVersion.
      /// </summary>
      internal const string ParamEmergencyRecordVersionID = "EM_EmergencyRecordVersionID";

      /// <summary>
      /// Table definition for EmergencyRecordVersion.
      /// </summary>
      internal const string ParamSignatureDateTime = "SignatureDateTime";

      /// <summary>
      /// Table definition for EmergencyRecordVersion.
      /// </summary>
      internal const string ParamSignaturePhysican = "SignaturePhysican";

      /// <summary>
      /// Table definition for EmergencyRecordVersion.
      /// </summary>
      internal const string ParamVersion = "Version";

      /// <summary>
      /// Table definition for EmergencyRecordVersion.
      /// </summary>
      internal const string ParamEgkXmlFile = "EgkXmlFile";

      /// <summary>
      /// Table definition for EmergencyRecordEntry.
      /// </summary>
      internal const string ParamEmergencyRecordEntryID = "EM_EmergencyRecordEntryID";

      /// <summary>
      /// Table definition for EmergencyRecordEntry.
      /// </summary>
      internal const string ParamContentID = "ContentID";

      /// <summary>
      /// Table definition for EmergencyRecordEntry.
      /// </summary>
      internal const string ParamContentType = "ContentType";

      /// <summary>
      /// Table definition for EmergencyRecordEntry.
      /// </summary>
      internal const string ParamRawContent = "RawContent";

      /// <summary>
      /// Table definition for EmergencyMedication.
      /// </summary>
      internal const string ParamEmergencyMedicationID = "EM_EmergencyMedicationID";

      /// <summary>
      /// Table definition for EmergencyMedication.
      /// </summary>
      internal const string ParamPharmaceuticalCentralNumber = "PharmaceuticalCentralNumber";

      /// <summary>
      /// Table definition for EmergencyMedication.
      /// </summary>
      internal const string ParamPharmaceuticalData = "PharmaceuticalData";

      /// <summary>
      /// Table definition for EmergencyMedication.
      /// </summary>
      internal const string ParamEmergencyMedicationDate = "EmergencyMedicationDate";

      /// <summary>
      /// Table definition for EmergencyMedication.
      /// </summary>
      internal const string ParamEmergencyMedicationGroup = "EmergencyMedicationGroup";

      /// <summary>
      /// Table definition for EMRecord.
      /// </summary>
      internal const string ParamFilter = "Filter";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamEmDiagnosisOpsId = "EmergencyDiagnosisOpsId";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamEmDiagnosisOpsGroup = "DiagnosisOpsGroup";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamEmDiagnosisOpsName = "DiagnosisOpsName";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamEmDiagnosisOpsDate = "DiagnosisOpsDate";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamDiaOpsKey = "DiaOpsKey";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamDiaOpsName = "DiaOpsName";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamFK6003 = "FK6003";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamFK6004 = "FK6004";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamIsDiagnosis = "IsDiagnosis";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamExternalFinding = "ExternalFinding";

      /// <summary>
      /// Table definition for EmergencyDiagnosisOps
      /// </summary>
      internal const string ParamSorting = "Sorting";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamIncompatibilityId = "IncompatibilityId";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamWhoDiagnosisCode = "WhoDiagnosisCode";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamIncompatibilityName = "IncompatibilityName";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamMedicationName = "MedicationName";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamMedicationPZN = "MedicationPZN";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamReaction = "Reaction";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamIsEmergency = "IsEmergency";

      /// <summary>
      /// Table definition for Incompatibility
      /// </summary>
      internal const string ParamEgkRevocationDate = "EgkRevocationDate";

      /// <summary>
      /// Table Incombatibilitis whode Code
      /// </summary>
      internal const string ParamCode = "Code";
    }
    #endregion
  
    /// <summary>
    /// Initializes a new instance of the <see cref="EmDatabaseAccess"/> class
    /// </summary>
    /// <param name="dbContext">The DBContext for database transactions.</param>
    public EmDatabaseAccess(DbContext dbContext)
      : base(dbContext)
    {
    }

    #region EmergencyRecord

    /// <summary>
    /// Fills the properties of the given patient-record-entry using the given dataReader
    /// </summary>
    /// <param name="emergencyRecord">The emergency-record.</param>
    /// <param name="dataReaderHelper">The dataReader-helper whose position is used to fill the given patient-record-entry.</param>
    private void FillEmergencyRecord(EmergencyRecord emergencyRecord, DataReaderHelper dataReaderHelper)
    {
      // A missing column or DBNull falls back to -1 for the IDs. GetEmergencyRecordsByFilter
      // relies on this: it treats an ID below 1 as "no row of that kind on this line".
      if (emergencyRecord == null)
      {
        throw new ArgumentNullException("emergencyRecord");
      }

      if (dataReaderHelper == null)
      {
        throw new ArgumentNullException("dataReaderHelper");
      }

      emergencyRecord.EmergencyRecordID = dataReaderHelper.GetInt64("EM_EmergencyRecordID", -1);
      emergencyRecord.PatientID = dataReaderHelper.GetInt64("PatientID", -1);
      // The IsDBNull check keeps a missing admission date as null. Without it, the DateTime.Now
      // fallback would turn "not admitted" into the time of reading.
      emergencyRecord.EgkAdmissionDate = dataReaderHelper.IsDBNull("EgkAdmissionDate") ? (DateTime?)null : dataReaderHelper.GetDateTime("EgkAdmissionDate", DateTime.Now);
      emergencyRecord.EgkAdmissionPhysican = dataReaderHelper.GetString("EgkAdmissionPhysican", string.Empty);
      emergencyRecord.AttendingPhysicanID = dataReaderHelper.GetInt64("AttendingPhysicanID", -1);
      emergencyRecord.SerializedAttendingPhysican = dataReaderHelper.GetString("AttendingPhysican", string.Empty);
      emergencyRecord.ContactToNotifyID = dataReaderHelper.GetInt64("ContactToNotifyID", -1);
      emergencyRecord.SerializedContactToNotify = dataReaderHelper.GetString("ContactToNotify", string.Empty);
      emergencyRecord.Comments = dataReaderHelper.GetString("Comments", string.Empty);
      // The revocation date stays null when the column is DBNull. SaveEmergencyRecordHistorical
      // also writes null here whenever new versions are saved.
      emergencyRecord.EgkRevocationDate = dataReaderHelper.IsDBNull("EgkRevocationDate") ? (DateTime?)null : dataReaderHelper.GetDateTime("EgkRevocationDate");
    }

    /// <summary>
    /// Gets a list of sql parmeters for EmergencyRecord objects ready for insert und update operation.
    /// </summary>
    /// <param name="emergencyRecord">The EmergencyRecord object to be saved.</param>
    /// <param name="includePrimaryKey">should the primary key also be persisted (yes for update / no for insert).</param>
    /// <returns>List of SqlParameter objects with values from the EmergencyRecord object.</returns>
    private List<SqlParameter> GetEmergencyRecordInParameters(EmergencyRecord emergencyRecord, bool includePrimaryKey)
    {
      if (emergencyRecord == null)
      {
        throw new ArgumentNullException("emergencyRecord");
      }

      // For updates the primary key comes first, followed by the same columns in the same order as
      // for inserts. The stored procedures bind these parameters by name.
      List<SqlParameter> inParams = new List<SqlParameter>(9);

      if (includePrimaryKey)
      {
        inParams.Add(new SqlParameter(DbConstantValues.ParamEmergencyRecordID, emergencyRecord.EmergencyRecordID));
      }

      inParams.Add(new SqlParameter(DbConstantValues.ParamPatientID, emergencyRecord.PatientID));
      inParams.Add(new SqlParameter(DbConstantValues.ParamEgkAdmissionDate, emergencyRecord.EgkAdmissionDate));
      inParams.Add(new SqlParameter(DbConstantValues.ParamEgkAdmissionPhysican, emergencyRecord.EgkAdmissionPhysican));
      inParams.Add(new SqlParameter(DbConstantValues.ParamAttendingPhysicanID, emergencyRecord.AttendingPhysicanID));
      inParams.Add(new SqlParameter(DbConstantValues.ParamAttendingPhysican, emergencyRecord.SerializedAttendingPhysican));
      inParams.Add(new SqlParameter(DbConstantValues.ParamContactToNotifyID, emergencyRecord.ContactToNotifyID));
      inParams.Add(new SqlParameter(DbConstantValues.ParamContactToNotify, emergencyRecord.SerializedContactToNotify));
      inParams.Add(new SqlParameter(DbConstantValues.ParamComments, emergencyRecord.Comments));
      // This value may be null. SaveEmergencyRecordHistorical clears it before saving a record
      // that has new versions.
      inParams.Add(new SqlParameter(DbConstantValues.ParamEgkRevocationDate, emergencyRecord.EgkRevocationDate));
      return inParams;
    }

    #endregion EmergencyRecord

    #region EmergencyRecordVersion

    /// <summary>
    /// Fills the properties of the given EmergencyRecordVersion object to the given DataReaderHelper object.
    /// </summary>
    /// <param name="emergencyRecordVersion">The EmergencyRecordVersion to be filled.</param>
    /// <param name="dataReaderHelper">The DataReaderHelper whose values are to be used for filling.</param>
    private void FillEmergencyRecordVersion(EmergencyRecordVersion emergencyRecordVersion, DataReaderHelper dataReaderHelper)
    {
      if (emergencyRecordVersion == null)
      {
        throw new ArgumentNullException("emergencyRecordVersion");
      }

      if (dataReaderHelper == null)
      {
        throw new ArgumentNullException("dataReaderHelper");
      }

      emergencyRecordVersion.EmergencyRecordVersionID = dataReaderHelper.GetInt64("EM_EmergencyRecordVersionID", -1);
      emergencyRecordVersion.EmergencyRecordID = dataReaderHelper.GetInt64("EM_EmergencyRecordID", -1);
      // A version without a signature time keeps null here. InsertEmergencyRecordVersion fills in
      // the current time before writing, so rows saved through this class always have one.
      emergencyRecordVersion.SignatureDateTime = dataReaderHelper.IsDBNull("SignatureDateTime") ? (DateTime?)null : dataReaderHelper.GetDateTime("SignatureDateTime");
      emergencyRecordVersion.SignaturePhysican = dataReaderHelper.GetString("SignaturePhysican", string.Empty);
      emergencyRecordVersion.Version = dataReaderHelper.GetInt32("Version", -1);
      emergencyRecordVersion.EgkXmlFile = dataReaderHelper.GetString("EgkXmlFile", string.Empty);
    }

    /// <summary>
    /// Gets the sql parameters for EmergencyRecordVersion objects ready for insert and update.
    /// </summary>
    /// <param name="emergencyRecordVersion">The instanceo of EmergencyRecordVersion to be saved.</param>
    /// <param name="includePrimaryKey">should the primary key also be persisted (yes for update / no for insert).</param>
    /// <returns>List of SqlParameter objects with values according to the EmergencyRecordVersion instance.</returns>
    private List<SqlParameter> GetEmergencyVersionInParameters(EmergencyRecordVersion emergencyRecordVersion, bool includePrimaryKey)
    {
      if (emergencyRecordVersion == null)
      {
        throw new ArgumentNullException("emergencyRecordVersion");
      }

      List<SqlParameter> inParams = new List<SqlParameter>(9);

      if (includePrimaryKey)
      {
        inParams.Add(new SqlParameter(DbConstantValues.ParamEmergencyRecordVersionID, emergencyRecordVersion.EmergencyRecordVersionID));
      }

      inParams.Add(new SqlParameter(DbConstantValues.ParamEmergencyRecordID, emergencyRecordVersion.EmergencyRecordID));
      inParams.Add(new SqlParameter(DbConstantValues.ParamSignatureDateTime, emergencyRecordVersion.SignatureDateTime));
      inParams.Add(new SqlParameter(DbConstantValues.ParamSignaturePhysican, emergencyRecordVersion.SignaturePhysican));
      inParams.Add(new SqlParameter(DbConstantValues.ParamVersion, emergencyRecordVersion.Version));
      inParams.Add(new SqlParameter(DbConstantValues.ParamEgkXmlFile, emergencyRecordVersion.EgkXmlFile));

      return inParams;
    }
    #endregion EmergencyRecordVersion

    #region EmergencyRecordEntry

    /// <summary>
    /// Fills the properties of the given EmergencyRecordEntry object to the given DataReaderHelper object.
    /// </summary>
    /// <param name="emergencyRecordEntry">The instance of EmergencyRecordEntry object to be filled.</param>
    /// <param name="dataReaderHelper">The DataReaderHelper whose values are to be used for filling.</param>
    private void FillEmergencyRecordEntry(EmergencyRecordEntry emergencyRecordEntry, DataReaderHelper dataReaderHelper)
    {
      if (emergencyRecordEntry == null)
      {
        throw new ArgumentNullException("emergencyRecordEntry");
      }

      if (dataReaderHelper == null)
      {
        throw new ArgumentNullException("dataReaderHelper");
      }

      emergencyRecordEntry.EmergencyRecordEntryID = dataReaderHelper.GetInt64(
                                                  "EM_EmergencyRecordEntryID",
                                                  -1);
      emergencyRecordEntry.EmergencyRecordVersionID = dataReaderHelper.GetInt64(
                                                    "EM_EmergencyRecordVersionID",
                                                    -1);
      emergencyRecordEntry.ContentID = dataReaderHelper.GetInt64("ContentID", -1);
      // ContentType is read as a byte, so the column must come back as a single byte or GetByte
      // cannot return it. A missing value becomes entry type 0.
      emergencyRecordEntry.ContentType = (EmergencyRecordEntryType)dataReaderHelper
                                                                      .GetByte(
                                                                        "ContentType",
                                                                        (byte)0);
      emergencyRecordEntry.RawContent = dataReaderHelper.GetString("RawContent", string.Empty);
    }

    /// <summary>
    /// Gets the sql parameters for EmergencyRecordEntry objects ready for insert and update.
    /// </summary>
    /// <param name="emergencyRecordEntry">The instanceo of EmergencyRecordEntry to be saved.</param>
    /// <param name="includePrimaryKey">should the primary key also be persisted (yes for update / no for insert).</param>
    /// <returns>List of SqlParameter objects with values according to the EmergencyRecordEntry instance.</returns>
    private List<SqlParameter> GetEmergencyRecordEntryInParameters(EmergencyRecordEntry emergencyRecordEntry, bool includePrimaryKey)
    {
      if (emergencyRecordEntry == null)
      {
        throw new ArgumentNullException("emergencyRecordEntry");
      }

      List<SqlParameter> inParams = new List<SqlParameter>(9);

      if (includePrimaryKey)
      {
        // The primary key is added only for updates. Inserts take the new ID from the scalar that
        // the stored procedure returns.
        inParams.Add(
          new SqlParameter(
            DbConstantValues.ParamEmergencyRecordEntryID,
            emergencyRecordEntry.EmergencyRecordEntryID));
      }

      inParams.Add(
        new SqlParameter(
          DbConstantValues.ParamEmergencyRecordVersionID,
          emergencyRecordEntry.EmergencyRecordVersionID));
      inParams.Add(new SqlParameter(DbConstantValues.ParamContentID, emergencyRecordEntry.ContentID));
      // The enum is passed as is. SqlParameter infers the database type from the enum's underlying
      // integer type.
      inParams.Add(new SqlParameter(DbConstantValues.ParamContentType, emergencyRecordEntry.ContentType));
      inParams.Add(new SqlParameter(DbConstantValues.ParamRawContent, emergencyRecordEntry.RawContent));

      return inParams;
    }
#endregion EmergencyRecordEntry

#region EmergencyMedication

    /// <summary>
    /// Fills the values from EmergencyMedication object from given instance of <see cref="DataReaderHelper"/> 
    /// </summary>
    /// <param name="emergencyMedication"> EmergencyMedication object that is to be filled </param>
    /// <param name="dataReaderHelper">instance if <see cref="DataReaderHelper"/></param>
    private void FillEmergencyMedication(EmergencyMedication emergencyMedication, DataReaderHelper dataReaderHelper)
    {
      if (emergencyMedication == null)
      {
        throw new ArgumentNullException("emergencyMedication");
      }

      if (dataReaderHelper == null)
      {
        throw new ArgumentNullException("dataReaderHelper");
      }

      emergencyMedication.EmergencyMedicationID = dataReaderHelper.GetInt64("EM_EmergencyMedicationID", -1);
      emergencyMedication.PatientID = dataReaderHelper.GetInt64("PatientID", -1);
      emergencyMedication.PharmaceuticalCentralNumber = dataReaderHelper.GetString("PharmaceuticalCentralNumber", string.Empty);
      emergencyMedication.SerializablePharmaceuticalOccurence = dataReaderHelper.GetString("PharmaceuticalData", string.Empty);
      // This read has no fallback value, so the group column is expected on every medication row.
      emergencyMedication.Group = (EmergencyMedicationGroup)dataReaderHelper.GetInt32("EmergencyMedicationGroup");
      emergencyMedication.Date = dataReaderHelper.GetString("EmergencyMedicationDate", string.Empty);
      // Sorting is optional. A null value stays null instead of becoming 0.
      emergencyMedication.Sorting = (int?)dataReaderHelper.GetValue("Sorting", null);
    }

    /// <summary>
    /// Gets list of sql parameters from instance of EmergencyMedication
    /// </summary>
    /// <param name="emergencyMedication">instance of EmergencyMedication with valid values </param>
    /// <param name="includePrimaryKey">pass true if Id is to be added in sql parameter list</param>
    /// <returns>
    /// instance of <see cref="List{SqlParameter}"/>  
    /// </returns>
    private List<SqlParameter> GetEmergencyMedicationInParameters(EmergencyMedication emergencyMedication, bool includePrimaryKey)
    {
      if (emergencyMedication == null)
      {
        throw new ArgumentNullException("emergencyMedication");
      }

      List<SqlParameter> inParams = new List<SqlParameter>(9);

      if (includePrimaryKey)
      {
        inParams.Add(new SqlParameter(DbConstantValues.ParamEmergencyMedicationID, emergencyMedication.EmergencyMedicationID));
      }
      inParams.Add(new SqlParameter(DbConstantValues.ParamPatientID, emergencyMedication.PatientID));
      inParams.Add(new SqlParameter(DbConstantValues.ParamPharmaceuticalCentralNumber, emergencyMedication.PharmaceuticalCentralNumber));
      inParams.Add(new SqlParameter(DbConstantValues.ParamPharmaceuticalData, emergencyMedication.SerializablePharmaceuticalOccurence));
      inParams.Add(new SqlParameter(DbConstantValues.ParamEmergencyMedicationGroup, emergencyMedication.Group));
      inParams.Add(new SqlParameter(DbConstantValues.ParamEmergencyMedicationDate, emergencyMedication.Date));
      inParams.Add(new SqlParameter(DbConstantValues.ParamSorting, emergencyMedication.Sorting));

      return inParams;
    }


    /// <summary>
    /// Gets the <see cref="EmergencyMedication"/> object for the given PatientID.
    /// </summary>
    /// <param name="pharmaceuticalCentralNumber">pharmaceutical central number of given medicament.</param>
    /// <param name="patientID">the id of the patient.</param>
    /// <returns>EmergencyMedication object for the given patientid or <c>null</c> if no medication exists.</returns>
    public EmergencyMedication GetEmergencyMedicationByPatientID(string pharmaceuticalCentralNumber, long patientID)
    {
      // A null number raises ArgumentNullException and an empty one raises
      // ArgumentOutOfRangeException, so callers can tell the two cases apart.
      if (pharmaceuticalCentralNumber == null)
      {
        throw new ArgumentNullException("pharmaceuticalCentralNumber");
      }
      if (string.IsNullOrEmpty(pharmaceuticalCentralNumber))
      {
        throw new ArgumentOutOfRangeException("pharmaceuticalCentralNumber");
      }

      SqlParameter patientIDParam = new SqlParameter(DbConstantValues.ParamPatientID, patientID);
      SqlParameter pcnParam = new SqlParameter(DbConstantValues.ParamPharmaceuticalCentralNumber, pharmaceuticalCentralNumber);
      StoredProcedure storedProcedure = new StoredProcedure(DbConstantValues.SpCheckEmergencyMedicationExistsForPatientID, new System.Data.SqlClient.SqlParameter[] { patientIDParam, pcnParam }, StoredProcedureExecutionType.IDataReader);
      using (System.Data.IDataReader dataReader = this.ExecuteStoredProcedure(storedProcedure) as System.Data.IDataReader)
      {
        // Only the first row is used. If the procedure returns no reader or no row, the result is
        // null rather than an exception.
        if (dataReader == null || !dataReader.Read())
        {
          return null;
        }

        EmergencyMedication emergencyMedication = new EmergencyMedication();
        this.FillEmergencyMedication(emergencyMedication, new DataReaderHelper(dataReader));
        return emergencyMedication;
      }
    }

    /// <summary>
    /// This method gets list of emergency medications from patient ID
    /// </summary>
    /// <param name="patientID">Patient ID on basis of which emergency medication will be called</param>
    /// <returns>
    /// instance of list of emergency medication
    /// </returns>
    public List<EmergencyMedication> GetEmergencyMedicationsByPatientID(long patientID)
    {
      SqlParameter patientIDParam = new SqlParameter(DbConstantValues.ParamPatientID, patientID);
      StoredProcedure storedProcedure = new StoredProcedure(DbConstantValues.SpGetEmergencyMedicationsByPatientID, patientIDParam, StoredProcedureExecutionType.IDataReader);
      using (System.Data.IDataReader dataReader = this.ExecuteStoredProcedure(storedProcedure) as System.Data.IDataReader)
      {
        List<EmergencyMedication> emergencyMedications = new List<EmergencyMedication>();
       
        // A missing reader gives an empty list, never null, so callers can iterate without a
        // check.
        if (dataReader == null)
        {
          return emergencyMedications;
        }

        // One helper wraps the reader for the whole loop. It reads whichever row the reader is on
        // after each Read.
        DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);
        while(dataReader.Read())
        {
          EmergencyMedication emergencyMedication = new EmergencyMedication();
          this.FillEmergencyMedication(emergencyMedication,dataReaderHelper);
          emergencyMedications.Add(emergencyMedication);
        }

        return emergencyMedications;
      }
    }

    #endregion EmergencyMedication
    #region EmergencyRecordManegement

    /// <summary>
    /// Gets the latest EmergencyRecord with some basic information but without details.
    /// </summary>
    /// <param name="patientID">The patient with which we want to fetch the latest EmergencyRecord.</param>
    /// <returns>The latest EmergencyRecord for the given or <c>null</c> if the patient has none yet.</returns>
    public EmergencyRecord GetLatestEmergencyRecord(long patientID)
    {
      List<EmergencyRecord> emergencyRecords = null;
      EmergencyRecordSearchFilter emergencyRecordSearchFilter = null;

      //find the latest emergecy record using firstly lates version
      emergencyRecordSearchFilter = new EmergencyRecordSearchFilter();
      emergencyRecordSearchFilter.PatientID = patientID;
      // The lookup goes by the patient's highest version first. The record holding that version is
      // then found by filtering on PatientID and that Version number together.
      EmergencyRecordVersion latestVersion = this.GetLatestEmergencyRecordVersion(patientID);

      //if latest version is not found then find latest record
      if (latestVersion == null)
      {
        emergencyRecordSearchFilter = new EmergencyRecordSearchFilter();
        emergencyRecordSearchFilter.PatientID = patientID;
        emergencyRecords = GetEmergencyRecordsByFilter(emergencyRecordSearchFilter);
        if (emergencyRecords == null || emergencyRecords.Count < 1) { return null; }

        return emergencyRecords[0];
      }
      else
      {
        // This filter still carries the PatientID set above. It therefore matches only that
        // patient's record with this version number.
        emergencyRecordSearchFilter.Version = latestVersion.Version;
        emergencyRecords = GetEmergencyRecordsByFilter(emergencyRecordSearchFilter);
        if (emergencyRecords == null || emergencyRecords.Count < 1) { return null; }

        return emergencyRecords[0];
      }
    }

    /// <summary>
    /// Selects all EmergencyRecords with all Versions and Entries  but without details filtered
    /// by the given filter.
    /// </summary>
    /// <param name="filter">The filter to apply.</param>
    /// <returns>The list of matching EmergencyRecord instances.</returns>
    public List<EmergencyRecord> GetEmergencyRecordsByFilter(EmergencyRecordSearchFilter filter)
    {
      if (filter == null)
      {
        throw new ArgumentNullException("filter");
      }

      // The whole filter is sent as XML, and the stored procedure does the filtering. Any property
      // set on the filter takes part in the match.
      SqlParameter filterParam = new SqlParameter(DbConstantValues.ParamFilter, ContainerTools.SerializeObjectToXml(filter));


      StoredProcedure storedProcedure = 
        new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpGetEmergencyRecordByFilter, 
                            filterParam, 
                            StoredProcedureExecutionType.IDataReader);
      using (IDataReader dataReader = this.ExecuteStoredProcedure(storedProcedure) as IDataReader)
      {
        if (dataReader == null)
        {
          return new List<EmergencyRecord>();
        }

        //dictionary to remove duplicates
        Dictionary<long, EmergencyRecord> emergencyRecords = 
          new Dictionary<long, EmergencyRecord>();

        Dictionary<long, EmergencyRecordVersion> versions = 
          new Dictionary<long, EmergencyRecordVersion>();

        Dictionary<long, EmergencyRecordEntry> entries = 
          new Dictionary<long, EmergencyRecordEntry>();
        
        DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);

        // A fresh record, version and entry are filled from every row. Only the first occurrence
        // of each record and version ID is kept.
        while (dataReader.Read())
        {
          EmergencyRecord emergencyRecord = new EmergencyRecord();
          EmergencyRecordVersion version = new EmergencyRecordVersion();
          EmergencyRecordEntry entry = new EmergencyRecordEntry();

          FillEmergencyRecord(emergencyRecord, dataReaderHelper);
          FillEmergencyRecordVersion(version, dataReaderHelper);
          FillEmergencyRecordEntry(entry, dataReaderHelper);

          // A record ID below 1 means the row carried no record, because of the -1 fallback in
          // FillEmergencyRecord. Such rows are skipped.
          if (!emergencyRecords.ContainsKey(emergencyRecord.EmergencyRecordID) &&
              emergencyRecord.EmergencyRecordID > 0)
          {
            emergencyRecords[emergencyRecord.EmergencyRecordID] = emergencyRecord;
          }
          // A version ID below 1 means the row has no version, for example a record that has not
          // been signed yet.
          if (!versions.ContainsKey(version.EmergencyRecordVersionID) &&
                version.EmergencyRecordVersionID > 0)
          {
            versions[version.EmergencyRecordVersionID] = version;
          }
          // Entries are keyed by their own ID, so a repeated entry row overwrites an identical
          // one. A row without an entry, with ID -1, adds nothing.
          if (entry.EmergencyRecordEntryID > 0)
          {
            //always add entry to stack
            entries[entry.EmergencyRecordEntryID] = entry;
          }

        } // while dataReader.Read()

        // add all versions found to memory records
        foreach (EmergencyRecordVersion recordVersion in versions.Values)
        {
          if (!emergencyRecords.ContainsKey(recordVersion.EmergencyRecordID))
          {
            continue;
          }
          emergencyRecords[recordVersion.EmergencyRecordID].Versions.Add(recordVersion);
        }

        //add related entries to all versions
        foreach (EmergencyRecordEntry emergencyEntry in entries.Values)
        {
          if (!versions.ContainsKey(emergencyEntry.EmergencyRecordVersionID))
          {
            continue;
          }
          versions[emergencyEntry.EmergencyRecordVersionID].Entries.Add(emergencyEntry);
        }

        // The list's order comes from dictionary enumeration, not from the row order of the
        // procedure. Callers taking element 0 rely on the filter matching a single record.
        return new List<EmergencyRecord>(emergencyRecords.Values);

      } // using dataReader
    }

    /// <summary>
    /// Gets the latest EmergencyRecordVersion with some basic information but without details.
    /// </summary>
    /// <param name="patientID">The patient with which we want to fetch the latest EmergencyRecordVersion.</param>
    /// <returns>The latest EmergencyRecordVersion for the given or <c>null</c> if the patient has none yet.</returns>
    public EmergencyRecordVersion GetLatestEmergencyRecordVersion(long patientID)
    {
      SqlParameter patientIDParam = new SqlParameter(DbConstantValues.ParamPatientID, patientID);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpGetLatestEmergencyRecordVersion, patientIDParam, StoredProcedureExecutionType.IDataReader);
      using (IDataReader dataReader = this.ExecuteStoredProcedure(storedProcedure) as IDataReader) 
      {
        // A patient with no versions gives null. SaveEmergencyRecordHistorical then starts
        // numbering at 0.
        if( dataReader == null || !dataReader.Read())
        {
          return null;
        }
        
        DataReaderHelper dataReaderHelper = new DataReaderHelper(dataReader);
        EmergencyRecordVersion emergencyRecordVersion = new EmergencyRecordVersion();
        FillEmergencyRecordVersion(emergencyRecordVersion, dataReaderHelper);
        return emergencyRecordVersion;
      }
    }

    /// <summary>
    /// Saves given emergencyMedication.
    /// </summary>
    /// <param name="emergencyMedication">instance of EmergencyMedication</param>
    /// <returns>EmergencyRecord id</returns>
    public long InsertEmergencyMedication(EmergencyMedication emergencyMedication)
    {
      if (emergencyMedication == null)
      {
        throw new ArgumentNullException("emergencyMedication");
      }

      // The primary key is left out, because the insert procedure creates the ID and returns it as
      // a scalar.
      List<SqlParameter> inParams = this.GetEmergencyMedicationInParameters(emergencyMedication, false);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpInsertEmergencyMedication, inParams.ToArray(), StoredProcedureExecutionType.Scalar);
      // Convert.ToInt64 accepts any numeric scalar type, and the new ID is written back onto the
      // object passed in.
      emergencyMedication.EmergencyMedicationID = Convert.ToInt64(this.ExecuteStoredProcedure(storedProcedure));
      return emergencyMedication.EmergencyMedicationID;
    }

    /// <summary>
    /// Inserts a new EmergencyDiagnosisOps object.
    /// </summary>
    /// <param name="emergencyDiagnosisOps">the EmergencyDiagnosisOps object that is to be inserted.</param>
    /// <returns>the id of EmergencyDiagnosisOps object.</returns>
    public long InsertEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOps)
    {
      if (emergencyDiagnosisOps == null)
      {
        throw new ArgumentNullException("emergencyDiagnosisOps");
      }

      long result = 0;

      // These diagnosis and procedure methods build the command directly through the DbContext
      // instead of going through the StoredProcedure helper.
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpInsertEmergencyDiagnosisOps))
      {
        // Enum values are sent as their integer value, and FillEmergencyDiagnosisOps casts them
        // back the same way.
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsGroup,
          System.Data.DbType.Int32,
          (int)emergencyDiagnosisOps.EmergencyDiagnosisOpsGroup);

        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsName,
          System.Data.DbType.String,
          emergencyDiagnosisOps.EmergencyDiagnosisOpsName);

        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsDate,
          System.Data.DbType.String,
          emergencyDiagnosisOps.EmergencyDiagnosisOpsDate);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamExternalFinding,
          System.Data.DbType.Boolean,
          emergencyDiagnosisOps.ExternalFinding);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamSorting,
          System.Data.DbType.Int32,
          emergencyDiagnosisOps.Sorting);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID,
          System.Data.DbType.Int64,
          emergencyDiagnosisOps.PatientId);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamDiaOpsKey,
          System.Data.DbType.String,
          emergencyDiagnosisOps.DiaOpsKey);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamDiaOpsName,
          System.Data.DbType.String,
          emergencyDiagnosisOps.DiaOpsName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamFK6003,
          System.Data.DbType.Int32,
          (int)emergencyDiagnosisOps.FK6003);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamFK6004,
          System.Data.DbType.Int32,
          (int)emergencyDiagnosisOps.FK6004);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIsDiagnosis,
          System.Data.DbType.Boolean,
          emergencyDiagnosisOps.IsDiagnosis);
    
        // The direct cast unboxes the scalar, so the procedure must return a 64-bit integer. Any
        // other numeric type throws InvalidCastException.
        result = (long)this.dbContext.ExecuteScalar(dbQuery);
      }

      return result;

    }

    /// <summary>
    /// Updates a new EmergencyDiagnosisOps object.
    /// </summary>
    /// <param name="emergencyDiagnosisOps">the EmergencyDiagnosisOps object that is to be updated.</param>
    public void UpdateEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOps)
    {
      if (emergencyDiagnosisOps == null)
      {
        throw new ArgumentNullException("emergencyDiagnosisOps");
      }

      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpUpdateEmergencyDiagnosisOpsById))
      {
        // The row is found by its ID. All other columns are overwritten with the object's current
        // values.
        dbQuery.AddInParameter(
            Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsId,
            System.Data.DbType.Int64,
            emergencyDiagnosisOps.EmergencyDiagnosisOpsId);
        dbQuery.AddInParameter(
            Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsGroup,
            System.Data.DbType.Int32,
            (int)emergencyDiagnosisOps.EmergencyDiagnosisOpsGroup);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsName,
          System.Data.DbType.String,
          emergencyDiagnosisOps.EmergencyDiagnosisOpsName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsDate,
          System.Data.DbType.String,
          emergencyDiagnosisOps.EmergencyDiagnosisOpsDate);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamExternalFinding,
          System.Data.DbType.Boolean,
          emergencyDiagnosisOps.ExternalFinding);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamSorting,
          System.Data.DbType.Int32,
          emergencyDiagnosisOps.Sorting);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID,
          System.Data.DbType.Int64,
          emergencyDiagnosisOps.PatientId);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamDiaOpsKey,
          System.Data.DbType.String,
          emergencyDiagnosisOps.DiaOpsKey);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamDiaOpsName,
          System.Data.DbType.String,
          emergencyDiagnosisOps.DiaOpsName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamFK6003,
          System.Data.DbType.Int32,
          (int)emergencyDiagnosisOps.FK6003);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamFK6004,
          System.Data.DbType.Int32,
          (int)emergencyDiagnosisOps.FK6004);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIsDiagnosis,
          System.Data.DbType.Boolean,
          emergencyDiagnosisOps.IsDiagnosis);
        this.dbContext.ExecuteNonQuery(dbQuery);

      }
    }

    /// <summary>
    /// Deletes emergency diagnosis ops bby its id.
    /// </summary>
    /// <param name="emergencyDiagnosisOpsId">the id of emergency diagnosis ops.</param>
    public void DeleteEmergencyDiagnosisOps(long emergencyDiagnosisOpsId)
    {
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpDeleteEmergencyDiagnosisOpsById))
      {
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsId,
          System.Data.DbType.Int64,
          emergencyDiagnosisOpsId);
        this.dbContext.ExecuteNonQuery(dbQuery);
      }
    }

    /// <summary>
    /// Returns the patient's list of diagnosis and ops for the emergency document
    /// </summary>
    /// <param name="patientId">the patient id</param>
    /// <returns>It is the patient's emergency document ops diagnosis list</returns>
    public List<EmergencyDiagnosisOps> GetEmergencyDiagnosisOpsOfPatient(long patientId)
    {

      List<EmergencyDiagnosisOps> emergencyDiagnosisOpslist = new List<EmergencyDiagnosisOps>();
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpSelectEmergencyDiagnosisOpsByParientId))
      {
        dbQuery.AddInParameter(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID, System.Data.DbType.Int64, patientId);
        // Each row is filled and then typed by SetEmergencyDiagnosisOpsType. The Type property is
        // derived here and is not stored in the database.
        using (IDataReader reader = dbContext.ExecuteReader(dbQuery))
        {
          DataReaderHelper drh = new DataReaderHelper(reader);
          while (reader.Read())
          {
            EmergencyDiagnosisOps em = new EmergencyDiagnosisOps();

            this.FillEmergencyDiagnosisOps(em, drh);
            this.SetEmergencyDiagnosisOpsType(em);
            emergencyDiagnosisOpslist.Add(em);
          }
        }
      }

      return emergencyDiagnosisOpslist;

    }

    /// <summary>
    /// Fills the properties of the given EmergencyDiagnosisOps using the given DataReaderHelper.
    /// </summary>
    /// <param name="emergencyDiagnosisOps">The EmergencyDiagnosisOps to fill.</param>
    /// <param name="drh">The DataReaderHelper from which the data is read.</param>
    private void FillEmergencyDiagnosisOps(EmergencyDiagnosisOps emergencyDiagnosisOps, DataReaderHelper drh)
    {
      if (emergencyDiagnosisOps == null)
      {
        throw new ArgumentNullException("emergencyDiagnosisOps");
      }

      if (drh == null)
      {
        throw new ArgumentNullException("drh");
      }

      // The ID and PatientID are read without a fallback, so both columns are expected on every
      // row.
      emergencyDiagnosisOps.EmergencyDiagnosisOpsId = drh.GetInt64("EmergencyDiagnosisOpsId");
      emergencyDiagnosisOps.EmergencyDiagnosisOpsGroup = (EmergencyDiagnosisOpsGroups)drh.GetInt32("DiagnosisOpsGroup");
      emergencyDiagnosisOps.EmergencyDiagnosisOpsName = drh.GetString("DiagnosisOpsName", null);
      emergencyDiagnosisOps.EmergencyDiagnosisOpsDate = drh.GetString("DiagnosisOpsDate", null);
      // ExternalFinding and Sorting keep null when the column is null.
      emergencyDiagnosisOps.ExternalFinding = (bool?)drh.GetValue("ExternalFinding", null);
      emergencyDiagnosisOps.Sorting = drh.GetInt32("Sorting", null);
      emergencyDiagnosisOps.PatientId = drh.GetInt64("PatientID");
      emergencyDiagnosisOps.DiaOpsKey = drh.GetString("DiaOpsKey", null);
      emergencyDiagnosisOps.DiaOpsName = drh.GetString("DiaOpsName", null);
      // FK6003 and FK6004 fall back to enum value 0 when the column is missing.
      emergencyDiagnosisOps.FK6003 = (DiagnosticSureness)drh.GetInt32("FK6003", 0);
      emergencyDiagnosisOps.FK6004 = (SideLocalization)drh.GetInt32("FK6004", 0);
      // A missing IsDiagnosis value counts as a diagnosis, so such a row is never typed as a
      // procedure.
      emergencyDiagnosisOps.IsDiagnosis = drh.GetBoolean("IsDiagnosis", true);
    }

    /// <summary>
    /// Sets the type of the given emergency diagnosis ops object
    /// </summary>
    /// <param name="em">the em object on whose basis the type is set</param>
    private void SetEmergencyDiagnosisOpsType(EmergencyDiagnosisOps em)
    {
      // Diagnoses get one type. Procedures are split by the first character of their key: a key
      // starting with "5" is a surgery and any other key is a non-surgery. For example, a key
      // starting with "5" gives OpsSurgery, while a key starting with "8" gives OpsNonSurgery.
      if (em.IsDiagnosis)
      {
        //if it is a diagnosis
        em.Type = EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Diagnosis;
      }
      else
      {
        // if it is an ops
        if (em.DiaOpsKey.Substring(0, 1).Equals("5"))
        {
          //in case of ops containing surgery
          em.Type = EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Operation;
        }
        else
        {
          // in case of ops containing non surgery
          em.Type = EmergencyDiagnosisOps.EmergencyDiagnosisOpsType.Procedure;
        }
      }
    }

    /// <summary>
    /// Selects emergency diagnosis ops by its id.
    /// </summary>
    /// <param name="emergencyDiagnosisOpsId">the id of emergency diagnosis ops.</param>
    private EmergencyDiagnosisOps GetEmergencyDiagnosisOpsById(long emergencyDiagnosisOpsId)
    {
      EmergencyDiagnosisOps em = null;
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpSelectEmergencyDiagnosisOpsById))
      {
        dbQuery.AddInParameter(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamEmDiagnosisOpsId, System.Data.DbType.Int64, emergencyDiagnosisOpsId);
        using (IDataReader reader = this.dbContext.ExecuteReader(dbQuery))
        {
          DataReaderHelper drh = new DataReaderHelper(reader);
          // Only the first row is used. With no row the result is null and no type is set.
          if (reader.Read())
          {
            em = new EmergencyDiagnosisOps();
            this.FillEmergencyDiagnosisOps(em, drh);
          }
        }
      }

      // The type is set after the reader is closed, because it depends only on values already
      // copied onto the object.
      if (em != null)
      {
        this.SetEmergencyDiagnosisOpsType(em);
      }

      return em;
    }

    /// <summary>
    /// Inserts a new Incompatibility object.
    /// </summary>
    /// <param name="incompatibility">the Incompatibiltiy object that is to be inserted.</param>
    /// <returns>the id of Incompatibiltiy object.</returns>
    public long InsertIncompatibility(Incompatibility incompatibility)
    {
      if (incompatibility == null)
      {
        throw new ArgumentNullException("incompatibility");
      }

      long result = 0;

      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpInsertIncompatibility))
      {
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamWhoDiagnosisCode,
          System.Data.DbType.String,
          incompatibility.WhoDiagnosisCode);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIncompatibilityName,
          System.Data.DbType.String,
          incompatibility.IncompatibilityName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamMedicationName,
          System.Data.DbType.String,
          incompatibility.MedicationName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamMedicationPZN,
          System.Data.DbType.String,
          incompatibility.MedicationPZN);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamReaction,
          System.Data.DbType.String,
          incompatibility.Reaction);
        // Insert and update send the same columns. IsEmergency, however, is sent only on insert.
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamExternalFinding,
          System.Data.DbType.Boolean,
          incompatibility.ExternalFinding);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamSorting,
          System.Data.DbType.Int32,
          incompatibility.Sorting);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID,
          System.Data.DbType.Int64,
          incompatibility.PatientId);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIsEmergency,
          System.Data.DbType.Boolean,
          incompatibility.IsEmergency);
        // The direct cast unboxes the scalar, so the procedure must return a 64-bit integer.
        result = (long)this.dbContext.ExecuteScalar(dbQuery);
      }

      return result;

    }

    /// <summary>
    /// Updates the given Incompatibility.
    /// </summary>
    /// <param name="incompatibility">The Incompatibility to be updated.</param>
    public void UpdateIncompatibility(Incompatibility incompatibility)
    {
      if (incompatibility == null)
      {
        throw new ArgumentNullException("incompatibility");
      }

      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpUpdateIncompatibilityById))
      {
        dbQuery.AddInParameter(
            Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIncompatibilityId,
            System.Data.DbType.Int64,
            incompatibility.IncompatibilityId);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamWhoDiagnosisCode,
          System.Data.DbType.String,
          incompatibility.WhoDiagnosisCode);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIncompatibilityName,
          System.Data.DbType.String,
          incompatibility.IncompatibilityName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamMedicationName,
          System.Data.DbType.String,
          incompatibility.MedicationName);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamMedicationPZN,
          System.Data.DbType.String,
          incompatibility.MedicationPZN);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamReaction,
          System.Data.DbType.String,
          incompatibility.Reaction);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamExternalFinding,
          System.Data.DbType.Boolean,
          incompatibility.ExternalFinding);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamSorting,
          System.Data.DbType.Int32,
          incompatibility.Sorting);
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID,
          System.Data.DbType.Int64,
          incompatibility.PatientId);
        this.dbContext.ExecuteNonQuery(dbQuery);

      }
    }

    /// <summary>
    /// Deletes incompatibility by it's id.
    /// </summary>
    /// <param name="incompatibilityId">the id of incompatibility.</param>
    public void DeleteIncompatibility(long incompatibilityId)
    {
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpDeleteIncompatibilityById))
      {
        dbQuery.AddInParameter(
          Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamIncompatibilityId,
          System.Data.DbType.Int64,
          incompatibilityId);
        this.dbContext.ExecuteNonQuery(dbQuery);
      }
    }

    /// <summary>
    /// Returns the patient's list of Incompatibility for the AIS
    /// </summary>
    /// <param name="patientId">the patient id</param>
    /// <returns>It is the patient's Incompatibility list</returns>
    public List<Incompatibility> GetIncompatibilitiesOfPatient(long patientId)
    {
      // This list and the one from GetEmergencyIncompatibilitiesOfPatient are filled the same way
      // and differ only in the stored procedure that selects the rows.
      List<Incompatibility> incompatibilitylist = new List<Incompatibility>();
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpSelectIncompatibilitiesByPatientId))
      {
        dbQuery.AddInParameter(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID, System.Data.DbType.Int64, patientId);
        using (IDataReader reader = dbContext.ExecuteReader(dbQuery))
        {
          DataReaderHelper drh = new DataReaderHelper(reader);
          while (reader.Read())
          {
            Incompatibility i = new Incompatibility();

            this.FillIncompatibility(i, drh);
            incompatibilitylist.Add(i);
          }
        }
      }

      return incompatibilitylist;

    }

    /// <summary>
    /// Fills the properties of the given Incompatibility using the given DataReaderHelper.
    /// </summary>
    /// <param name="incompatibility">The Incompatibility to fill.</param>
    /// <param name="drh">The DataReaderHelper from which the data is read.</param>
    private void FillIncompatibility(Incompatibility incompatibility, DataReaderHelper drh)
    {
      if (incompatibility == null)
      {
        throw new ArgumentNullException("incompatibility");
      }

      if (drh == null)
      {
        throw new ArgumentNullException("drh");
      }

      incompatibility.IncompatibilityId = drh.GetInt64("IncompatibilityId");
      // The code is read from the first column of that name (index 0), while the other string
      // columns fall back to null.
      incompatibility.WhoDiagnosisCode = drh.GetString("WhoDiagnosisCode", 0);
      incompatibility.IncompatibilityName = drh.GetString("IncompatibilityName", null);
      incompatibility.MedicationName = drh.GetString("MedicationName", null);
      incompatibility.MedicationPZN = drh.GetString("MedicationPZN", null);
      incompatibility.Reaction = drh.GetString("Reaction", null);
      incompatibility.ExternalFinding = (bool?)drh.GetValue("ExternalFinding", null);
      incompatibility.Sorting = drh.GetInt32("Sorting", null);
      incompatibility.PatientId = drh.GetInt64("PatientID");
      // IsEmergency is read from the first column of that name (index 0).
      incompatibility.IsEmergency = drh.GetBoolean("IsEmergency", 0);
    }

    /// <summary>
    /// Returns the patient's list of Incompatibility for the emergency record
    /// </summary>
    /// <param name="patientId">the patient id</param>
    /// <returns>It is the patient's Incompatibility list</returns>
    public List<Incompatibility> GetEmergencyIncompatibilitiesOfPatient(long patientId)
    {
      List<Incompatibility> incompatibilitylist = new List<Incompatibility>();
      using (DBCommandWrapper dbQuery = dbContext.GetStoredProcCommandWrapper(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpSelectEmergencyIncompatibilitiesByPatientId))
      {
        dbQuery.AddInParameter(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamPatientID, System.Data.DbType.Int64, patientId);
        using (IDataReader reader = dbContext.ExecuteReader(dbQuery))
        {
          DataReaderHelper drh = new DataReaderHelper(reader);
          while (reader.Read())
          {
            Incompatibility i = new Incompatibility();

            this.FillIncompatibility(i, drh);
            incompatibilitylist.Add(i);
          }
        }
      }

      return incompatibilitylist;

    }

    /// <summary>
    /// Selects the emergency record version, specified by emergency record id and version, with all details, e.g.:
    /// emergency record information, all versions and the entries of them.
    /// </summary>
    /// <param name="emergencyRecordID">The ID of the emergency record to select </param>
    /// <param name="version">The emergency record version</param>
    /// <returns>The matching EmergencyRecord object or <c>null</c> if no matched.</returns>
    public EmergencyRecord GetExactEmergencyRecordVersion(long emergencyRecordID, int version) 
    {

      // Both the record ID and the version number go into the filter. The result is the record
      // together with whatever versions and entries the procedure returns for that combination.
      EmergencyRecordSearchFilter filter = new EmergencyRecordSearchFilter();
      filter.EmergencyRecordID = emergencyRecordID;
      filter.Version = version;

      List<EmergencyRecord> emergencyRecords = this.GetEmergencyRecordsByFilter(filter);

      if (emergencyRecords == null || emergencyRecords.Count < 1)
      {
        return null;
      }

      return emergencyRecords[0];
    }


    /// <summary>
    /// Saves an EmergencyRecord. 
    /// </summary>
    /// <param name="emergencyRecord">The EmergencyRecord object with the data, that is to be saved.</param>
    /// <returns>The ID of the created EmergencyRecord, if emergencyRecord.EmergencyRecordID was &lt;1, emergencyRecord.EmergencyRecordID otherwise.</returns>
    public long InsertEmergencyRecord(EmergencyRecord emergencyRecord)
    {
      if (emergencyRecord == null)
      {
        throw new ArgumentNullException("emergencyRecord");
      }

      List<SqlParameter> inParams = this.GetEmergencyRecordInParameters(emergencyRecord, false);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpInsertEmergencyRecord, inParams.ToArray(), StoredProcedureExecutionType.Scalar);
      // The direct cast unboxes the scalar, so the procedure must return a 64-bit integer. The new
      // ID is written back onto the record so that later steps can use it.
      emergencyRecord.EmergencyRecordID = (long)this.ExecuteStoredProcedure(storedProcedure);
      
      return emergencyRecord.EmergencyRecordID;
    }

    /// <summary>
    /// Updates an EmergencyRecord.
    /// </summary>
    /// <param name="emergencyRecord">The EmergencyRecord object with the updated data to be saved.</param>
    public void UpdateEmergencyRecord(EmergencyRecord emergencyRecord)
    {
      if (emergencyRecord == null)
      {
        throw new ArgumentNullException("emergencyRecord");
      }

      List<SqlParameter> inParams = this.GetEmergencyRecordInParameters(emergencyRecord, true);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpUpdateEmergencyRecordByID, inParams.ToArray(), StoredProcedureExecutionType.NonQuery);
      this.ExecuteStoredProcedure(storedProcedure);
    }

    /// <summary>
    /// Inserts the given EmergencyRecordVersion object to the database.
    /// </summary>
    /// <param name="version">The EmergencyRecordVersion object which is to be saved.</param>
    /// <returns>The ID of the created EmergencyRecord.</returns>
    public long InsertEmergencyRecordVersion(EmergencyRecordVersion version)
    {
      if (version == null)
      {
        throw new ArgumentNullException("version");
      }

      // A missing signature time is set to the current local time on the object itself before
      // saving, so the caller sees the stored value.
      if (!version.SignatureDateTime.HasValue) { version.SignatureDateTime = DateTime.Now; }

      List<SqlParameter> inParams = this.GetEmergencyVersionInParameters(version, false);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpInsertEmergencyRecordVersion, inParams.ToArray(), StoredProcedureExecutionType.Scalar);
      // The new version ID is written back onto the object. SaveEmergencyRecordHistorical needs it
      // to link the entries to the version.
      version.EmergencyRecordVersionID = (long)this.ExecuteStoredProcedure(storedProcedure);
  
      return version.EmergencyRecordVersionID;
    }

    /// <summary>
    /// Inserts the given EmergencyRecordEntry object to the database.
    /// </summary>
    /// <param name="entry">The EmergencyRecordEntry object which is to be saved.</param>
    /// <returns>The ID of the created EmergencyRecord.</returns>
    public long InsertEmergencyRecordEntry(EmergencyRecordEntry entry)
    {
      if (entry == null) { throw new ArgumentNullException("entry"); }

      List<SqlParameter> inParams = this.GetEmergencyRecordEntryInParameters(entry, false);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpInsertEmergencyRecordEntry, inParams.ToArray(), StoredProcedureExecutionType.Scalar);
      // The direct cast unboxes the scalar, so the procedure must return a 64-bit integer.
      entry.EmergencyRecordEntryID = (long)this.ExecuteStoredProcedure(storedProcedure);

      return entry.EmergencyRecordEntryID;
    }

    /// <summary>
    /// Updates an emergencyrecord, inserts a new emergencyrecordversion and inserts all given entries to the database.
    /// Internally calls <see cref="EmDatabaseAccess.SaveRecordEntry"/> if patientRecordEntryRequested is <c>true</c>,
    /// otherwise <see cref="EmDatabaseAccess.DeleteRecordEntryByEmergencyRecordID"/>.
    /// Requires running transaction.
    /// </summary>
    /// <param name="emergencyRecord">The new emergencyRecord to save.</param>
    /// <param name="patientRecordEntryRequested">If <c>true</c> a patient-record-entry will be created/updated/deleted (see above), else nothing.</param>
    /// <param name="costCenterID">The CostCenterID needed to create a new patient-record-entry.</param>
    /// <param name="careProviderID">The careProviderID needed to create a new patient-record-entry.</param>
    public void SaveEmergencyRecordHistorical(EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, long costCenterID, long careProviderID)
    {
      if (emergencyRecord == null)
      {
        throw new ArgumentNullException("emergencyRecord");
      }

      // This throws unless a transaction is running. The record, its versions, its entries and the
      // patient-record entry are written in several calls that must succeed or fail together.
      this.dbContext.CheckRequiredTransaction();

      // Check if the record has got new versions and thus the existing is no longer valid because its content
      // was modified.
      if (emergencyRecord.Versions.Count > 0)
      {
        // New versions mean the content has changed, so any earlier revocation date no longer
        // applies. It is cleared before the record is written.
        emergencyRecord.EgkRevocationDate = null;
      }

      // Update/Save Record if a new Record
      if (emergencyRecord.EmergencyRecordID < 1)
      {
        this.InsertEmergencyRecord(emergencyRecord);
      }
      else
      {
        this.UpdateEmergencyRecord(emergencyRecord);
      }

      // save new version
      foreach (EmergencyRecordVersion version in emergencyRecord.Versions)
      {
        // check if previous Record has entries
        EmergencyRecordVersion latestEmergencyRecordVersion = this.GetLatestEmergencyRecordVersion(emergencyRecord.PatientID);

        int nextVersionNumber = 0;

        if (latestEmergencyRecordVersion != null)
        {
          nextVersionNumber = latestEmergencyRecordVersion.Version + 1;
        }

        // The record ID is known here only because the record was inserted or updated above. The
        // version must be linked before it is inserted.
        version.EmergencyRecordID = emergencyRecord.EmergencyRecordID;
        version.Version = nextVersionNumber;

        // save EmergencyRecordVersion
        this.InsertEmergencyRecordVersion(version);

        foreach (EmergencyRecordEntry entry in version.Entries)
        {
          // Entries can be linked only after their version has been inserted and has received its
          // ID.
          entry.EmergencyRecordVersionID = version.EmergencyRecordVersionID;
          // save EmergencyRecordEntry
          this.InsertEmergencyRecordEntry(entry);
        }
      }

      // The patient-record entry comes last because SaveRecordEntry requires a record ID of 1 or
      // more. Without the request, any existing patient-record entry for this record is removed.
      if (patientRecordEntryRequested)
      {
        this.SaveRecordEntry(emergencyRecord, costCenterID, careProviderID);
      }
      else
      {
        this.DeleteRecordEntryByEmergencyRecordID(emergencyRecord.EmergencyRecordID);
      }
    }

    /// <summary>
    /// Deletes the EmergencyRecord with the given entryID.
    /// </summary>
    /// <param name="entryID">The ID of the entry to delete.</param>
    public void DeleteEmergencyRecordEntryByID(long entryID)
    {
      SqlParameter entryIDParam = new SqlParameter(DbConstantValues.ParamEmergencyRecordEntryID, entryID);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpDeleteEmergencyRecordEntryByID, entryIDParam, StoredProcedureExecutionType.NonQuery);
      this.ExecuteStoredProcedure(storedProcedure);
    }

    /// <summary>
    /// Deletes an EmergencyRecordVersion from the database by the given ID.
    /// </summary>
    /// <param name="versionID">The ID of the EmergencyRecordVersion object to be deleted.</param>
    private void DeleteEmergencyRecordVersionByID(long versionID)
    {
      SqlParameter versionIDParam = new SqlParameter(DbConstantValues.ParamEmergencyRecordVersionID, versionID);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpDeleteEmergencyRecordVersionByID, versionIDParam, StoredProcedureExecutionType.NonQuery);
      this.ExecuteStoredProcedure(storedProcedure);
    }

    /// <summary>
    /// Deletes a given EmergencyRecord with all its versions, entries and referenced entities.
    /// 
    /// WARNING: Only for use in development purpose. So far no versioning of medication or
    /// pharmaceutical data.
    /// </summary>
    /// <param name="recordID">The ID of the EmergencyRecord object to be deleted.</param>
    private void DeleteEmergencyRecordByID(long recordID) 
    {
      SqlParameter recordIDParam = new SqlParameter(DbConstantValues.ParamEmergencyRecordID, recordID);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpDeleteEmergencyRecordByID, recordIDParam, StoredProcedureExecutionType.NonQuery);
      this.ExecuteStoredProcedure(storedProcedure);
    }
    
    
    /// <summary>
    /// Deletes an EmergencyMedication from the database by the given ID.
    /// </summary>
    /// <param name="medicationID">The ID of the EmergencyMedication object to be deleted.</param>
    public void DeleteEmergencyMedicationByID(long medicationID)
    {
      SqlParameter medicationIDParam = new SqlParameter(DbConstantValues.ParamEmergencyMedicationID, medicationID);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpDeleteEmergencyMedicationByID, medicationIDParam, StoredProcedureExecutionType.NonQuery);
      this.ExecuteStoredProcedure(storedProcedure);
    }

    /// <summary>
    /// Gets an EmergencyMedication Object by the ID given.
    /// </summary>
    /// <param name="medicationID">The ID of the EmergencyMedication object to get</param>
    /// <returns>The EmergencyMedication object with the given id or <c>null</c> if no medication was found.</returns>
    public EmergencyMedication GetEmergencyMedicationByID(long medicationID)
    {
      SqlParameter medicationIDParam = new SqlParameter(DbConstantValues.ParamEmergencyMedicationID, medicationID);
      StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpGetEmergencyMedicationByID, medicationIDParam, StoredProcedureExecutionType.IDataReader);
      using (IDataReader dataReader = (IDataReader)this.ExecuteStoredProcedure(storedProcedure))
      {
        // The reader is cast directly here. Unlike the other readers in this class, it is used
        // without a null check.
        if (!dataReader.Read()) { return null; }
        EmergencyMedication emergencyMedication = new EmergencyMedication();
        this.FillEmergencyMedication(emergencyMedication, new DataReaderHelper(dataReader));
        return emergencyMedication;
      }
    }

    /// <summary>
    /// Deletes a given patient's emergency records with all versions, Entries and referenced entities
    /// without creating or updating an patient record entry.
    ///
    /// WARNING: Only for use in development purpose. So far no versioning of medication or
    /// pharmaceutical data.
    /// </summary>
    /// <param name="patientID">The ID of the patient to whom the emergency records should be deleted.</param>
    public void DeleteEmergencyRecordByPatientID(long patientID)
    {
      // This throws unless a transaction is running, because it deletes content, entries, versions
      // and records in many separate calls.
      this.dbContext.CheckRequiredTransaction();
      EmergencyRecordSearchFilter filter = new EmergencyRecordSearchFilter();
      filter.PatientID = patientID;
      // The filter loads each record with its versions and entries. The complete delete needs
      // these to find every child row.
      List<EmergencyRecord> emergencyRecords = this.GetEmergencyRecordsByFilter(filter);
      if (emergencyRecords == null || emergencyRecords.Count < 1) { return; }

      foreach (EmergencyRecord emergencyRecord in emergencyRecords)
      {
         this.DeleteEmergencyRecordCompletely(emergencyRecord, true);
      }  
    }

    /// <summary>
    /// Creates or overwrites a new patient-record-entry with the serialized version of the given emergency-record.
    /// </summary>
    /// <param name="record">The emergency-record whose references to the database will be used to create a new patient-record-entry.</param>
    /// <param name="costCenterID">Used for the new patient-record-entry.</param>
    /// <param name="careProviderID">Used for the new patient-record-entry.</param>
    /// <returns>The new/modified patient-record-entry.</returns>
    public PatientRecordEntry SaveRecordEntry(EmergencyRecord record, long costCenterID, long careProviderID)
    {
      if (record == null)
      {
        throw new ArgumentNullException("record");
      }
      // The record must already be saved. Its ID is the link by which the patient-record entry is
      // found again later.
      if (record.EmergencyRecordID < 1)
      {
        throw new ArgumentOutOfRangeException("record");
      }

      EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(this.dbContext);
      EntryType entryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(SystemEntryType.EmergencyData);
      // Without the emergency-data entry type nothing is saved, and null is returned instead of an
      // exception.
      if (entryType == null) { return null; }

      PatientRecordEntryDataAccess patientRecordEntryDataAccess = new PatientRecordEntryDataAccess(this.dbContext);
      // An existing patient-record entry for this record is reused and overwritten. A new one is
      // created only when none is found, so each record has at most one.
      PatientRecordEntry patientRecordEntry = this.GetRecordEntryFromEmergencyRecordID(record.EmergencyRecordID);
      if (patientRecordEntry == null)
      {
        patientRecordEntry = EntryDetailFactory.CreateEmptyEntry(record.PatientID, DateTime.Now, entryType);
        if (patientRecordEntry == null) { return null; }
      }
      patientRecordEntry.EntryDetail = record;
      // The detail text is rebuilt from the record on every save, so it follows the latest
      // content.
      patientRecordEntry.DetailText = record.ToPatientRecordStringShort();
      patientRecordEntry.PatientId = record.PatientID;
      patientRecordEntry.ThirdPartyId = string.Empty;
      patientRecordEntry.TimeUpdated = DateTime.Now;
      // The insert time is set only for a new entry, one with an ID below 1. An existing entry
      // keeps its original insert time.
      if (patientRecordEntry.IdEntry < 1)
      {
        patientRecordEntry.TimeInserted = DateTime.Now;
      }
      patientRecordEntry.UserId = World.Instance.CurrentUser.ID;
      patientRecordEntry.CostCenterId = costCenterID;
      patientRecordEntry.CareProviderId = careProviderID;
      patientRecordEntry.AccountingMode = AccountingMode.None;
      // SaveEntry returns an array of IDs, and the first one belongs to this entry.
      patientRecordEntry.IdEntry = patientRecordEntryDataAccess.SaveEntry(patientRecordEntry)[0];

      // An ID below 1 after saving means the entry was not stored, and this is reported as an
      // exception rather than as null.
      if (patientRecordEntry.IdEntry < 1)
      {
        throw new InvalidOperationException();
      }

      return patientRecordEntry;
    }

    /// <summary>
    /// Gets the patient-record-entry for the given emergency-record-ID.
    /// </summary>
    /// <param name="emergencyRecordID">The ID of the emergency-record whose patient-record-entry will be returned.</param>
    /// <returns>The patient-record-entry for the given emergency-record or <c>null</c> if none found.</returns>
    public PatientRecordEntry GetRecordEntryFromEmergencyRecordID(long emergencyRecordID)
    {
      PatientRecordEntryDataAccess daPatientRecordEntry = new PatientRecordEntryDataAccess(this.dbContext);
      // The entry is found by the emergency record ID stored as its detail ID, together with the
      // emergency-data entry type.
      return daPatientRecordEntry.GetPatientRecordEntryByIdEntryDetail(emergencyRecordID, SystemEntryType.EmergencyData);
    }

    /// <summary>
    /// Gets the emergency-record with the given ID, searches for an patient-record-entry who has a reference to
    /// the given emergency-record and deletes it, if existing.
    /// </summary>
    /// <param name="emergencyRecordID">The ID of the emergency-record whose record-entry-reference will be searched and deleted.</param>
    public void DeleteRecordEntryByEmergencyRecordID(long emergencyRecordID)
    {
      // Only a shallow read is done, without versions or entries. If the record no longer exists,
      // nothing is deleted.
      EmergencyRecord emergencyRecord = this.GetEmergencyRecordByID(emergencyRecordID, false);
      if (emergencyRecord == null) { return; }

      PatientRecordEntry patientRecordEntry = this.GetRecordEntryFromEmergencyRecordID(emergencyRecordID);
      if (patientRecordEntry == null) { return; }

      PatientRecordEntryDataAccess daPatientRecordEntry = new PatientRecordEntryDataAccess(this.dbContext);
      daPatientRecordEntry.DeleteEntry(patientRecordEntry.IdEntry);
    }

    /// <summary>
    /// Deletes an EmergencyRecord with all Versions, Entries and referenced Entities.
    /// 
    /// WARNING: Only for use in development purpose. So far no versioning of medication or
    /// pharmaceutical data.
    /// </summary>
    /// <param name="record">The emergency-record that should be deleted.</param>
    /// <param name="deletePatientRecordEntry">If <c>true</c>, the patient-record-entry referencing the given emergency-record will be deleted.</param>
    private void DeleteEmergencyRecordCompletely(EmergencyRecord record, bool deletePatientRecordEntry)
    {
      if (record == null)
      {
        throw new ArgumentNullException("record");
      }

      // The patient-record entry is deleted first. DeleteRecordEntryByEmergencyRecordID returns
      // without doing anything once the record row is gone.
      if (deletePatientRecordEntry)
      {
        this.DeleteRecordEntryByEmergencyRecordID(record.EmergencyRecordID);
      }
     
      // loop over versions
      foreach (EmergencyRecordVersion version in record.Versions)
      {
        // loop over entries
        foreach (EmergencyRecordEntry entry in version.Entries)
        {
          // delete referenced entities
          switch (entry.ContentType)
          {
            // The entry's ContentID is the ID of the referenced diagnosis, incompatibility or
            // medication row. Entries of any other type have no referenced row to delete.
            case EmergencyRecordEntryType.Diagnosis:
              this.DeleteEmergencyDiagnosisOps(entry.ContentID);
              break;
            case EmergencyRecordEntryType.Incompatibility:
              this.DeleteIncompatibility(entry.ContentID);
              break;
            case EmergencyRecordEntryType.Medication:
              this.DeleteEmergencyMedicationByID(entry.ContentID);
              break;
          }
          this.DeleteEmergencyRecordEntryByID(entry.EmergencyRecordEntryID);
        } // foreach entry
        this.DeleteEmergencyRecordVersionByID(version.EmergencyRecordVersionID);
      } // foreach version

      this.DeleteEmergencyRecordByID(record.EmergencyRecordID);
    }

    /// <summary>
    /// Deletes an EmergencyRecord with all Versions, Entries and referenced Entities.
    /// 
    /// WARNING: Only for use in development purpose. So far no versioning of medication or
    /// pharmaceutical data.
    /// </summary>
    /// <param name="emergencyRecordID">The ID of the emergency-record that should be deleted.</param>
    /// <param name="deletePatientRecordEntry">If <c>true</c>, the patient-record-entry referencing the given emergency-record will be deleted.</param>
    public void DeleteEmergencyRecordCompletely(long emergencyRecordID, bool deletePatientRecordEntry)
    {
      // The record is read in full, because the private overload deletes only the versions and
      // entries attached to it.
      EmergencyRecord record = this.GetEmergencyRecordByID(emergencyRecordID, true);
      if (record == null) { return; }
      this.DeleteEmergencyRecordCompletely(record, deletePatientRecordEntry);
    }

    #endregion EmergencyRecordManegement

    /// <summary>
    /// Returns an emergecy record with all its versions and entries
    /// that are found against the supplied record id.
    /// </summary>
    /// <param name="emergencyRecordID">
    /// The ID of the emergency-record whose patient-record-entry will be returned.
    /// </param>
    /// <param name="deep">
    /// If <c>true</c> all the versions and entries are also selected, other wise to only selects basic information.
    /// </param>
    /// <returns>
    /// The emergency-record for the given emergency-record is or <c>null</c> if none found.
    /// </returns>
    private EmergencyRecord GetEmergencyRecordByID(long emergencyRecordID, bool deep)
    {
      // A deep read goes through the filter procedure and brings back versions and entries. A
      // shallow read uses the select-by-ID procedure and fills only the record's own columns.
      if (deep)
      {
        EmergencyRecordSearchFilter filter =
          new EmergencyRecordSearchFilter();

        filter.EmergencyRecordID = emergencyRecordID;

        List<EmergencyRecord> retVal = this.GetEmergencyRecordsByFilter(filter);

        if (retVal == null || retVal.Count < 1)
        {
          return null;
        }

        return retVal[0];
      }
      else 
      {
        SqlParameter recordIDParam = new SqlParameter(DbConstantValues.ParamEmergencyRecordID, emergencyRecordID);
        StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpGetEmergencyRecordByID, recordIDParam, StoredProcedureExecutionType.IDataReader);
        using (IDataReader dataReader = this.ExecuteStoredProcedure(storedProcedure) as IDataReader)
        {
          if (dataReader == null || !dataReader.Read())
          {
            return null;
          }
          EmergencyRecord emergencyRecord = new EmergencyRecord();
          this.FillEmergencyRecord(emergencyRecord, new DataReaderHelper(dataReader));
          return emergencyRecord;
        }
      }
    }

      #region incompatibility module

      /// <summary>
      /// This method retrieves the incompatibility from data access
      /// against the supplied incompatibility code
      /// </summary>
      /// <param name="code">incompatibility code</param>
      /// <returns>incompatibility against the id</returns>
      public Incompatibility GetIncompatibilityByCode(string code)
      {
        // A null code raises ArgumentNullException. An unknown code gives null.
        if (code == null) 
        {
          throw new ArgumentNullException("code");
        }

        SqlParameter medicationIDParam = new SqlParameter(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.ParamCode, code);
        StoredProcedure storedProcedure = new StoredProcedure(Dal.EmergencyManagement.EmDatabaseAccess.DbConstantValues.SpGetIncompatibilitybyCode, medicationIDParam, StoredProcedureExecutionType.IDataReader);
        using (IDataReader dataReader = this.ExecuteStoredProcedure(storedProcedure) as IDataReader)
        {
          if (dataReader == null || !dataReader.Read())
          {
            return null;
          }

          Incompatibility incompatibility = new Incompatibility();
          incompatibility.IncompatibilityName = "not ready implemented";
          return incompatibility;
        }
      }

    #endregion

    /// <summary>
    /// Returns the emergency record with all its versions and entries for the given ID.
    /// </summary>
    /// <param name="emergencyRecordID">The ID of the emergency-record to select.</param>
    /// <returns>The emergency-record with the given ID or <c>null</c> if none found.</returns>
    public EmergencyRecord GetEmergencyRecordByID(long emergencyRecordID)
    {
      // The public overload always reads in full, including versions and entries.
      return this.GetEmergencyRecordByID(emergencyRecordID, true);
    }
  }
}
