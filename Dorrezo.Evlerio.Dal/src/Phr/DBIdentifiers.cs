using System.Configuration;


namespace Dorrezo.Evlerio.Dal.Phr
{
	/// <summary>
	/// Containertype
	/// </summary>
	public static class DBIdentifiers
	{
		#region SP10GetAllEntriesByPatientId

		/// <summary>
		/// 10GetAllEntriesByPatientId
		/// </summary>
		public const string SP10GetAllEntriesByPatientId = "sp_GetAllEntriesByPatientId";

		/// <summary>
		/// IdPatient
		/// </summary>
		public const string Pa10IdPatient = "IdPatient";
		#endregion

		#region GetAllEntryTypes SP

		/// <summary>
		/// sp_getAllEntryTypes
		/// </summary>
		public const string SPGetAllEntryTypes = "sp_getAllEntryTypes";

		/// <summary>
		/// sp_GetAllEntryTypesCheckUsage
		/// </summary>
		public const string SPGetAllEntryTypesCheckUsage = "sp_GetAllEntryTypesCheckUsage";
		#endregion

		#region PatientVisitDataAccess.SP7GetAllEntriesByPatientVisit

		/// <summary>
		/// 7GetPatientVistById
		/// </summary>
		public const string SP7GetPatientVistById = "sp_getPatientVisitById";

		/// <summary>
		/// 7IdPatientVisit
		/// </summary>
		public const string Pa7IdPatientVisit = "IdPatientVisit";
		#endregion
		#region SP8GetAllPatientVisitsByPatientId

		/// <summary>
		/// 8GetAllPatientVisitsByPatientId
		/// </summary>
		public const string SP8GetAllPatientVisitsByPatientId = "sp_GetAllPatientVisitsByPatientId";

		/// <summary>
		/// 8IdPatient
		/// </summary>
		public const string Pa8IdPatient = "IdPatient";
		#endregion
		#region DBIdentifier.SP9GetAllPatients

		/// <summary>
		/// 9GetAllPatients
		/// </summary>
		public const string SPGetAllPatients = "sp_GetAllPatients";

		/// <summary>
		/// 20GetAllPatientVisits
		/// </summary>
		public const string SPGetAllPatientVisits = "sp_GetAllPatientVisits";
		#endregion

		#region SP9GetAllFiltersByPatient

		/// <summary>
		/// sp_GetAllFiltersByPatient
		/// </summary>
		public const string SP9GetAllFiltersByPatient = "sp_GetAllFiltersByPatient";
		/// <summary>
		/// IdPatient
		/// </summary>
		public const string Pa9IdPatient = "IdPatient";
		#endregion

		#region PatientVisitDataAccess.SP6InsertPatientVisit

		/// <summary>
		/// sp_InsertPatientVisit
		/// </summary>
		public const string SP6InsertPatientVisit = "sp_InsertPatientVisit";
		/// <summary>
		/// IdPatient
		/// </summary>
		public const string Pa6IdPatient = "IdPatient";

		/// <summary>
		/// IdSchein
		/// </summary>
		public const string Pa6IdSchein = "IdSchein";
		/// <summary>
		/// StartTime
		/// </summary>
		public const string Pa6StartTime = "StartTime";
		#endregion

		#region EntryFilterDataAccess

		/// <summary>
		/// SP1FilterGroups
		/// </summary>
		public const string SP1FilterGroups = "sp_FilterGroups";
		/// <summary>
		/// Pa1IdPatient
		/// </summary>
		public const string Pa1IdPatient = "IdPatient";
		/// <summary>
		/// Pa1IdFilter
		/// </summary>
		public const string Pa1IdFilter = "IdFilter";
		/// <summary>
		/// Pa1DateFirst
		/// </summary>
		public const string Pa1DateFirst = "DateFirst";
		/// <summary>
		/// Pa1DateLast
		/// </summary>
		public const string Pa1DateLast = "DateLast";
		/// <summary>
		/// Pa1GroupBy
		/// </summary>
		public const string Pa1GroupBy = "GroupBy";

		/// <summary>
		/// SP2FilterGroupsAll
		/// </summary>
		public const string SP2FilterGroupsAll = "sp_FilterGroupsAll";
		/// <summary>
		/// Pa2IdPatient
		/// </summary>
		public const string Pa2IdPatient = "IdPatient";
		/// <summary>
		/// Pa2GroupBy
		/// </summary>
		public const string Pa2GroupBy = "GroupBy";

