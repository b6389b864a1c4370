namespace Dorrezo.Evlerio.Dal.ScheinManagement;
/// <summary>
/// Database data for schein management
/// </summary>
public static class DBData
{
    // ReSharper disable InconsistentNaming
    #region Stored Procedures

    #region schein

    /// <summary>
    /// SP for inserting a new schein.
    /// </summary>
    internal const string SPInsertSchein = "sp_InsertSchein";

    /// <summary>
    /// SP for deleting a schein.
    /// </summary>
    internal const string SPDeleteSchein = "sp_DeleteSchein";

    /// <summary>
    /// SP for changing the postponed field for schein.
    /// </summary>
    internal const string SPSetScheinPostponed = "sp_SetScheinPostponed";

    /// <summary>
    /// SP for getting all non deleted scheine of a patient.
    /// </summary>
    internal const string SPGetAllScheineOfPatient = "sp_GetAllScheineOfPatient";

    /// <summary>
    /// Stored Procedure to return the details of a schein
    /// </summary> 
    internal const string SPGetScheinDetails = "sp_GetScheinDetails";

    /// <summary>
    /// SP for updating a schein.
    /// </summary>
    internal const string SPUpdateSchein = "sp_UpdateScheinByID";

	/// <summary>
	/// SP for updating a iv-schein.
	/// </summary>
	internal const string SPUpdateIvSchein = "sp_UpdateIvSchein";

    /// <summary>
    /// SP for getting all non accounted scheine of a patient.
    /// </summary>
    internal const string SPGetNonAccountedScheineOfPatient = "sp_GetNonAccountedScheineOfPatient";

    /// <summary>
    /// SP for getting Schein by ID.
    /// </summary>
    internal const string SPGetScheinById = "sp_GetScheinById";

    /// <summary>
    /// Sp for getting the schein by patient visit id
    /// </summary>
    internal const string SPGetScheinByIdPatientVisit = "sp_GetScheinByIdPatientVisit";

    /// <summary>
    /// The SP get Scheins of patient
    /// </summary>
    internal const string SPGetScheineByPatientID = "sp_getscheinbypatientid";

    /// <summary>
    /// SP for getting the dates and the patientid for schein
    /// (current implemented for views)
    /// </summary>
    internal const string SPGetPatientHasScheinOf = "sp_GetPatientHasScheinOf";

    /// <summary>
    /// SP for reactivating schein.
    /// </summary>
    internal const string SPReactivateSchein = "sp_ReactivateSchein";

    /// <summary>
    /// Stored procedure for removing deleted schein.
    /// </summary>
    internal const string SPRemoveSchein = "sp_RemoveSchein";
    #endregion

    #region Insurance holder

    /// <summary>
    /// SP for creating insurance holder.
    /// </summary>
    internal const string SPCreateInsuranceHolder = "create_insurance_holder";

    /// <summary>
    /// SP for getting insurance holder.
    /// </summary>
    internal const string SPGetInsuranceHolder = "get_insurance_holder";

    /// <summary>
    /// SP for deleting insurance holder.
    /// </summary>
    internal const string SPDeleteInsuranceHolder = "delete_insurance_holder";

    /// <summary>
    /// SP for getting all activ insurance holder of a patient.
    /// </summary>
    internal const string SPGetAllActivInsuranceHolderOfPatient = "sp_GetAllActivInsuranceHolderOfPatient";
    #endregion

    /// <summary>
    /// SP for setting the Schein accounted flag
    /// </summary>
    internal const string SPSetScheinAccounted = "SM_SetScheinAccounted";

    /// <summary>
    /// Data migration, not neccessary for normal operation.
    /// </summary>
    internal const string SPMoveDMPToSchein = "SM_MoveDMPToSchein";

    /// <summary>
    /// SP for inserting a new iv schein.
    /// </summary>
    internal const string SPInsertIvSchein = "sp_InsertIvSchein";

	/// <summary>
	/// Stored Procedure to return the details of a iv schein
	/// </summary> 
	internal const string SPGetIvScheinDetails = "sp_GetIvScheinDetails";

	/// <summary>
	/// SP for getting all non deleted u-scheins of a patient.
	/// </summary>
	internal const string SPGetAllIvScheineOfPatient = "sp_GetAllIvScheineOfPatient";

    /// <summary>
    /// SP for getting all non deleted u-scheins of a caregiver - sorted by pflegedienst.
    /// </summary>
    internal const string SPGetAllIvScheineOfCareProvider = "sp_GetAllIvScheineOfCareProvider";