		/// <summary>
		/// SP18DeleteEntryFilter
		/// </summary>
		public const string SP18DeleteEntryFilter = "sp_DeleteEntryFilter";
		/// <summary>
		/// Pa18IdEntryFilter
		/// </summary>
		public const string Pa18IdEntryFilter = "IdEntryFilter";

		/// <summary>
		/// SP19InsertEntryFilter
		/// </summary>
		public const string SP19InsertEntryFilter = "sp_InsertEntryFilter";
		/// <summary>
		/// Pa19FilterName
		/// </summary>
		public const string Pa19FilterName = "FilterName";
		/// <summary>
		/// Pa19IsForAllPatients
		/// </summary>
		public const string Pa19IsForAllPatients = "IsForAllPatients";
		/// <summary>
		/// Pa19FilterGroupId
		/// </summary>
		public const string Pa19FilterGroupId = "FilterGroupId";
		/// <summary>
		/// Pa19FilterOrderId
		/// </summary>
		public const string Pa19FilterOrderId = "FilterOrderId";
		/// <summary>
		/// Pa19IdPatient
		/// </summary>
		public const string Pa19IdPatient = "IdPatient";
		/// <summary>
		/// Pa19LastXMonth
		/// </summary>
		public const string Pa19LastXMonth = "LastXMonth";
		/// <summary>
		/// Pa19AccountingMode
		/// </summary>
		public const string Pa19AccountingMode = "AccountingMode";

		/// <summary>
		/// SP20UpdateEntryFilter
		/// </summary>
		public const string SP20UpdateEntryFilter = "sp_UpdateEntryFilter";
		/// <summary>
		/// Pa20IdFilter
		/// </summary>
		public const string Pa20IdFilter = "IdFilter";
		/// <summary>
		/// Pa20FilterName
		/// </summary>
		public const string Pa20FilterName = "FilterName";
		/// <summary>
		/// Pa20IsForAllPatients
		/// </summary>
		public const string Pa20IsForAllPatients = "IsForAllPatients";
		/// <summary>
		/// Pa20FilterGroupId
		/// </summary>
		public const string Pa20FilterGroupId = "FilterGroupId";
		/// <summary>
		/// Pa20FilterOrderId
		/// </summary>
		public const string Pa20FilterOrderId = "FilterOrderId";
		/// <summary>
		/// Pa20IdPatient
		/// </summary>
		public const string Pa20IdPatient = "IdPatient";
		/// <summary>
		/// Pa20DateFirst
		/// </summary>
		public const string Pa20DateFirst = "DateFirst";
		/// <summary>
		/// Pa20DateLast
		/// </summary>
		public const string Pa20DateLast = "DateLast";
		/// <summary>
		/// Pa20AccountingMode
		/// </summary>
		public const string Pa20AccountingMode = "AccountingMode";
		#endregion

		#region PatientVisitDataAccess.TN0Patient

		/// <summary>
		/// TN0Patient
		/// </summary>
		public const string TN0Patient = "Patient";
		/// <summary>
		/// IdPatient
		/// </summary>
		public const string CN0IdPatient = "IdPatient";
		/// <summary>
		/// Name
		/// </summary>
		public const string CN0Name = "Name";
		#endregion
		#region PatientVisitDataAccess.TN4IZPatientVisit

		/// <summary>
		/// TN4IZPatientVisit
		/// </summary>
		public const string TN4PatientVisit = "PatientVisit";
		/// <summary>
		/// IdPatientVisit
		/// </summary>
		public const string CN4IdPatientVisit = "IdPatientVisit";
		/// <summary>
		/// IDSchein
		/// </summary>
		public const string CN4IdSchein = "IdSchein";
		/// <summary>
		/// IdPatient
		/// </summary>
		public const string CN4IdPatient = "IdPatient";
		/// <summary>
		/// StartTime
		/// </summary>
		public const string CN4StartTime = "StartTime";

		/// <summary>
		/// SP17DeletePatientVisit
		/// </summary>
		public const string SP17DeletePatientVisit = "sp_DeletePatientVisit";
		/// <summary>
		/// Pa17IdPatientVisit
		/// </summary>
		public const string Pa17IdPatientVisit = "IdPatientVisit";

		/// <summary>
		/// PHR_GetPatientVisitsForTimeSpan
		/// </summary>
		public const string SPGetPatientVisitsForTimeSpan = "PHR_GetPatientVisitsForTimeSpan";
		/// <summary>
		/// timemin
		/// </summary>
		public const string CNTimeMin = "timemin";
		/// <summary>
		/// timemax
		/// </summary>
		public const string CNTimeMax = "timemax";
		#endregion