    /// <summary>
    /// SP for getting all non deleted u-scheins of a caregiver and patient and a specific vertrag
    /// </summary>
    internal const string SPGetAllIvScheineOfCareProviderPatientAndContract = "sp_GetAllIvScheineOfCareProviderPatientAndContract";

    /// <summary>SP for getting the variantinvoicerecipients with filters</summary>
    internal const string SpGetVariantInvoiceRecipientsByFilter =
        "SM_SelectVariantInvoiceRecipientByFilter";

    /// <summary>SP for deleting the variantinvoicerecipient by its id</summary>
    internal const string SpDeleteVariantInvoiceRecetiptByID =
        "SM_DeleteVariantInvoiceRecipientByID";

    /// <summary>SP for inserting a variantinvoicerecipient</summary>
    internal const string SpInsertVariantInvoiceRecipient = "SM_InsertVariantInvoiceRecipient";

    /// <summary>SP for updating a variantinvoicerecipient by its id</summary>
    internal const string SpUpdateVariantInvoiceRecipientByID =
        "SM_UpdateVariantInvoiceRecipientByID";

    /// <summary>Stored Procedure to return scheine-list</summary>
    internal const string SpGetFilteredScheinList = "sp_GetFilteredScheinList";

    /// <summary>
    /// StoredProcedure zum Abruf eines kompletten Scheins
    /// um Abrechnungsbatches zu laden und validieren
    /// </summary>
    internal const string SPGetCompleteScheinData = "sp_GetCompleteScheinData";

    /// <summary>
    /// StoredProcedure zum Abruf einer Liste kompletter Scheine
    /// um Abrechnungsbatches zu laden und validieren
    /// </summary>
    internal const string SPGetCompleteScheinDatas = "sp_GetCompleteScheinDatas";

    #endregion

    #region Fields

    /// <summary>
    /// The constants below are the parameter and column names the schein procedures use. They are
    /// compared as strings, so spelling and underscores must match the database. Several C# names
    /// map to German column names, for example Accounted to Abgerechnet.
    /// </summary>
    internal const string ScheinId = "ScheinId";
    internal const string FK4101 = "FK4101";
    internal const string FK4106 = "FK4106";
    internal const string FK4121 = "FK4121";
    internal const string FK4122 = "FK4122";
    internal const string FK4123 = "FK4123";
    internal const string FK4124 = "FK4124";
    internal const string FK4202 = "FK4202";
    internal const string FK4239 = "FK4239";
    internal const string ScheinType = "ScheinType";
    /// <summary>
    /// Accounted, AccountedDate, AccountedErrorLevel and AccountedErrorText belong together as the
    /// accounting state of one schein. Renaming one column means changing every procedure that
    /// reads the group.
    /// </summary>
    internal const string Accounted = "Abgerechnet";
    internal const string AccountedDate = "AbrechnungDatum";
    internal const string AccountedErrorLevel = "AbrechnungFehlerLevel";
    internal const string AccountedErrorText = "AbrechnungFehlerText";
    internal const string Blocked = "Geblockt";
    internal const string BlockDate = "BlockDatum";
    internal const string Complete = "Komplett";
    /// <summary>
    /// This is the only field of the schein group in lower case. Callers that match names case
    /// sensitively need exactly "deleted".
    /// </summary>
    internal const string Deleted = "deleted";
    internal const string DiagnosisError = "DiagnoseFehler";
    internal const string DiagnosisErrorText = "DiagnoseFehlerText";
    internal const string LeistungError = "LeistungFehler";
    internal const string LeistungErrorText = "LeistungFehlerText";
    internal const string InsuranceError = "KvkFehler";
    internal const string Postpone = "Zurueckgestellt";
    internal const string ZipValid = "PlzValide";
    internal const string KvkId = "KvkId";
    internal const string PatientId = "PatientId";
    /// <summary>
    /// The C# name says Surgery but the column is PraxisId. Search for the string value rather than
    /// the constant name when tracing its use in the database.
    /// </summary>
    internal const string SurgeryId = "PraxisId";
    internal const string CreationDate = "CreationDate";
    internal const string ScheinDetailId = "ScheinDetailId";
    internal const string ScheinError = "ScheinFehler";
    internal const string PrintSkt = "PrintSkt";
    internal const string Recoverable = "Recoverable";
    internal const string ValidFrom = "ValidFrom";
    internal const string ValidUntil = "ValidUntil";
    internal const string VaendGCompliant = "VaendGCompliant";
    /// <summary>
    /// These fields carry their field code in both the constant name and the value, like the FK
    /// names above. The value must keep the trailing number to match the column.
    /// </summary>
    internal const string VermittlungsArt4103 = "VermittlungsArt4103";
    internal const string InfoVermittlungsArt4105 = "InfoVermittlungsArt4105";
    internal const string VermittlungsCode4114 = "VermittlungsCode4114";
    internal const string DatumKontaktAufnahmeZALVINIA4115 = "DatumKontaktAufnahmeZALVINIA4115";

    //Ambulant
    internal const string AmbulanteBehandlungId = "AmbulanteBehandlungId";
    /// <summary>
    /// FK4125Von and FK4125Bis are a pair holding the start and end of one range. Readers and
    /// writers must set both together.
    /// </summary>
    internal const string FK4102 = "FK4102";
    internal const string FK4125Von = "FK4125Von";
    internal const string FK4125Bis = "FK4125Bis";
    internal const string FK4204 = "FK4204";
    internal const string FK4234 = "FK4234";
    internal const string FK4235 = "FK4235";
    internal const string FK4236 = "FK4236";
    internal const string FK4126 = "FK4126";

    //Überweisung
    internal const string UeberweisungId = "UeberweisungId";
    /// <summary>
    /// The referral fields are all separate columns named only by their FK code. Each constant's
    /// value equals its name, so adding one means adding a matching column.
    /// </summary>
    internal const string FK4205 = "FK4205";
    internal const string FK4207 = "FK4207";
    internal const string FK4208 = "FK4208";
    internal const string FK4209 = "FK4209";
    internal const string FK4217 = "FK4217";
    internal const string FK4218 = "FK4218";
    internal const string FK4219 = "FK4219";
    internal const string FK4220 = "FK4220";
    internal const string FK4221 = "FK4221";
    internal const string FK4222 = "FK4222";
    internal const string FK4223 = "FK4223";
    internal const string FK4229 = "FK4229";
    internal const string FK4241 = "FK4241";
    internal const string FK4242 = "FK4242";
    internal const string FK4225 = "FK4225";
    internal const string FK4226 = "FK4226";
    internal const string FK4248 = "FK4248";
    internal const string FK4249 = "FK4249";

    //Notfall
    internal const string BelegaerztlicheBehandlungId = "BelegaerztlicheBehandlungId";
    /// <summary>
    /// Emergency uses its own key, NotfallScheinId, next to the BelegaerztlicheBehandlungId above
    /// it. The two identify different records.
    /// </summary>
    internal const string FK4233 = "FK4233";
    internal const string NotfallScheinId = "NotfallScheinId";
    internal const string FK4243 = "FK4243";

    //Privat
    internal const string PrivatScheinId = "PrivatScheinId";
    /// <summary>
    /// These are the private billing columns. Each value differs from its C# name only in case, as
    /// with TextKennzeichen mapping to Textkennzeichen.
    /// </summary>
    internal const string Vertragsart = "Vertragsart";
    internal const string SteigerungsfaktorAerztlich = "SteigerungsfaktorAerztlich";
    internal const string SteigerungsfaktorTechnisch = "SteigerungsfaktorTechnisch";
    internal const string SteigerungsfaktorLabor = "SteigerungsfaktorLabor";
    internal const string Ostabschlag = "Ostabschlag";
    internal const string MwstSatz = "MwstSatz";
    internal const string TextKennzeichen = "Textkennzeichen";
    internal const string AbzugKennzeichen = "AbzugKennzeichen";
    internal const string AufnahmeDatum = "AufnahmeDatum";
    internal const string EntlassungsDatum = "EntlassungsDatum";
    internal const string Aufenthaltstage = "Aufenthaltstage";
    internal const string Klasse = "Klasse";
    internal const string Abrechnung = "Abrechnung";

    //Krankenversicherung
    internal const string InsuranceHolderId = "InsuranceHolderId";
    /// <summary>
    /// PostponedDate holds the date for the postponed state. The flag itself is the column
    /// Zurueckgestellt behind Postpone.
    /// </summary>
    internal const string CareProviderId = "CareProviderId";
    internal const string PostponedDate = "PostponedDate";
    internal const string AccountingInformation = "AccountingInformation";
    internal const string LaboratoryAccounting = "LaboratoryAccounting";

    //IGeL
    internal const string IGELScheinId = "IGELScheinId";