		#region EntryFileArchive
		/// <summary>PHR_GetArchiveFilePathByUserAndCC</summary>
		public const string GetArchiveFilePathByUserAndCC = "PHR_GetArchiveFilePathByUserAndCC";
		#endregion

		#region PatientRecordEntryDataAccess.TN1PatientRecordEntry

		/// <summary>
		/// TN1PatientRecordEntry
		/// </summary>
		public const string TN1PatientRecordEntry = "PatientRecordEntry";
		/// <summary>
		/// IdEntry
		/// </summary>
		public const string CN1IdEntry = "IdEntry";
		/// <summary>
		/// IdBehandlungsfall
		/// </summary>
		public const string CN1IdBehandlungsfall = "IdBehandlungsfall";
		/// <summary>
		/// IdType
		/// </summary>
		public const string CN1IdType = "IdType";
		/// <summary>
		/// IdEntryDetail
		/// </summary>
		public const string CN1IdEntryDetail = "IdEntryDetail";
		/// <summary>
		/// IsPrivateEntry
		/// </summary>
		public const string CN1IsPrivateEntry = "IsPrivateEntry";
		/// <summary>
		/// UserInserted
		/// </summary>
		public const string CN1UserInserted = "UserInserted";
		/// <summary>
		/// UserUpdated
		/// </summary>
		public const string CN1UserUpdated = "UserUpdated";
		/// <summary>
		/// TimeInserted
		/// </summary>
		public const string CN1TimeInserted = "TimeInserted";
		/// <summary>
		/// TimeUpdated
		/// </summary>
		public const string CN1TimeUpdated = "TimeUpdated";

		/// <summary>
		/// sp_InsertPatientRecordEntry
		/// </summary>
		public const string SP4InsertPatientRecordEntry = "sp_InsertPatientRecordEntry";
		/// <summary>
		/// PatientID
		/// </summary>
		public const string Pa4IdPatient = "PatientID";
		/// <summary>
		/// IdEntryType
		/// </summary>
		public const string Pa4IdEntryType = "IdEntryType";
		/// <summary>
		/// IdEntryDetail
		/// </summary>
		public const string Pa4IdEntryDetail = "IdEntryDetail";
		/// <summary>
		/// IsPrivateEntry
		/// </summary>
		public const string Pa4IsPrivateEntry = "IsPrivateEntry";
		/// <summary>
		/// IdUserInserted
		/// </summary>
		public const string Pa4IdUserInserted = "IdUserInserted";

		/// <summary>
		/// sp_DeletePatientRecordEntry
		/// </summary>
		public const string SP13DeletePatientRecordEntry = "sp_DeletePatientRecordEntry";
		/// <summary>
		/// IdEntry
		/// </summary>
		public const string Pa13IdEntry = "IdEntry";

		/// <summary>
		/// sp_UpdatePatientRecordEntry
		/// </summary>
		public const string SP14UpdatePatientRecordEntry = "sp_UpdatePatientRecordEntry";
		/// <summary>
		/// IdEntry
		/// </summary>
		public const string Pa14IdEntry = "IdEntry";
		/// <summary>
		/// IdPatientVisit
		/// </summary>
		public const string Pa14IdPatientVisit = "IdPatientVisit";
		/// <summary>
		/// IdEntryType
		/// </summary>
		public const string Pa14IdEntryType = "IdEntryType";
		/// <summary>
		/// IdEntryDetail
		/// </summary>
		public const string Pa14IdEntryDetail = "IdEntryDetail";
		/// <summary>
		/// UserUpdated
		/// </summary>
		public const string Pa14UserUpdated = "UserUpdated";


		/// <summary>
		/// UserIds
		/// </summary>
		public const string Pa0UserIds = "UserIds";

		#endregion

		#region EntryTypeDataAccess.TN2EntryType

		/// <summary>
		/// TN2EntryType
		/// </summary>
		public const string TN2EntryType = "EntryType";
		/// <summary>
		/// IdEntryType
		/// </summary>
		public const string CN2IdType = "IdEntryType";
		/// <summary>
		/// TypeShort
		/// </summary>
		public const string CN2TypeShort = "TypeShort";
		/// <summary>
		/// TypeLong
		/// </summary>
		public const string CN2TypeLong = "TypeLong";
		/// <summary>
		/// Description
		/// </summary>
		public const string CN2Description = "Description";
		/// <summary>
		/// ColorArgb
		/// </summary>
		public const string CN2ColorArgb = "ColorArgb";
		/// <summary>
		/// IconUrl
		/// </summary>
		public const string CN2IconUrl = "IconUrl";
		/// <summary>
		/// IsCustomType
		/// </summary>
		public const string CN2IsCustomType = "IsCustomType";
		/// <summary>
		/// SystemType
		/// </summary>
		public const string CN2SystemType = "SystemType";
		/// <summary>
		/// IsPrgImport
		/// </summary>
		public const string CN2IsPrgImport = "IsPrgImport";
		/// <summary>
		/// count
		/// </summary>
		public const string CN2Count = "count";