    //BG
    internal const string BGScheinId = "BGScheinId";
    /// <summary>
    /// The accident report fields store day and time in separate columns, for example DayOfAccident
    /// and TimeOfAccident. Callers combine or split them themselves.
    /// </summary>
    internal const string AbrechnungsArt = "AbrechnungsArt";
    internal const string BehandlungsArt = "BehandlungsArt";
    internal const string EmployerId = "EmployerId";
    internal const string BG_ID = "BG_ID";
    internal const string EmployedSince = "EmployedSince";
    internal const string EmployedAs = "EmployedAs";
    internal const string Nationality = "Nationality";
    internal const string DayOfAccident = "DayOfAccident";
    internal const string TimeOfAccident = "TimeOfAccident";
	/// <summary>
	/// Tab indentation here differs from the rest of the file. It has no effect on the values.
	/// </summary>
	internal const string DayArrivedOn = "DayArrivedOn";
	internal const string TimeArrivedOn = "TimeArrivedOn";
	internal const string StartWorkingTime = "StartWorkingTime";
	internal const string StopWorkingTime = "StopWorkingTime";
	internal const string PlaceOfAccident = "PlaceOfAccident";
	internal const string StaffAccident = "StaffAccident";
	internal const string ReferenceNumber = "ReferenceNumber";

    //U-Schein
    internal const string IvScheinId = "IvScheinId";
    internal const string CareProviderContractId = "CareProviderContractId";
    internal const string PatientContractId = "PatientContractId";
    /// <summary>
    /// The C# name ends in Guid but the value ends in GUID. Case sensitive lookups must use the
    /// value.
    /// </summary>
    internal const string SciphoxCompatibleGuid = "SciphoxCompatibleGUID";
    internal const string CareProviderSwap = "CareProviderSwap";

    //919 Chronikerscheine Follow up examination
    internal const string FollowUpExamination = "FollowUpExamination";

    //Aerztebibliothek
    internal const string IdentifyingName = "IdentifyingName";
    /// <summary>
    /// LANR is kept in capitals to match its column. RefererLANr below uses a different case for a
    /// different column.
    /// </summary>
    internal const string LANR = "LANR";

    //2177
    internal const string AccidentAttribute = "AccidentAttribute";

    //728
    internal const string RefererLANr = "RefererLANr";
    internal const string RefererBSNR = "RefererBSNR";

    //1443
    internal const string PreventiveTherapy = "PreventiveTherapy";

    //InfoStructure
    internal const string IdPatientVisit = "IDPatientVisit";
    /// <summary>
    /// IdPatientVisit maps to IDPatientVisit, with a capital ID in the value.
    /// </summary>
    internal const string Address = "Address";
    internal const string BirthDate = "BirthDate";
    internal const string City = "City";
    internal const string FirstName = "FirstName";
    internal const string Name = "Name";
    internal const string NameAffix = "NameAffix";
    internal const string Title = "Title";
    internal const string ZipCode = "ZipCode";

    //Filter
    /// <summary>
    /// filter part of stored procedures
    /// </summary>
    internal const string Filter = "filter";

    //Variant Invoice
        //param
    internal const string VirID = "SM_VariantInvoiceRecipientID";
        //fields
    internal const string VirSalutation = "Salutation";
    /// <summary>
    /// VirTitle, VirName, VirFirstName and VirCity hold the same strings as Title, Name, FirstName
    /// and City above. Both constants resolve to the same column name, so changing one side alone
    /// splits names that are now equal.
    /// </summary>
    internal const string VirTitle = "Title";
    internal const string VirAffix = "Affix";
    internal const string VirName = "Name";
    internal const string VirFirstName = "FirstName";
    internal const string VirStreet = "Street";
    internal const string VirZIP = "ZIP";
    internal const string VirCity = "City";
    internal const string VirPatientID = "PatientID";
    internal const string VirScheinID = "ScheinID";
    internal const string VirUsage = "Usage";

    //Costcenter
    internal const string CostCenterId = "CostCenterId";

    //FilterMode
    internal const string ScheinFilterMode = "ScheinFilterMode";

    //AccountingMode
    internal const string AccountingMode = "AccountingMode";

    //quarter
    internal const string Quarter = "Quarter";

    //Min+Max-Date
    internal const string MinDate = "MinDate";
    /// <summary>
    /// MinDate and MaxDate are passed together as the bounds of one date range.
    /// </summary>
    internal const string MaxDate = "MaxDate";

    //list of schein ids
    internal const string ScheinIds = "ScheinIds";

    //date and month of the quarter
    internal const string Date = "Date";
    #endregion
}