		/// <summary>
		/// IsDetailEditable
		/// </summary>
		public const string IsDetailEditable = "IsDetailEditable";

		/// <summary>
		/// SortNumber
		/// </summary>
		public const string SortNumber = "SortNumber";

		/// <summary>
		/// sp_InsertEntryType
		/// </summary>
		public const string SP11InsertEntryType = "sp_InsertEntryType";
		/// <summary>
		/// sp_GetEntryTypeBySystemEntryType
		/// </summary>
		public const string SPGetEntryTypeBySystemEntryType = "sp_GetEntryTypeBySystemEntryType";
		/// <summary>
		/// TypeShort
		/// </summary>
		public const string Pa11TypeShort = "TypeShort";
		/// <summary>
		/// TypeLong
		/// </summary>
		public const string Pa11TypeLong = "TypeLong";
		/// <summary>
		/// Description
		/// </summary>
		public const string Pa11Description = "Description";
		/// <summary>
		/// ColorArgb
		/// </summary>
		public const string Pa11ColorArgb = "ColorArgb";
		/// <summary>
		/// IconUrl
		/// </summary>
		public const string Pa11IconUrl = "IconUrl";
		/// <summary>
		/// SystemType
		/// </summary>
		public const string Pa11SystemType = "SystemType";

		/// <summary>
		/// sp_GetEntryTypeById
		/// </summary>
		public const string SP3GetEntryTypeById = "sp_GetEntryTypeById";
		/// <summary>
		/// Parameter IdEntryType
		/// </summary>
		public const string Pa3IdEntryType = "IdEntryType";

		/// <summary>
		/// EntryTypeDataAccess.UpdateEntryType
		/// </summary>
		public const string SP12UpdateEntryType = "sp_UpdateEntryType";
		/// <summary>
		/// EntryTypeDataAccess.DeleteEntryType
		/// </summary>
		public const string SP12DeleteEntryType = "sp_DeleteEntryType";
		/// <summary>
		/// IdEntryType
		/// </summary>
		public const string Pa12IdEntryType = "IdEntryType";
		#endregion

		#region PatientRecordEntryDataAccess.TN3SimpleTextEntryDetail

		/// <summary>
		/// TN3SimpleTextEntryDetail
		/// </summary>
		public const string TN3SimpleTextEntryDetail = "SimpleTextEntryDetail";
		/// <summary>
		/// Text
		/// </summary>
		public const string CN3Text = "Text";

		/// <summary>
		/// sp_InsertSimpleTextEntryDetail
		/// </summary>
		public const string SP5InsertSimpleTextEntryDetail = "sp_InsertSimpleTextEntryDetail";
		/// <summary>
		/// Text - Parameter
		/// </summary>
		public const string Pa5Text = "Text";

		/// <summary>
		/// sp_UpdateSimpleTextEntryDetail
		/// </summary>
		public const string SP15UpdateSimpleTextEntryDetail = "sp_UpdateSimpleTextEntryDetail";
		/// <summary>
		/// IdTextEntry - Parameter
		/// </summary>
		public const string Pa15IdTextEntry = "IdTextEntry";
		/// <summary>
		/// Text - Parameter
		/// </summary>
		public const string Pa15Text = "Text";

		/// <summary>
		/// sp_DeleteSimpleTextEntryDetail
		/// </summary>
		public const string SP16DeleteSimpleTextEntryDetail = "sp_DeleteSimpleTextEntryDetail";
		/// <summary>
		/// IdEntry
		/// </summary>
		public const string Pa16IdEntry = "IdEntry";
		/// <summary>
		/// DataBin
		/// </summary>
		public const string PaDataBin = "DataBin";
		#endregion

		#region EntryFilterDataAccess.TN5PatientSearch

		/// <summary>
		/// TN5EntryFilter
		/// </summary>
		public const string TN5EntryFilter = "Filter";
		/// <summary>
		/// IdEntryFilter
		/// </summary>
		public const string CN5IdEntryFilter = "IdEntryFilter";
		/// <summary>
		/// FilterName
		/// </summary>
		public const string CN5FilterName = "FilterName";
		/// <summary>
		/// IsForAllPatients
		/// </summary>
		public const string CN5IsForAllPatients = "IsForAllPatients";
		/// <summary>
		/// IdFilterGroupBy
		/// </summary>
		public const string CN5IdFilterGroupBy = "IdFilterGroupBy";
		/// <summary>
		/// IdFilterOrderBy
		/// </summary>
		public const string CN5IdFilterOrderBy = "IdFilterOrderBy";
		/// <summary>
		/// IdPatient
		/// </summary>
		public const string CN5IdPatient = "IdPatient";
		/// <summary>
		/// LastXMonth
		/// </summary>
		public const string CN5LastXMonth = "LastXMonth";
		/// <summary>
		/// AccountingMode
		/// </summary>
		public const string CN5AccountingMode = "AccountingMode";

		#endregion

		#region EntryFileDataAccess.TN7EntryFileData

		/// <summary>
		/// TN7EntryFiles
		/// </summary>
		public const string TN7EntryFiles = "EntryFiles";
		/// <summary>
		/// IdEntryFile
		/// </summary>
		public const string CN7IdEntryFile = "IdEntryFile";
		/// <summary>
		/// IdPatientRecordEntry
		/// </summary>
		public const string CN7IdPatientRecordEntry = "IdPatientRecordEntry";
		/// <summary>
		/// FileUrl
		/// </summary>
		public const string CN7IdFileUrl = "FileUrl";
		/// <summary>
		/// FileDescription
		/// </summary>
		public const string CN7FileDescription = "FileDescription";

		/// <summary>
		/// sp_InsertEntryFile
		/// </summary>
		public const string SP21InsertEntryFile = "sp_InsertEntryFile";
		/// <summary>
		/// IdPatientRecordEntry
		/// </summary>
		public const string Pa21IdPatientRecordEntry = "IdPatientRecordEntry";
		/// <summary>
		/// FileUrl
		/// </summary>
		public const string Pa21FileUrl = "FileUrl";
		/// <summary>
		/// FileDescription
		/// </summary>
		public const string Pa21FileDescription = "FileDescription";
		/// <summary>
		/// FileName
		/// </summary>
		public const string Pa21FileName = "FileName";
		/// <summary>
		/// FileBlob
		/// </summary>
		public const string Pa21FileBlob = "FileBlob";
		/// <summary>
		/// ImgThumb
		/// </summary>
		public const string Pa21ImgThumb = "ImgThumb";
		/// <summary>
		/// FileType
		/// </summary>
		public const string Pa21FileType = "FileType";
		/// <summary>
		/// IsRead
		/// </summary>
		public const string Pa21IsRead = "IsRead";

		/// <summary>
		/// SP22DeletEntryFile
		/// </summary>
		public const string SP22DeletEntryFile = "sp_DeleteEntryFile";
		/// <summary>
		/// IdEntryFile
		/// </summary>
		public const string Pa22IdEntryFile = "IdEntryFile";

		/// <summary>
		/// SP23UpdateEntryFile
		/// </summary>
		public const string SP23UpdateEntryFile = "sp_UpdateEntryFile";
		/// <summary>
		/// IdEntryFile
		/// </summary>
		public const string Pa23IdEntryFile = "IdEntryFile";
		/// <summary>
		/// IdPatientRecordEntry
		/// </summary>
		public const string Pa23IdPatientRecordEntry = "IdPatientRecordEntry";
		/// <summary>
		/// FileUrl
		/// </summary>
		public const string Pa23FileUrl = "FileUrl";
		/// <summary>
		/// FileDescription
		/// </summary>
		public const string Pa23FileDescription = "FileDescription";
		/// <summary>
		/// FileName
		/// </summary>
		public const string Pa23FileName = "FileName";
		/// <summary>
		/// FileBlob
		/// </summary>
		public const string Pa23FileBlob = "FileBlob";
		/// <summary>
		/// ImgThumb
		/// </summary>
		public const string Pa23ImgThumb = "ImgThumb";
		/// <summary>
		/// FileType
		/// </summary>
		public const string Pa23FileType = "FileType";
		/// <summary>
		/// IsRead
		/// </summary>
		public const string Pa23IsRead = "IsRead";

		#endregion

		#region Property

		/// <summary>
		/// Read once, when the class is first used. It is null if the "databaseInstance" app
		/// setting is missing, and it is not refreshed if the config file changes later.
		/// </summary>
		internal static string _DBInstance = ConfigurationManager.AppSettings["databaseInstance"];
		#endregion
	}
}
