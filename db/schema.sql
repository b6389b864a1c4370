-- Tables of the evlerio database (MariaDB), for the jobs that run through the back end:
-- the property service, patient management (create, save, find by name, read) and what
-- those paths read. The code was written for SQL Server; each table holds the columns
-- the code writes through procedure parameters and reads back by column name.
-- Loaded by .ci/run after the database is created; procedures.sql follows.

-- PropertyDbService (PropertyDbStore, 007/src/PropertyDbStore.cs): one row a property
-- (Property: PartyId, Path, Key, Value; path up to 300, key up to 100 characters).
CREATE TABLE Property (
    PartyId BIGINT NOT NULL,
    Path VARCHAR(300) NOT NULL,
    `Key` VARCHAR(100) NOT NULL,
    Value LONGTEXT NULL,
    PRIMARY KEY (PartyId, Path, `Key`)
);

-- Patient master data: the columns DataAccessPatient.AddPatientParams writes and
-- DataAccessPatient.SetPatientData reads (103/src/PatientManagement/DataAccessPatient.cs).
CREATE TABLE Patient (
    PatientID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientNumber BIGINT NOT NULL,
    PatientGuid CHAR(36) NOT NULL,
    OrganisationID BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    Name VARCHAR(100) NULL,
    AltName VARCHAR(100) NULL,
    FirstName VARCHAR(100) NULL,
    AltFirstName VARCHAR(100) NULL,
    BirthName VARCHAR(100) NULL,
    Salutation VARCHAR(50) NULL,
    Title VARCHAR(50) NULL,
    NameAffix VARCHAR(50) NULL,
    Vorsatzwort VARCHAR(50) NULL,
    BirthDate VARCHAR(10) NULL,
    PlaceOfBirth VARCHAR(100) NULL,
    Gender TINYINT UNSIGNED NULL,
    Country VARCHAR(50) NULL,
    ZipCode VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    Street VARCHAR(100) NULL,
    Hausnummer VARCHAR(20) NULL,
    AnschriftZusatz VARCHAR(100) NULL,
    AddressCode VARCHAR(20) NULL,
    AltZipCode VARCHAR(20) NULL,
    AltCity VARCHAR(100) NULL,
    AltStreet VARCHAR(100) NULL,
    AltHausnummer VARCHAR(20) NULL,
    AltAddressCode VARCHAR(20) NULL,
    Postfach VARCHAR(20) NULL,
    PostfachZipCode VARCHAR(20) NULL,
    PostfachCity VARCHAR(100) NULL,
    PostfachWLC VARCHAR(10) NULL,
    EmailPrivate VARCHAR(200) NULL,
    EmailWork VARCHAR(200) NULL,
    FaxPrivate VARCHAR(50) NULL,
    FaxWork VARCHAR(50) NULL,
    Note TEXT NULL,
    Photo LONGBLOB NULL,
    DistanceToPractice INT NULL,
    PatientSince DATETIME NULL,
    LastSeen DATETIME NULL,
    NumberOfBirths INT NULL,
    NumberOfChildren INT NULL,
    NumberOfPregnancies INT NULL,
    DayOfDelivery DATETIME NULL,
    Pregnant BOOLEAN NULL,
    BeginOfCycle DATETIME NULL,
    VarianceInDays INT NULL,
    BloodPressureSystolic INT NULL,
    BloodPressureDiastolic INT NULL,
    Height INT NULL,
    Weight INT NULL,
    WaistMeasurement INT NULL,
    HipMeasurement INT NULL,
    Language INT NULL,
    Nationality INT NULL,
    EastWest INT NULL,
    SmokerStatus INT NULL,
    SmokingAnamnesis INT NULL,
    SmokerNote VARCHAR(500) NULL,
    SMSConfirmation BOOLEAN NULL,
    XRayNumber VARCHAR(50) NULL,
    VIP BOOLEAN NULL,
    HzVFAPState INT NULL,
    HzVFAPStateChecked DATETIME NULL,
    Color INT NULL,
    Tag VARCHAR(200) NULL,
    Deceased BOOLEAN NULL,
    PatientSignature BOOLEAN NULL,
    PrivateAccountingInformation VARCHAR(500) NULL,
    OBVINORParticipation BOOLEAN NULL,
    OBVINORParticipationChecked DATETIME NULL,
    HasChronicDisease BOOLEAN NULL,
    OrganDonorCard BOOLEAN NULL,
    PatientsProvision BOOLEAN NULL,
    IsDmpParticipant BOOLEAN NULL,
    DefaultPhoneType BIGINT NULL,
    DefaultPhoneID BIGINT NULL,
    IsRefund BOOLEAN NULL,
    SerumCreatinineLevel DOUBLE NULL,
    SerumCreatinineLevelUnit INT NULL,
    FiktiverPatient BOOLEAN NULL,
    Inactive BOOLEAN NULL,
    ImportDate DATETIME NULL,
    KEY IX_Patient_Name (OrganisationID, Name, FirstName)
);

-- External patient keys: every patient row the code reads carries ExternalPatientKey,
-- ExternalPatientKeyID and IsDefaultForXDTConnection (SetPatientData, sp_CreateExternalPatientKey
-- parameters).
CREATE TABLE ExternalPatientKey (
    ExternalPatientKeyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    ExternalPatientKey VARCHAR(100) NOT NULL,
    IsDefaultForXDTConnection BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_ExternalPatientKey_Patient (PatientID)
);

-- Insurance cards of a patient: get_patient_by_id returns them as its second result set and
-- find_patient filters on the card's membership id (InsuranceNo). Only the key columns, and
-- whether the card is shown (KVKSorter passes visible cards only, so a loaded patient without
-- it had no current card): the card's other fields come with the jobs that write cards.
CREATE TABLE KVK (
    KVKID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    MembershipID VARCHAR(20) NULL,
    Visible BOOLEAN NOT NULL DEFAULT TRUE,
    -- The card's columns as 103's DataAccessKvk.InsertKVK writes them (PM_InsertKvk, 091's
    -- Import service) and 029's KVK.SetKVKData reads them where they are there.
    CostCenterID BIGINT NULL,
    CardType SMALLINT NULL,
    HistoricalKVKNumber VARCHAR(20) NULL,
    KVName VARCHAR(100) NULL,
    OriginalKVName VARCHAR(100) NULL,
    Versichertenstatus VARCHAR(10) NULL,
    Statusergaenzung VARCHAR(10) NULL,
    IK VARCHAR(20) NULL,
    VKNR VARCHAR(10) NULL,
    WOP VARCHAR(10) NULL,
    WLC VARCHAR(10) NULL,
    ValidUntil DATETIME NULL,
    ValidFrom DATETIME NULL,
    LastRead DATETIME NULL,
    Quarter DATETIME NULL,
    ImportDate DATETIME NULL,
    IsApproved BOOLEAN NULL,
    ApprovalDate DATETIME NULL,
    ReaderApprovalNumber VARCHAR(50) NULL,
    IsIntercepted BOOLEAN NULL,
    InsuranceType INT NULL,
    InsurantType INT NULL,
    CDMVersion VARCHAR(20) NULL,
    BesPersonengruppe INT NULL,
    DmpKennzeichen INT NULL,
    HaseEB BOOLEAN NULL,
    Name VARCHAR(100) NULL,
    FirstName VARCHAR(100) NULL,
    Title VARCHAR(50) NULL,
    NameAffix VARCHAR(50) NULL,
    Vorsatzwort VARCHAR(50) NULL,
    DateOfBirth VARCHAR(10) NULL,
    Gender SMALLINT NULL,
    Street VARCHAR(100) NULL,
    Hausnummer VARCHAR(20) NULL,
    AnschriftZusatz VARCHAR(100) NULL,
    ZipCode VARCHAR(20) NULL,
    ZipCodeSubstitute VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    Country VARCHAR(50) NULL,
    Postfach VARCHAR(20) NULL,
    PostfachCity VARCHAR(100) NULL,
    PostfachWLC VARCHAR(10) NULL,
    PostfachZipCode VARCHAR(20) NULL,
    KEY IX_KVK_Patient (PatientID)
);

-- Contact data of a party (phones): UsrMan_GetContactDataByGroup, PM_SaveContactDataOfParty,
-- PM_DeleteContactDataOfParty (103/src/PatientManagement/DataAccessContactMechanism.cs).
CREATE TABLE ContactData (
    partyID BIGINT NOT NULL,
    contactMechanismID BIGINT NOT NULL,
    sequentialNumberForMultiple BIGINT NOT NULL,
    contactMechanismGroupingID BIGINT NULL,
    value VARCHAR(200) NULL,
    description VARCHAR(200) NULL,
    PRIMARY KEY (partyID, contactMechanismID, sequentialNumberForMultiple)
);

-- Fee exemptions of a patient per cost centre and quarter: PM_SetPatientExemption,
-- PM_GetExemptionsForPatientAndQuarter (103/src/PatientManagement/DataAccessExemptionMechanism.cs).
CREATE TABLE PatientExemption (
    patientID BIGINT NOT NULL,
    costCenterID BIGINT NOT NULL,
    exemptionCreateDate DATETIME NOT NULL,
    freeOfChargeUntilDate DATETIME NULL,
    feeExemptionUntilDate DATETIME NULL,
    hasFeeExemption BOOLEAN NULL,
    KEY IX_PatientExemption_Patient (patientID, costCenterID)
);

-- First name to gender matching, written on each new patient (PM_UpdateFirstNameGenderMatching).
CREATE TABLE FirstNameGender (
    firstName VARCHAR(100) NOT NULL PRIMARY KEY,
    gender INT NOT NULL
);

-- The security world the client loads at the login (038 World.InitWorld through the "Security"
-- service): organisations (Organisation(DataRow)), users (User(DataRow); Password is the MD5 hex
-- that the login sends as its token, Type -65536 a system administrator) and rights (name,
-- description). PartyID is the id the client's Party reads.
CREATE TABLE SecOrganisation (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Description VARCHAR(255) NULL,
    Token VARCHAR(50) NOT NULL,
    Street VARCHAR(100) NULL,
    Postcode VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    RootOID VARCHAR(100) NULL,
    DIMDIRootOID VARCHAR(100) NULL,
    LicenceKey VARCHAR(255) NULL,
    OrganisationType INT NOT NULL DEFAULT 0,
    Stamp VARCHAR(1000) NULL,
    TaxNumber VARCHAR(50) NULL,
    Code VARCHAR(50) NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE
);

CREATE TABLE SecUser (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NULL,
    Name VARCHAR(100) NOT NULL,
    Password VARCHAR(32) NOT NULL,
    Type INT NOT NULL DEFAULT 0,
    Token VARCHAR(50) NOT NULL,
    FirstName VARCHAR(100) NULL,
    LastName VARCHAR(100) NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE,
    RightsBitMap BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE SecRight (
    Name VARCHAR(100) NOT NULL PRIMARY KEY,
    Description VARCHAR(255) NULL
);

-- =======================================================================================
-- Forms, documentation, contracts, appointments and round robin (ServiceHost/Modules)
-- =======================================================================================

-- Round robin (Ringversuch, 103 RoundRobinData): the materials catalogue (C_RV_MATERIAL:
-- M_ID, MATERIAL_ID, Description, in a master file StammDatei_ID), the certificates an
-- analyte needs for a GOP (C_RV_ZERTIFIKAT: Z_ID, ANALYT_ID, Description, GOP) on the
-- materials they are given for (C_RV_ZERTIFIKAT_MATERIAL), and a cost center's certificates
-- (RVZertifikat: the columns RVZertifikate_Insert/_Update write; ZertifikatGueltigAb the day
-- it was entered).
CREATE TABLE C_RV_MATERIAL (
    M_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    MATERIAL_ID BIGINT NULL,
    Description VARCHAR(255) NULL,
    StammDatei_ID BIGINT NULL
);

CREATE TABLE C_RV_ZERTIFIKAT (
    Z_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ANALYT_ID VARCHAR(20) NULL,
    Description VARCHAR(255) NULL,
    GOP VARCHAR(20) NULL,
    StammDatei_ID BIGINT NULL
);

CREATE TABLE C_RV_ZERTIFIKAT_MATERIAL (
    Z_ID BIGINT NOT NULL,
    M_ID BIGINT NOT NULL,
    PRIMARY KEY (Z_ID, M_ID)
);

CREATE TABLE RVZertifikat (
    RVZertifikat_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterID BIGINT NOT NULL,
    Z_ID BIGINT NOT NULL,
    M_ID BIGINT NOT NULL,
    Typ INT NOT NULL DEFAULT 0,
    GeraeteTyp VARCHAR(100) NULL,
    Hersteller VARCHAR(100) NULL,
    ZertifikatNr VARCHAR(100) NULL,
    ZertifikatGueltigAb DATETIME NULL,
    KEY IX_RVZertifikat_CostCenter (CostCenterID, Z_ID, M_ID)
);

-- Emergency data (Notfalldaten, 103 EmDatabaseAccess): a patient's emergency record, its
-- signed versions and their entries (ContentType: which kind of row ContentID names), and the
-- medications, diagnoses/operations and incompatibilities that the entries point at (the
-- reader takes WhoDiagnosisCode as never NULL).
CREATE TABLE EM_EmergencyRecord (
    EM_EmergencyRecordID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    EgkAdmissionDate DATETIME NULL,
    EgkAdmissionPhysican VARCHAR(255) NULL,
    AttendingPhysicanID BIGINT NULL,
    AttendingPhysican LONGTEXT NULL,
    ContactToNotifyID BIGINT NULL,
    ContactToNotify LONGTEXT NULL,
    Comments LONGTEXT NULL,
    EgkRevocationDate DATETIME NULL,
    KEY IX_EM_EmergencyRecord_Patient (PatientID)
);

CREATE TABLE EM_EmergencyRecordVersion (
    EM_EmergencyRecordVersionID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    EM_EmergencyRecordID BIGINT NOT NULL,
    SignatureDateTime DATETIME NULL,
    SignaturePhysican VARCHAR(255) NULL,
    Version INT NOT NULL,
    EgkXmlFile LONGTEXT NULL,
    KEY IX_EM_EmergencyRecordVersion_Record (EM_EmergencyRecordID)
);

CREATE TABLE EM_EmergencyRecordEntry (
    EM_EmergencyRecordEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    EM_EmergencyRecordVersionID BIGINT NOT NULL,
    ContentID BIGINT NULL,
    ContentType TINYINT UNSIGNED NOT NULL DEFAULT 0,
    RawContent LONGTEXT NULL,
    KEY IX_EM_EmergencyRecordEntry_Version (EM_EmergencyRecordVersionID)
);

CREATE TABLE EM_EmergencyMedication (
    EM_EmergencyMedicationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    PharmaceuticalCentralNumber VARCHAR(20) NULL,
    PharmaceuticalData LONGTEXT NULL,
    EmergencyMedicationGroup INT NOT NULL DEFAULT 0,
    EmergencyMedicationDate VARCHAR(50) NULL,
    Sorting INT NULL,
    KEY IX_EM_EmergencyMedication_Patient (PatientID)
);

CREATE TABLE EM_EmergencyDiagnosisOps (
    EmergencyDiagnosisOpsId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    DiagnosisOpsGroup INT NOT NULL DEFAULT 0,
    DiagnosisOpsName VARCHAR(255) NULL,
    DiagnosisOpsDate VARCHAR(50) NULL,
    ExternalFinding BOOLEAN NULL,
    Sorting INT NULL,
    DiaOpsKey VARCHAR(50) NULL,
    DiaOpsName VARCHAR(255) NULL,
    FK6003 INT NULL,
    FK6004 INT NULL,
    IsDiagnosis BOOLEAN NOT NULL DEFAULT TRUE,
    KEY IX_EM_EmergencyDiagnosisOps_Patient (PatientID)
);

CREATE TABLE EM_Incompatibility (
    IncompatibilityId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    WhoDiagnosisCode VARCHAR(50) NOT NULL DEFAULT '',
    IncompatibilityName VARCHAR(255) NULL,
    MedicationName VARCHAR(255) NULL,
    MedicationPZN VARCHAR(20) NULL,
    Reaction LONGTEXT NULL,
    ExternalFinding BOOLEAN NULL,
    Sorting INT NULL,
    IsEmergency BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_EM_Incompatibility_Patient (PatientID)
);

-- ---------------------------------------------------------------------------------------
-- Patient record (Phr: ServiceHost/Modules/Phr over 103/src/Phr): entry types,
-- entries, the plain text detail, entry files and the diagnoses attached to an entry; and the
-- external devices' serial switcher configurations (ServiceHost/Modules/ExternalDevices over
-- 103/src/ExternalDevices/DataAccessSerialDevices.cs).
-- ---------------------------------------------------------------------------------------

-- Entry types (EntryTypeDataAccess: the columns of DBIdentifiers CN2*, IsDetailEditable,
-- SortNumber). SystemType is the SystemEntryType a program part looks its type up by.
CREATE TABLE EntryType (
    IdEntryType BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TypeShort VARCHAR(50) NULL,
    TypeLong VARCHAR(255) NULL,
    Description VARCHAR(1000) NULL,
    ColorArgb INT NOT NULL DEFAULT -1,
    IconUrl VARCHAR(255) NULL,
    IsCustomType BOOLEAN NOT NULL DEFAULT FALSE,
    SystemType SMALLINT NOT NULL DEFAULT 0,
    IsPrgImport BOOLEAN NOT NULL DEFAULT FALSE,
    IsDetailEditable BOOLEAN NOT NULL DEFAULT TRUE,
    SortNumber INT NULL,
    KEY (SystemType)
);

-- The program's own entry types (IsCustomType FALSE), one per system type that a job saves its
-- entries under or looks its type up by (GetEntryTypeBySystemEntryType and
-- GetPatientRecordEntryByIdEntryDetail of the client's modules and the server modules, e.g.
-- 039's Dauermedikation 161, 049's Dauerdiagnose of a Schein 156, 020's Leistung 483, 103's
-- Formular 326; the kinds 049's file import offers, Einwilligung 287, Import 419, Nachweis
-- 550, Patienteninformation 602). The practice adds its own types beside them (IsCustomType TRUE).
INSERT INTO EntryType (SystemType, TypeShort, TypeLong) VALUES
    (15, 'ALG', 'Allergie'), (33, 'T', 'Termin'), (36, 'AU', 'Arbeitsunfähigkeit'),
    (39, 'ARR', 'arriba-Beratung'), (64, 'ANH', 'Anhang'), (65, 'BES', 'Bescheinigung'),
    (84, 'BK', 'Behandlungskontakt'), (108, 'ABV', 'Abrechnungsdokumentation BVB/LHM-Verordnung'),
    (109, 'ABR', 'Abrechnungsdokumentation Röntgen'), (111, 'MR', 'Mahnrechnung'),
    (121, 'BVB', 'BVB/LHM-Verordnung'), (127, 'KZ', 'Kardiologische Zusammenfassung'),
    (155, 'ERZ', 'E-Rezept (Konnektor)'), (156, 'DD', 'Dauerdiagnose'),
    (161, 'DM', 'Dauermedikation'),
    (170, 'DMP', 'DMP-Dokumentation'), (180, 'D', 'Diagnose'),
    (272, 'EAB', 'eArztbrief (KV-Connect)'), (273, 'eAB', 'eArztbrief'), (277, 'eAU', 'eAU'),
    (280, 'eEAB', 'Empfangener eArztbrief'), (286, 'EB', 'Einweisungsbrief'),
    (287, 'EW', 'Einwilligung'),
    (290, 'NFD', 'Notfalldaten'), (326, 'FO', 'Formular'), (378, 'GNR', 'GNR-Meldung'),
    (385, 'HAV', 'Hausarztvertrag'), (387, 'HZV', 'HZV-Falltrennung'), (391, 'S3C', 'S3C-Vertrag'),
    (393, 'MF', 'Musterformular'), (403, 'KH', 'Krankenhauseinweisung'),
    (410, 'HYP', 'Hypertonie-Dokumentation'), (419, 'IM', 'Import'), (436, 'RE', 'Rechnung'),
    (455, 'KUH', 'Kinderuntersuchungsheft'), (468, 'LAB', 'Labor'), (471, 'LA', 'Laborauftrag'),
    (482, 'ARE', 'Altrechnung'), (483, 'LE', 'Leistung'), (486, 'LÜ', 'Leistungsübersicht'),
    (487, 'LL', 'Laborleistung'),
    (548, 'MP', 'Mutterpass'), (550, 'NW', 'Nachweis'), (557, 'N', 'Notiz'),
    (580, 'OPS', 'Operation (OPS)'),
    (590, 'TXT', 'Text'), (596, 'EFW', 'Easyform Wirksamkeit'), (597, 'EFZ', 'Easyform Ziele'),
    (598, 'EF', 'Easyform'), (602, 'PI', 'Patienteninformation'), (606, 'TN', 'Vertragsteilnahme'),
    (607, 'QU', 'Quittung'),
    (625, 'DSD', 'Diagnosesicherung (Dauerdiagnose)'),
    (647, 'AB', 'Arztbrief'), (656, 'PGQ', 'Praxisgebührquittung'),
    (657, 'PGN', 'Praxisgebührquittung Notfall'), (661, 'REZ', 'Rezept'), (681, 'PR', 'Privatrechnung'),
    (728, 'ÜW', 'Überweisung'), (768, 'EK', 'Einkauf'),
    (795, 'DS', 'Diagnosesicherung'), (839, 'IMP', 'Impfung'), (875, 'ET', 'Eintragstext'),
    (885, 'WD', 'Wunddokumentation'), (889, 'RB', 'Röntgenbuch');

-- Entries of a patient's record (PatientRecordEntryDataAccess: sp_InsertPatientRecordEntry,
-- sp_UpdatePatientRecordEntry parameters; GetPatientRecordEntryData reads them back).
-- IdEntryDetail is the row of the entry type's detail table (SimpleTextEntryDetail for types
-- without their own).
CREATE TABLE PatientRecordEntry (
    IdEntry BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    IdEntryType BIGINT NOT NULL,
    IdEntryDetail BIGINT NOT NULL,
    IsPrivateEntry BOOLEAN NOT NULL DEFAULT FALSE,
    IdUserInserted BIGINT NULL,
    UserUpdated BIGINT NULL,
    TimeInserted DATETIME NOT NULL,
    TimeUpdated DATETIME NULL,
    DetailTextShort VARCHAR(1000) NULL,
    DetailTextLong LONGTEXT NULL,
    ColorMarker INT NULL,
    ThirdPartyId VARCHAR(100) NULL,
    ThirdPartyIdPxs VARCHAR(100) NULL,
    IsImportedFromPrg BOOLEAN NOT NULL DEFAULT FALSE,
    ExportStatusToPrg INT NOT NULL DEFAULT 0,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    AbrechnungsArt TINYINT UNSIGNED NOT NULL DEFAULT 0,
    `ReadOnly` BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientID),
    KEY (IdEntryType, IdEntryDetail)
);

-- The plain text detail (sp_*SimpleTextEntryDetail*): the text and an optional image.
CREATE TABLE SimpleTextEntryDetail (
    IdEntryDetail BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Text LONGTEXT NULL,
    DataBin LONGBLOB NULL
);

-- Files of an entry (sp_GetEntryFilesByIdEntry reads them): a path in the file archive
-- (FileUrl) or the contents (FileBlob), with a thumbnail.
CREATE TABLE PatientRecordEntryFile (
    IdEntryFile BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdPatientRecordEntry BIGINT NOT NULL,
    FileUrl VARCHAR(1000) NULL,
    FileDescription VARCHAR(1000) NULL,
    FileName VARCHAR(255) NULL,
    FileType VARCHAR(50) NULL,
    IsRead BOOLEAN NOT NULL DEFAULT FALSE,
    ImgThumb LONGBLOB NULL,
    FileBlob LONGBLOB NULL,
    KEY (IdPatientRecordEntry)
);

-- The Schein diagnoses attached to an entry (SaveAttachedDiagnosis, FillAttachedScheinDiagnoses).
CREATE TABLE PatientRecordHasScheinDiagnosis (
    IdPatientRecordEntry BIGINT NOT NULL,
    IdScheinDiagnosis BIGINT NOT NULL,
    PRIMARY KEY (IdPatientRecordEntry, IdScheinDiagnosis)
);

-- Serial switcher configurations (exdev_*; the columns GetConfigFromDataReader reads).
CREATE TABLE ExDevSerialConfig (
    DeviceId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(255) NULL,
    ComPort VARCHAR(50) NULL,
    Baudrate INT NOT NULL DEFAULT 9600,
    ParityValue INT NOT NULL DEFAULT 0,
    DataBits INT NOT NULL DEFAULT 8,
    StopBits INT NOT NULL DEFAULT 1,
    ActivatedSwitches INT NOT NULL DEFAULT 0,
    SwitchesInverted BOOLEAN NOT NULL DEFAULT FALSE
);

-- ---------------------------------------------------------------------------------------
-- Accounting (104's services over 103 Dal.Accounting): practice fees and private invoices.
-- ---------------------------------------------------------------------------------------

-- A practice fee (Praxisgebühr) of a patient, optionally on a Schein (PracticeFeeParams).
CREATE TABLE Praxisgebuehr (
    practice_fee_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    patient_id BIGINT NOT NULL,
    create_date DATETIME NOT NULL,
    changed_date DATETIME NULL,
    is_precaution_immunization BOOLEAN NOT NULL DEFAULT FALSE,
    is_paid BOOLEAN NOT NULL DEFAULT FALSE,
    paid_sum DECIMAL(10,2) NULL,
    paid_date DATETIME NULL,
    paid_type INT NULL,
    is_receipt_printed BOOLEAN NULL,
    receipt_print_date DATETIME NULL,
    payment_demand_print_date DATETIME NULL,
    is_postage_payable BOOLEAN NULL,
    schein_id BIGINT NULL,
    pseudo_ziffer VARCHAR(20) NULL,
    KEY (patient_id),
    KEY (schein_id)
);

-- The services (Leistung) a practice fee is linked to.
CREATE TABLE PraxisgebuehrLeistung (
    practice_fee_id BIGINT NOT NULL,
    leistung_id BIGINT NOT NULL,
    PRIMARY KEY (practice_fee_id, leistung_id),
    KEY (leistung_id)
);

-- A private (GOÄ) invoice (DataAccessPrivateLiquidation SetInvoiceData/GetInvoiceData).
CREATE TABLE Invoice (
    InvoiceID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    InvoiceNr VARCHAR(50) NULL,
    InvoiceDate DATETIME NULL,
    InvoiceTitle VARCHAR(255) NULL,
    CostCenterID BIGINT NULL,
    PatientID BIGINT NULL,
    ScheinId BIGINT NULL,
    BankAccountId BIGINT NULL,
    State INT NOT NULL DEFAULT 0,
    StateChanged DATETIME NULL,
    Type INT NOT NULL DEFAULT 0,
    ReceiverAddress TEXT NULL,
    Header TEXT NULL,
    Salutation VARCHAR(255) NULL,
    StartText TEXT NULL,
    DueText TEXT NULL,
    EndText TEXT NULL,
    Greetings TEXT NULL,
    Footer TEXT NULL,
    DunningStateID BIGINT NULL,
    DunningDate DATETIME NULL,
    Charges DOUBLE NULL,
    PrintDate DATETIME NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientID)
);

-- A position of an invoice (SetInvoicePositionData/GetInvoicePositionData); Amount is the base
-- amount of one unit.
CREATE TABLE InvoicePosition (
    InvPositionID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    InvoiceID BIGINT NOT NULL,
    ScheinID BIGINT NULL,
    LeistungID BIGINT NULL,
    VergabeDatum DATETIME NULL,
    Ziffer VARCHAR(20) NULL,
    ZifferKurzText VARCHAR(255) NULL,
    ZifferLangText TEXT NULL,
    InvoiceText TEXT NULL,
    Quantity INT NOT NULL DEFAULT 1,
    Amount DOUBLE NOT NULL DEFAULT 0,
    Steigerungsfaktor DOUBLE NULL,
    SpecialCosts DOUBLE NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (InvoiceID)
);

-- ---------------------------------------------------------------------------------------
-- Medication, remedies, aids, Sdkv (the server modules in ServiceHost/Modules).
-- ---------------------------------------------------------------------------------------

-- A patient's continuous medication (103 MedicationDatabaseAccess: the parameters of
-- sp_InsertContinuousMedication / sp_UpdateContinuousMedicationByID, FillContinuousMedication's
-- columns; PharmaceuticalData is the drug as XML, UserID the prescribing user).
CREATE TABLE ContinuousMedication (
    ContinuousMedicationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    PharmaceuticalCentralNumber VARCHAR(20) NULL,
    PharmaceuticalData LONGTEXT NULL,
    Notice TEXT NULL,
    UserID BIGINT NULL,
    Amount VARCHAR(255) NULL,
    Directions VARCHAR(1000) NULL,
    IsEmergencyInfo BOOLEAN NOT NULL DEFAULT FALSE,
    IntakeStart DATETIME NOT NULL,
    IntakeEnd DATETIME NULL,
    IntakeState TINYINT UNSIGNED NOT NULL DEFAULT 0,
    Reason VARCHAR(1000) NULL,
    IsSelfMedication BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientID)
);

-- A user's medication categories (a tree by parent id) and their entries (entrydata: the
-- entry as XML, a PharmaceuticalOccurence for entry type 0).
CREATE TABLE MedicationCategory (
    medicationcategoryid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    parentmedicationcategoryid BIGINT NULL,
    categoryname VARCHAR(255) NOT NULL,
    userid BIGINT NOT NULL,
    KEY (userid)
);

CREATE TABLE MedicationCategoryEntry (
    medicationcategoryentryid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    medicationcategoryid BIGINT NOT NULL,
    entrytype TINYINT UNSIGNED NOT NULL DEFAULT 0,
    entrydata LONGTEXT NULL,
    FOREIGN KEY (medicationcategoryid) REFERENCES MedicationCategory (medicationcategoryid)
);

-- The remedy catalogues (Heilmittel: sdhm, sdhma, sdhmbv, SDICD, HMPreise, the HzV catalogues
-- by their type): one XML document a type and valid-from date, with its version.
CREATE TABLE RemedyCatalog (
    Type VARCHAR(50) NOT NULL,
    ValidFrom DATE NOT NULL,
    Version VARCHAR(50) NULL,
    Content LONGTEXT NOT NULL,
    PRIMARY KEY (Type, ValidFrom)
);

-- The practice's own remedy prices (OwnPriceForHeilmittel).
CREATE TABLE RemedyOwnPrice (
    RemedyPriceID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RemedyPositionNumber VARCHAR(20) NOT NULL,
    HoechstpreisInCent INT NOT NULL,
    Gueltig_ab DATETIME NOT NULL,
    DoNotDelete BOOLEAN NOT NULL DEFAULT FALSE
);

-- The SDKV catalogue (Sdkv: 103/src/Sdkv/DataAccessSdkv.cs): one catalogue (KVX0) a KV region
-- (main region, two digits) and quarter (its first day), with the region's flags, and its
-- entries by kind: PseudoGnr (Code, Description), Ktab (Code), ScheinSubGroup (Code, Code2 the
-- accounting area), 4123, 4124, 4125, DataPackage, Mfr (Code the value, for a KtGroup and Ktab)
-- and AllowedKtab (Code, for a KtGroup, Mfr and ScheinType).
CREATE TABLE SdkvCatalog (
    KVX0_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    KV VARCHAR(2) NOT NULL,
    Quarter DATE NOT NULL,
    TimeStampRequired BOOLEAN NOT NULL DEFAULT FALSE,
    DkmBmae VARCHAR(2) NOT NULL DEFAULT '0',
    DkmEgo VARCHAR(2) NOT NULL DEFAULT '0',
    DelNutMed INT NOT NULL DEFAULT 0,
    -- Pseudo fee numbers are used where both BMAE flags of DelNutMed are set (3).
    UsePseudoGnr BOOLEAN AS (DelNutMed = 3) VIRTUAL,
    UNIQUE KEY (KV, Quarter)
);

CREATE TABLE SdkvEntry (
    KVX0_ID BIGINT NOT NULL,
    Kind VARCHAR(20) NOT NULL,
    KtGroup VARCHAR(10) NULL,
    Ktab VARCHAR(5) NULL,
    Mfr VARCHAR(2) NULL,
    ScheinType VARCHAR(4) NULL,
    Code VARCHAR(20) NOT NULL,
    Code2 VARCHAR(20) NULL,
    Description VARCHAR(255) NULL,
    KEY (KVX0_ID, Kind),
    FOREIGN KEY (KVX0_ID) REFERENCES SdkvCatalog (KVX0_ID)
);

-- KV sub-regions (Ukv) and the main region (Okv) each belongs to, over a time; a main region
-- stands as its own sub-region too.
CREATE TABLE UKV2OKV (
    Ukv BIGINT NOT NULL,
    Description_Ukv VARCHAR(100) NOT NULL,
    Okv BIGINT NOT NULL,
    Description_Okv VARCHAR(100) NOT NULL,
    ValidFrom DATE NOT NULL,
    ValidTo DATE NULL,
    PRIMARY KEY (Ukv, ValidFrom)
);

-- The 17 KV areas (main regions, each its own sub-region): the first two digits of a BSNR name
-- one (069's cost center page checks a BSNR against them and shows the area's name, 053
-- BSNRValidator). Nothing in the program imports them; a practice adds its sub-regions.
INSERT INTO UKV2OKV (Ukv, Description_Ukv, Okv, Description_Okv, ValidFrom) VALUES
    (1, 'Schleswig-Holstein', 1, 'Schleswig-Holstein', '2000-01-01'),
    (2, 'Hamburg', 2, 'Hamburg', '2000-01-01'),
    (3, 'Bremen', 3, 'Bremen', '2000-01-01'),
    (17, 'Niedersachsen', 17, 'Niedersachsen', '2000-01-01'),
    (20, 'Westfalen-Lippe', 20, 'Westfalen-Lippe', '2000-01-01'),
    (38, 'Nordrhein', 38, 'Nordrhein', '2000-01-01'),
    (46, 'Hessen', 46, 'Hessen', '2000-01-01'),
    (51, 'Rheinland-Pfalz', 51, 'Rheinland-Pfalz', '2000-01-01'),
    (52, 'Baden-Württemberg', 52, 'Baden-Württemberg', '2000-01-01'),
    (71, 'Bayern', 71, 'Bayern', '2000-01-01'),
    (72, 'Berlin', 72, 'Berlin', '2000-01-01'),
    (73, 'Saarland', 73, 'Saarland', '2000-01-01'),
    (78, 'Mecklenburg-Vorpommern', 78, 'Mecklenburg-Vorpommern', '2000-01-01'),
    (83, 'Brandenburg', 83, 'Brandenburg', '2000-01-01'),
    (88, 'Sachsen-Anhalt', 88, 'Sachsen-Anhalt', '2000-01-01'),
    (93, 'Thüringen', 93, 'Thüringen', '2000-01-01'),
    (98, 'Sachsen', 98, 'Sachsen', '2000-01-01');

-- The aids directory (AidService): groups, locations (where an aid is used), subgroups (of a
-- group, at a location), product types (of a subgroup) and products (of a type); ids are GUIDs.
CREATE TABLE AidGroup (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL
);

CREATE TABLE AidLocation (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL
);

CREATE TABLE AidSubGroup (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    GroupId CHAR(36) NOT NULL,
    LocationId CHAR(36) NULL,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL,
    FOREIGN KEY (GroupId) REFERENCES AidGroup (Id),
    FOREIGN KEY (LocationId) REFERENCES AidLocation (Id)
);

CREATE TABLE AidProductType (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    SubGroupId CHAR(36) NOT NULL,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL,
    FOREIGN KEY (SubGroupId) REFERENCES AidSubGroup (Id)
);

CREATE TABLE AidProduct (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    TypeId CHAR(36) NOT NULL,
    Number INT NOT NULL,
    ConsecutiveNumber INT NOT NULL DEFAULT 0,
    Name VARCHAR(255) NOT NULL,
    Manufacturer VARCHAR(255) NULL,
    FOREIGN KEY (TypeId) REFERENCES AidProductType (Id)
);

-- =======================================================================================
-- Scheine, diagnoses, OPS and the other services of the server modules in
-- ServiceHost/Modules (ScheinManagement, Diagnoses, Ops, ...).
-- =======================================================================================

-- A patient's Schein (treatment case): the columns ScheinDataAccess.GetScheinParameter writes
-- and SetScheinParameter reads (103/src/ScheinManagement/ScheinDataAccess.cs:118, :443).
CREATE TABLE Schein (
    ScheinId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheinDetailId BIGINT NULL,
    FK4101 INT NULL,
    FK4106 INT NULL,
    FK4121 INT NULL,
    FK4122 INT NULL,
    FK4123 INT NULL,
    FK4124 VARCHAR(100) NULL,
    FK4202 BOOLEAN NULL,
    FK4239 INT NULL,
    ScheinType INT NOT NULL,
    Abgerechnet BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungDatum DATETIME NULL,
    AbrechnungFehlerLevel INT NULL,
    AbrechnungFehlerText TEXT NULL,
    Geblockt BOOLEAN NULL,
    BlockDatum DATETIME NULL,
    Komplett BOOLEAN NULL,
    deleted BOOLEAN NOT NULL DEFAULT FALSE,
    DiagnoseFehler BOOLEAN NULL,
    DiagnoseFehlerText TEXT NULL,
    LeistungFehler BOOLEAN NULL,
    LeistungFehlerText TEXT NULL,
    KvkFehler BOOLEAN NULL,
    Zurueckgestellt BOOLEAN NULL,
    PlzValide BOOLEAN NULL,
    KvkId BIGINT NULL,
    PatientId BIGINT NOT NULL,
    PraxisId BIGINT NULL,
    CreationDate DATETIME NULL,
    ScheinFehler BOOLEAN NULL,
    PrintSkt BOOLEAN NULL,
    Recoverable BOOLEAN NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL,
    VaendGCompliant BOOLEAN NULL,
    VermittlungsArt4103 INT NULL,
    InfoVermittlungsArt4105 VARCHAR(255) NULL,
    VermittlungsCode4114 VARCHAR(100) NULL,
    DatumKontaktAufnahmeZALVINIA4115 DATETIME NULL,
    KEY IX_Schein_Patient (PatientId)
);

-- The type-specific part of a Schein (ambulant, referral, in-patient, emergency, private,
-- IGeL, BG), one row a Schein: the detail columns GetScheinParameter writes and
-- SetScheinDetailParameter reads (ScheinDataAccess.cs:514).
CREATE TABLE ScheinDetail (
    ScheinDetailId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheinType INT NOT NULL,
    FK4102 DATETIME NULL, FK4125Von DATETIME NULL, FK4125Bis DATETIME NULL, FK4126 VARCHAR(255) NULL,
    FK4204 BOOLEAN NULL, FK4205 TEXT NULL, FK4207 TEXT NULL, FK4208 TEXT NULL, FK4209 TEXT NULL,
    FK4217 VARCHAR(50) NULL, FK4218 VARCHAR(50) NULL, FK4219 VARCHAR(255) NULL, FK4220 VARCHAR(255) NULL,
    FK4221 INT NULL, FK4222 INT NULL, FK4223 INT NULL, FK4225 VARCHAR(50) NULL, FK4226 VARCHAR(50) NULL,
    FK4229 VARCHAR(50) NULL, FK4233 LONGTEXT NULL, FK4234 BOOLEAN NULL, FK4235 LONGTEXT NULL,
    FK4236 BOOLEAN NULL, FK4241 VARCHAR(50) NULL, FK4242 VARCHAR(50) NULL, FK4243 VARCHAR(255) NULL,
    FK4248 VARCHAR(50) NULL, FK4249 VARCHAR(50) NULL,
    Vertragsart INT NULL, SteigerungsfaktorAerztlich DOUBLE NULL, SteigerungsfaktorTechnisch DOUBLE NULL,
    SteigerungsfaktorLabor DOUBLE NULL, Ostabschlag BOOLEAN NULL, MwstSatz DOUBLE NULL,
    Textkennzeichen INT NULL, AbzugKennzeichen INT NULL, AufnahmeDatum DATETIME NULL,
    EntlassungsDatum DATETIME NULL, Aufenthaltstage INT NULL, Klasse INT NULL, Abrechnung INT NULL,
    InsuranceHolderId BIGINT NULL, CareProviderId BIGINT NULL, PostponedDate DATETIME NULL,
    AccountingInformation TEXT NULL, LaboratoryAccounting BOOLEAN NULL,
    AbrechnungsArt INT NULL, BehandlungsArt INT NULL, EmployerId BIGINT NULL, BG_ID BIGINT NULL,
    EmployedSince DATE NULL, EmployedAs VARCHAR(255) NULL, Nationality VARCHAR(100) NULL,
    DayOfAccident DATETIME NULL, TimeOfAccident DATETIME NULL, DayArrivedOn DATETIME NULL,
    TimeArrivedOn DATETIME NULL, StartWorkingTime DATETIME NULL, StopWorkingTime DATETIME NULL,
    PlaceOfAccident VARCHAR(255) NULL, StaffAccident BOOLEAN NULL, ReferenceNumber VARCHAR(100) NULL
);

-- The insurance holder named on a Schein, one a Schein (create_insurance_holder,
-- get_insurance_holder; ScheinDataAccess.cs:1714).
CREATE TABLE InsuranceHolder (
    InsuranceHolderId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheinId BIGINT NOT NULL UNIQUE,
    Name VARCHAR(100) NULL,
    FirstName VARCHAR(100) NULL,
    Title VARCHAR(50) NULL,
    NameAffix VARCHAR(50) NULL,
    BirthDate VARCHAR(20) NULL,
    Address VARCHAR(255) NULL,
    City VARCHAR(100) NULL,
    ZipCode VARCHAR(20) NULL
);

-- Variant invoice recipients of a patient or a Schein (ScheinDataAccess.cs:1809-1955).
CREATE TABLE SM_VariantInvoiceRecipient (
    SM_VariantInvoiceRecipientID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Salutation VARCHAR(50) NULL,
    Title VARCHAR(50) NULL,
    Affix VARCHAR(50) NULL,
    Name VARCHAR(100) NULL,
    FirstName VARCHAR(100) NULL,
    Street VARCHAR(255) NULL,
    ZIP VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    PatientID BIGINT NULL,
    ScheinID BIGINT NULL,
    `Usage` TINYINT UNSIGNED NOT NULL DEFAULT 0
);

-- A Schein row as ScheinDataAccess reads it (through 103's DataReaderHelper, which reads no
-- NULL where the code gives no default): such a column comes as 0, false, '' or the smallest
-- date (DateTime.MinValue) where the row holds none.
CREATE VIEW ScheinRow AS SELECT s.ScheinId, s.ScheinDetailId, s.ScheinType,
    COALESCE(s.FK4101, 0) AS FK4101, COALESCE(s.FK4106, 0) AS FK4106, COALESCE(s.FK4121, 0) AS FK4121,
    COALESCE(s.FK4122, 0) AS FK4122, COALESCE(s.FK4123, 0) AS FK4123, COALESCE(s.FK4124, '') AS FK4124,
    COALESCE(s.FK4202, FALSE) AS FK4202, COALESCE(s.FK4239, 0) AS FK4239, s.Abgerechnet,
    COALESCE(s.AbrechnungDatum, CAST('0001-01-01' AS DATETIME)) AS AbrechnungDatum,
    COALESCE(s.AbrechnungFehlerLevel, 0) AS AbrechnungFehlerLevel, COALESCE(s.AbrechnungFehlerText, '') AS AbrechnungFehlerText,
    COALESCE(s.Geblockt, FALSE) AS Geblockt, COALESCE(s.BlockDatum, CAST('0001-01-01' AS DATETIME)) AS BlockDatum,
    COALESCE(s.Komplett, FALSE) AS Komplett, s.deleted, COALESCE(s.DiagnoseFehler, FALSE) AS DiagnoseFehler,
    COALESCE(s.DiagnoseFehlerText, '') AS DiagnoseFehlerText, COALESCE(s.LeistungFehler, FALSE) AS LeistungFehler, COALESCE(s.LeistungFehlerText, '') AS LeistungFehlerText,
    COALESCE(s.KvkFehler, FALSE) AS KvkFehler, COALESCE(s.Zurueckgestellt, FALSE) AS Zurueckgestellt,
    COALESCE(s.PlzValide, FALSE) AS PlzValide, COALESCE(s.KvkId, 0) AS KvkId, s.PatientId, s.PraxisId,
    s.CreationDate, s.ScheinFehler, s.PrintSkt, COALESCE(s.Recoverable, FALSE) AS Recoverable,
    s.ValidFrom, s.ValidUntil, s.VaendGCompliant, s.VermittlungsArt4103, COALESCE(s.InfoVermittlungsArt4105, '') AS InfoVermittlungsArt4105,
    COALESCE(s.VermittlungsCode4114, '') AS VermittlungsCode4114, COALESCE(s.DatumKontaktAufnahmeZALVINIA4115, CAST('0001-01-01' AS DATETIME)) AS DatumKontaktAufnahmeZALVINIA4115
    FROM Schein s;

-- A detail row as SetScheinDetailParameter reads it, under the id name of each type; NULLs as
-- in ScheinRow, but the validity period (FK4125Von/Bis), which 103 reads as an optional date.
CREATE VIEW ScheinDetailRow AS SELECT
    d.ScheinDetailId, d.ScheinType, COALESCE(d.FK4102, CAST('0001-01-01' AS DATETIME)) AS FK4102,
    d.FK4125Von, d.FK4125Bis,
    COALESCE(d.FK4126, '') AS FK4126, COALESCE(d.FK4204, FALSE) AS FK4204,
    COALESCE(d.FK4205, '') AS FK4205, COALESCE(d.FK4207, '') AS FK4207,
    COALESCE(d.FK4208, '') AS FK4208, COALESCE(d.FK4209, '') AS FK4209,
    COALESCE(d.FK4217, '') AS FK4217, COALESCE(d.FK4218, '') AS FK4218,
    COALESCE(d.FK4219, '') AS FK4219, COALESCE(d.FK4220, '') AS FK4220,
    COALESCE(d.FK4221, 0) AS FK4221, d.FK4222, d.FK4223, COALESCE(d.FK4225, '') AS FK4225,
    COALESCE(d.FK4226, '') AS FK4226, COALESCE(d.FK4229, '') AS FK4229,
    COALESCE(d.FK4233, '') AS FK4233, COALESCE(d.FK4234, FALSE) AS FK4234,
    COALESCE(d.FK4235, '') AS FK4235, COALESCE(d.FK4236, FALSE) AS FK4236,
    COALESCE(d.FK4241, '') AS FK4241, COALESCE(d.FK4242, '') AS FK4242,
    COALESCE(d.FK4243, '') AS FK4243, COALESCE(d.FK4248, '') AS FK4248,
    COALESCE(d.FK4249, '') AS FK4249, COALESCE(d.Vertragsart, 0) AS Vertragsart,
    d.SteigerungsfaktorAerztlich, d.SteigerungsfaktorTechnisch, d.SteigerungsfaktorLabor,
    d.Ostabschlag, d.MwstSatz, d.Textkennzeichen, d.AbzugKennzeichen,
    COALESCE(d.AufnahmeDatum, CAST('0001-01-01' AS DATETIME)) AS AufnahmeDatum,
    COALESCE(d.EntlassungsDatum, CAST('0001-01-01' AS DATETIME)) AS EntlassungsDatum,
    d.Aufenthaltstage, d.Klasse, COALESCE(d.Abrechnung, 0) AS Abrechnung, d.InsuranceHolderId,
    d.CareProviderId, COALESCE(d.PostponedDate, CAST('0001-01-01' AS DATETIME)) AS PostponedDate,
    COALESCE(d.AccountingInformation, '') AS AccountingInformation, d.LaboratoryAccounting,
    COALESCE(d.AbrechnungsArt, 0) AS AbrechnungsArt,
    COALESCE(d.BehandlungsArt, 0) AS BehandlungsArt, d.EmployerId, d.BG_ID,
    COALESCE(d.EmployedSince, CAST('0001-01-01' AS DATETIME)) AS EmployedSince,
    COALESCE(d.EmployedAs, '') AS EmployedAs, COALESCE(d.Nationality, '') AS Nationality,
    COALESCE(d.DayOfAccident, CAST('0001-01-01' AS DATETIME)) AS DayOfAccident,
    COALESCE(d.TimeOfAccident, CAST('0001-01-01' AS DATETIME)) AS TimeOfAccident,
    COALESCE(d.DayArrivedOn, CAST('0001-01-01' AS DATETIME)) AS DayArrivedOn,
    COALESCE(d.TimeArrivedOn, CAST('0001-01-01' AS DATETIME)) AS TimeArrivedOn,
    COALESCE(d.StartWorkingTime, CAST('0001-01-01' AS DATETIME)) AS StartWorkingTime,
    COALESCE(d.StopWorkingTime, CAST('0001-01-01' AS DATETIME)) AS StopWorkingTime,
    COALESCE(d.PlaceOfAccident, '') AS PlaceOfAccident, d.StaffAccident,
    COALESCE(d.ReferenceNumber, '') AS ReferenceNumber, d.ScheinDetailId AS AmbulanteBehandlungId,
    d.ScheinDetailId AS UeberweisungId, d.ScheinDetailId AS BelegaerztlicheBehandlungId,
    d.ScheinDetailId AS NotfallScheinId, d.ScheinDetailId AS PrivatScheinId,
    d.ScheinDetailId AS IGELScheinId, d.ScheinDetailId AS BGScheinId
    FROM ScheinDetail d;

-- The OPS catalogue: chapters, groups and the codes of a group, a code of the fourth level
-- under its parent (103/src/Ops: OpsChapterData, OpsGroupData, OpsData).
CREATE TABLE OpsChapter (
    chapter_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    chapter_name VARCHAR(255) NULL,
    chapter_number VARCHAR(20) NULL
);

CREATE TABLE OpsGroup (
    group_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    chapter_id BIGINT NOT NULL,
    group_key VARCHAR(50) NULL,
    official BOOLEAN NOT NULL DEFAULT FALSE,
    advice TEXT NULL,
    inclusive TEXT NULL,
    exclusive TEXT NULL,
    table_entry TEXT NULL
);

CREATE TABLE OpsCode (
    ops_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    group_id BIGINT NOT NULL,
    parent_ops_id BIGINT NULL,
    ops_key VARCHAR(20) NOT NULL,
    ops_name VARCHAR(1000) NULL,
    ops_level INT NOT NULL,
    official BOOLEAN NOT NULL DEFAULT FALSE,
    advice TEXT NULL,
    inclusive TEXT NULL,
    exclusive TEXT NULL,
    table_entry TEXT NULL,
    side_localization BOOLEAN NOT NULL DEFAULT FALSE,
    subdivision_characteristic BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_OpsCode_Key (ops_key)
);

-- A code row as OpsData.GetOpsByData reads it: its texts through 103's DataReaderHelper,
-- which reads no NULL, so a text the catalogue leaves out comes empty.
CREATE VIEW OpsCodeRow AS SELECT o.ops_id, o.group_id, o.parent_ops_id, o.ops_key,
    COALESCE(o.ops_name, '') AS ops_name, o.ops_level, o.official, COALESCE(o.advice, '') AS advice,
    COALESCE(o.inclusive, '') AS inclusive, COALESCE(o.exclusive, '') AS exclusive,
    COALESCE(o.table_entry, '') AS table_entry, o.side_localization, o.subdivision_characteristic
    FROM OpsCode o;

-- Laboratories of an organisation, their cooperation with the cost centers (customer number)
-- and the test idents a laboratory reports (103/src/Lab/LabDataAccess.cs: SetLabDataAttributes,
-- SetCoopDataAttributes, LoadLaboratoryTestIdents).
CREATE TABLE Lab_Laboratory (
    LabID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    LabType BIGINT NOT NULL,
    Name VARCHAR(255) NOT NULL DEFAULT '',
    ShortKey VARCHAR(50) NOT NULL DEFAULT '',
    Street VARCHAR(255) NOT NULL DEFAULT '',
    HouseNumber VARCHAR(20) NOT NULL DEFAULT '',
    PostalCode VARCHAR(20) NOT NULL DEFAULT '',
    City VARCHAR(100) NOT NULL DEFAULT '',
    Phone VARCHAR(50) NULL,
    Fax VARCHAR(50) NULL,
    EMail VARCHAR(255) NULL,
    LdtDirectory VARCHAR(500) NULL,
    CurrentDirectory VARCHAR(500) NULL,
    TolerateLDTErrors BOOLEAN NOT NULL DEFAULT FALSE,
    DontAddEBMCyphers BOOLEAN NOT NULL DEFAULT FALSE,
    Internal BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE Lab_LabCostCenterCooperation (
    LabCostCenterCooperationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LabID BIGINT NOT NULL,
    CostCenterID BIGINT NOT NULL,
    AreCooperating BOOLEAN NOT NULL DEFAULT FALSE,
    CustomerNo VARCHAR(50) NOT NULL DEFAULT ''
);

CREATE TABLE Lab_LaboratoryTestIdent (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LabId BIGINT NOT NULL,
    TestIdent VARCHAR(50) NULL,
    Testdescription VARCHAR(255) NULL,
    UnitOfMeasure VARCHAR(50) NULL,
    ReferenceRangeLowerBound VARCHAR(50) NULL,
    ReferenceRangeUpperBound VARCHAR(50) NULL
);

-- The ICD catalogue (Diagnoses, ServiceHost/Modules/Diagnoses/DiagnosesService over
-- 103/src/Diagnoses): sections, their groups and the codes of a group (IcdSectionData,
-- IcdGroupData, DiagnosisData), each code's thesaurus texts with their physician groups, and the
-- users' shortcuts to a code or an OPS (ShortcutData).
CREATE TABLE IcdSection (
    section_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    fk6110 VARCHAR(20) NULL,
    fk6111 VARCHAR(20) NULL,
    fk6112 VARCHAR(500) NULL,
    date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IcdGroup (
    group_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    section_id BIGINT NOT NULL,
    fk6113 VARCHAR(20) NULL,
    fk6114 VARCHAR(20) NULL,
    fk6115 VARCHAR(500) NULL,
    date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IcdDiagnosis (
    diagnosis_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    group_id BIGINT NOT NULL,
    fk6001 VARCHAR(20) NOT NULL,
    fk6100 VARCHAR(500) NULL,
    fk6103 VARCHAR(500) NULL,
    fk6126 VARCHAR(50) NULL,
    fk6127 VARCHAR(50) NULL,
    fk6128 VARCHAR(50) NULL,
    fk6129 VARCHAR(50) NULL,
    fk6130 VARCHAR(50) NULL,
    fk6131 VARCHAR(50) NULL,
    fk6132 VARCHAR(50) NULL,
    fk6133 VARCHAR(50) NULL,
    accountable_diagnosis BOOLEAN NOT NULL DEFAULT FALSE,
    inappropriateaspermanent BOOLEAN NOT NULL DEFAULT FALSE,
    AmbulantCodingConventions TEXT NULL,
    EncodingGuideChapters VARCHAR(500) NULL,
    date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY IX_IcdDiagnosis_Code (fk6001),
    KEY IX_IcdDiagnosis_Group (group_id)
);

-- A code as 103's readers read it: its texts through DataReaderHelper, which reads no NULL
-- where no default is given, so a text the catalogue leaves out comes empty.
CREATE VIEW IcdDiagnosisRow AS SELECT d.diagnosis_id, d.group_id, d.fk6001,
    COALESCE(d.fk6100, '') AS fk6100, COALESCE(d.fk6103, '') AS fk6103,
    COALESCE(d.fk6126, '') AS fk6126, COALESCE(d.fk6127, '') AS fk6127,
    COALESCE(d.fk6128, '') AS fk6128, COALESCE(d.fk6129, '') AS fk6129,
    COALESCE(d.fk6130, '') AS fk6130, COALESCE(d.fk6131, '') AS fk6131,
    COALESCE(d.fk6132, '') AS fk6132, COALESCE(d.fk6133, '') AS fk6133,
    d.accountable_diagnosis, d.inappropriateaspermanent,
    COALESCE(d.AmbulantCodingConventions, '') AS AmbulantCodingConventions,
    COALESCE(d.EncodingGuideChapters, '') AS EncodingGuideChapters, d.date
    FROM IcdDiagnosis d;

CREATE TABLE IcdDiagnosisThesaurus (
    thesaurus_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    diagnosis_id BIGINT NOT NULL,
    fk6102 VARCHAR(500) NULL,
    KEY IX_IcdDiagnosisThesaurus_Diagnosis (diagnosis_id)
);

CREATE TABLE IcdThesaurusArztgruppe (
    thesaurus_id BIGINT NOT NULL,
    arztgruppe_key VARCHAR(20) NOT NULL,
    arztgruppe_description VARCHAR(255) NULL,
    PRIMARY KEY (thesaurus_id, arztgruppe_key)
);

CREATE TABLE DiagnosisShortcut (
    shortcut_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    shortcut VARCHAR(50) NOT NULL,
    mandator_id BIGINT NOT NULL,
    fk6001 VARCHAR(20) NULL,
    ops_key VARCHAR(20) NULL,
    is_diagnosis BOOLEAN NOT NULL
);

-- A user's diagnostic chains (DiagnosticChainData): a named list of ICD codes, entered
-- together; each code in the order it was assigned.
CREATE TABLE DiagnosticChain (
    diagnostic_chain_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    user_id BIGINT NOT NULL
);

CREATE TABLE DiagnosticChainDiagnosis (
    id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    diagnostic_chain_id BIGINT NOT NULL,
    FK6001 VARCHAR(20) NOT NULL,
    UNIQUE KEY UX_DiagnosticChainDiagnosis (diagnostic_chain_id, FK6001)
);

-- The users' own diagnoses (CustomDiagnosisData: a code with the user's text, sureness, side
-- and notes, for a patient and Schein or for the user's lists) and their categories
-- (CategoryData: a tree of three levels of a user, shared with the users named, each holding
-- own diagnoses).
CREATE TABLE CustomDiagnosis (
    custom_diagnosis_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    custom_diagnosis_text VARCHAR(500) NULL,
    FK6003 INT NOT NULL DEFAULT 0,
    FK6004 INT NOT NULL DEFAULT 0,
    FK6006 TEXT NULL,
    FK6008 TEXT NULL,
    patient_nr BIGINT NULL,
    schein_id BIGINT NULL,
    mandator_id BIGINT NOT NULL,
    fk6001 VARCHAR(20) NULL,
    fk6100 VARCHAR(500) NULL,
    fk6103 VARCHAR(500) NULL,
    fk6126 VARCHAR(50) NULL,
    fk6127 VARCHAR(50) NULL,
    fk6128 VARCHAR(50) NULL,
    fk6129 VARCHAR(50) NULL,
    fk6130 VARCHAR(50) NULL,
    fk6131 VARCHAR(50) NULL,
    fk6132 VARCHAR(50) NULL,
    fk6133 VARCHAR(50) NULL,
    accountable_diagnosis BOOLEAN NOT NULL DEFAULT FALSE,
    AmbulantCodingConventions TEXT NULL,
    ops_key VARCHAR(20) NULL,
    ops_name VARCHAR(1000) NULL,
    ops_advice TEXT NULL,
    ops_sidelocalization BOOLEAN NULL,
    create_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY IX_CustomDiagnosis_Code (fk6001)
);

CREATE TABLE DiagnosisCategory (
    category_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(255) NOT NULL,
    category_level INT NOT NULL DEFAULT 0,
    parent_category_id BIGINT NULL,
    mandator_id BIGINT NULL,
    sequence INT NULL,
    is_diagnosis_category BOOLEAN NOT NULL DEFAULT TRUE
);

CREATE TABLE DiagnosisCategoryEntry (
    category_id BIGINT NOT NULL,
    custom_diagnosis_id BIGINT NOT NULL,
    PRIMARY KEY (category_id, custom_diagnosis_id)
);

-- The cost-bearer master file (KT, ServiceHost/Modules/KT/KTService over 103/src/KT/KTDataAccess):
-- its quarterly files (KT_Stammdatei), each cost bearer of a file (KT_Stammsatz) with its IKs,
-- billing areas, addresses, place search names and the KVs it may not be billed in, the key
-- tables of a file, and the practice's own private cost bearers (the KV areas: UKV2OKV). Column names
-- as 103's KTFieldOrdinals reads them.
CREATE TABLE KT_Stammdatei (
    STAMMDATEI_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DokumentId VARCHAR(50) NOT NULL DEFAULT '',
    Versionsnr VARCHAR(20) NOT NULL DEFAULT '',
    GueltigkeitszeitraumKtdbAnfang DATETIME NOT NULL,
    GueltigkeitszeitraumKtdbEnde DATETIME NULL,
    Erstellungsdatum DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE KT_Stammsatz (
    STAMMSATZ_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMDATEI_ID BIGINT NULL,
    GEBUEHRENORDNUNG_CODE VARCHAR(10) NULL,
    GEBUEHRENORDNUNG_DEFINITION VARCHAR(255) NULL,
    KOSTENTRAEGERGRUPPE_CODE VARCHAR(10) NULL,
    KOSTENTRAEGERGRUPPE_DEFINITION VARCHAR(255) NULL,
    AbrechnungsVknr_Fk2001 VARCHAR(10) NULL,
    GueltigkeitszeitraumVknrAnfang_Fk2025 DATETIME NULL,
    GueltigkeitszeitraumVknrEnde_Fk2026 DATETIME NULL,
    AufnehmenderKt_Fk2028 VARCHAR(10) NULL,
    Kassensuchname_Fk2013 VARCHAR(255) NOT NULL DEFAULT '',
    temporaer BOOLEAN NULL,
    LetztesAbrechnungsQuartal VARCHAR(10) NULL,
    VertragsKV VARCHAR(10) NULL,
    Abrechnungsstelle VARCHAR(255) NULL,
    KEY IX_KT_Stammsatz_Vknr (AbrechnungsVknr_Fk2001)
);

CREATE TABLE KT_Ik (
    IK_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMSATZ_GUID CHAR(36) NOT NULL,
    Ik_Fk2003 VARCHAR(9) NOT NULL,
    GueltigkeitszeitraumIkAnfang_Fk2027 DATETIME NULL,
    GueltigkeitszeitraumIkEnde_Fk2033 DATETIME NULL,
    AbrechnungsIk BOOLEAN NULL,
    temporaer BOOLEAN NULL,
    KEY IX_KT_Ik_Stammsatz (STAMMSATZ_GUID),
    KEY IX_KT_Ik_Ik (Ik_Fk2003)
);

CREATE TABLE KT_Abrechnungsbereich (
    ABRECHNUNGSBEREICH_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMSATZ_GUID CHAR(36) NOT NULL,
    ABRECHNUNGSBEREICH_CODE VARCHAR(10) NOT NULL,
    ABRECHNUNGSBEREICH_DEFINITION VARCHAR(255) NOT NULL DEFAULT '',
    KassennameBedruckung_Fk2002 VARCHAR(255) NOT NULL DEFAULT '',
    GueltigkeitszeitraumKtabAnfang_Fk2039 DATETIME NULL,
    GueltigkeitszeitraumKtabEnde_Fk2040 DATETIME NULL,
    temporaer BOOLEAN NULL,
    KEY IX_KT_Abrechnungsbereich_Stammsatz (STAMMSATZ_GUID)
);

CREATE TABLE KT_Adresse (
    ADRESSE_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMSATZ_GUID CHAR(36) NOT NULL,
    StrasseKtAdresse_Fk2004 VARCHAR(255) NULL,
    HausnrKtAdresse VARCHAR(20) NULL,
    PlzKtAdresse_Fk2034 VARCHAR(10) NULL,
    OrtKtAdresse_Fk2035 VARCHAR(255) NULL,
    Postfach_Fk2036 VARCHAR(20) NULL,
    PlzPostfach_Fk2037 VARCHAR(10) NULL,
    OrtPostfach_Fk2038 VARCHAR(255) NULL,
    KEY IX_KT_Adresse_Stammsatz (STAMMSATZ_GUID)
);

CREATE TABLE KT_Ortssuchname (
    ORTSSUCHNAME_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMSATZ_GUID CHAR(36) NOT NULL,
    Ortssuchname_Fk2014 VARCHAR(255) NOT NULL,
    temporaer BOOLEAN NULL,
    KEY IX_KT_Ortssuchname_Stammsatz (STAMMSATZ_GUID)
);

CREATE TABLE KT_UnzulaessigerKvGeltungsbereich (
    UNZULAESSIG_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMSATZ_GUID CHAR(36) NOT NULL,
    KV_CODE VARCHAR(10) NOT NULL,
    KV_DEFINITION VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE KT_Keytab (
    KEYTAB_GUID CHAR(36) NOT NULL PRIMARY KEY,
    STAMMDATEI_ID BIGINT NOT NULL,
    OID VARCHAR(100) NOT NULL,
    CODE VARCHAR(20) NOT NULL,
    DEFINITION VARCHAR(255) NOT NULL DEFAULT ''
);

CREATE TABLE KTPrivat_Stammsatz (
    STAMMSATZ_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Krankenversicherung VARCHAR(255) NOT NULL,
    Kurzbezeichnung VARCHAR(100) NULL,
    KatasterNr VARCHAR(50) NULL,
    RegulierungsNr VARCHAR(50) NULL,
    UnternehmensNr VARCHAR(50) NULL
);

-- A cost bearer with one of its IKs (the billing IK first) and its first address, as the
-- searches and the look-ups read it.
CREATE VIEW KT_StammsatzRow AS SELECT s.*, i.IK_GUID, COALESCE(i.Ik_Fk2003, '') AS Ik_Fk2003,
    i.AbrechnungsIk, i.GueltigkeitszeitraumIkAnfang_Fk2027, i.GueltigkeitszeitraumIkEnde_Fk2033,
    a.StrasseKtAdresse_Fk2004, a.HausnrKtAdresse, a.PlzKtAdresse_Fk2034, a.OrtKtAdresse_Fk2035,
    a.Postfach_Fk2036, a.PlzPostfach_Fk2037, a.OrtPostfach_Fk2038
    FROM KT_Stammsatz s LEFT JOIN KT_Ik i ON i.STAMMSATZ_GUID = s.STAMMSATZ_GUID
    LEFT JOIN KT_Adresse a ON a.ADRESSE_GUID = (SELECT x.ADRESSE_GUID FROM KT_Adresse x
        WHERE x.STAMMSATZ_GUID = s.STAMMSATZ_GUID ORDER BY x.ADRESSE_GUID LIMIT 1);

-- Each cost bearer once, with its billing IK where it has one.
CREATE VIEW KT_StammsatzMainRow AS SELECT r.* FROM (SELECT v.*, ROW_NUMBER() OVER
    (PARTITION BY v.STAMMSATZ_GUID ORDER BY COALESCE(v.AbrechnungsIk, FALSE) DESC, v.Ik_Fk2003) AS RowNo
    FROM KT_StammsatzRow v) r WHERE r.RowNo = 1;

-- The log of the BDT patient import (Import, ServiceHost/Modules/Import/BDTImportLogService over
-- 103/src/BDT/DataAccessBDTImportLog): an error of an import source and category in a quarter
-- (quarter * 10000 + year), about a source record (QuellID: the patient imported), open or done.
CREATE TABLE XDT_ImportLog (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    QuellID BIGINT NULL,
    FehlerQuelle INT NOT NULL DEFAULT 0,
    FehlerKategorie INT NOT NULL DEFAULT 0,
    FehlerMessage TEXT NULL,
    Quartal INT NULL,
    Erledigt BOOLEAN NOT NULL DEFAULT FALSE,
    CreationDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The files an import has read (DataExchange, ServiceHost/Modules/DataExchange): one row a file
-- by its hash (DataExchangeImportRecord), the line an import stopped at (0: read through), the
-- import (DataExchangeImportType: 1 lab, 2 ADT) and the object it made (022: the laboratory).
CREATE TABLE DataExchangeImportRecord (
    HashValue VARCHAR(255) NOT NULL PRIMARY KEY,
    CreationDate DATETIME NOT NULL,
    LineNumber BIGINT NOT NULL DEFAULT 0,
    ImportType INT NOT NULL DEFAULT 0,
    ObjectReferenceID BIGINT NOT NULL DEFAULT 0
);

-- =======================================================================================
-- Communication and telematics (ServiceHost/Modules/Communication over
-- 103/src/Communication): the health-record systems and the parties' accounts on them.
-- =======================================================================================

-- Health-record systems (EhrSystemDataAccess: the columns CreateEhrSystem reads, in order).
CREATE TABLE CommEhrSystem (
    SystemID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    SystemGroupID INT NOT NULL,
    Name VARCHAR(255) NOT NULL DEFAULT '',
    Custom BOOLEAN NOT NULL DEFAULT FALSE,
    SystemLoginURL VARCHAR(500) NULL,
    SystemAppURL VARCHAR(500) NOT NULL DEFAULT '',
    MajorVersion INT NOT NULL DEFAULT 0,
    MinorVersion INT NOT NULL DEFAULT 0,
    DebugOnly BOOLEAN NOT NULL DEFAULT FALSE,
    Features BIGINT NOT NULL DEFAULT 0,
    RegUrlUsername VARCHAR(500) NULL,
    RegUrlHba VARCHAR(500) NULL,
    KEY IX_CommEhrSystem_Group (SystemGroupID)
);

-- A party's (care provider's) account on a system (EhrAccountDataAccess; the password is
-- stored encrypted by 103's Cta PasswordHelper).
CREATE TABLE CommEhrAccount (
    SystemID INT NOT NULL,
    PartyID BIGINT NOT NULL,
    ActiveInGroup BOOLEAN NOT NULL DEFAULT FALSE,
    CreatedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    HpcAuthentication BOOLEAN NOT NULL DEFAULT FALSE,
    Username VARCHAR(255) NULL,
    Password VARCHAR(1000) NULL,
    ActionKey VARCHAR(255) NULL,
    ActionKeyChild VARCHAR(255) NULL,
    Provisioner VARCHAR(255) NULL,
    EhrAccountId VARCHAR(255) NULL,
    EhrAccountCombinedName VARCHAR(500) NULL,
    PRIMARY KEY (PartyID, SystemID)
);

-- Care contracts (103 ContractDataAccess): a care provider's participation in a contract
-- (HA_CareProvider_Contract, by the contract's identifying name, for a cost center) and the
-- patients enrolled under it (HA_Patient_Contract); the same for the S3C contract partners
-- (S3C_*, keyed by Id); and the documents a care provider's participation holds (the form
-- row of each contract document, by its ICF name). Deleted marks a row as deleted. The data
-- layer declines patient participations of both kinds by id through one procedure, so the
-- S3C ids start where the HA ids do not reach.
CREATE TABLE HA_CareProvider_Contract (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NULL,
    FeeAnnexIdentifyingName VARCHAR(100) NULL,
    CareProviderId BIGINT NOT NULL,
    RequestDate DATETIME NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    CancellationFormCompleted DATETIME NULL,
    DispatchType VARCHAR(50) NULL,
    Deleted DATETIME NULL,
    CostCenterID BIGINT NULL,
    LANR VARCHAR(20) NULL,
    CauseOfCancellationID BIGINT NULL,
    KEY IX_HA_CareProvider_Contract_CareProvider (CareProviderId)
);

CREATE TABLE HA_Patient_Contract (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NULL,
    PatientId BIGINT NOT NULL,
    CareProvider_ContractID BIGINT NULL,
    PrivacyPolicyAcknowledged DATETIME NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    ParticipationDeclined DATETIME NULL,
    DmpFallNummer VARCHAR(50) NULL,
    DmpFallNummerFixed DATETIME NULL,
    ParticipationCancelledBy VARCHAR(50) NULL,
    PatientCancellationDate DATETIME NULL,
    ParticipationRequested DATETIME NULL,
    PseudoParticipation BOOLEAN NOT NULL DEFAULT FALSE,
    DirectActivation DATETIME NULL,
    HandedOver DATETIME NULL,
    Received DATETIME NULL,
    Deleted DATETIME NULL,
    KEY IX_HA_Patient_Contract_Patient (PatientId),
    KEY IX_HA_Patient_Contract_CareProvider (CareProvider_ContractID)
);

CREATE TABLE S3C_CareProvider_Contract (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    RequestDate DATETIME NULL,
    Deleted DATETIME NULL,
    `Group` VARCHAR(100) NULL
);

CREATE TABLE S3C_Patient_Contract (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NULL,
    PatientId BIGINT NOT NULL,
    CareProvider_ContractID BIGINT NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    ParticipationDeclined DATETIME NULL,
    ParticipationCancelledBy VARCHAR(50) NULL,
    PatientCancellationDate DATETIME NULL,
    ParticipationRequested DATETIME NULL,
    DirectActivation DATETIME NULL,
    Deleted DATETIME NULL,
    KEY IX_S3C_Patient_Contract_Patient (PatientId)
) AUTO_INCREMENT = 1000000001;

CREATE TABLE HA_CareProviderDocument (
    HA_CareProviderDocumentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    HA_CareProvider_ContractID BIGINT NULL,
    CareProviderId BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    IcfName VARCHAR(255) NULL,
    IcfValidFrom DATETIME NULL,
    DynFormRowID BIGINT NULL,
    CreationDate DATETIME NULL,
    Deleted DATETIME NULL,
    KEY IX_HA_CareProviderDocument_Contract (HA_CareProvider_ContractID)
);

-- The practice's care providers (doctors) in the security world (038 CareProvider(DataRow)
-- through SecurityService.GetWorld): the columns the reader reads, in its organisation. The
-- hypertension and wound documentations take their documenting doctor from them
-- (CareProvider.FindByID).
CREATE TABLE SecCareProvider (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    Name VARCHAR(100) NOT NULL,
    Token VARCHAR(50) NOT NULL,
    FirstName VARCHAR(100) NULL,
    NameAffix VARCHAR(50) NULL,
    Title VARCHAR(50) NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE,
    HAEV_IstMitglied BOOLEAN NOT NULL DEFAULT FALSE,
    HAEV_MitgliedSeit DATETIME NULL,
    HAEV_MitgliedBis DATETIME NULL,
    HAEV_Mitgliedsnummer VARCHAR(50) NULL,
    HAEV_MediID VARCHAR(50) NULL,
    VPID_H VARCHAR(50) NULL,
    VPID_F VARCHAR(50) NULL,
    HasQualificationSonografie BOOLEAN NOT NULL DEFAULT FALSE,
    HasQualificationKleinChirurgie BOOLEAN NOT NULL DEFAULT FALSE,
    HasQualificationPsychoSomatik BOOLEAN NOT NULL DEFAULT FALSE,
    HasSupportForVERAH BOOLEAN NOT NULL DEFAULT FALSE,
    PhysicianLetterTemplateFile VARCHAR(500) NULL,
    AttestationTemplateFile VARCHAR(500) NULL,
    BG_IK VARCHAR(20) NULL,
    D_Doctor BOOLEAN NOT NULL DEFAULT FALSE,
    H_Doctor BOOLEAN NOT NULL DEFAULT FALSE,
    IDCode VARCHAR(50) NULL,
    OBVINORParticipation BOOLEAN NOT NULL DEFAULT FALSE,
    OBVINORDefaulteAU BOOLEAN NOT NULL DEFAULT FALSE,
    SignaturePreference BOOLEAN NOT NULL DEFAULT FALSE,
    Berufsbezeichnung VARCHAR(255) NULL,
    IsArztInWeiterbildung BOOLEAN NOT NULL DEFAULT FALSE,
    CPID_VerantwortlicherFuerAIW BIGINT NULL,
    IsArztInVertretung BOOLEAN NOT NULL DEFAULT FALSE,
    CPID_VerantwortlicherFuerAIV BIGINT NULL,
    StampLine1 VARCHAR(255) NULL,
    StampLine2 VARCHAR(255) NULL,
    StampLine3 VARCHAR(255) NULL,
    StampLine4 VARCHAR(255) NULL,
    StampLine5 VARCHAR(255) NULL,
    StampLine6 VARCHAR(255) NULL,
    StampLine7 VARCHAR(255) NULL,
    StampLine8 VARCHAR(255) NULL,
    StampLine9 VARCHAR(255) NULL,
    KEY IX_SecCareProvider_Organisation (OrganisationID)
);

-- The online check records (VSDM) of an insurance card (103 DataAccessKvk.AddVSDMDataToKVKs
-- reads them with each card of a patient): the columns its reader reads.
CREATE TABLE InsuranceCardVSD (
    IC_VSDM_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    KVKID BIGINT NOT NULL,
    ChecksumVSDUpdate VARCHAR(255) NULL,
    ErrorCodeVSDUpdate INT NULL,
    StatusVSDUpdate INT NULL,
    TimestampVSDUpdate DATETIME NULL,
    KEY IX_InsuranceCardVSD_KVK (KVKID)
);

-- Hypertension documentation (103 HypertoniaDataAccess): the documentation as the XML the
-- data layer serializes (Document), its patient and documenting doctor, and whether it is a
-- follow-up of the patient's initial documentation.
CREATE TABLE HypertoniaDocumentation (
    DocId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    DoctorId BIGINT NOT NULL,
    IsFollowUpDocumentation BOOLEAN NOT NULL DEFAULT FALSE,
    Document LONGBLOB NOT NULL,
    KEY IX_HypertoniaDocumentation_Patient (PatientId)
);

-- Appointment calendar (103 DataAccessAppointment) of an organisation: appointments of a
-- resource (a waiting room or a user, RessourceType) with their patient where there is one,
-- special appointments (days without consultation of a cost center), appointment types, and
-- each user's (PartyId) calendar settings with the consultation hours per weekday.
CREATE TABLE APP_Appointment (
    AppointmentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    AppointmentTypeID BIGINT NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL,
    Remark LONGTEXT NULL,
    Description VARCHAR(500) NULL,
    Status INT NOT NULL DEFAULT 0,
    ParticipatingPersons VARCHAR(500) NULL,
    IsSpecial BOOLEAN NOT NULL DEFAULT FALSE,
    RessourceID BIGINT NULL,
    RessourceType INT NULL,
    PatientID BIGINT NULL,
    KEY IX_APP_Appointment_Ressource (RessourceID, StartDate),
    KEY IX_APP_Appointment_Patient (PatientID)
);

CREATE TABLE APP_SpecialAppointment (
    AppointmentSpecialID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    RessourceID BIGINT NULL,
    Description VARCHAR(500) NULL,
    Remark LONGTEXT NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL
);

CREATE TABLE APP_AppointmentType (
    AppointmentTypeID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    Name VARCHAR(100) NULL,
    ShortName VARCHAR(20) NULL,
    Description VARCHAR(500) NULL,
    Color INT NOT NULL DEFAULT 0,
    Duration INT NULL
);

CREATE TABLE APP_Schedule (
    ScheduleID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    PartyId BIGINT NOT NULL,
    DayStartsAt DATETIME NOT NULL,
    DayEndsAt DATETIME NOT NULL,
    ShowDaysWithoutConsultation BOOLEAN NOT NULL DEFAULT FALSE,
    TimeSlice INT NOT NULL DEFAULT 0,
    ColumnsPerDay INT NOT NULL DEFAULT 0,
    SchedulingConflict INT NOT NULL DEFAULT 0,
    OutOfConsultationHours INT NOT NULL DEFAULT 0,
    PatientSchedulingConflict INT NOT NULL DEFAULT 0,
    DefaultView INT NOT NULL DEFAULT 0,
    WriteProtocol BOOLEAN NULL,
    NoQuestionWhenMWR BOOLEAN NULL,
    UNIQUE KEY UX_APP_Schedule_Party (OrganisationID, PartyId)
);

CREATE TABLE APP_ScheduleWorkingHour (
    ScheduleWorkingHourID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheduleID BIGINT NOT NULL,
    WeekDay INT NOT NULL,
    StartsAt DATETIME NOT NULL,
    EndsAt DATETIME NOT NULL,
    KEY IX_APP_ScheduleWorkingHour_Schedule (ScheduleID)
);

-- Forms (103 FormularDatabaseAccess): a form template (its body, print settings with the
-- printer settings of each printer, sheets, their front and back pages, the pages' elements as
-- a tree with each element's print settings, and element mappings between two templates'
-- elements), the instances of a template (a patient's filled-in form: its sheets, pages and
-- element values, keyed to the template rows they fill) and their print jobs. Types as the
-- readers cast them (FormularDatabaseAccess.Cast: ids BIGINT, the template's font size a
-- SMALLINT, an element's a DOUBLE, sizes, locations and areas their XML text).
CREATE TABLE FormTemplate (
    FormTemplateID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(255) NOT NULL,
    ClassName VARCHAR(500) NULL,
    FormSize INT NOT NULL DEFAULT 0,
    IsDeleted BOOLEAN NOT NULL DEFAULT FALSE,
    FormType INT NOT NULL DEFAULT 0,
    KEY IX_FormTemplate_Name (Name)
);

CREATE TABLE FormTemplatePrintSettings (
    FormTemplatePrintSettingsID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplateID BIGINT NOT NULL,
    FontName VARCHAR(100) NULL,
    FontSize SMALLINT NULL,
    FontWeight VARCHAR(50) NULL,
    FontStyle VARCHAR(50) NULL,
    PrintBackgroundImage BOOLEAN NOT NULL DEFAULT FALSE,
    DiagnosisTextKV INT NOT NULL DEFAULT 0,
    DiagnosisTextBG INT NOT NULL DEFAULT 0,
    DiagnosisTextPriv INT NOT NULL DEFAULT 0,
    StandardOutputDevice INT NOT NULL DEFAULT 0,
    PrintStamp BOOLEAN NOT NULL DEFAULT TRUE,
    PrintDate BOOLEAN NOT NULL DEFAULT TRUE,
    KEY IX_FormTemplatePrintSettings_Template (FormTemplateID)
);

CREATE TABLE FormTemplatePrinterSettings (
    FormTemplatePrinterSettingsID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplatePrintSettingsID BIGINT NOT NULL,
    DeviationLeftCorner INT NOT NULL DEFAULT 0,
    DeviationUpCorner INT NOT NULL DEFAULT 0,
    Margins LONGTEXT NULL,
    PrinterName VARCHAR(255) NULL,
    LandscapeOrientation BOOLEAN NOT NULL DEFAULT FALSE,
    PaperSize LONGTEXT NULL,
    PaperSources LONGTEXT NULL,
    PaperSource LONGTEXT NULL,
    IsStationPrinter BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_FormTemplatePrinterSettings_Print (FormTemplatePrintSettingsID)
);

CREATE TABLE FormTemplateSheet (
    FormTemplateSheetID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplateID BIGINT NOT NULL,
    SheetNumber INT NOT NULL DEFAULT 0,
    KEY IX_FormTemplateSheet_Template (FormTemplateID)
);

CREATE TABLE FormTemplatePage (
    FormTemplatePageID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplateSheetID BIGINT NOT NULL,
    IsFrontPage BOOLEAN NOT NULL DEFAULT TRUE,
    BackgroundImage LONGBLOB NULL,
    ClassName VARCHAR(500) NULL,
    Size LONGTEXT NULL,
    IsLandscape BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_FormTemplatePage_Sheet (FormTemplateSheetID)
);

CREATE TABLE FormTemplateElement (
    FormTemplateElementID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplatePageID BIGINT NOT NULL,
    ParentFormTemplateElementID BIGINT NULL,
    Name VARCHAR(255) NULL,
    ClassName VARCHAR(500) NULL,
    Location LONGTEXT NULL,
    Type INT NOT NULL DEFAULT 0,
    KEY IX_FormTemplateElement_Page (FormTemplatePageID)
);

CREATE TABLE FormTemplateElementPrintSettings (
    FormTemplateElementPrintSettingsID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplateElementID BIGINT NOT NULL,
    Location LONGTEXT NULL,
    FontName VARCHAR(100) NULL,
    FontSize DOUBLE NULL,
    FontWeight VARCHAR(50) NULL,
    FontStyle VARCHAR(50) NULL,
    PrintText BOOLEAN NOT NULL DEFAULT TRUE,
    PrintArea LONGTEXT NULL,
    Alignment INT NOT NULL DEFAULT 0,
    KEY IX_FormTemplateElementPrintSettings_Element (FormTemplateElementID)
);

CREATE TABLE FormTemplateElementMapping (
    FormTemplateElementMappingID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    SourceFormTemplateElementID BIGINT NOT NULL,
    DestinationFormTemplateElementID BIGINT NOT NULL,
    TransformationRule LONGTEXT NULL,
    UNIQUE KEY UX_FormTemplateElementMapping (SourceFormTemplateElementID, DestinationFormTemplateElementID)
);

CREATE TABLE FormInstance (
    FormInstanceID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormTemplateID BIGINT NOT NULL,
    OriginalFormInstanceID BIGINT NULL,
    Name VARCHAR(255) NULL,
    CreationDate DATETIME NULL,
    ModificationDate DATETIME NULL,
    Description LONGTEXT NULL,
    PatientID BIGINT NOT NULL,
    EgkExportDate DATETIME NULL,
    PrintDate DATETIME NULL,
    FulfilsVaendg BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_FormInstance_Patient (PatientID)
);

CREATE TABLE FormInstanceSheet (
    FormInstanceSheetID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormInstanceID BIGINT NOT NULL,
    FormTemplateSheetID BIGINT NOT NULL,
    KEY IX_FormInstanceSheet_Instance (FormInstanceID)
);

CREATE TABLE FormInstancePage (
    FormInstancePageID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormInstanceSheetID BIGINT NOT NULL,
    FormTemplatePageID BIGINT NOT NULL,
    KEY IX_FormInstancePage_Sheet (FormInstanceSheetID)
);

CREATE TABLE FormInstanceElement (
    FormInstanceElementID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormInstancePageID BIGINT NOT NULL,
    FormTemplateElementID BIGINT NOT NULL,
    ParentFormInstanceElementID BIGINT NULL,
    Value LONGTEXT NULL,
    Data LONGTEXT NULL,
    KEY IX_FormInstanceElement_Page (FormInstancePageID)
);

CREATE TABLE FormInstancePrintJob (
    FormInstancePrintJobID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormInstanceID BIGINT NOT NULL,
    UserID BIGINT NULL,
    Name VARCHAR(255) NULL,
    IsDeleted BOOLEAN NOT NULL DEFAULT FALSE,
    PrinterName VARCHAR(255) NULL,
    PrintStatus INT NOT NULL DEFAULT 0,
    PrintDate DATETIME NULL,
    ConsultationDate DATETIME NULL,
    KEY IX_FormInstancePrintJob_Instance (FormInstanceID)
);

-- Printing (ServiceHost/Modules/Printing): the printer and form profiles of each workstation
-- (ClientName) of a cost center, the central print list of an organisation with each item's
-- document, and the default print settings of a document type (PrintSettingsItem as XML).
-- Columns as 028's PrinterProfile, FormProfile and CentralPrintItem carry them.
CREATE TABLE PrtPrinterProfile (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    ClientName VARCHAR(100) NOT NULL,
    PrinterProfileName VARCHAR(255) NULL,
    PrinterName VARCHAR(255) NULL,
    PaperBin VARCHAR(255) NULL,
    PaperBinNumber SMALLINT NOT NULL DEFAULT 0,
    LeftMargin INT NOT NULL DEFAULT 0,
    TopMargin INT NOT NULL DEFAULT 0,
    LeftFormularMargin INT NOT NULL DEFAULT 0,
    TopFormularMargin INT NOT NULL DEFAULT 0,
    StandardPrinter INT NOT NULL DEFAULT 0,
    PrinterType INT NOT NULL DEFAULT 0,
    PageSize INT NOT NULL DEFAULT 0,
    Orientation INT NOT NULL DEFAULT 0,
    Deactivated BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE PrtFormProfile (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    ClientName VARCHAR(100) NOT NULL,
    PrinterProfileId BIGINT NULL,
    FormUniqueName VARCHAR(255) NOT NULL,
    FormValidFrom DATETIME NOT NULL,
    FormularDisplayName VARCHAR(255) NULL,
    Landscape BOOLEAN NOT NULL DEFAULT FALSE,
    Copies INT NOT NULL DEFAULT 0,
    LeftMargin INT NOT NULL DEFAULT 0,
    TopMargin INT NOT NULL DEFAULT 0,
    IsStandardFormProfile BOOLEAN NOT NULL DEFAULT FALSE,
    PrintStamp BOOLEAN NOT NULL DEFAULT FALSE,
    PrintBackground BOOLEAN NOT NULL DEFAULT FALSE,
    PrintWithoutPracticeDocument BOOLEAN NOT NULL DEFAULT FALSE,
    PrintAsBlankoFormular BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE CentralPrintItem (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationId BIGINT NOT NULL,
    CentralPrintState INT NOT NULL DEFAULT 0,
    ServiceGUID VARCHAR(50) NULL,
    DocumentID BIGINT NOT NULL DEFAULT 0,
    DocumentType VARCHAR(255) NULL,
    DocumentName VARCHAR(255) NULL,
    DocumentTypeCaption VARCHAR(255) NULL,
    DocumentVersion VARCHAR(50) NULL,
    PatientID BIGINT NOT NULL DEFAULT 0,
    ScheinId BIGINT NOT NULL DEFAULT 0,
    CareProviderID BIGINT NOT NULL DEFAULT 0,
    CostCenterID BIGINT NOT NULL DEFAULT 0,
    UserID BIGINT NOT NULL DEFAULT 0,
    OptionalKey VARCHAR(255) NULL,
    SuccessfulPrinted BOOLEAN NOT NULL DEFAULT FALSE,
    SaveAndCentralPrint BOOLEAN NOT NULL DEFAULT FALSE,
    PrintProperties LONGTEXT NULL,
    RowItem LONGTEXT NULL,
    Content LONGBLOB NULL
);

CREATE TABLE CentralPrintSettings (
    OrganisationId BIGINT NOT NULL,
    DocumentType VARCHAR(255) NOT NULL,
    DocumentVersion VARCHAR(50) NOT NULL,
    Settings LONGTEXT NOT NULL,
    PRIMARY KEY (OrganisationId, DocumentType, DocumentVersion)
);

-- ---------------------------------------------------------------------------------------
-- Medication taking plan (Medication.TakingPlanService, ServiceHost/Modules/TakingPlan;
-- 103 holds no data layer for it).
-- ---------------------------------------------------------------------------------------

-- A medication plan (MEP): 078's Plan as its XML, with the columns it is found by.
CREATE TABLE TakingPlan (
    Id BIGINT AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CareProviderId BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    CreatedDate DATETIME NOT NULL,
    PrintDate DATETIME NULL,
    UserId BIGINT NOT NULL,
    Data LONGTEXT NOT NULL,
    INDEX (PatientId)
);

-- A BMP: its XML carrier (BMPlan.ToXmlCarrier) and what SaveBMP sends beside it.
CREATE TABLE TakingPlanBmp (
    Id BIGINT AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    LastTimeStamp DATETIME NOT NULL,
    Carrier LONGTEXT NOT NULL,
    CareProviderId BIGINT NOT NULL,
    CostCenterBaseId BIGINT NOT NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    Printed DATETIME NULL,
    INDEX (PatientId)
);

-- A user's taking plan options (078 TakingPlanOptions).
CREATE TABLE TakingPlanOptions (
    UserId BIGINT PRIMARY KEY,
    AdoptPermanentMedication BOOLEAN NOT NULL,
    AdoptPrescriptionMedication BOOLEAN NOT NULL
);

-- A Marcumar (anticoagulant) plan entry: one row of 078's MarcumarPlan, with the cost center
-- of the container it was saved in.
CREATE TABLE MarcumarPlanEntry (
    Id BIGINT AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    Created DATETIME NOT NULL,
    Changed DATETIME NOT NULL,
    RowDate DATETIME NOT NULL,
    Quick DOUBLE NOT NULL,
    INR DOUBLE NOT NULL,
    Monday DOUBLE NULL,
    Tuesday DOUBLE NULL,
    Wednesday DOUBLE NULL,
    Thursday DOUBLE NULL,
    Friday DOUBLE NULL,
    Saturday DOUBLE NULL,
    Sunday DOUBLE NULL,
    Notes TEXT NULL,
    INDEX (PatientId)
);

-- ---------------------------------------------------------------------------------------
-- Record container storage (RecordContainerStorageService,
-- ServiceHost/Modules/Communication; 103 holds no data layer for it): the local copy of a
-- patient's health-record entries per care provider, each entry as its XML (077's
-- RecordContainerStorage: entry type and id, version, state 1 new / 2 current / 3 deleted, read).
-- ---------------------------------------------------------------------------------------
CREATE TABLE RecordContainerStorage (
    ID BIGINT AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CareProviderID BIGINT NOT NULL,
    SystemId BIGINT NOT NULL,
    EntryType INT NOT NULL,
    EntryId VARCHAR(200) NOT NULL,
    Version VARCHAR(200) NULL,
    DateActual DATETIME NOT NULL,
    EntryCreationDate DATETIME NULL,
    State INT NOT NULL,
    XmlData LONGTEXT NOT NULL,
    IsRead BOOLEAN NOT NULL,
    UNIQUE KEY (PatientId, CareProviderID, EntryId)
);

-- ---------------------------------------------------------------------------------------
-- Medication statistics (Medication.MedicationStatistics,
-- ServiceHost/Modules/MedicationStatistics; 103 holds no data layer for it).
-- ---------------------------------------------------------------------------------------

-- A prescribed package of a cost center (076's statistics read them): the care provider (with
-- the name the statistic shows), the prescribing user, the patient, the day, the form type
-- (076 FormularTypeInclude), the contract and IK it was prescribed under (NULL for none), the
-- package (PCN, short name, size, package amount), how many, its price and the patient's
-- payment in cents, its rebate category under the contract (Gruen, Rot, Blau, Orange) and its
-- ATC code.
CREATE TABLE MedStatPrescription (
    Id BIGINT AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    CareProviderId BIGINT NOT NULL,
    CareProviderName VARCHAR(100) NULL,
    CareProviderFirstName VARCHAR(100) NULL,
    CareProviderToken VARCHAR(20) NULL,
    UserId BIGINT NOT NULL,
    PatientId BIGINT NOT NULL,
    PrescriptionDate DATE NOT NULL,
    FormularType INT NOT NULL,
    ContractName VARCHAR(100) NULL,
    IK VARCHAR(9) NULL,
    PCN VARCHAR(20) NOT NULL,
    ShortName VARCHAR(200) NULL,
    Size VARCHAR(20) NULL,
    PackageAmount VARCHAR(50) NULL,
    Amount INT NOT NULL,
    Price INT NOT NULL,
    PatientPayment INT NOT NULL,
    Category VARCHAR(20) NULL,
    AtcCode VARCHAR(10) NULL,
    INDEX (CostCenterId, PrescriptionDate)
);

-- The ATC classification's codes (each level) with their names: master data.
CREATE TABLE MedStatAtc (
    Code VARCHAR(10) PRIMARY KEY,
    Description VARCHAR(300) NULL
);

-- A user's statistics options (076 StatisticsOptions).
CREATE TABLE MedStatOptions (
    UserId BIGINT PRIMARY KEY,
    FrequentPackagesCount INT NOT NULL
);

-- ---------------------------------------------------------------------------------------
-- Patient receipts (104's PatientReceiptManagementService over 103
-- ReceiptDatabaseAccess): a receipt (Patientenquittung) of a Schein, with its print dates as XML
-- (ReceiptPrintDates), its type, the day it covers, its file, the checksum naming the services
-- it lists, and its printed content.
-- ---------------------------------------------------------------------------------------
CREATE TABLE PatientReceipt (
    patientReceiptID BIGINT AUTO_INCREMENT PRIMARY KEY,
    scheinID BIGINT NOT NULL,
    isFeesFree BOOLEAN NOT NULL,
    isPostalServiceRequested BOOLEAN NOT NULL,
    printDates LONGTEXT NULL,
    type TINYINT UNSIGNED NOT NULL,
    contentDate DATETIME NULL,
    fileUri VARCHAR(500) NULL,
    leistungenChecksum LONGTEXT NULL,
    PrintContent LONGTEXT NULL,
    INDEX (scheinID)
);

-- A receipt row as FillPatientReceipt reads it (through 103's DataReaderHelper, which reads no
-- NULL): a text the receipt leaves out comes as '', a missing day as the smallest date.
CREATE VIEW PatientReceiptRow AS
    SELECT r.patientReceiptID, r.scheinID, r.isFeesFree, r.isPostalServiceRequested,
        IFNULL(r.printDates, '') AS printDates, r.type,
        IFNULL(r.contentDate, CAST('0001-01-01' AS DATETIME)) AS contentDate, IFNULL(r.fileUri, '') AS fileUri,
        IFNULL(r.leistungenChecksum, '') AS leistungenChecksum,
        IFNULL(r.PrintContent, '') AS PrintContent
        FROM PatientReceipt r;

-- ---------------------------------------------------------------------------------------
-- Leistungsvergabe (ServiceHost/Modules/Leistung over
-- 103/src/Leistungsvergabe/DataAccessBezifferung.cs): the services (Leistungen) given on a
-- Schein, with their additional entries (Zusatzangaben). Columns as SetLeistungProperties and
-- SetLeistungsZusatzProperties read them and sp_InsertLeistung* write them.
-- ---------------------------------------------------------------------------------------

CREATE TABLE Leistung (
    LeistungId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheinId BIGINT NOT NULL,
    PatientVisitId BIGINT NULL,
    PatientRecordEntryId BIGINT NULL,
    CareProviderId BIGINT NULL,
    VergabeDatum DATETIME NOT NULL,
    FK4121 INT NOT NULL DEFAULT 0,
    FK5001 VARCHAR(20) NOT NULL,
    Anzahl INT NOT NULL DEFAULT 1,
    Leistungstext VARCHAR(1000) NULL,
    Bewertung DOUBLE NULL,
    BewertungEinheit INT NULL,
    BesondereKosten DOUBLE NULL,
    BesondereKostenEinheit INT NULL,
    Steigerungsfaktor DOUBLE NULL,
    Begruendung VARCHAR(1000) NULL,
    ReasonIsDuty BOOLEAN NOT NULL DEFAULT FALSE,
    Lanr VARCHAR(20) NULL,
    NBSNR VARCHAR(20) NULL,
    ASVNr VARCHAR(20) NULL,
    PseudoLANRHospital VARCHAR(20) NULL,
    IKNrASVHospital VARCHAR(20) NULL,
    IsAbrechenbar BOOLEAN NOT NULL DEFAULT TRUE,
    IsTagtrennungsLeistung BOOLEAN NOT NULL DEFAULT FALSE,
    IsWeldelor BOOLEAN NOT NULL DEFAULT FALSE,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (ScheinId)
);

CREATE TABLE LeistungsZusatz (
    LeistungsZusatzId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LeistungId BIGINT NOT NULL,
    Zusatzangabe INT NOT NULL,
    Zusatztext VARCHAR(1000) NULL,
    GroupPosition INT NOT NULL DEFAULT 0,
    KEY (LeistungId)
);

-- The EBM master files (Stammdatei) of a KV area and period, and their fee numbers
-- (DataAccessCatalogue: C_EBM_GetStammdateiIDByDate, C_EBM_CheckStammdatei,
-- C_EBM_GetGnrsByNumber, C_EBM_SearchGnrs; columns as SetGebuehrennummerProperties reads them).
-- KV_Bereich NULL: a file for every KV area. Bewertungseinheit holds the enum's number as text.
-- A practice's own fee numbers (DataAccessCustomEbm) stand beside the file's with their PartyID
-- (the cost center); the file's have none. Praxisgebuehr marks the practice-fee numbers.
CREATE TABLE EBM_Stammdatei (
    Stammdatei_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    KV_Bereich VARCHAR(2) NULL,
    Gueltig_Von DATE NOT NULL,
    Gueltig_Bis DATE NOT NULL,
    Erstellungsdatum DATE NULL,
    Deployment VARCHAR(10) NULL
);

CREATE TABLE EBM_Gebuehrennummer (
    Gebuehrennummer_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Stammdatei_ID BIGINT NOT NULL,
    Gebuehrenordnung INT NOT NULL DEFAULT 0,
    Gebuehrenziffer VARCHAR(20) NOT NULL,
    Legende_Ueberschrift VARCHAR(1000) NOT NULL,
    Legende_Quittungstext VARCHAR(1000) NULL,
    Kapitelbezeichnung_Nr VARCHAR(20) NULL,
    Bewertung DOUBLE NULL,
    Bewertungseinheit VARCHAR(10) NULL,
    IsAccountable BOOLEAN NOT NULL DEFAULT TRUE,
    HasSubstitution BOOLEAN NOT NULL DEFAULT FALSE,
    PartyID BIGINT NULL,
    Bearbeitungsdatum DATETIME NULL,
    FachlicheGueltigkeitVon DATETIME NULL,
    FachlicheGueltigkeitBis DATETIME NULL,
    Pruefzeitangabe DOUBLE NULL,
    Pruefzeiteinheit VARCHAR(10) NULL,
    PruefzeitProfilart VARCHAR(10) NULL,
    Bedingung_Berichtspflicht BOOLEAN NULL,
    Bedingung_Genehmigungspflicht BOOLEAN NULL,
    GeschlechtCode VARCHAR(10) NULL,
    Bedingung_MinAlter SMALLINT NULL,
    Bedingung_MinAlter_ZEITEINHEIT_GUID CHAR(36) NULL,
    Bedingung_MaxAlter SMALLINT NULL,
    Bedingung_MaxAlter_ZEITEINHEIT_GUID CHAR(36) NULL,
    Praxisgebuehr BOOLEAN NOT NULL DEFAULT FALSE,
    -- billable in a practice (020's CatalogGnrInfo.IsAssignable)
    Arztpraxis BOOLEAN NOT NULL DEFAULT TRUE,
    KEY (Stammdatei_ID, Gebuehrenziffer)
);

-- DMP documentations (094's DmpService through DmpDataAccess): the patient's
-- participation in a programme (case number), the documentation's administrative and general
-- data, and the osteoporosis part. Columns as the procedures' parameters name them.
CREATE TABLE DmpPatientParticipation (
    DmpPatientParticipationId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    IdentifyingName VARCHAR(50) NOT NULL,
    RevisionValidFrom DATETIME NULL,
    DmpFallNummer VARCHAR(50) NULL,
    DmpFallNummerFixed DATETIME NULL,
    KEY (PatientId)
);

CREATE TABLE DmpDocumentation (
    DmpDocumentationId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DmpPatientParticipationId BIGINT NOT NULL,
    OrganizationIK VARCHAR(20) NULL,
    KV INT NULL,
    KbvIdentifierDmp INT NULL,
    CareProviderId BIGINT NULL,
    ScheinId BIGINT NULL,
    PrintedDate DATETIME NULL,
    ValidationDate DATETIME NULL,
    Valid BOOLEAN NULL,
    FirstDocumentation BOOLEAN NULL,
    CreatedDate DATETIME NULL,
    SignatureDate DATETIME NULL,
    Status INT NULL,
    Arztwechsel BOOLEAN NULL,
    DocumentationInterval INT NULL,
    NextDocumentationPlanned DATETIME NULL,
    UpdatedDate DATETIME NULL,
    Deputy BOOLEAN NULL,
    LANR VARCHAR(20) NULL,
    DocumentVersion INT NULL,
    VKNR VARCHAR(10) NULL,
    CostCenterId BIGINT NULL,
    CostCenterBaseID BIGINT NULL,
    KTGruppe INT NULL,
    SddaKV INT NULL,
    SddaKTGruppe INT NULL,
    SddaKbvIdentifierDmp INT NULL,
    CareProviderContractId BIGINT NULL,
    Deleted DATETIME NULL,
    BodyHeight DECIMAL(6,2) NULL,
    Weight INT NULL,
    BloodPressureSystolic INT NULL,
    BloodPressureDiastolic INT NULL,
    IsSmoker BOOLEAN NULL,
    SecondaryDisorderNotSpecified BOOLEAN NULL,
    SecondaryDisorderArterialHypertension BOOLEAN NULL,
    SecondaryDisorderLipometabolicDisorder BOOLEAN NULL,
    SecondaryDisorderDiabetesMellitus BOOLEAN NULL,
    SecondaryDisorderKhk BOOLEAN NULL,
    SecondaryDisorderAvk BOOLEAN NULL,
    SecondaryDisorderStroke BOOLEAN NULL,
    SecondaryDisorderChronCardiacInsufficiency BOOLEAN NULL,
    SecondaryDisorderAsthmaBronchiale BOOLEAN NULL,
    SecondaryDisorderCopd BOOLEAN NULL,
    SerumCreatinineMol INT NULL,
    SerumCreatinineMg DECIMAL(6,2) NULL,
    SerumCreatinineNotSpecified BOOLEAN NULL,
    InformationNonSmoking BOOLEAN NULL,
    InformationNutritionalAdvice BOOLEAN NULL,
    InformationWorkout BOOLEAN NULL,
    KEY (DmpPatientParticipationId)
);

CREATE TABLE DmpDocumentationOst (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    FractureLast12Months BOOLEAN NULL,
    NewFractureSinceLastDocumentation BOOLEAN NULL,
    FractureProximalFemur BOOLEAN NULL,
    FractureSingularVertebral BOOLEAN NULL,
    FractureMultipleVertebral BOOLEAN NULL,
    FracturePelvis BOOLEAN NULL,
    FractureHumerus BOOLEAN NULL,
    FractureRadius BOOLEAN NULL,
    FractureOther BOOLEAN NULL,
    FallsLast6Months INT NULL,
    FallsSinceLastDocumentation INT NULL,
    IncreasedFallRiskAge70 BOOLEAN NULL,
    FallProphylaxisRecommended BOOLEAN NULL,
    RegularPhysicalTraining INT NULL,
    CurrentOstMedication INT NULL,
    OstMedicationDuration INT NULL,
    TrainingPerceivedBeforeDMP BOOLEAN NULL,
    TrainingAdvised BOOLEAN NULL,
    TrainingPerceived INT NULL
);

-- Wound documentation (WoundDocService; 103 WoundDocumentationDataAccess): the
-- documentation (Wound_SelectWoundDocumentation's first result, as ReadDataSet reads it), its
-- photos (the stored file name of the binary persistence service) and its wound-specific
-- documentations. The enums are stored as TINYINT UNSIGNED, which the data layer reads as byte.
CREATE TABLE WoundDocumentation (
    WoundDocumentationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    CareProviderID BIGINT NOT NULL,
    UserID BIGINT NOT NULL,
    ExternalDoctorID BIGINT NULL,
    ProtocolNr BIGINT NULL,
    DocumentationDate DATETIME NULL,
    PatientAge VARCHAR(10) NULL,
    PatientClubNr VARCHAR(50) NULL,
    Text VARCHAR(2000) NULL,
    DressingFrequency TINYINT UNSIGNED NULL,
    DressingFrequencyMiscText VARCHAR(500) NULL,
    BeginOfDetension DATETIME NULL,
    FurtherArrangementsLymphDrainage BOOLEAN NULL,
    FurtherArrangementsVacuumDrainage BOOLEAN NULL,
    FurtherArrangementsMisc BOOLEAN NULL,
    FurtherArrangementsMiscText VARCHAR(500) NULL,
    FurtherArrangementsStorage BOOLEAN NULL,
    FurtherArrangementsCompression BOOLEAN NULL,
    Hospitalization TINYINT UNSIGNED NULL,
    HospitalizationInformationBegin DATETIME NULL,
    HospitalizationInformationEnd DATETIME NULL,
    HospitalizationInformationReason TINYINT UNSIGNED NULL,
    HospitalizationInformationReasonMiscText VARCHAR(500) NULL,
    HospitalizationInformationCommentary VARCHAR(2000) NULL,
    BasicInjuryArtherioSclerose BOOLEAN NULL,
    BasicInjuryVenousInsuffency BOOLEAN NULL,
    BasicInjuryMisc BOOLEAN NULL,
    BasicInjuryMiscText VARCHAR(500) NULL,
    BasicInjuryDiabetes BOOLEAN NULL,
    WoundDiagnosisNeurogenetic BOOLEAN NULL,
    WoundDiagnosisInjuryPostOp BOOLEAN NULL,
    WoundDiagnosisVenous BOOLEAN NULL,
    WoundDiagnosisArterial BOOLEAN NULL,
    WoundDiagnosisMisc BOOLEAN NULL,
    WoundDiagnosisMiscText VARCHAR(500) NULL,
    KEY IX_WoundDocumentation_Patient (PatientID)
);

CREATE TABLE WoundPhotoDocument (
    WoundPhotoDocumentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    WoundDocumentID BIGINT NOT NULL,
    Date DATETIME NULL,
    Description VARCHAR(2000) NULL,
    Filename VARCHAR(300) NOT NULL DEFAULT '',
    KEY IX_WoundPhotoDocument_Doc (WoundDocumentID)
);

CREATE TABLE WoundSpecificDocumentation (
    WoundSpecificDocumentationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    WoundDocumentationID BIGINT NOT NULL,
    DocumentationDate DATETIME NULL,
    WoundDocumentationType TINYINT UNSIGNED NULL,
    Localisation VARCHAR(500) NULL,
    Antibiosis BOOLEAN NULL,
    AntibiosisText VARCHAR(500) NULL,
    Confinement TINYINT UNSIGNED NULL,
    WoundLength INT NULL,
    WoundWidth INT NULL,
    WoundSurface INT NULL,
    Dressing TINYINT UNSIGNED NULL,
    DressingMisc VARCHAR(500) NULL,
    WoundBorderNekrose BOOLEAN NULL,
    WoundBorderTaschenbildung BOOLEAN NULL,
    WoundBorderMazeration BOOLEAN NULL,
    WoundBorderGranulationsGewebe BOOLEAN NULL,
    WoundBorderIschaemisch BOOLEAN NULL,
    WoundDepthEpidermis BOOLEAN NULL,
    WoundDepthSubcutis BOOLEAN NULL,
    WoundDepthFaszie BOOLEAN NULL,
    WoundDepthMuscle BOOLEAN NULL,
    WoundDepthBones BOOLEAN NULL,
    WoundSurroundingsNekrose BOOLEAN NULL,
    WoundSurroundingsMazeration BOOLEAN NULL,
    WoundSurroundingsIschaemisch BOOLEAN NULL,
    WoundSurroundingsHealthyTissue BOOLEAN NULL,
    WoundSurroundingsHematoma BOOLEAN NULL,
    InfectionDegreeClean BOOLEAN NULL,
    InfectionDegreeFibrinFilm BOOLEAN NULL,
    InfectionDegreeRedWarmSwollen BOOLEAN NULL,
    InfectionDegreeSanies BOOLEAN NULL,
    InfectionDegreeGreenFilm BOOLEAN NULL,
    WoundCareSkinProtection BOOLEAN NULL,
    WoundCareNekroseAbtragung BOOLEAN NULL,
    WoundCareTamponade BOOLEAN NULL,
    WoundCareSmear BOOLEAN NULL,
    WoundCareMisc BOOLEAN NULL,
    WoundCareMiscText VARCHAR(500) NULL,
    KEY IX_WoundSpecificDocumentation_Doc (WoundDocumentationID)
);

-- A patient's contacts (WoundDocService, whose loading reads the patient's treatment
-- relations through 103's DataAccessContact.GetTreatmentRelations): the contact with the
-- columns of its kind that SetContactData reads, and its link to a patient
-- (add_patient_contact_assoc's RelationType: 11 = RelationType.Doctor for a treatment relation).
CREATE TABLE Contact (
    ContactID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ContactType INT NOT NULL,
    ParentContactId BIGINT NULL,
    PatientBound BOOLEAN NOT NULL DEFAULT FALSE,
    Salutation VARCHAR(50) NULL,
    Title VARCHAR(50) NULL,
    Name VARCHAR(100) NULL,
    FirstName VARCHAR(100) NULL,
    Street VARCHAR(100) NULL,
    ZipCode VARCHAR(10) NULL,
    City VARCHAR(100) NULL,
    Telephone VARCHAR(50) NULL,
    Fax VARCHAR(50) NULL,
    Email VARCHAR(100) NULL
);

CREATE TABLE PatientContactAssoc (
    PatientContactAssocID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    ContactID BIGINT NOT NULL,
    RelationType INT NOT NULL,
    IsFamilyDoctor BOOLEAN NOT NULL DEFAULT FALSE,
    PatientSince DATETIME NULL,
    KEY IX_PatientContactAssoc_Patient (PatientID)
);

-- The practice's code catalogues (CatalogueService; 060's CatalogueEntryBase): an
-- entry's code and display text in a catalogue type (060 CatalogType) and code system.
CREATE TABLE CatalogueEntry (
    CatalogueEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    StammdateiID BIGINT NOT NULL DEFAULT 0,
    CatalogType INT NOT NULL,
    Code VARCHAR(50) NOT NULL,
    DisplayValue VARCHAR(500) NOT NULL,
    CatalogSystem VARCHAR(100) NULL,
    KEY IX_CatalogueEntry_Type (CatalogType, Code)
);

-- The single vaccinations (CatalogType 2, HL7 CVX codes as written, without leading zeros) that
-- 049's vaccination dialog lists and whose codes its combination entries name ("5;7;6" Masern -
-- Mumps - Röteln ...): each part of a combination must be in this catalogue.
INSERT INTO CatalogueEntry (CatalogType, Code, DisplayValue, CatalogSystem) VALUES
    (2, '5', 'Masern', 'CVX'), (2, '6', 'Röteln', 'CVX'), (2, '7', 'Mumps', 'CVX'),
    (2, '10', 'Polio', 'CVX'), (2, '11', 'Pertussis', 'CVX'), (2, '12', 'Diphterie', 'CVX'),
    (2, '13', 'Tetanus', 'CVX'), (2, '17', 'Haemophilus influenza Typ b (Hib)', 'CVX'),
    (2, '21', 'Varizellen', 'CVX'), (2, '45', 'Hepatitis B', 'CVX'), (2, '85', 'Hepatitis A', 'CVX'),
    (2, '91', 'Typhus', 'CVX'), (2, '88', 'Influenza', 'CVX'), (2, '103', 'Meningokokken C', 'CVX'),
    (2, '109', 'Pneumokokken', 'CVX'), (2, '122', 'Rotaviren', 'CVX'),
    (2, '137', 'Humane Papillomviren', 'CVX');

-- The stored forms of 103's DynForms (FormTemplateService; 023's FormSet
-- FormDefinition): each version of a form by name and valid-from day, with its template and
-- what the client reads of it (010 FormInfoDto, as 003's DynForm_StoreForm gives them): the
-- ribbon place of a form published in the UI (Locator "/Tab/Group/Chart", LocatorOrder), its
-- profile and print settings.
CREATE TABLE DynFormDefinition (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(200) NOT NULL,
    ValidFrom DATETIME NOT NULL,
    DisplayName VARCHAR(500) NULL,
    Description VARCHAR(2000) NULL,
    FormDef LONGTEXT NULL,
    Locator VARCHAR(500) NULL,
    PublishInUI BOOLEAN NOT NULL DEFAULT FALSE,
    LocatorOrder INT NOT NULL DEFAULT 0,
    ProfileDisplay VARCHAR(500) NULL,
    FormGroup VARCHAR(200) NULL,
    HideInProfiles BOOLEAN NOT NULL DEFAULT FALSE,
    ClientVersion VARCHAR(50) NULL,
    KVRegion VARCHAR(200) NULL,
    IdentifyingNames VARCHAR(1000) NULL,
    IsIntendedToPatients BOOLEAN NOT NULL DEFAULT FALSE,
    IsIntendedToCareProviders BOOLEAN NOT NULL DEFAULT FALSE,
    EditAfterPrintAllowed BOOLEAN NOT NULL DEFAULT FALSE,
    IsBlancForm BOOLEAN NOT NULL DEFAULT FALSE,
    IsFullPrint BOOLEAN NOT NULL DEFAULT FALSE,
    IsHIFPrePrint BOOLEAN NOT NULL DEFAULT FALSE,
    PageSize INT NOT NULL DEFAULT 0,
    Portrait BOOLEAN NOT NULL DEFAULT TRUE,
    SortIndex VARCHAR(50) NULL,
    UNIQUE KEY UX_DynFormDefinition (Name, ValidFrom)
);

-- ---------------------------------------------------------------------------------------
-- The daily statistic (104's DailyStatisticService over 103). A patient's visits
-- (103 PatientVisitDataAccess: a visit on a Schein at a time; the Schein diagnoses and the
-- services of a visit name it), the Schein diagnoses (ScheinDiagnosisData: a user's own
-- diagnosis, CustomDiagnosis, given at a visit, with its sureness, side and notes as XML), the
-- permanent diagnoses of a patient (PermanentDiagnosisData: FK3673-FK3677) and the Scheine
-- they are taken onto, and the practice's cost centers in the security world (038
-- CostCenter(DataRow), which the rule checks of a Schein find by its SurgeryId).
-- ---------------------------------------------------------------------------------------
CREATE TABLE PatientVisit (
    IdPatientVisit BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdSchein BIGINT NOT NULL,
    StartTime DATETIME NOT NULL,
    KEY (IdSchein)
);

CREATE TABLE ScheinDiagnosis (
    schein_diagnosis_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    date DATETIME NULL,
    patient_visit_id BIGINT NOT NULL,
    mandator_id BIGINT NOT NULL,
    FK6003 INT NOT NULL DEFAULT 0,
    FK6004 INT NOT NULL DEFAULT 0,
    FK6006 TEXT NULL,
    FK6008 TEXT NULL,
    custom_diagnosis_id BIGINT NOT NULL,
    continuous BOOLEAN NOT NULL DEFAULT FALSE,
    IsRelevant BOOLEAN NOT NULL DEFAULT TRUE,
    KEY (patient_visit_id)
);

CREATE TABLE ContinuousDiagnosis (
    continuous_diagnosis_id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FK3673 VARCHAR(20) NULL,
    FK3674 INT NOT NULL DEFAULT 0,
    FK3675 INT NOT NULL DEFAULT 0,
    FK3676 TEXT NULL,
    FK3677 TEXT NULL,
    date DATETIME NULL,
    patient_nr BIGINT NOT NULL,
    custom_diagnosis_id BIGINT NOT NULL,
    PermanentlyAcctable BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (patient_nr)
);

CREATE TABLE ContinuousDiagnosisSchein (
    ContinuousDiagnosisScheinId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    continuous_diagnosis_id BIGINT NOT NULL,
    ScheinId BIGINT NOT NULL,
    Date DATETIME NOT NULL,
    FK3674 INT NOT NULL DEFAULT 0,
    FK3675 INT NOT NULL DEFAULT 0,
    FK3676 TEXT NULL,
    FK3677 TEXT NULL,
    IsRelevant BOOLEAN NOT NULL DEFAULT TRUE,
    KEY (ScheinId)
);

-- A cost center (surgery) of an organisation: the columns CostCenter(DataRow) reads. It needs a
-- name, a phone and at least one billing type (CostCenterData.Validate).
CREATE TABLE SecCostCenter (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    Name VARCHAR(60) NOT NULL,
    Description VARCHAR(60) NULL,
    StampLine1 VARCHAR(255) NULL, StampLine2 VARCHAR(255) NULL, StampLine3 VARCHAR(255) NULL,
    StampLine4 VARCHAR(255) NULL, StampLine5 VARCHAR(255) NULL, StampLine6 VARCHAR(255) NULL,
    StampLine7 VARCHAR(255) NULL, StampLine8 VARCHAR(255) NULL, StampLine9 VARCHAR(255) NULL,
    BSNR VARCHAR(20) NULL,
    PraxisGebZahlungsVordruckPfad VARCHAR(500) NULL,
    KVAbrechnungsnummer VARCHAR(9) NULL,
    KVAbrechnungsnummerGueltigAb DATETIME NULL,
    BGAbrechnungsnummer VARCHAR(9) NULL,
    AbrechnungsArtGesetzlich BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtPrivat BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtBG BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtIV BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtIGEL BOOLEAN NOT NULL DEFAULT FALSE,
    IKAbrechnungsnummer VARCHAR(9) NULL,
    InterdisciplinaryGP BOOLEAN NOT NULL DEFAULT FALSE,
    VersorgungsauftragEBMCode VARCHAR(3) NULL,
    VersorgungsbereichEBMCode VARCHAR(1) NULL,
    Abrechnungsstelle VARCHAR(100) NULL,
    KVBezirk VARCHAR(100) NULL,
    Phone VARCHAR(60) NOT NULL,
    Fax VARCHAR(60) NULL,
    Email VARCHAR(60) NULL,
    Street VARCHAR(60) NULL,
    HouseNumber VARCHAR(60) NULL,
    PostCode VARCHAR(60) NULL,
    City VARCHAR(60) NULL,
    PostOfficeBox VARCHAR(60) NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE,
    KrankenhausIK VARCHAR(20) NULL,
    KrankenhausAbteilung VARCHAR(50) NULL,
    AkrAktiv BOOLEAN NOT NULL DEFAULT FALSE,
    MakeNewDiagsAcctAble BOOLEAN NOT NULL DEFAULT TRUE,
    FileArchivePath VARCHAR(500) NULL,
    KEY (OrganisationID)
);

-- The dunning levels of a cost center (038 DunningState; 103 DataAccessPrivateLiquidation
-- GetDunningStateData): level, text, days to pay and charge. A deleted level stays for the
-- invoices that name it.
CREATE TABLE DunningState (
    DunningStateID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterID BIGINT NULL,
    State INT NOT NULL DEFAULT 0,
    Description VARCHAR(255) NULL,
    PeriodDays INT NULL,
    Charge DOUBLE NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (CostCenterID)
);

-- A payment at the cash desk (103 DataAccessPrivateLiquidation SetPaymentData/GetPaymentData)
-- and its parts, each paying (part of) an invoice (SetPaymentDetailData/GetPaymentDetailData).
CREATE TABLE Payment (
    PaymentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterID BIGINT NULL,
    PatientID BIGINT NULL,
    PaymentDate DATETIME NULL,
    State INT NOT NULL DEFAULT 0,
    StateChanged DATETIME NULL,
    Type INT NOT NULL DEFAULT 0,
    Amount DOUBLE NOT NULL DEFAULT 0,
    Notes TEXT NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientID)
);

CREATE TABLE PaymentDetail (
    PaymentDetailID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PaymentID BIGINT NOT NULL,
    InvoiceID BIGINT NULL,
    State INT NOT NULL DEFAULT 0,
    StateChanged DATETIME NULL,
    Amount DOUBLE NOT NULL DEFAULT 0,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PaymentID),
    KEY (InvoiceID)
);

-- ---------------------------------------------------------------------------------------
-- HausarztPlus PTV imports (HausarztPlusService over
-- 103/src/HausarztPlus/HausarztPlusDataAccess.cs, the PTV history the warnings read): one row an
-- import of a participation list (PTV) of a care provider, contract and quarter
-- (QuarterIndex = quarter * 10000 + year); SpecialCases holds its open special cases.
CREATE TABLE HA_PTVHistory (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserId BIGINT NULL,
    CareProviderId BIGINT NULL,
    CostCenterId BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    LANR VARCHAR(20) NULL,
    VPID VARCHAR(50) NULL,
    QuarterIndex INT NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    TestRunReport LONGBLOB NULL,
    ImportProtocol LONGBLOB NULL,
    PTV LONGTEXT NULL,
    SpecialCases LONGTEXT NULL,
    FullImport BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_HA_PTVHistory_CareProvider (CareProviderId)
);

-- Medicament prescriptions (106's PrescriptionDataProvider): a prescription is named by its
-- GUID and tied to what it was written for by its type and reference key (a form instance id).
CREATE TABLE MedicamentPrescription (
    MedicamentPrescriptionGUID CHAR(36) NOT NULL PRIMARY KEY,
    Type INT NOT NULL,
    ReferenceKey VARCHAR(100) NULL,
    KEY IX_MedicamentPrescription_Reference (Type, ReferenceKey)
);

-- The openings of a patient's record (104's AnalysesService.SetPatientOpened, 103
-- DataAccessAnalyses; 049's PatientRecordService records each opening): when, by whom, in which
-- cost center; the analyses' patient lists show the latest as the patient's Opened.
CREATE TABLE PatientOpened (
    PatientOpenedId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TypeId INT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    PatientId BIGINT NOT NULL,
    CareProviderId BIGINT NULL,
    UserId BIGINT NULL,
    Opened DATETIME NOT NULL,
    KEY IX_PatientOpened_Patient (PatientId)
);

-- A patient as 103's DataAccessAnalyses.GetPatientData reads it: the latest opening, the first
-- phone (contact grouping 20) and the latest card's membership id.
CREATE VIEW AnalysesPatientRow AS SELECT p.PatientID AS PatientId, p.OrganisationID,
    p.CostCenterId AS PatientCostCenterId, p.PatientNumber, p.Name, p.FirstName, p.NameAffix,
    p.Vorsatzwort AS VorsatzWort, p.Title, p.BirthDate, p.Deceased, p.Color, p.Tag,
    (SELECT MAX(o.Opened) FROM PatientOpened o WHERE o.PatientId = p.PatientID) AS Opened,
    (SELECT c.value FROM ContactData c WHERE c.partyID = p.PatientID AND c.contactMechanismGroupingID = 20
        ORDER BY c.contactMechanismID, c.sequentialNumberForMultiple LIMIT 1) AS PhoneNumber,
    (SELECT k.MembershipID FROM KVK k WHERE k.PatientID = p.PatientID ORDER BY k.KVKID DESC LIMIT 1) AS MemberShipId
    FROM Patient p;

-- A Schein as DataAccessAnalyses.GetScheinData reads it, with its card (GetKVKData: its number,
-- membership and approval) and its period: from ValidFrom, else the start of its quarter
-- (FK4101, QYYYY), else its creation day; until ValidUntil, else the end of that quarter, else
-- the end of its creation day. A date before 1900 is no date (the code stores DateTime.MinValue).
-- Its doctor is its detail's (private, IGeL, BG Scheine); a statutory Schein names none,
-- so there it is the doctor of its first service.
CREATE VIEW AnalysesScheinRow AS SELECT s.ScheinId, s.PatientId, s.PraxisId, s.ScheinDetailId,
    s.FK4101, s.FK4106, s.FK4239, s.FK4121, s.ScheinType, s.CreationDate, s.ValidFrom, s.ValidUntil,
    s.Abgerechnet, s.AbrechnungDatum, s.deleted, s.Zurueckgestellt,
    COALESCE(d.CareProviderId, (SELECT l.CareProviderId FROM Leistung l WHERE l.ScheinId = s.ScheinId
        AND NOT l.Deleted AND l.CareProviderId > 0 ORDER BY l.VergabeDatum, l.LeistungId LIMIT 1)) AS CareProviderId,
    k.KVKID, k.MembershipID AS MembershipId, k.IsApproved, k.ApprovalDate,
    COALESCE(IF(s.ValidFrom > '1900-01-01', s.ValidFrom, NULL),
        IF(s.FK4101 >= 10000, MAKEDATE(s.FK4101 MOD 10000, 1) + INTERVAL (s.FK4101 DIV 10000 - 1) QUARTER, NULL),
        CAST(DATE(s.CreationDate) AS DATETIME)) AS PeriodStart,
    COALESCE(IF(s.ValidUntil > '1900-01-01', s.ValidUntil, NULL),
        IF(s.FK4101 >= 10000, MAKEDATE(s.FK4101 MOD 10000, 1) + INTERVAL (s.FK4101 DIV 10000) QUARTER - INTERVAL 1 SECOND, NULL),
        CAST(DATE(s.CreationDate) AS DATETIME) + INTERVAL 1 DAY - INTERVAL 1 SECOND) AS PeriodEnd
    FROM Schein s
    LEFT JOIN ScheinDetail d ON d.ScheinDetailId = s.ScheinDetailId
    LEFT JOIN KVK k ON k.KVKID = s.KvkId;

-- An invoice as 103's DataAccessPrivateLiquidation.GetInvoiceData reads it in the invoice lists:
-- its patient, cost center name, position count and amount (as Invoice_Get), the sum and last
-- date of the payment parts that pay it (Payed, LastPayed) and its dunning level.
CREATE VIEW InvoiceRow AS SELECT i.InvoiceID, i.InvoiceNr, i.InvoiceDate, i.InvoiceTitle,
    i.CostCenterID, i.PatientID, i.ScheinId, i.BankAccountId, i.State, i.StateChanged, i.Type,
    i.ReceiverAddress, i.Header, i.Salutation, i.StartText, i.DueText, i.EndText, i.Greetings,
    i.Footer, i.DunningStateID, i.DunningDate, i.Charges, i.PrintDate, i.Deleted, c.Name AS CCName,
    pa.Name, pa.FirstName, pa.Title, pa.NameAffix, pa.Gender, pa.PatientNumber, NULL AS PEDVNr, NULL AS Cancelled,
    (SELECT COUNT(*) FROM InvoicePosition p WHERE p.InvoiceID = i.InvoiceID AND NOT p.Deleted) AS CountPos,
    (SELECT SUM(p.Amount * p.Quantity + COALESCE(p.SpecialCosts, 0)) FROM InvoicePosition p
        WHERE p.InvoiceID = i.InvoiceID AND NOT p.Deleted) AS Amount,
    (SELECT SUM(d.Amount) FROM PaymentDetail d JOIN Payment y ON y.PaymentID = d.PaymentID
        WHERE d.InvoiceID = i.InvoiceID AND NOT d.Deleted AND NOT y.Deleted) AS Payed,
    (SELECT MAX(y.PaymentDate) FROM PaymentDetail d JOIN Payment y ON y.PaymentID = d.PaymentID
        WHERE d.InvoiceID = i.InvoiceID AND NOT d.Deleted AND NOT y.Deleted) AS LastPayed,
    s.State AS DunningState, s.PeriodDays AS DunningPeriodDays, s.Charge AS DunningCharge,
    s.Description AS DunningDescription
    FROM Invoice i
    LEFT JOIN Patient pa ON pa.PatientID = i.PatientID
    LEFT JOIN SecCostCenter c ON c.PartyID = i.CostCenterID
    LEFT JOIN DunningState s ON s.DunningStateID = i.DunningStateID;

-- The filled forms of the form runtime (FormEntityService in ServiceHost/Modules/
-- FormRuntime over 103/src/DynForms/DynFormsDataAccess.cs and its record strategies): a data
-- row of a stored form version (its FormId is set by its first value) with its printed flag, the
-- row's values by field name (text or binary, as 023's FormSet.FormData), and the plain reference
-- records (registry DefaultReferenceRecord; a Phr record is a PatientRecordEntry of the practice's
-- Form entry type whose IdEntryDetail is the row).
CREATE TABLE DynFormRow (
    RowID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormId INT NULL,
    Printed BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE DynFormData (
    RowID BIGINT NOT NULL,
    FieldName VARCHAR(255) NOT NULL,
    FormId INT NOT NULL,
    TextValue LONGTEXT NULL,
    BinaryValue LONGBLOB NULL,
    PRIMARY KEY (RowID, FieldName)
);

CREATE TABLE DynFormDefaultReferenceRecord (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserId BIGINT NULL,
    Text LONGTEXT NULL,
    RecordId BIGINT NOT NULL,
    DateCreated DATETIME NOT NULL,
    KEY IX_DynFormDefaultReferenceRecord_Row (RecordId)
);

-- The entries users added to a form version's autocomplete text boxes
-- (AutoCompleteEntriesService; 103 holds no data layer for them).
CREATE TABLE DynFormAutoCompleteEntry (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FormName VARCHAR(200) NOT NULL,
    ValidFrom DATE NOT NULL,
    FieldName VARCHAR(255) NOT NULL,
    Entry VARCHAR(1000) NOT NULL,
    KEY IX_DynFormAutoCompleteEntry_Form (FormName, ValidFrom)
);

-- Children's examination booklets (KinderuntersuchungsheftService over
-- 103/src/Kinderuntersuchungsheft/KinderuntersuchungsheftDataAccess.cs): one booklet a patient,
-- as the CDA documents of its frame and examinations (U1 to U10/J1, the U3 hip sonography) and
-- its local data document; ExtDocID is the booklet's own id for booklets made here.
CREATE TABLE KinderUHeftDocumentation (
    DocId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    ExtDocID BIGINT NOT NULL DEFAULT 0,
    ExtPatientID BIGINT NOT NULL DEFAULT 0,
    P4MID VARCHAR(100) NOT NULL DEFAULT '',
    CDAKUHDocument LONGTEXT NULL,
    CDAU1Document LONGTEXT NULL,
    CDAU2Document LONGTEXT NULL,
    CDAU3Document LONGTEXT NULL,
    CDAU3SonoDocument LONGTEXT NULL,
    CDAU4Document LONGTEXT NULL,
    CDAU5Document LONGTEXT NULL,
    CDAU6Document LONGTEXT NULL,
    CDAU7Document LONGTEXT NULL,
    CDAU8Document LONGTEXT NULL,
    CDAU9Document LONGTEXT NULL,
    CDAU10J1Document LONGTEXT NULL,
    LocalDocument LONGTEXT NOT NULL,
    KEY IX_KinderUHeftDocumentation_Patient (PatientId)
);

-- Media import devices (089's profiles, PhrService over 103/src/Phr/ImportDeviceDataAccess.cs):
-- the general row of a device (DeviceType: 1 ScanSnap folder import, 2 video capture) and the
-- row of its kind.
CREATE TABLE ImportDevice (
    IdImportDevice BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DeviceType TINYINT UNSIGNED NOT NULL DEFAULT 0,
    DeviceName VARCHAR(255) NOT NULL DEFAULT '',
    DeviceShort VARCHAR(50) NOT NULL DEFAULT '',
    Comment VARCHAR(1000) NULL,
    IconName VARCHAR(255) NULL
);

CREATE TABLE ImportDeviceSnapScan (
    IdImportDevice BIGINT NOT NULL PRIMARY KEY,
    FilePath VARCHAR(1000) NULL,
    FileFilter VARCHAR(255) NULL,
    DeleteOption TINYINT UNSIGNED NOT NULL DEFAULT 0,
    `Interval` INT NOT NULL DEFAULT 0,
    IncludeSubdirectories BOOLEAN NOT NULL DEFAULT FALSE,
    EntryType VARCHAR(50) NULL,
    EntryText VARCHAR(255) NULL,
    FileDescription VARCHAR(255) NULL,
    IsPolling BOOLEAN NOT NULL DEFAULT FALSE
);

CREATE TABLE ImportDeviceImageGrab (
    IdImportDevice BIGINT NOT NULL PRIMARY KEY,
    VideoSourceID INT NOT NULL DEFAULT 0,
    VideoInput INT NOT NULL DEFAULT -1,
    ResX INT NOT NULL DEFAULT 0,
    ResY INT NOT NULL DEFAULT 0,
    EntryType VARCHAR(50) NULL,
    EntryText VARCHAR(255) NULL,
    FileDescription VARCHAR(255) NULL
);


-- A patient's operations (OPS) by day, each an own OPS of CustomDiagnosis (103
-- PatientOpsData, the Ops service's patient OPS).
CREATE TABLE IF NOT EXISTS PatientOps (
    PatientOpsId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserId BIGINT NOT NULL,
    Date DATETIME NOT NULL,
    PatientId BIGINT NOT NULL,
    CustomOpsId BIGINT NOT NULL,
    Sidelocalization INT NOT NULL DEFAULT 0,
    KEY IX_PatientOps_Patient (PatientId)
);

-- The telematics connector settings (049's card-reader buttons and options read them
-- through 105's PatientManagementService over 103/src/Telematik/TI_DataAccess.cs): connector
-- configurations, contexts and the profiles that join one of each to a card terminal.
CREATE TABLE ssc_Connector_Configuration (
    ConnectorConfigurationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ConfigurationName VARCHAR(200) NULL,
    ConnectorAddress VARCHAR(255) NULL,
    ConnectorPort INT NULL,
    UseSecureConnection BIT NULL,
    ClientAuthentificationType INT NULL,
    BasicAuthUsername VARCHAR(200) NULL,
    BasicAuthPasswort VARCHAR(200) NULL,
    CertificateStoreLocation INT NULL,
    CertificateStoreName INT NULL,
    CertificateThumbPrint VARCHAR(100) NULL,
    ServerCertificateThumbPrint VARCHAR(100) NULL,
    AuthCertificateFromDirectImport LONGBLOB NULL,
    RelaxServerCertificateValidation BIT NULL,
    EventSvcEndpoint VARCHAR(500) NULL,
    KvkSvcEndpoint VARCHAR(500) NULL,
    VsdSvcEndpoint VARCHAR(500) NULL,
    CardSvcEndpoint VARCHAR(500) NULL,
    SignatureSvcEndpoint VARCHAR(500) NULL,
    NewSignatureSvcEndpoint VARCHAR(500) NULL,
    AuthSignatureSvcEndpoint VARCHAR(500) NULL,
    CertificateSvcEndpoint VARCHAR(500) NULL,
    PHRSvcEndpoint VARCHAR(500) NULL,
    NFDSvcEndpoint VARCHAR(500) NULL,
    DPESvcEndpoint VARCHAR(500) NULL,
    PHRManagementSvcEndpoint VARCHAR(500) NULL,
    ConnectorProductVersion VARCHAR(100) NULL,
    ConnectorProductName VARCHAR(200) NULL,
    CertificateExpiryDate DATETIME NULL
);

CREATE TABLE ssc_Connector_Context (
    ConnectorContextID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ContextName VARCHAR(200) NULL,
    MandantID VARCHAR(100) NULL,
    ClientSystemID VARCHAR(100) NULL,
    WorkplaceID VARCHAR(100) NULL,
    UserID VARCHAR(100) NULL
);

CREATE TABLE ssc_Connector_Configuration_Profile (
    ConnectorConfigurationProfileID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ProfileName VARCHAR(200) NULL,
    ConnectorConfigurationID BIGINT NULL,
    ConnectorContextID BIGINT NULL,
    CardTerminalID VARCHAR(100) NULL,
    SlotID VARCHAR(20) NULL,
    PrimaryTerminalName VARCHAR(200) NULL,
    SecondaryCardTerminalID VARCHAR(100) NULL,
    SecondaryCTSlotID VARCHAR(20) NULL,
    SecondaryTerminalName VARCHAR(200) NULL,
    ReadOnlineReceiptIfPossible BIT NULL,
    VSDUpdateStrategy INT NULL,
    CertificateExpiryDate DATETIME NULL
);

-- Waiting rooms and their entries (049's search menu lists the rooms, its start clears
-- the rooms marked ClearEveryDay; 105's WaitingRoomService over
-- 103/src/PatientManagement/DataAccessWaitingRoom.cs). Priority is a WaitingPriority.
CREATE TABLE PM_WaitingRoom (
    WaitingRoomID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ParentWaitingRoomID BIGINT NULL,
    WaitingRoomName VARCHAR(200) NULL,
    Description VARCHAR(500) NULL,
    IsActive BOOLEAN NOT NULL DEFAULT 1,
    ClearEveryDay BOOLEAN NOT NULL DEFAULT 0,
    ClearAfterCall BOOLEAN NOT NULL DEFAULT 0,
    IsCategory BOOLEAN NOT NULL DEFAULT 0,
    IsSchedule BOOLEAN NOT NULL DEFAULT 0,
    Sorting INT NULL,
    OrganisationID BIGINT NULL,
    CostCenterId BIGINT NULL,
    CostCenterAnnexId BIGINT NULL,
    Is_eTSWaitingRoom BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE PM_WaitingRoomEntry (
    WaitingRoomEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    WaitingRoomID BIGINT NOT NULL,
    PatientID BIGINT NOT NULL,
    Time DATETIME NOT NULL,
    Priority TINYINT UNSIGNED NOT NULL DEFAULT 0,
    Note VARCHAR(1000) NULL,
    UserID BIGINT NOT NULL DEFAULT 0,
    QueueNumber BIGINT NOT NULL DEFAULT 0,
    IsDate BOOLEAN NOT NULL DEFAULT 0,
    KEY IX_PM_WaitingRoomEntry_Room (WaitingRoomID, PatientID)
);

-- KV-Connect accounts of the care providers (026's waiting-room list asks
-- 008's KVConnectManagementService.GetAccountInfosFromDB, over
-- 103/src/KVConnect/DataAccessKVConnect.cs GetKVCAccountInfos, whether a care provider of the
-- selected cost center has an activated account).
CREATE TABLE KVConnectAccount (
    KVConnectAccountID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    AccountFriendlyName VARCHAR(200) NULL,
    AccountWasActivated BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_KVConnectAccount_CareProvider (CareProviderID)
);

-- The lab orders, the findings an LDT import reads (with or without their order), each
-- finding's results, the LDT details of findings and results (order information, sample specs,
-- result and reference value descriptions, test information, by type name) and the fee numbers
-- of a result (103/src/Lab/LabDataAccess.cs: SetOrderDataAttributes, SetFindingDataAttributes,
-- SetResultDataAttributes, LoadLDTDetailList, SetGebuehrennummerDataAttributes).
CREATE TABLE IF NOT EXISTS Lab_Order (
    OrderID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LabID BIGINT NOT NULL,
    CostCenterID BIGINT NOT NULL,
    CareProviderID BIGINT NOT NULL,
    PatientID BIGINT NOT NULL,
    ScheinId BIGINT NULL,
    LANR VARCHAR(20) NULL,
    AnforderungsIdent VARCHAR(100) NULL,
    OrderDate DATETIME NOT NULL,
    AbrechnungsTyp VARCHAR(10) NULL
);

CREATE TABLE IF NOT EXISTS Lab_Finding (
    FindingID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrderID BIGINT NULL,
    LabID BIGINT NULL,
    CostCenterID BIGINT NOT NULL,
    Satzart VARCHAR(4) NULL,
    RecordLength INT NOT NULL DEFAULT 0,
    SequenceNumber INT NULL,
    AnforderungsIdent VARCHAR(100) NULL,
    OrderNumber VARCHAR(100) NULL,
    OrderDate VARCHAR(20) NULL,
    FindingDate VARCHAR(20) NULL,
    FindingTime VARCHAR(20) NULL,
    FindingType VARCHAR(10) NULL,
    Abrechnungstyp VARCHAR(10) NULL,
    Gebuehrenordnung VARCHAR(10) NULL,
    PatientBirthDate VARCHAR(20) NULL,
    PatientInformation TEXT NULL,
    PatientGender VARCHAR(10) NULL,
    PatientNameAffix VARCHAR(50) NULL,
    PatientFamilyName VARCHAR(100) NULL,
    PatientFirstName VARCHAR(100) NULL,
    PatientTitle VARCHAR(50) NULL,
    CurrentMappingState INT NULL,
    ImportDate DATETIME NULL,
    MappingDate DATETIME NULL,
    MappedBy BIGINT NULL,
    CustomerNumber VARCHAR(50) NULL,
    FK0203Praxisbez VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS Lab_Result (
    ResultID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FindingID BIGINT NULL,
    TestIdent VARCHAR(50) NULL,
    Testdescription VARCHAR(255) NULL,
    Teststatus VARCHAR(10) NULL,
    SampleIdent VARCHAR(50) NULL,
    SampleIndex VARCHAR(50) NULL,
    SampleDescription VARCHAR(255) NULL,
    ResultValue VARCHAR(255) NULL,
    UnitOfMeasure VARCHAR(50) NULL,
    ReferenceRangeLowerBound VARCHAR(50) NULL,
    ReferenceRangeUpperBound VARCHAR(50) NULL,
    BoundaryValueIndicator VARCHAR(10) NULL,
    SampleDate DATETIME NULL,
    SampleTime VARCHAR(20) NULL,
    Requirement VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS Lab_LDTDetails (
    LDTDetailsID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LDTDetailType VARCHAR(50) NOT NULL,
    LDTDetailValue TEXT NULL,
    ReferenceObjectID BIGINT NOT NULL
);

CREATE TABLE IF NOT EXISTS Lab_Gebuehrennummer (
    GebuehrennummerID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ResultID BIGINT NOT NULL,
    GNR VARCHAR(20) NULL,
    CostsInCent VARCHAR(20) NULL,
    TestType VARCHAR(20) NULL,
    Multiplicator VARCHAR(20) NULL,
    ExplanatoryStatement VARCHAR(500) NULL,
    IsAccounted BOOLEAN NOT NULL DEFAULT FALSE,
    LeistungID BIGINT NULL
);

-- ---------------------------------------------------------------------------------------
-- IV Scheine: the IV part of a Schein of type IvSchein (10), one row a Schein whose
-- ScheinDetailId is its IvScheinId: the columns ScheinDataAccess.GetIvScheinParameter writes
-- and SetIvScheinDetailParameter reads (103/src/ScheinManagement/ScheinDataAccess.cs:2214, :2376).
CREATE TABLE IF NOT EXISTS IvScheinDetail (
    IvScheinId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientContractId BIGINT NULL,
    SciphoxCompatibleGUID CHAR(36) NULL,
    CareProviderSwap BOOLEAN NULL,
    FollowUpExamination BOOLEAN NULL,
    LANR VARCHAR(20) NULL,
    AccidentAttribute BOOLEAN NULL,
    RefererLANr VARCHAR(20) NULL,
    RefererBSNR VARCHAR(20) NULL,
    PreventiveTherapy BOOLEAN NULL
);


-- ---------------------------------------------------------------------------------------
-- The fee catalogues (LeistungService over 103's DataAccessCatalogue,
-- DataAccessCustomEbm, DataAccessGoae, DataAccessCatalogueRU, DataAccessBezifferung's rule
-- check). Columns as the readers read them and the C_EBMCustom_*/C_GOAE_* writers write them.
-- The catalogue content (KBV master files, GOÄ) is not shipped; a practice loads it.
-- ---------------------------------------------------------------------------------------

-- EBM key tables (Keytab: Fachgruppe, Versorgungsbereich, Zeiteinheit, Bezugsraum,
-- Zusatzangabe, ...) of a master file; Stammdatei_ID NULL: of every file.
CREATE TABLE IF NOT EXISTS EBM_Keytab (
    KEYTAB_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Stammdatei_ID BIGINT NULL,
    Keytab VARCHAR(60) NOT NULL,
    Code VARCHAR(20) NOT NULL,
    Definition VARCHAR(1000) NOT NULL,
    KEY (Keytab, Code)
);

-- The EBM Fachgruppen (Keytab 'Fachgruppe') a LANR's Fachgruppe code stands for.
CREATE TABLE IF NOT EXISTS EBM_LanrFachgruppe (
    Stammdatei_ID BIGINT NULL,
    LanrFachgruppe VARCHAR(10) NOT NULL,
    KEYTAB_GUID CHAR(36) NOT NULL
);

-- The Fachgruppen (Keytab codes) that may bill a fee number; none: every one.
CREATE TABLE IF NOT EXISTS EBM_GnrFachgruppe (
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    Code VARCHAR(20) NOT NULL,
    PRIMARY KEY (Gebuehrennummer_GUID, Code)
);

CREATE TABLE IF NOT EXISTS EBM_Kapitel (
    Stammdatei_ID BIGINT NOT NULL,
    Kapitelbezeichnung_Nr VARCHAR(20) NOT NULL,
    Kapitelbezeichnung_Name VARCHAR(1000) NOT NULL,
    Kapitel_Nr VARCHAR(20) NOT NULL,
    Kapitel_Name VARCHAR(1000) NOT NULL,
    Kapitelabschnitt_Nr VARCHAR(20) NULL,
    Kapitelabschnitt_Name VARCHAR(1000) NULL,
    Kapitelunterabschnitt_Nr VARCHAR(20) NULL,
    Kapitelunterabschnitt_Name VARCHAR(1000) NULL,
    Kapitelblock_Nr VARCHAR(20) NULL,
    Kapitelblock_Name VARCHAR(1000) NULL,
    KEY (Stammdatei_ID, Kapitelbezeichnung_Nr)
);

CREATE TABLE IF NOT EXISTS EBM_Bewertung (
    BewertungId CHAR(36) NOT NULL PRIMARY KEY,
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    Bewertung DOUBLE NOT NULL,
    Bewertung_VALUTAEINHEIT_GUID CHAR(36) NOT NULL,
    GEBUEHRENORDNUNG_GUID CHAR(36) NULL,
    KEY (Gebuehrennummer_GUID)
);

CREATE TABLE IF NOT EXISTS EBM_Zeitbedarf (
    ZEITBEDARF_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    Zeit DOUBLE NOT NULL,
    ZEITEINHEIT_GUID CHAR(36) NOT NULL,
    KEY (Gebuehrennummer_GUID)
);

-- How often a fee number may be billed in a reference period (Bezugsraum, a key table entry),
-- and the additional entries (Keytab 'Zusatzangabe') that suspend the condition.
CREATE TABLE IF NOT EXISTS EBM_AnzahlBedingung (
    BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    Anzahl SMALLINT NULL,
    AnzahlBezugsraeume SMALLINT NOT NULL,
    BEZUGSRAUM_GUID CHAR(36) NOT NULL,
    MinAlter SMALLINT NULL,
    MinAlterGuid CHAR(36) NULL,
    MaxAlter SMALLINT NULL,
    MaxAlterGuid CHAR(36) NULL,
    KEY (Gebuehrennummer_GUID)
);

CREATE TABLE IF NOT EXISTS EBM_AnzahlAussetzungsgrund (
    BEDINGUNG_ANZAHL_AUSSETZUNGSGRUND_GUID CHAR(36) NOT NULL PRIMARY KEY,
    BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID CHAR(36) NOT NULL,
    GNR_ZUSATZANGABE_GUID CHAR(36) NOT NULL,
    KEY (BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID)
);

-- The additional entries (Keytab 'Zusatzangabe') a fee number requires.
CREATE TABLE IF NOT EXISTS EBM_Zusatzangabe (
    BEDINGUNG_ZUSATZANGABE_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    KEYTAB_GUID CHAR(36) NOT NULL,
    ZUSATZBEDINGUNG VARCHAR(1000) NULL,
    KEY (Gebuehrennummer_GUID)
);

-- A fee number's rules: exclusions (Regelart 'A': not beside these numbers) and base services
-- (Regelart 'G': only beside one of these), each with the fee numbers it names.
CREATE TABLE IF NOT EXISTS EBM_Regel (
    Regel_GUID CHAR(36) NOT NULL PRIMARY KEY,
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    Regelart CHAR(1) NOT NULL,
    AnzahlBezugsraum SMALLINT NOT NULL,
    BEZUGSRAUM_GUID CHAR(36) NOT NULL,
    KEY (Gebuehrennummer_GUID)
);

CREATE TABLE IF NOT EXISTS EBM_RegelGnr (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    Regel_GUID CHAR(36) NOT NULL,
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    KEY (Regel_GUID)
);

-- The fee numbers and OPS codes (with their side, R/L/B, NULL: none) that justify a fee number.
CREATE TABLE IF NOT EXISTS EBM_BegruendungGnr (
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    Gebuehrenziffer VARCHAR(20) NOT NULL
);

CREATE TABLE IF NOT EXISTS EBM_BegruendungOps (
    Gebuehrennummer_GUID CHAR(36) NOT NULL,
    OpsCode VARCHAR(20) NOT NULL,
    Seitenlokalisation CHAR(1) NULL
);

-- The number a fee number is replaced by from a day on (C_EBM_CheckSubstitutionForLeistungsziffer).
CREATE TABLE IF NOT EXISTS EBM_Substitution (
    Stammdatei_ID BIGINT NOT NULL,
    Gebuehrenziffer VARCHAR(20) NOT NULL,
    FK5001 VARCHAR(20) NOT NULL,
    Ziffertext VARCHAR(1000) NULL,
    Bewertung DOUBLE NULL,
    Bewertungeinheit INT NULL
);

-- The services the ZALVINIA list proposes beside a fee number.
CREATE TABLE IF NOT EXISTS EBM_Vorschlagsleistung (
    Stammdatei_ID BIGINT NOT NULL,
    Gebuehrenziffer VARCHAR(20) NOT NULL,
    Vorschlag_Gebuehrenziffer VARCHAR(20) NOT NULL
);

-- OMIM G and P codes (with the date of their list) and the HGNC gene symbols and chains.
CREATE TABLE IF NOT EXISTS EBM_Omim (
    G_Code INT NULL,
    G_Prozess VARCHAR(1000) NULL,
    P_Code INT NULL,
    P_Prozess VARCHAR(1000) NULL,
    Stand DATE NULL
);

CREATE TABLE IF NOT EXISTS EBM_HGNC (
    Kettenname VARCHAR(255) NULL,
    Gensymbol VARCHAR(1000) NULL
);

-- The RU catalogue's fee numbers (DataAccessCatalogueRU).
CREATE TABLE IF NOT EXISTS RU_Gebuehrennummer (
    Gebuehrenziffer VARCHAR(20) NOT NULL PRIMARY KEY,
    Kurztext VARCHAR(1000) NOT NULL
);

-- GOÄ / UV-GOÄ (DataAccessGoae): master files, key tables (Type: KeytabEntryGoaeType), chapters
-- and cyphers (GOTyp: the GebuehrenOrdnung number; PartyId: a practice's own), with their
-- valuations, factors, rules (Regelart 'A' exclusion, 'G' base service) and their cyphers,
-- replacements, analogs, accounting entries, quantity conditions and their suspending reasons.
CREATE TABLE IF NOT EXISTS GOAE_Stammdatei (
    StammdateiId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Gueltig_Von DATE NOT NULL,
    Gueltig_Bis DATE NOT NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Keytab (
    StammdateiId BIGINT NULL,
    Type INT NOT NULL,
    Code VARCHAR(20) NOT NULL,
    Definition VARCHAR(1000) NOT NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Kapitel (
    StammdateiId BIGINT NOT NULL,
    KapitelBezeichnung VARCHAR(20) NOT NULL,
    Kapitel VARCHAR(20) NOT NULL,
    KapitelName VARCHAR(1000) NOT NULL,
    Abschnitt VARCHAR(20) NULL,
    AbschnittName VARCHAR(1000) NULL,
    Unterabschnitt VARCHAR(20) NULL,
    UnterabschnittName VARCHAR(1000) NULL,
    Block VARCHAR(20) NULL,
    BlockName VARCHAR(1000) NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Gebuehrennummer (
    GebuehrennummerId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    StammdateiId BIGINT NOT NULL,
    PartyId BIGINT NULL,
    GOTyp INT NOT NULL,
    Gebuehrenziffer VARCHAR(20) NOT NULL,
    Bearbeitungsdatum DATETIME NULL,
    Kurztext VARCHAR(1000) NULL,
    Langtext TEXT NULL,
    LeistungTyp VARCHAR(10) NULL,
    Allgemeinkosten DOUBLE NULL, AllgemeinkostenEinheit INT NULL,
    BesondereKosten DOUBLE NULL, BesondereKostenEinheit INT NULL,
    Sachkosten DOUBLE NULL, SachkostenEinheit INT NULL,
    Vollkosten DOUBLE NULL, VollkostenEinheit INT NULL,
    BgAhb DOUBLE NULL, BgAhbEinheit INT NULL,
    BgBhb DOUBLE NULL, BgBhbEinheit INT NULL,
    KvbAmbulant DOUBLE NULL, KvbAmbulantEinheit INT NULL,
    Berichtspflicht BOOLEAN NOT NULL DEFAULT FALSE,
    Geschlecht INT NOT NULL DEFAULT 0,
    MinAlter SMALLINT NULL, MinAlterEinheit INT NULL,
    MaxAlter SMALLINT NULL, MaxAlterEinheit INT NULL,
    KapitelBezeichnung VARCHAR(20) NULL,
    Deactivated BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (StammdateiId, Gebuehrenziffer)
);

CREATE TABLE IF NOT EXISTS GOAE_Bewertung (
    BewertungId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    Wert DOUBLE NOT NULL,
    Einheit INT NOT NULL,
    KEY (GebuehrennummerId)
);

CREATE TABLE IF NOT EXISTS GOAE_Rechnungsfaktor (
    RechnungsfaktorId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    Typ INT NOT NULL,
    Wert DOUBLE NOT NULL,
    KEY (GebuehrennummerId)
);

CREATE TABLE IF NOT EXISTS GOAE_Regel (
    RegelId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    Regelart CHAR(1) NOT NULL,
    Bezugsraum INT NOT NULL,
    AnzahlBezugsRaum SMALLINT NOT NULL,
    KEY (GebuehrennummerId)
);

CREATE TABLE IF NOT EXISTS GOAE_RegelGnr (
    RegelId BIGINT NOT NULL,
    GebuehrennummerId BIGINT NOT NULL,
    Zulaessig BOOLEAN NOT NULL,
    PRIMARY KEY (RegelId, GebuehrennummerId)
);

CREATE TABLE IF NOT EXISTS GOAE_Ersetzung (
    ErsetzungId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    ErsetzungGnrId BIGINT NOT NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Analog (
    AnalogId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    AnalogGebuehrenummerId BIGINT NOT NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Rechnungslegung (
    RechnungslegungId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    Zusatzangabe INT NOT NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Anzahl (
    AnzahlId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GebuehrennummerId BIGINT NOT NULL,
    Bezugsraum INT NOT NULL,
    AnzahlBezugsraum SMALLINT NOT NULL,
    Anzahl SMALLINT NOT NULL
);

CREATE TABLE IF NOT EXISTS GOAE_Aussetzungsgrund (
    AussetzungsgrundId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AnzahlId BIGINT NOT NULL,
    Zusatzangabe INT NOT NULL
);

-- TI assignments (049's comfort signature dialog reads them through 008's
-- TIConnectorService over 103/src/Telematik/TI_DataAccess.cs): a card (HBA, SMC-B) given to a
-- workstation, care provider, cost center or user, with its connector context.
CREATE TABLE ssc_TI_Assignment (
    TIAssignmentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TIAssignmentSubject INT NOT NULL DEFAULT 0,
    CardICCSN_HBA VARCHAR(100) NULL,
    CardICCSN_SMCB VARCHAR(100) NULL,
    WorkstationName VARCHAR(200) NULL,
    CareProviderId BIGINT NULL,
    CostCenterId BIGINT NULL,
    UserID BIGINT NULL,
    ConnectorContextID BIGINT NULL
);

-- KIM accounts of the care providers and of the practices (cost centers), and the KIM mails
-- (103/src/KIM/DataAccessKIM.cs: GetKIMAccountsFromReader, GetKIMPraxisAccountsFromReader,
-- GetMailsFromReader; 099's KIM/KV-Connect mailbox lists them).
CREATE TABLE IF NOT EXISTS KIMAccount (
    KIMAccountID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    KIMMailBoxAddress VARCHAR(200) NULL,
    Passwort VARCHAR(200) NULL,
    AccountFriendlyName VARCHAR(200) NULL,
    KIM_CM_DomainAddress VARCHAR(200) NULL,
    KIM_CM_HostnameOrIP VARCHAR(200) NULL,
    KIM_CM_PortPOP3 INT NULL,
    KIM_CM_PortSMTP INT NULL,
    RelaxServerCertificateValidation BOOLEAN NULL,
    ConnectorContextID BIGINT NULL
);

CREATE TABLE IF NOT EXISTS KIMPraxisAccount (
    KIMPraxisAccountID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    KIMMailBoxAddress VARCHAR(200) NULL,
    Passwort VARCHAR(200) NULL,
    AccountFriendlyName VARCHAR(200) NULL,
    KIM_CM_DomainAddress VARCHAR(200) NULL,
    KIM_CM_HostnameOrIP VARCHAR(200) NULL,
    KIM_CM_PortPOP3 INT NULL,
    KIM_CM_PortSMTP INT NULL,
    RelaxServerCertificateValidation BOOLEAN NULL,
    ConnectorContextID BIGINT NULL
);

CREATE TABLE IF NOT EXISTS KIMMail (
    KIMMailID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    MailTimeStamp DATETIME NOT NULL,
    MailMimeContent LONGBLOB NULL,
    MailDirection INT NOT NULL,
    MailIsRead BOOLEAN NOT NULL DEFAULT FALSE,
    MailType INT NULL,
    MIMEMsgID VARCHAR(400) NULL,
    PatientID BIGINT NULL,
    SentViaPraxisAccount BOOLEAN NOT NULL DEFAULT FALSE,
    IsInArchive BOOLEAN NOT NULL DEFAULT FALSE,
    ArchivingComment VARCHAR(1000) NULL,
    KEY IX_KIMMail_CostCenter (CostCenterId),
    KEY IX_KIMMail_CareProvider (CareProviderID)
);

-- ---------------------------------------------------------------------------------------
-- The care-provider relations of patients (103
-- DataAccessPatientCareProvider: a patient cared for by a care provider in a cost center, as
-- 069's user management saves them; the patients of a cost center are those related to it),
-- the WHO ICD catalogue (103 DiagnosisData.GetWhoIcdCatalog: a tree, each entry under its
-- parent; the catalogue's content is the practice's data) and the coding rules (103
-- ScheinDiagnosisData.CheckCodingRulesOf*: a rule set, the practice's data, whose rules name an
-- ICD code or a service and the message a Schein's matching diagnosis or service gets).
CREATE TABLE IF NOT EXISTS PatientCareProvider (
    PatientcareProviderId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    UserId BIGINT NOT NULL,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    CareProviderId BIGINT NOT NULL,
    CareProviderNumber VARCHAR(20) NULL,
    KEY (CostCenterId),
    KEY (UserId)
);

CREATE TABLE IF NOT EXISTS WhoDiagnosis (
    WhoDiagnosisId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ParentWhoDiagnosisId BIGINT NULL,
    Code VARCHAR(20) NOT NULL,
    Name VARCHAR(500) NOT NULL,
    Advice TEXT NULL,
    Inclusive TEXT NULL,
    Exclusive TEXT NULL,
    Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY (ParentWhoDiagnosisId)
);

-- A rule is about an ICD code (IcdCode, a LIKE pattern such as 'E11%'; where FK6003/FK6004 are
-- given, only at that sureness/side) or a service number (Gnr); where WithoutIcdCode is given it
-- holds only for a Schein without a diagnosis of that code (LIKE); ValidFrom/ValidUntil bound
-- the days it holds. FehlerStatus is 'Fehler', 'Warnung' or 'Hinweis'; Text the rule's detail.
CREATE TABLE IF NOT EXISTS CodingRule (
    CodingRuleId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IcdCode VARCHAR(20) NULL,
    FK6003 INT NULL,
    FK6004 INT NULL,
    Gnr VARCHAR(20) NULL,
    WithoutIcdCode VARCHAR(20) NULL,
    ValidFrom DATE NULL,
    ValidUntil DATE NULL,
    FehlerStatus VARCHAR(20) NOT NULL,
    FehlerText VARCHAR(500) NOT NULL,
    Text TEXT NOT NULL
);

-- The items of a Schein the coding rules look at: the diagnoses given at its visits (their
-- code, sureness, side and day) and its services (their number and day).
CREATE OR REPLACE VIEW CodingRuleItem AS
    SELECT v.IdSchein AS ScheinId, c.fk6001 AS Code, TRUE AS IsIcd, sd.FK6003, sd.FK6004, sd.date AS Day
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
    UNION ALL
    SELECT l.ScheinId, l.FK5001, FALSE, NULL, NULL, l.VergabeDatum FROM Leistung l WHERE l.Deleted = FALSE;

-- A patient's refusal of a GP-centred (HA) or S3C contract in a cost center (103
-- HausarztPlusDataAccess: GetDeniedContracts, which 049's contract view reads when a record
-- opens, CreateDeniedContract, DeleteDeniedContract).
CREATE TABLE IF NOT EXISTS HA_DeniedContract (
    IdentifyingName VARCHAR(100) NOT NULL,
    PatientId BIGINT NOT NULL,
    DateOfDenial DATETIME NULL,
    CostCenterId BIGINT NOT NULL,
    KEY (PatientId, CostCenterId)
);

CREATE TABLE IF NOT EXISTS S3C_DeniedContract (
    IdentifyingName VARCHAR(100) NOT NULL,
    PatientId BIGINT NOT NULL,
    DateOfDenial DATETIME NULL,
    CostCenterId BIGINT NOT NULL,
    KEY (PatientId, CostCenterId)
);

-- A user's access to a cost center (038 CostCenterUserRelation(DataRow), the world's
-- "CostCenterUser" rows): which billing kinds the user may bill there. The user's cost centers,
-- of which 069's ribbon combo selects one at the start, are those with a row for the user.
CREATE TABLE IF NOT EXISTS SecCostCenterUser (
    CostCenterID BIGINT NOT NULL,
    UserID BIGINT NOT NULL,
    AbrechnungsArtGesetzlich BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtPrivat BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtBG BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtIV BOOLEAN NOT NULL DEFAULT FALSE,
    AbrechnungsArtIGEL BOOLEAN NOT NULL DEFAULT FALSE,
    PRIMARY KEY (CostCenterID, UserID)
);

-- A care provider's billing at a cost center (038 AbrechnungsInfo(DataRow), the world's
-- "AccountInfo" rows): the kind (AccountingMode: 1 statutory, 2 private, 3 BG, 4 IV, 5 IGeL) in
-- which the care provider bills there. The cost center's AbrechnungsInfos and care providers.
CREATE TABLE IF NOT EXISTS SecAccountInfo (
    CostCenterID BIGINT NOT NULL,
    CareProviderID BIGINT NOT NULL,
    AccountingMode INT NOT NULL,
    PRIMARY KEY (CostCenterID, CareProviderID, AccountingMode)
);

-- Sending a patient's participation declaration (Teilnahmeerklärung) to the HZV core (103
-- HausarztPlusDataAccess: 100's send info view, 069's problem dialog, 005's DETE process): one
-- row a sending of a participation (HA_Patient_Contract) with its state (029
-- PatientParticipationSendState: 0 none, 1 created, 2 printed, 3 sent, 4 faulty, 5 cancelled),
-- the declaration's record entry and the TEID the core gave it.
CREATE TABLE IF NOT EXISTS HA_PatientParticipationSendInfo (
    SendInfoID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientParticipationId BIGINT NOT NULL,
    SendState INT NOT NULL DEFAULT 0,
    SendDate DATETIME NULL,
    UserId BIGINT NULL,
    CareProviderId BIGINT NULL,
    ErrorText TEXT NULL,
    FirstSignature BOOLEAN NOT NULL DEFAULT FALSE,
    SecondSignature BOOLEAN NOT NULL DEFAULT FALSE,
    PatientRecordId BIGINT NULL,
    TEID VARCHAR(100) NULL,
    DateCreated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    KEY IX_HA_PatientParticipationSendInfo_Participation (PatientParticipationId)
);

-- The patient record's entry filters (103 FilterDataAccess, DBIdentifiers TN5/CN5: the daily
-- list's and the record's filter choice): a filter's name, grouping (FilterGroupBy) and order
-- (FilterOrderBy), its patient unless it is for all patients, the last months it shows and its
-- accounting mode.
CREATE TABLE IF NOT EXISTS Filter (
    IdEntryFilter BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    FilterName VARCHAR(255) NULL,
    IsForAllPatients BOOLEAN NULL,
    IdFilterGroupBy TINYINT UNSIGNED NULL,
    IdFilterOrderBy TINYINT UNSIGNED NULL,
    IdPatient BIGINT NULL,
    LastXMonth INT NULL,
    AccountingMode INT NULL,
    KEY (IdPatient)
);

-- The coding rules (krw) and the VA master data (SDVA) as 103's DiagnosisData reads them
-- (Remedies_GetData): one XML document a data type and valid-from date, with its file name.
CREATE TABLE IF NOT EXISTS Remedies (
    DataType VARCHAR(50) NOT NULL,
    ValidFrom DATE NOT NULL,
    FileName VARCHAR(255) NULL,
    Data LONGTEXT NOT NULL,
    PRIMARY KEY (DataType, ValidFrom)
);


-- Patient management: the data of 103's PatientManagement, Allergy and Vaccination
-- data access that 105's services reach. A patient's CAVE (DataAccessPatient.GetCave), its
-- employment state (DataAccessEmploymentState), allergies and vaccinations with their reasons,
-- hints, flags, recalls, easy forms, X-ray book entries, BVB/LHM prescriptions, history entries
-- (the values measured at a visit) and links; the countries of the contact addresses; the
-- postcodes (C_PLZ, catalogue data a practice loads).
CREATE TABLE IF NOT EXISTS PM_Cave (
    CaveID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    Text TEXT NULL,
    SensitiveText TEXT NULL,
    KEY (PatientID)
);
CREATE TABLE IF NOT EXISTS PM_EmploymentState (
    EmploymentStateId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    Employed BOOLEAN NOT NULL DEFAULT FALSE,
    WeeklyWorkingHours DOUBLE NOT NULL DEFAULT 0,
    EmployedAs VARCHAR(255) NULL,
    EmploymentType INT NOT NULL DEFAULT 0,
    EmploymentCondition INT NOT NULL DEFAULT 0,
    Specifics TEXT NULL,
    Date DATETIME NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS Alg_Allergy (
    AllergyId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    CareProviderId BIGINT NOT NULL,
    Date DATETIME NULL,
    Code VARCHAR(50) NULL,
    Name VARCHAR(255) NULL,
    Description TEXT NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS Vac_Vaccination (
    VaccinationId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    CareProviderId BIGINT NOT NULL,
    Date DATETIME NULL,
    Name VARCHAR(255) NULL,
    Number VARCHAR(100) NULL,
    Reaction TEXT NULL,
    Description TEXT NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS Vac_VaccinationReason (
    ReasonId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    VaccinationId BIGINT NOT NULL,
    Code VARCHAR(50) NULL,
    Name VARCHAR(255) NULL,
    KEY (VaccinationId)
);
CREATE TABLE IF NOT EXISTS PatientHint (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    Date DATETIME NULL,
    HintType INT NOT NULL DEFAULT 0,
    Informed BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS PatientFlag (
    PatientFlagId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    PatientFlagType INT NOT NULL DEFAULT 0,
    CypherKv VARCHAR(50) NULL,
    CypherWeldelor VARCHAR(50) NULL,
    CypherGoae VARCHAR(50) NULL,
    Short VARCHAR(100) NULL,
    Description TEXT NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL,
    GoaeAccounted INT NOT NULL DEFAULT 0,
    WeldelorAccounted INT NOT NULL DEFAULT 0,
    KVAccounted INT NOT NULL DEFAULT 0,
    HasToWait INT NOT NULL DEFAULT 0,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Changed DATETIME NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS Recall (
    RecallId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    Cypher VARCHAR(50) NULL,
    Description TEXT NULL,
    Diagnosis VARCHAR(255) NULL,
    NumberOfDays INT NOT NULL DEFAULT 0,
    RecallState INT NOT NULL DEFAULT 0,
    RecallType BIGINT NOT NULL DEFAULT 0,
    Reminded DATETIME NULL,
    TargetDate DATETIME NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Changed DATETIME NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS PatientEasyForm (
    EasyFormId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    EasyFormType INT NOT NULL DEFAULT 0,
    Data LONGTEXT NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Changed DATETIME NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS XRayBookEntry (
    XRayBookEntryId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    DocumentationDate DATETIME NULL,
    XRayNr BIGINT NULL,
    DLTime VARCHAR(50) NULL,
    FoilSize VARCHAR(50) NULL,
    KvMAS VARCHAR(50) NULL,
    MGY VARCHAR(50) NULL,
    MTAR VARCHAR(50) NULL,
    WorkingPlace VARCHAR(100) NULL,
    XRayedWhat VARCHAR(255) NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Updated DATETIME NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS BVBLHMPrescription (
    BVBLHMPrescriptionId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    ICDCode VARCHAR(255) NULL,
    DiagnosisGroup VARCHAR(50) NULL,
    LeitSymptomatik VARCHAR(50) NULL,
    Remedy VARCHAR(500) NULL,
    Comment TEXT NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL,
    VKNR VARCHAR(10) NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Updated DATETIME NULL,
    KEY (PatientId)
);
CREATE TABLE IF NOT EXISTS PatientHistoryEntry (
    PatientHistoryEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    BPDiast INT NULL,
    BPSyst INT NULL,
    Height INT NULL,
    Weight INT NULL,
    HipMeasurement INT NULL,
    WaistMeasurement INT NULL,
    Note TEXT NULL,
    SmokerStatusNote TEXT NULL,
    SerumCreatinineLevel DOUBLE NULL,
    SerumCreatinineLevelUnit INT NULL,
    LaboratoryDate DATETIME NULL,
    KEY (PatientID)
);
CREATE TABLE IF NOT EXISTS PatientLink (
    PatientLinkID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    LinkType INT NOT NULL DEFAULT 0,
    LinkValue VARCHAR(1000) NULL,
    Login VARCHAR(255) NULL,
    Password VARCHAR(255) NULL,
    Note TEXT NULL,
    KEY (PatientID)
);
CREATE TABLE IF NOT EXISTS Country (
    Code VARCHAR(10) NOT NULL PRIMARY KEY,
    Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS C_PLZ (
    ZipCode VARCHAR(10) NOT NULL,
    City VARCHAR(100) NULL,
    KEY (ZipCode)
);
-- The columns of a contact's kind that 103's DataAccessContact.SetContactData reads and
-- GetContactParams writes (employer, BG, external doctor, group practice, PKV), and an
-- employment's data on its patient link (add_patient_contact_assoc, get_employments).
ALTER TABLE Contact
    ADD COLUMN IF NOT EXISTS LetterSalutation VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS DataCom VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS Country VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS Telephone2 VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS CellPhone VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS Note TEXT NULL,
    ADD COLUMN IF NOT EXISTS PostBox VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS PostBoxZipCode VARCHAR(10) NULL,
    ADD COLUMN IF NOT EXISTS WebSiteURL VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS IsEmergencyContact BOOLEAN NOT NULL DEFAULT FALSE,
    ADD COLUMN IF NOT EXISTS Greetings VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS NameAffix VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS TelephoneComment VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS CellPhoneComment VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS FaxComment VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS EMailComment VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS LetterAddress TEXT NULL,
    ADD COLUMN IF NOT EXISTS Pflegekasse VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS ContactPerson VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS Department VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS BGIK VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS BG_IK VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS BGFullName VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS Domain VARCHAR(100) NULL, ADD COLUMN IF NOT EXISTS Responsible VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS AddressLine1 VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS AddressLine2 VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS AddressLine3 VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS ValidFrom DATETIME NULL,
    ADD COLUMN IF NOT EXISTS ValidUntil DATETIME NULL, ADD COLUMN IF NOT EXISTS IK_UNIDAV VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS EMail_UNIDAV VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS D2DID_UNIDAV VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS Imported BOOLEAN NULL,
    ADD COLUMN IF NOT EXISTS DocID VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS Section VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS IsClinician BOOLEAN NULL, ADD COLUMN IF NOT EXISTS KVNr VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS LANR VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS BSNR VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS ConsultationHours TEXT NULL, ADD COLUMN IF NOT EXISTS Gender TINYINT UNSIGNED NULL,
    ADD COLUMN IF NOT EXISTS Kim VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS KimComment VARCHAR(255) NULL,
    ADD COLUMN IF NOT EXISTS KatasterNr VARCHAR(50) NULL, ADD COLUMN IF NOT EXISTS Regulierungsstelle VARCHAR(255) NULL;
ALTER TABLE PatientContactAssoc
    ADD COLUMN IF NOT EXISTS EmployedAs VARCHAR(255) NULL, ADD COLUMN IF NOT EXISTS EmployedSince DATETIME NULL,
    ADD COLUMN IF NOT EXISTS WorkingTimeFrom VARCHAR(20) NULL, ADD COLUMN IF NOT EXISTS WorkingTimeTo VARCHAR(20) NULL;
-- A contact row as SetContactData reads it: the kind's own id is the contact's.
CREATE OR REPLACE VIEW ContactRow AS
    SELECT c.*, c.ContactID AS EmployerID, c.ContactID AS BGID, c.ContactID AS ExternalDoctorID,
        c.ContactID AS GroupPraxisId FROM Contact c;

-- The signed documents of the telematics infrastructure (103 TISignedDocumentDataAccess:
-- eAU, eRezept and other signed forms; a KIM mail names the document it carried).
CREATE TABLE IF NOT EXISTS TISignedDocument (
    SignedDocumentId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DocumentType INT NOT NULL,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    PatientId BIGINT NULL,
    DynFormsRowId BIGINT NULL,
    DocumentContents LONGBLOB NULL,
    DocumentIdentifier VARCHAR(200) NULL,
    CreatedDate DATETIME NOT NULL,
    UpdatedDate DATETIME NULL,
    DeletedDate DATETIME NULL,
    PrintedDate DATETIME NULL,
    SignedDate DATETIME NULL,
    SentDate DATETIME NULL,
    ErrorOnSendDate DATETIME NULL,
    NoNeedToSendegSKT BOOLEAN NOT NULL DEFAULT FALSE,
    KIMMailId BIGINT NULL,
    TaskID VARCHAR(100) NULL,
    TaskAccessCode VARCHAR(100) NULL,
    TaskKVID VARCHAR(100) NULL,
    PrintOfPatientCopyRequested BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_TISignedDocument_KIMMail (KIMMailId)
);

-- The ePA transmission protocol (103 DataAccessePA through 008's ePAService): one row an
-- access to a patient's electronic record.
CREATE TABLE IF NOT EXISTS ePATransMissionProtocol (
    TMID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    PatientId BIGINT NULL,
    UserId BIGINT NULL,
    PatientRecordEntryId BIGINT NULL,
    MemberShipId VARCHAR(50) NULL,
    PatientUUID VARCHAR(100) NULL,
    EntryUUID VARCHAR(100) NULL,
    DocumentIdentifier VARCHAR(200) NULL,
    AccessDate DATETIME NULL,
    AccessType INT NULL,
    EntryType INT NULL,
    ServiceEndPoint VARCHAR(500) NULL,
    ShortText VARCHAR(500) NULL,
    Description TEXT NULL,
    KEY IX_ePATransMissionProtocol_Patient (PatientId)
);

-- KV-Connect (103 DataAccessKVConnect through 008's KVConnectManagementService,
-- KVConnectService and MedicalMessageService): a care provider's credentials stand in its account
-- row; its certificate containers (PKCS#12 with the CSR's state), reminder time stamps, the
-- eArztbrief accounting permissions of a quarter, and the KV-Connect mails.
ALTER TABLE KVConnectAccount ADD COLUMN IF NOT EXISTS Username VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS Passwort VARCHAR(200) NULL;

CREATE TABLE IF NOT EXISTS KVConnectCertificate (
    CertificateID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    CsrId VARCHAR(500) NULL,
    CsrStatus INT NULL,
    CertificatePfx LONGBLOB NULL,
    RsaKeys TEXT NULL,
    ValidUntil DATETIME NULL,
    KEY IX_KVConnectCertificate_CareProvider (CareProviderID)
);

CREATE TABLE IF NOT EXISTS KVConnectTimestamp (
    CareProviderID BIGINT NOT NULL,
    TimestampKey VARCHAR(100) NOT NULL,
    TimestampValue DATETIME NULL,
    PRIMARY KEY (CareProviderID, TimestampKey)
);

CREATE TABLE IF NOT EXISTS KVConnect_eAB_Accounting (
    KVConnect_eAB_Accounting_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    ValidFrom DATETIME NOT NULL,
    ValidUntil DATETIME NOT NULL,
    PermissionForOutboundAccounting BOOLEAN NULL,
    PermissionForInboundAccounting BOOLEAN NULL,
    KEY IX_KVConnect_eAB_Accounting_CareProvider (CareProviderID)
);

CREATE TABLE IF NOT EXISTS KVConnectMail (
    KVConnectMailID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    MailTimeStamp DATETIME NOT NULL,
    AccountingBackupId VARCHAR(200) NULL,
    MailHeaders LONGTEXT NULL,
    MailMimeContent LONGTEXT NULL,
    Documentversion INT NULL,
    MailDirection INT NOT NULL,
    MailIsRead BOOLEAN NOT NULL DEFAULT FALSE,
    MailType INT NULL,
    MIMEMsgID VARCHAR(400) NULL,
    PatientID BIGINT NULL,
    IsInArchive BOOLEAN NOT NULL DEFAULT FALSE,
    ArchivingComment VARCHAR(1000) NULL,
    KEY IX_KVConnectMail_CareProvider (CareProviderID)
);

-- A patient's direct debit authorisation for the practice fee (103 DataAccessDirectDebit
-- through 104's PracticeFeeService), one row a patient.
CREATE TABLE IF NOT EXISTS DirectDebit (
    patient_id BIGINT NOT NULL PRIMARY KEY,
    bank_name VARCHAR(200) NULL,
    bank_number VARCHAR(50) NULL,
    account_number VARCHAR(50) NULL,
    account_holder VARCHAR(200) NULL,
    has_direct_debit BOOLEAN NULL,
    direct_debit_is_terminated BOOLEAN NULL,
    direct_debit_termination_date DATETIME NULL,
    direct_debit_is_canceled BOOLEAN NULL,
    direct_debit_cancelation_date DATETIME NULL,
    direct_debit_signed_date DATETIME NULL,
    direct_debit_print_date DATETIME NULL,
    direct_debit_document_path VARCHAR(500) NULL
);

-- The patient record's filters, entry files and GDT devices, the text modules and
-- patient writings (103 Phr/FilterDataAccess.cs, GdtDeviceDataAccess.cs, Text/DataAccessText.cs).
-- The entry types of a filter (sp_InsertFilterHasEntryTypes; the links are rewritten on each save).
CREATE TABLE IF NOT EXISTS FilterHasEntryTypes (
    IdFilter BIGINT NOT NULL,
    IdEntryType BIGINT NOT NULL,
    PRIMARY KEY (IdFilter, IdEntryType)
);

-- A GDT device's settings: the columns GdtDeviceDataAccess sends and reads.
CREATE TABLE IF NOT EXISTS GdtDevice (
    IdGdtDevice BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DeviceName VARCHAR(255) NULL,
    DeviceShort VARCHAR(50) NULL,
    GdtCommunicationType SMALLINT NOT NULL DEFAULT 0,
    GdtDeviceType SMALLINT NOT NULL DEFAULT 0,
    GdtOutputType SMALLINT NOT NULL DEFAULT 0,
    FilePath VARCHAR(1000) NULL,
    GdtId VARCHAR(50) NULL,
    IsToDeleteFileFirst BOOLEAN NOT NULL DEFAULT FALSE,
    Evlerio2Device VARCHAR(50) NULL,
    Device2Evlerio VARCHAR(50) NULL,
    FileExtension VARCHAR(50) NULL,
    ProgramCall VARCHAR(1000) NULL,
    StartParams VARCHAR(1000) NULL,
    WorkingDirectory VARCHAR(1000) NULL,
    StyleSheet VARCHAR(1000) NULL,
    ExaminationType VARCHAR(255) NULL,
    Comment TEXT NULL,
    IsReturning BOOLEAN NOT NULL DEFAULT FALSE,
    IsPatientContext BOOLEAN NOT NULL DEFAULT FALSE,
    Encoding VARCHAR(50) NULL,
    IconName VARCHAR(255) NULL,
    EntryType VARCHAR(255) NULL,
    ConformsToStandard BOOLEAN NOT NULL DEFAULT FALSE,
    DoNotExportMailAndPhone BOOLEAN NOT NULL DEFAULT FALSE,
    ExportFullInsuranceData BOOLEAN NOT NULL DEFAULT FALSE,
    FileCounter INT NOT NULL DEFAULT 0,
    FileNameIn VARCHAR(255) NULL,
    FileNameOut VARCHAR(255) NULL,
    ExtensionIn VARCHAR(50) NULL,
    ExtensionOut VARCHAR(50) NULL
);

-- Text modules of a cost center: categories, texts (with their references), text chains and
-- their entries; and the patient writings (letters, attestations), whose record entry's detail
-- id is the writing's id. TextTypeId is 029's TextType, TextRegionId its TextRegion.
CREATE TABLE IF NOT EXISTS TextCategory (
    TextCategoryId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    TextTypeId BIGINT NOT NULL DEFAULT 0,
    Description VARCHAR(1000) NULL,
    Created DATETIME NOT NULL,
    Updated DATETIME NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (CostCenterId)
);

CREATE TABLE IF NOT EXISTS TextData (
    TextDataId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    TextTypeId BIGINT NOT NULL DEFAULT 0,
    TextRegionId BIGINT NOT NULL DEFAULT 0,
    TextCategoryId BIGINT NULL,
    Short VARCHAR(255) NULL,
    Description VARCHAR(1000) NULL,
    Data LONGTEXT NULL,
    DataBin LONGBLOB NULL,
    Created DATETIME NOT NULL,
    Updated DATETIME NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (CostCenterId),
    KEY (TextCategoryId)
);

-- A reference of a text or a patient writing (Id: its owner's id) to a contact, file or entry.
CREATE TABLE IF NOT EXISTS DataReference (
    Id BIGINT NOT NULL,
    ReferenceId BIGINT NOT NULL,
    ReferenceType INT NOT NULL,
    PRIMARY KEY (Id, ReferenceType, ReferenceId)
);

CREATE TABLE IF NOT EXISTS PatientWriting (
    PatientWritingId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    CareProviderId BIGINT NULL,
    PatientId BIGINT NOT NULL,
    TextTypeId INT NOT NULL DEFAULT 0,
    TextCategoryId BIGINT NULL,
    Description VARCHAR(1000) NULL,
    Data LONGTEXT NULL,
    DataBin LONGBLOB NULL,
    Created DATETIME NOT NULL,
    Updated DATETIME NULL,
    Printed DATETIME NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientId)
);

CREATE TABLE IF NOT EXISTS TextChain (
    TextChainId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    TextTypeId BIGINT NOT NULL DEFAULT 0,
    TextRegionId BIGINT NOT NULL DEFAULT 0,
    TextCategoryId BIGINT NULL,
    Short VARCHAR(255) NULL,
    Description VARCHAR(1000) NULL,
    Created DATETIME NOT NULL,
    Updated DATETIME NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (CostCenterId)
);

CREATE TABLE IF NOT EXISTS TextChainEntry (
    TextChainEntryId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TextChainId BIGINT NOT NULL,
    TextChainEntryTypeId BIGINT NOT NULL DEFAULT 0,
    TextDataId BIGINT NULL,
    AdditionalText LONGTEXT NULL,
    OrderNumber INT NOT NULL DEFAULT 0,
    Created DATETIME NOT NULL,
    Updated DATETIME NULL,
    Deleted BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (TextChainId)
);
-- The other DMP programmes (094's DmpService through DmpDataAccess), each
-- documentation's part by the parameters its mapper (DmpDataAccessMapper) sends, as the
-- osteoporosis part above; the exports of a documentation; the contracts (the practice's
-- contract definitions, none shipped) and the receiving offices (SDDA) with their KV areas,
-- programmes and cost-bearer groups (the KBV's directory, the practice's data).

CREATE TABLE DmpDocumentationDiabetes (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    HbA1cValue DECIMAL(12,4) NULL,
    HbA1cValueMol DECIMAL(12,4) NULL,
    eGFRKOF DECIMAL(12,4) NULL,
    eGFRNichtBestimmt BOOLEAN NULL,
    PathUrinAlbuminExpulsion INT NULL,
    AffectedFoot INT NULL,
    FootStatus INT NULL,
    PulseStatus INT NULL,
    Esthesiometry INT NULL,
    WagnerStage INT NULL,
    ArmstrongClassification INT NULL,
    Injektionsstellen INT NULL,
    LongTermConsequenceDiabeticNephropathy BOOLEAN NULL,
    LongTermConsequenceDiabeticNeuropathy BOOLEAN NULL,
    LongTermConsequenceDiabeticRetinopathy BOOLEAN NULL,
    RelevantOccurenceNoMentionedOccurrences BOOLEAN NULL,
    RelevantOccurenceBlindness BOOLEAN NULL,
    RelevantOccurenceAmputation BOOLEAN NULL,
    RelevantOccurenceNephriticSubstituteTherapy BOOLEAN NULL,
    RelevantOccurenceHeartAttack BOOLEAN NULL,
    RelevantOccurenceStroke BOOLEAN NULL,
    HypoglycemiaSinceLastDocumentation INT NULL,
    ClinicalTreatmentsHbA1cSinceLastDocumentation INT NULL,
    ClinicalTreatmentsSinceLastDocumentation INT NULL,
    InsulinTreatment BOOLEAN NULL,
    OtherOralAntiDiabeticMedication BOOLEAN NULL,
    OtherAntihypertensiveMedication BOOLEAN NULL,
    GlibenclamidPrescribed BOOLEAN NULL,
    GlibenclamidContraIndication BOOLEAN NULL,
    MetforminPrescribed BOOLEAN NULL,
    MetforminContraIndication BOOLEAN NULL,
    PlateletAggregationInhibitorPrescribed BOOLEAN NULL,
    PlateletAggregationInhibitorContraIndication BOOLEAN NULL,
    PlateletAggregationInhibitorCoagulation BOOLEAN NULL,
    BetaBlockerPrescribed BOOLEAN NULL,
    BetaBlockerContraIndication BOOLEAN NULL,
    AceInhibitorPrescribed BOOLEAN NULL,
    AceInhibitorContraIndication BOOLEAN NULL,
    AceInhibitorAT1 BOOLEAN NULL,
    HmgCoaReductaseInhibitorPrescribed BOOLEAN NULL,
    HmgCoaReductaseInhibitorContraIndication BOOLEAN NULL,
    ThiaziddiuretikaPrescribed BOOLEAN NULL,
    ThiaziddiuretikaContraIndication BOOLEAN NULL,
    TrainingAdvisedDiabeticTraining BOOLEAN NULL,
    TrainingAdvisedHypertensionTraining BOOLEAN NULL,
    TrainingAdvisedNone BOOLEAN NULL,
    TrainingStatusDiabeticTraining INT NULL,
    TrainingStatusHypertensionTraining INT NULL,
    TargetAgreementHbA1c INT NULL,
    HbA1cZielwert BOOLEAN NULL,
    RetinalAnalysisPerformed BOOLEAN NULL,
    RetinalAnalysisInitiated BOOLEAN NULL,
    DiabeticReferalNone BOOLEAN NULL,
    DiabeticReferalFootSyndrome BOOLEAN NULL,
    DiabeticReferalSpecialist BOOLEAN NULL,
    DiabeticReferalOther BOOLEAN NULL,
    FootTreatmentYesNo BOOLEAN NULL,
    FootTreatmentInitiated BOOLEAN NULL,
    DiabeticConfinementYesNo BOOLEAN NULL,
    DiabeticConfinementInitiated BOOLEAN NULL,
    DiabetesType INT NULL,
    AdditionalRiskForUlcus INT NULL,
    UlcusRiscFootDeformity BOOLEAN NULL,
    UlcusRiscHyperKeratosisWithBleeding BOOLEAN NULL,
    UlcusRiscPriorUlcus BOOLEAN NULL,
    UlcusRiscPriorAmputation BOOLEAN NULL,
    Ulcus INT NULL,
    WoundInfection INT NULL,
    FootInspectionInterval INT NULL,
    TrainingPriorToDMP INT NULL,
    SGLT2InhibitorPrescribed BOOLEAN NULL,
    SGLT2InhibitorContraIndication BOOLEAN NULL,
    GLP1RezeptoragonistPrescribed BOOLEAN NULL,
    GLP1RezeptoragonistContraIndication BOOLEAN NULL
);

CREATE TABLE DmpDocumentationKhk (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    LdlMg INT NULL,
    LdlMol DECIMAL(12,4) NULL,
    LdlNotSpecified BOOLEAN NULL,
    AnginaPectoris INT NULL,
    AnginaPectorisQ315 INT NULL,
    SerumElectrolyte BOOLEAN NULL,
    AcuteCoronarySyndrome INT NULL,
    OccurencesHeartAttack BOOLEAN NULL,
    OccurencesAngina BOOLEAN NULL,
    OccurencesStroke BOOLEAN NULL,
    OccurencesNone BOOLEAN NULL,
    OccurencesHeartAttackWithinLast12Months BOOLEAN NULL,
    CoronaryInterventionCoronaryAngiography BOOLEAN NULL,
    CoronaryInterventionCoronaryTherapeuticIntervention BOOLEAN NULL,
    CoronaryInterventionNone BOOLEAN NULL,
    CoronaryInterventionPCI BOOLEAN NULL,
    CoronaryInterventionBypass BOOLEAN NULL,
    ClinicalEmergencyTreatmentCount INT NULL,
    PlateletAggregationInhibitorPrescribed BOOLEAN NULL,
    PlateletAggregationInhibitorContraIndication BOOLEAN NULL,
    PlateletAggregationInhibitorCoagulation BOOLEAN NULL,
    BetaBlockerPrescribed BOOLEAN NULL,
    BetaBlockerContraIndication BOOLEAN NULL,
    AceInhibitorPrescribed BOOLEAN NULL,
    AceInhibitorContraIndication BOOLEAN NULL,
    AceInhibitorAT1 BOOLEAN NULL,
    MedicationStatinDosis INT NULL,
    MedicationStatinStrategie INT NULL,
    MedicationStatinBegruendung INT NULL,
    MedicationKontraindikationStatin BOOLEAN NULL,
    HmgCoaReductaseInhibitorPrescribed BOOLEAN NULL,
    HmgCoaReductaseInhibitorContraIndication BOOLEAN NULL,
    OtherMedication BOOLEAN NULL,
    TrainingAdvisedDiabeticTraining BOOLEAN NULL,
    TrainingAdvisedHypertensionTraining BOOLEAN NULL,
    TrainingAdvisedNone BOOLEAN NULL,
    TrainingStatusDiabeticTraining INT NULL,
    TrainingStatusHypertensionTraining INT NULL,
    TrainingAdvisedYesNo BOOLEAN NULL,
    TrainingPerceivedBeforeDMP INT NULL,
    KhkReferalInitiated BOOLEAN NULL,
    KhkConfinement BOOLEAN NULL,
    WeightMonitoringAdvised BOOLEAN NULL,
    WeightMonitoringNotNecessary BOOLEAN NULL,
    ModuleParticipationChronHeartFailure BOOLEAN NULL,
    TreatmentPlanRegularSportsTraining INT NULL
);

CREATE TABLE DmpDocumentationAsthma (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    SymptomFrequency INT NULL,
    MedicationFrequency INT NULL,
    RestrictionDailyActivity BOOLEAN NULL,
    DisorderSleep BOOLEAN NULL,
    TrainingPerceivedBeforeDMP BOOLEAN NULL,
    PeakFlowValue INT NULL,
    PeakFlowAccomplished BOOLEAN NULL,
    ClinicalTreatmentsSinceLastDocumentation INT NULL,
    InhalativeGlucocorticoidsOnDemand BOOLEAN NULL,
    InhalativeGlucocorticoidsLongTimeMedication BOOLEAN NULL,
    InhalativeGlucocorticoidsNone BOOLEAN NULL,
    InhalativeGlucocorticoidsContraIndication BOOLEAN NULL,
    SystemicGlucocorticoidsOnDemand BOOLEAN NULL,
    SystemicGlucocorticoidsLongTimeMedication BOOLEAN NULL,
    SystemicGlucocorticoidsNone BOOLEAN NULL,
    SystemicGlucocorticoidsContraIndication BOOLEAN NULL,
    InhalativeSympathomimeticsOnDemand BOOLEAN NULL,
    InhalativeSympathomimeticsLongTimeMedication BOOLEAN NULL,
    InhalativeSympathomimeticsNone BOOLEAN NULL,
    InhalativeSympathomimeticsContraIndication BOOLEAN NULL,
    SympathomimeticsOnDemand BOOLEAN NULL,
    SympathomimeticsLongTimeMedication BOOLEAN NULL,
    SympathomimeticsNone BOOLEAN NULL,
    SympathomimeticsContraIndication BOOLEAN NULL,
    OtherMedicationsNone BOOLEAN NULL,
    OtherMedicationsSystemicGlucocorticoids BOOLEAN NULL,
    OtherMedicationsOther BOOLEAN NULL,
    InhalationTechniqueReviewed BOOLEAN NULL,
    TrainingAdvised BOOLEAN NULL,
    TrainingPerceived INT NULL,
    WrittenSelfManagementPlanYesNo BOOLEAN NULL,
    WrittenSelfManagementPlanOther BOOLEAN NULL,
    AsthmaReferal BOOLEAN NULL,
    TherapyChange INT NULL,
    FEV1Value DECIMAL(12,4) NULL
);

CREATE TABLE DmpDocumentationCopd (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    CurrentFev1Value DECIMAL(12,4) NULL,
    Fev1ValueNotSpecified BOOLEAN NULL,
    ExacerbationsSinceLastDocumentation INT NULL,
    ClinicalTreatmentsSinceLastDocumentation INT NULL,
    ShortTimeSympathomimeticsOnDemand BOOLEAN NULL,
    ShortTimeSympathomimeticsLongTimeMedication BOOLEAN NULL,
    ShortTimeSympathomimeticsNone BOOLEAN NULL,
    ShortTimeSympathomimeticsContraIndication BOOLEAN NULL,
    LongTimeSympathomimeticsOnDemand BOOLEAN NULL,
    LongTimeSympathomimeticsLongTimeMedication BOOLEAN NULL,
    LongTimeSympathomimeticsNone BOOLEAN NULL,
    LongTimeSympathomimeticsContraIndication BOOLEAN NULL,
    LongTimeAnticholinergicsOnDemand BOOLEAN NULL,
    LongTimeAnticholinergicsLongTimeMedication BOOLEAN NULL,
    LongTimeAnticholinergicsNone BOOLEAN NULL,
    LongTimeAnticholinergicsContraIndication BOOLEAN NULL,
    InhalationTechniqueReviewed BOOLEAN NULL,
    OtherMedicationsNone BOOLEAN NULL,
    OtherMedicationsTheophylline BOOLEAN NULL,
    OtherMedicationsInhalativeGlucocorticoids BOOLEAN NULL,
    OtherMedicationsSystemicGlucocorticoids BOOLEAN NULL,
    OtherMedicationsOther BOOLEAN NULL,
    TrainingAdvised BOOLEAN NULL,
    TrainingPerceived INT NULL,
    CopdReferal BOOLEAN NULL,
    EstimatedOsteoporosisRisk BOOLEAN NULL,
    TrainingPriorToDMP BOOLEAN NULL,
    QuitSmokingAdvised BOOLEAN NULL,
    QuitSmokingProgrammeAdvised BOOLEAN NULL,
    QuitSmokingProgrammeVisited INT NULL,
    PhysicalTrainingAdvised INT NULL
);

CREATE TABLE DmpDocumentationBrk (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    IsPnp BOOLEAN NULL,
    Ein_ErstmanPrimaerTumor VARCHAR(255) NULL,
    Ein_ManifestKolatBrustkrebs VARCHAR(255) NULL,
    Ein_LokoregionaeresRezidiv VARCHAR(255) NULL,
    Ein_FernmetastErstGesichert VARCHAR(255) NULL,
    Ana_BEB_Rechts BOOLEAN NULL,
    Ana_BEB_Links BOOLEAN NULL,
    Ana_BEB_Beidseits BOOLEAN NULL,
    Ana_AktBehandStatusOpVorgehen INT NULL,
    Ana_AOT_BET BOOLEAN NULL,
    Ana_AOT_Mastektomie BOOLEAN NULL,
    Ana_AOT_SentLymphkBiopsie BOOLEAN NULL,
    Ana_AOT_AxilLymphonodektomie BOOLEAN NULL,
    Ana_AOT_AnderesVorgehen BOOLEAN NULL,
    Ana_AOT_KeineOP BOOLEAN NULL,
    BSP_PraeNeoTherapie BOOLEAN NULL,
    BSP_pT_x BOOLEAN NULL,
    BSP_pT_Tis BOOLEAN NULL,
    BSP_pT_0 BOOLEAN NULL,
    BSP_pT_1 BOOLEAN NULL,
    BSP_pT_2 BOOLEAN NULL,
    BSP_pT_3 BOOLEAN NULL,
    BSP_pT_4 BOOLEAN NULL,
    BSP_pT_KeineOP BOOLEAN NULL,
    BSP_pN_X BOOLEAN NULL,
    BSP_pN_0 BOOLEAN NULL,
    BSP_pN_1 BOOLEAN NULL,
    BSP_pN_2 BOOLEAN NULL,
    BSP_pN_3 BOOLEAN NULL,
    BSP_pN_KeineOP BOOLEAN NULL,
    BSP_M INT NULL,
    BSP_Grading INT NULL,
    BSP_RS_R0 BOOLEAN NULL,
    BSP_RS_R1 BOOLEAN NULL,
    BSP_RS_R2 BOOLEAN NULL,
    BSP_RS_Unbekannt BOOLEAN NULL,
    BSP_RS_KeineOP BOOLEAN NULL,
    BSP_ImmunhistHormonstatus INT NULL,
    BSP_Her2NeuStatus INT NULL,
    BPK_Strahlentherapie INT NULL,
    BPK_Chemotherapie INT NULL,
    BPK_EndokrineTherapie INT NULL,
    BPK_AntikTrastuzumab INT NULL,
    BTR_AAT_Praeoperativ BOOLEAN NULL,
    BTR_AAT_Exzision BOOLEAN NULL,
    BTR_AAT_Mastektomie BOOLEAN NULL,
    BTR_AAT_Strahlentherapie BOOLEAN NULL,
    BTR_AAT_Chemotherapie BOOLEAN NULL,
    BTR_AAT_EndoTherapie BOOLEAN NULL,
    BTR_AAT_Andere BOOLEAN NULL,
    BTR_AAT_Keine BOOLEAN NULL,
    BTF_LOK_Leber BOOLEAN NULL,
    BTF_LOK_Lunge BOOLEAN NULL,
    BTF_LOK_Knochen BOOLEAN NULL,
    BTF_LOK_Andere BOOLEAN NULL,
    BTF_AAT_Operativ BOOLEAN NULL,
    BTF_AAT_Strahlentherapie BOOLEAN NULL,
    BTF_AAT_Chemotherapie BOOLEAN NULL,
    BTF_AAT_EndoTherapie BOOLEAN NULL,
    BTF_AAT_Andere BOOLEAN NULL,
    BTF_AAT_Keine BOOLEAN NULL,
    BTF_BTK_JaNein BOOLEAN NULL,
    BTF_BTK_Kontraindikation BOOLEAN NULL,
    SoB_LymphoedemVorhanden BOOLEAN NULL,
    EEW_EinschreibungWegen INT NULL,
    LDE_ManiLokoRez_Datum DATETIME NULL,
    LDE_ManiLokoRez_Nein BOOLEAN NULL,
    LDE_ManiKontraBrk_Datum DATETIME NULL,
    LDE_ManiKontraBrk_Nein BOOLEAN NULL,
    LDE_MFM_Datum DATETIME NULL,
    LDE_MFM_Leber BOOLEAN NULL,
    LDE_MFM_Lunge BOOLEAN NULL,
    LDE_MFM_Knochen BOOLEAN NULL,
    LDE_MFM_Andere BOOLEAN NULL,
    LDE_MFM_Nein BOOLEAN NULL,
    BFE_ABS_Vollremission BOOLEAN NULL,
    BFE_ABS_Teilremission BOOLEAN NULL,
    BFE_ABS_NoChange BOOLEAN NULL,
    BFE_ABS_Progress BOOLEAN NULL,
    BFE_LLR_Keine BOOLEAN NULL,
    BFE_LLR_Praeoperativ BOOLEAN NULL,
    BFE_LLR_Exzision BOOLEAN NULL,
    BFE_LLR_Mastektomie BOOLEAN NULL,
    BFE_LLR_Strahlentherapie BOOLEAN NULL,
    BFE_LLR_Chemotherapie BOOLEAN NULL,
    BFE_LLR_EndokrineTherapie BOOLEAN NULL,
    BFE_LLR_Andere BOOLEAN NULL,
    BFE_LTF_Operativ BOOLEAN NULL,
    BFE_LTF_Strahlentherapie BOOLEAN NULL,
    BFE_LTF_Chemotherapie BOOLEAN NULL,
    BFE_LTF_EndokrineTherapie BOOLEAN NULL,
    BFE_LTF_Andere BOOLEAN NULL,
    BFE_LTF_Keine BOOLEAN NULL,
    BFE_BTK_JaNein BOOLEAN NULL,
    BFE_BTK_Kontraindikation BOOLEAN NULL,
    Ana_OT_OPGeplant BOOLEAN NULL,
    BSP_TNMClassification INT NULL,
    BPK_AktAdjEndokrineTherapie INT NULL,
    BPK_NebenwAktAdjEndokrineTherapie INT NULL,
    BPK_FortfAdjEndokrineTherapie INT NULL,
    BPK_DXABefund INT NULL,
    BTF_LOK_ZNS BOOLEAN NULL,
    BTF_DTK_JaNein BOOLEAN NULL,
    BTF_DTK_Kontraindikation BOOLEAN NULL,
    SoB_SymptomatischesLymphoedem INT NULL,
    SoB_EmpfehlungKoerperlTraining BOOLEAN NULL,
    SoB_ZNBesKardiotoxicTTherapie INT NULL,
    SoB_Koerpergroesse INT NULL,
    SoB_Koerpergewicht INT NULL,
    LDE_BioptischeSicherungViszMet INT NULL,
    BFE_DTK_JaNein BOOLEAN NULL,
    BFE_DTK_Kontraindikation BOOLEAN NULL,
    LDE_LOK_ZNS BOOLEAN NULL,
    TP_DokumentationsIntervall BOOLEAN NULL
);

CREATE TABLE DmpDocumentationHks (
    DmpDocumentationId BIGINT NOT NULL PRIMARY KEY,
    MalignesMelanom BOOLEAN NULL,
    Basalzellkarzinom BOOLEAN NULL,
    SpinozellulaeresKarzinom BOOLEAN NULL,
    CheckUp35 BOOLEAN NULL,
    Ueberweisung BOOLEAN NULL,
    MalignesMelanomDerma BOOLEAN NULL,
    BasalzellkarzinomDerma BOOLEAN NULL,
    SpinozellulaeresKarzinomDerma BOOLEAN NULL,
    Biopsie BOOLEAN NULL,
    HistoMalignesMelanom BOOLEAN NULL,
    MelanomInSitu BOOLEAN NULL,
    MelanomInvasiv BOOLEAN NULL,
    MelanomSize INT NULL,
    HistoBasalkarzinom BOOLEAN NULL,
    BasalkarzinomHorizontalDiameter DOUBLE NULL,
    BasalkarzinomVerticalDiameter DOUBLE NULL,
    HistoSpinozellulaeresKarzinom BOOLEAN NULL,
    KarzinomInSitu BOOLEAN NULL,
    KarzinomInvasiv BOOLEAN NULL,
    KarzinomSize INT NULL,
    VDAndererHautkrebs INT NULL,
    SonstAbklaerungsbedBefund INT NULL,
    UeberweisungAnDermatologen INT NULL,
    UeberweiserHatHKSDurchgefuehrt INT NULL,
    VDAndererHautkrebsDerma INT NULL,
    AnzahlBiopsien INT NULL,
    AnderweitigeTherapieOderDiagnostik INT NULL,
    DerzeitKeineWeitereTherapieOderDiagnostik INT NULL,
    HistoAndererHautkrebs INT NULL,
    HistoAtypischerNN INT NULL,
    HistoJcdAtypischerNN INT NULL,
    HistoAktinischeKeratose INT NULL,
    HistoAndereNRHautveraenderung INT NULL
);

CREATE TABLE DmpDocumentationExport (
    DmpDocumentationExportId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DmpDocumentationId BIGINT NOT NULL,
    OrganizationIK VARCHAR(20) NULL,
    Originator VARCHAR(100) NULL,
    KV INT NULL,
    KbvIdentifierDmp INT NULL,
    KTGruppe INT NULL,
    ExportedDate DATETIME NULL,
    UserId BIGINT NULL,
    KEY (DmpDocumentationId)
);

CREATE TABLE HA_Contract (
    ContractId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NOT NULL,
    ContractName VARCHAR(255) NULL,
    Description VARCHAR(1000) NULL,
    Version VARCHAR(50) NULL,
    CertificationNumber VARCHAR(50) NULL,
    KbvIdentifier INT NULL,
    IsIntegratedCareContract BOOLEAN NOT NULL DEFAULT FALSE,
    IsDmpContract BOOLEAN NOT NULL DEFAULT FALSE,
    RevisionValidFrom DATETIME NULL,
    ContractOfferStart DATETIME NULL,
    ContractOfferEnd DATETIME NULL,
    CreationDate DATETIME NULL,
    LastUpdate DATETIME NULL,
    KEY (IdentifyingName)
);

CREATE TABLE C_SDDA (
    DatenannahmestellenGUID CHAR(36) NOT NULL PRIMARY KEY,
    OrganizationIK VARCHAR(20) NULL,
    Organization VARCHAR(255) NULL,
    Name VARCHAR(255) NULL,
    Street VARCHAR(255) NULL,
    HouseNumber VARCHAR(20) NULL,
    State VARCHAR(100) NULL,
    FederalState VARCHAR(100) NULL,
    AddressAffix VARCHAR(255) NULL,
    NameAffix VARCHAR(255) NULL,
    NameAlt VARCHAR(255) NULL,
    CellPhone VARCHAR(50) NULL,
    POBox VARCHAR(50) NULL,
    ZIP VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    Firstname VARCHAR(100) NULL,
    Lastname VARCHAR(100) NULL,
    Prefix VARCHAR(50) NULL,
    Phone VARCHAR(50) NULL,
    Fax VARCHAR(50) NULL,
    Email VARCHAR(255) NULL,
    Http VARCHAR(255) NULL,
    Ftp VARCHAR(255) NULL,
    kvc_ServiceAddress VARCHAR(255) NULL,
    kvc_AddressValidFrom DATETIME NULL,
    kvc_AddressValidUntil DATETIME NULL,
    IsManuallyArranged BOOLEAN NOT NULL DEFAULT FALSE,
    CreatedDate DATETIME NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL
);

-- Which office takes a programme's documentations in a KV area for a cost-bearer group.
CREATE TABLE C_SDDA_KVDMPKT (
    DatenannahmestellenGUID CHAR(36) NOT NULL,
    KV INT NOT NULL,
    KbvIdentifierDmp INT NOT NULL,
    KTGruppe INT NOT NULL,
    PRIMARY KEY (DatenannahmestellenGUID, KV, KbvIdentifierDmp, KTGruppe)
);

CREATE TABLE C_DMP_KVGeltungsbereich (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ValidFrom DATETIME NULL,
    KV INT NOT NULL,
    KVName VARCHAR(100) NOT NULL,
    ValidUntil DATETIME NULL
);

CREATE TABLE C_DMP_KTGruppe (
    KTGruppe INT NOT NULL PRIMARY KEY,
    Name VARCHAR(100) NOT NULL
);

-- A DMP documentation with its participation, as 094's readers read it (ExtractDmpAdministrativeData).
CREATE VIEW DmpDocumentationRow AS SELECT d.*, p.PatientId, p.IdentifyingName, p.RevisionValidFrom,
    p.DmpFallNummer, p.DmpFallNummerFixed
    FROM DmpDocumentation d JOIN DmpPatientParticipation p ON p.DmpPatientParticipationId = d.DmpPatientParticipationId;

-- HausarztPlus (005's HausarztPlusService over 103 HausarztPlusDataAccess): the blank
-- service codes a care provider gives under a contract (with their own description and amount);
-- a patient's medicaments marked aut idem under a contract, and the high-dose prescriptions
-- by PCN or ATC with the day their quantity reaches to.
CREATE TABLE HA_BlankoZiffer (
    BlankoZifferId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    LeistungsZiffer VARCHAR(20) NOT NULL,
    Description VARCHAR(1000) NULL,
    Amount DECIMAL(12,2) NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL,
    Deleted DATETIME NULL,
    KEY (CostCenterId, IdentifyingName)
);

CREATE TABLE MP_PatientPcnAutIdem (
    IdentifyingName VARCHAR(100) NOT NULL,
    PatientId BIGINT NOT NULL,
    PCN VARCHAR(20) NOT NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    PRIMARY KEY (PatientId, IdentifyingName, PCN)
);

CREATE TABLE MP_PatientHighPrescriptionForPcnAtc (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NOT NULL,
    IdentifyingName VARCHAR(100) NOT NULL,
    PatientId BIGINT NOT NULL,
    PCN VARCHAR(20) NULL,
    ATC VARCHAR(20) NULL,
    Name VARCHAR(255) NULL,
    Dosage BIGINT NOT NULL DEFAULT 0,
    `Interval` INT NOT NULL DEFAULT 0,
    ReachFor DATETIME NULL,
    KEY (PatientId, IdentifyingName)
);

-- OBVINOR (005's HausarztPlusService over 103 DataAccessOBVINOR): a care provider's
-- certificates, the documents written for patients with their data rows (record entries, texts,
-- recipients as "#||#"-joined texts), the documents imported from others. Deleted marks a row.
CREATE TABLE OBVINORCertificate (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PartyId BIGINT NOT NULL,
    Certificate LONGBLOB NULL,
    Creator VARCHAR(255) NULL,
    Owner VARCHAR(255) NULL,
    BSNR VARCHAR(20) NULL,
    LANR VARCHAR(20) NULL,
    SerialNo VARCHAR(100) NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Updated DATETIME NULL,
    Deleted DATETIME NULL,
    KEY (PartyId)
);

CREATE TABLE OBVINORDocument (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    PatientId BIGINT NULL,
    RowId BIGINT NULL,
    CDAXMLData LONGBLOB NULL,
    SignatureData LONGBLOB NULL,
    DataPDF LONGBLOB NULL,
    DataBin LONGBLOB NULL,
    State INT NOT NULL DEFAULT 0,
    WELDELORState INT NOT NULL DEFAULT 0,
    WELDELORState1 INT NOT NULL DEFAULT 0,
    DataType INT NOT NULL DEFAULT 0,
    TransferId VARCHAR(255) NULL,
    DocumentIdentifikator VARCHAR(255) NULL,
    OwnIdentificator VARCHAR(255) NULL,
    ErrorText LONGTEXT NULL,
    Printed DATETIME NULL,
    SignatureDate DATETIME NULL,
    SendDate DATETIME NULL,
    Readed INT NOT NULL DEFAULT 0,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Updated DATETIME NULL,
    Deleted DATETIME NULL,
    KEY (PatientId),
    KEY (CostCenterId)
);

CREATE TABLE OBVINORDocumentData (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DocumentId BIGINT NOT NULL,
    DataType INT NOT NULL,
    DetailId BIGINT NULL,
    EntryId BIGINT NULL,
    Text LONGTEXT NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Updated DATETIME NULL,
    KEY (DocumentId)
);

CREATE TABLE OBVINORImportedDocument (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    CDAXMLData LONGBLOB NULL,
    DataPDF LONGBLOB NULL,
    State INT NOT NULL DEFAULT 0,
    DataType INT NOT NULL DEFAULT 0,
    DocumentIdentifikator VARCHAR(255) NULL,
    SenderBSNR VARCHAR(20) NULL,
    MemberShipId VARCHAR(50) NULL,
    DocumentAccessToken VARCHAR(255) NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Updated DATETIME NULL,
    Deleted DATETIME NULL,
    KEY (CostCenterId)
);

-- HausarztPlus catalogues (the contracts' data, none shipped): the aid positions whose
-- prescription is controlled (group, location, sub group, type of the aid position number) with
-- the form to use; the coding assistance's specific codes of a base diagnosis per region, and
-- the "condition after" (Z) diagnoses with the chronic diagnoses they stand for.
CREATE TABLE HA_ControllableAid (
    GroupNumber INT NOT NULL,
    LocationNumber INT NOT NULL,
    SubGroupNumber INT NOT NULL,
    TypeNumber INT NOT NULL,
    Form VARCHAR(100) NULL,
    PRIMARY KEY (GroupNumber, LocationNumber, SubGroupNumber, TypeNumber)
);

CREATE TABLE HA_CodingAssistanceDiagnosis (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Region VARCHAR(20) NULL,
    BaseDiagnosisCode VARCHAR(20) NOT NULL,
    MainDiagnosisCode VARCHAR(20) NOT NULL,
    MainDiagnosisName VARCHAR(255) NULL,
    ChildDiagnosisCode VARCHAR(20) NOT NULL,
    ChildDiagnosisName VARCHAR(255) NULL,
    KEY (BaseDiagnosisCode)
);

CREATE TABLE HA_ConditionAfterDiagnosisZ (
    ConditionAfterDiagnosisZId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Region VARCHAR(20) NULL,
    DiagnosisCode VARCHAR(20) NOT NULL,
    Position4 VARCHAR(10) NULL,
    Position5 VARCHAR(10) NULL
);

CREATE TABLE HA_ConditionAfterDiagnosisZ_Chronic (
    ConditionAfterDiagnosisZ_ChronicId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ConditionAfterDiagnosisZId BIGINT NOT NULL,
    DiagnosisCode VARCHAR(20) NOT NULL,
    Position4 VARCHAR(10) NULL,
    Position5 VARCHAR(10) NULL,
    KEY (ConditionAfterDiagnosisZId)
);

-- The arriba consultations' data sent or kept for a patient (081's arriba module,
-- 005 InsertArribaData), and the central print list's cached documents (the HZV shipping
-- protocol's accounts as XML, by their type).
CREATE TABLE HA_ArribaData (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    CareProviderId BIGINT NULL,
    Lanr VARCHAR(20) NULL,
    ArribaData LONGTEXT NULL,
    Sent BOOLEAN NOT NULL DEFAULT FALSE,
    TransferID VARCHAR(100) NULL,
    TransferDate DATETIME NULL,
    KEY (PatientId)
);

CREATE TABLE HA_CentralPrintDocumentCache (
    CentralPrintDocumentCacheID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Type INT NOT NULL,
    Content LONGTEXT NULL,
    Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The HZV accounting (103 AccountingDataAccess): an account (Abrechnung) of a care
-- provider's contract and quarter with its state, dispatch and transfer protocol; its entries,
-- one a service (Leistung) accounted, cancelled or test-run (029 AccountingType: 0 accounting,
-- 1 storno, 2 test run), with the entry's CDA document; its referral, prescription and diagnosis
-- entries. The audit's cached results: when a Schein was audited and the erroneous results.
CREATE TABLE HA_Account (
    AccountID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountStatus TINYINT UNSIGNED NOT NULL DEFAULT 0,
    AccompanyingFile LONGTEXT NULL,
    Year SMALLINT NOT NULL DEFAULT 0,
    Quarter TINYINT UNSIGNED NOT NULL DEFAULT 1,
    ValidationDate DATETIME NULL,
    ShippingType TINYINT UNSIGNED NOT NULL DEFAULT 0,
    ShippingDate DATETIME NULL,
    ShippingStatus TINYINT UNSIGNED NOT NULL DEFAULT 0,
    AccountName VARCHAR(255) NULL,
    CostCenterID BIGINT NULL,
    CareProviderID BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    LANR VARCHAR(20) NULL,
    TransferID VARCHAR(100) NULL,
    AccountContent INT NOT NULL DEFAULT 0,
    AccountTransferProtocol LONGBLOB NULL,
    KEY (CostCenterID, Year, Quarter)
);

CREATE TABLE HA_AccountEntry (
    AccountEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountID BIGINT NOT NULL,
    LeistungID BIGINT NOT NULL,
    AccountType TINYINT UNSIGNED NOT NULL DEFAULT 0,
    IcfID BIGINT NULL,
    CdaContent LONGTEXT NULL,
    FileName VARCHAR(255) NULL,
    KEY (AccountID),
    KEY (LeistungID)
);

CREATE TABLE HA_ReferralEntry (
    ReferralEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountID BIGINT NOT NULL,
    IcfID BIGINT NULL,
    TransmissionType INT NOT NULL DEFAULT 0,
    KEY (AccountID)
);

CREATE TABLE HA_PrescriptionEntry (
    PrescriptionEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountID BIGINT NOT NULL,
    MedicamentPrescriptionGUID CHAR(36) NULL,
    TransmissionType INT NOT NULL DEFAULT 0,
    PrescriptionState INT NULL,
    KEY (AccountID)
);

CREATE TABLE HA_DiagnosisEntry (
    DiagnosisEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountID BIGINT NOT NULL,
    DiagnosisId BIGINT NULL,
    TransmissionType INT NOT NULL DEFAULT 0,
    DiagnosisCode VARCHAR(20) NULL,
    DiagnosisCodeDisplayText VARCHAR(1000) NULL,
    DiagnosisCodeSystemName INT NULL,
    DiagnosisCustomText VARCHAR(1000) NULL,
    DiagnosisDate DATETIME NULL,
    DiagnosisExceptionalCases VARCHAR(1000) NULL,
    DiagnosisObservationType INT NULL,
    DiagnosisSideLocation INT NULL,
    DiagnosisSureness INT NULL,
    KEY (AccountID)
);

CREATE TABLE HA_AuditCache (
    ScheinId BIGINT NOT NULL PRIMARY KEY,
    CreatedOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE HA_AuditCacheResult (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheinId BIGINT NOT NULL,
    LeistungId BIGINT NOT NULL DEFAULT 0,
    ErrorType TINYINT UNSIGNED NOT NULL DEFAULT 0,
    Type TINYINT UNSIGNED NOT NULL DEFAULT 0,
    ErrorText TEXT NULL,
    FieldName VARCHAR(255) NULL,
    KEY (ScheinId)
);

-- The service codes a contract allows beside its fee annex (the verifier's whitelist),
-- valid from..until (none shipped: the contracts' data).
CREATE TABLE HA_ZiffernWhitelist (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Contract_Identifyingname VARCHAR(100) NOT NULL,
    Ziffer VARCHAR(20) NOT NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL
);

-- A medicament prescription as 106's PrescriptionDataProvider saves it (its id, user,
-- cost center, care provider, patient, description, form type, creation, printing, deletion)
-- and its packages as the save's package data lists them (one row a package: PCN, amount,
-- name, producer, size, price, position, prescription day, ATC, the contract and IK it was
-- prescribed under); the analyses' prescription and RGV statistics read them.
ALTER TABLE MedicamentPrescription ADD COLUMN MedicamentPrescriptionID BIGINT NOT NULL AUTO_INCREMENT UNIQUE,
    ADD COLUMN UserID BIGINT NULL, ADD COLUMN CostCenterID BIGINT NULL, ADD COLUMN CareProviderID BIGINT NULL,
    ADD COLUMN PatientID BIGINT NULL, ADD COLUMN Description VARCHAR(1000) NULL, ADD COLUMN FormularType INT NULL,
    ADD COLUMN CreatedDate DATETIME NULL, ADD COLUMN PrintedDate DATETIME NULL, ADD COLUMN DeletedDate DATETIME NULL,
    ADD KEY IX_MedicamentPrescription_CostCenter (CostCenterID, PatientID);

CREATE TABLE MedicamentPrescriptionPackage (
    MedicamentPrescriptionPackageGUID CHAR(36) NOT NULL PRIMARY KEY,
    MedicamentPrescriptionGUID CHAR(36) NOT NULL,
    PrescriptionIndex INT NOT NULL DEFAULT 1,
    PCN VARCHAR(20) NULL,
    PackageAmount INT NULL,
    PackageName VARCHAR(300) NULL,
    ProducerName VARCHAR(300) NULL,
    PackageSize VARCHAR(50) NULL,
    SalesPrice DECIMAL(12,2) NULL,
    DateOfPrescription DATETIME NULL,
    ATC VARCHAR(20) NULL,
    IdentifyingContractName VARCHAR(100) NULL,
    IK VARCHAR(20) NULL,
    KEY (MedicamentPrescriptionGUID)
);

-- The prescribed packages of the period (a package's prescription day, else its prescription's
-- creation), one row a package with its prescription (MedicamentPrescription with
-- MedicamentPrescriptionPackage), of prescriptions not deleted; the price is 0 when none was
-- stored (103 reads it as a decimal that must be there).
CREATE VIEW AnalysesPrescriptionRow AS SELECT m.MedicamentPrescriptionID AS MedicamentPrescriptionId,
    m.CostCenterID, m.CareProviderID, m.PatientID AS PatientId, m.ReferenceKey, m.Description,
    m.FormularType, m.CreatedDate, m.PrintedDate, k.IK, k.IdentifyingContractName, k.ATC, k.PCN,
    k.PackageName, k.PackageSize, k.ProducerName, COALESCE(k.SalesPrice, 0) AS SalesPrice,
    COALESCE(k.DateOfPrescription, m.CreatedDate) AS DateOfPrescription, k.PrescriptionIndex
    FROM MedicamentPrescription m JOIN MedicamentPrescriptionPackage k ON k.MedicamentPrescriptionGUID = m.MedicamentPrescriptionGUID
    WHERE m.DeletedDate IS NULL;

-- The RGV reference data (103 DataAccessAnalyses.GetRGV): per type (0 the quarter
-- "with", 1 the quarter "from") and validity an XML document holding the KV areas' kv_bereich
-- elements (029 kv_bereich: guideline groups, prescription kinds, case-count subgroups).
CREATE TABLE RGVData (
    RGVDataId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Type INT NOT NULL,
    ValidFrom DATE NOT NULL,
    ValidUntil DATE NULL,
    Data LONGTEXT NOT NULL,
    KEY (Type, ValidFrom)
);

-- A user's groups (038 SecurityService.SetUserGroup, which 069's user page calls on each save;
-- the world's "UserGroup" rows through SEC_GetUserGroups).
CREATE TABLE IF NOT EXISTS SecUserGroup (
    UserID BIGINT NOT NULL,
    GroupID BIGINT NOT NULL,
    PRIMARY KEY (UserID, GroupID)
);

-- A care provider's additional qualifications (EBM specialist group codes), numbers (LANR), ASV
-- team numbers and HzV codes (038 CareProvider(DataRow) through the world's child tables; 069's
-- care provider page saves them through SecurityService: UpdateCareProvider,
-- UpdateCareProviderNumbers, SaveCareProviderASVNumbers, SaveCareProviderHzVICodes).
CREATE TABLE IF NOT EXISTS SecCareProviderQualification (
    CareProviderID BIGINT NOT NULL,
    EBMFachgruppenCode VARCHAR(10) NOT NULL,
    KEY (CareProviderID)
);

CREATE TABLE IF NOT EXISTS SecCareProviderNumber (
    CareProviderNumberID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderID BIGINT NOT NULL,
    LANR VARCHAR(20) NOT NULL,
    KEY (CareProviderID)
);

CREATE TABLE IF NOT EXISTS SecCareProviderASVNumber (
    ASVNumberID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderNumberID BIGINT NOT NULL,
    ASVTeamNumber VARCHAR(20) NULL,
    ValidFrom DATETIME NULL,
    ValidUntil DATETIME NULL
);

CREATE TABLE IF NOT EXISTS SecCareProviderHzVICode (
    HzVICodeId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderNumberID BIGINT NOT NULL,
    VPID VARCHAR(50) NULL,
    HzVICode VARCHAR(50) NULL,
    Quarter INT NOT NULL DEFAULT 0
);

-- A cost center's bank accounts and document texts (an invoice's or a dunning level's letter
-- texts): 038 BankAccount(DataRow) and DocumentText(DataRow) through the world's "BankAccount" and
-- "DocumentText" rows (PartyID: the cost center); 069's private billing page saves them through
-- SecurityService (CreateBankAccountWithPartyID, UpdateBankAccount, Create/UpdateDocumentText).
CREATE TABLE IF NOT EXISTS SecBankAccount (
    BankAccountID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PartyID BIGINT NOT NULL,
    AccountOwner VARCHAR(100) NULL,
    AccountNumber VARCHAR(20) NULL,
    BLZ VARCHAR(20) NULL,
    BankName VARCHAR(100) NULL,
    IBAN VARCHAR(34) NULL,
    BIC VARCHAR(11) NULL,
    Description VARCHAR(255) NULL,
    AccountingMode INT NOT NULL DEFAULT 2,
    KEY (PartyID)
);

CREATE TABLE IF NOT EXISTS SecDocumentText (
    DocumentTextID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PartyID BIGINT NOT NULL,
    DunningStateID BIGINT NULL,
    DocumentType INT NOT NULL DEFAULT 0,
    Header TEXT NULL,
    Salutation TEXT NULL,
    StartText TEXT NULL,
    DueText TEXT NULL,
    EndText TEXT NULL,
    Greetings TEXT NULL,
    Footer TEXT NULL,
    KEY (PartyID)
);

-- An organisation's annexes (Nebenbetriebsstätten: 038 CostCenterAnnex(DataRow), the world's
-- "CostCenterAnnex" rows; CostCenter_ID the cost center it belongs to) and the care providers
-- working there ("CareProviderCostCenterAnnex"); 069's annex and care provider pages save them.
CREATE TABLE IF NOT EXISTS SecCostCenterAnnex (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    Name VARCHAR(60) NOT NULL,
    StampLine1 VARCHAR(255) NULL, StampLine2 VARCHAR(255) NULL, StampLine3 VARCHAR(255) NULL,
    StampLine4 VARCHAR(255) NULL, StampLine5 VARCHAR(255) NULL, StampLine6 VARCHAR(255) NULL,
    StampLine7 VARCHAR(255) NULL, StampLine8 VARCHAR(255) NULL, StampLine9 VARCHAR(255) NULL,
    NBSNR VARCHAR(20) NULL,
    Phone VARCHAR(60) NULL,
    Fax VARCHAR(60) NULL,
    Email VARCHAR(60) NULL,
    Street VARCHAR(60) NULL,
    HouseNumber VARCHAR(60) NULL,
    PostCode VARCHAR(60) NULL,
    City VARCHAR(60) NULL,
    PostOfficeBox VARCHAR(60) NULL,
    CostCenter_ID BIGINT NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE,
    KEY (OrganisationID)
);

CREATE TABLE IF NOT EXISTS SecCostCenterAnnexCareProvider (
    CostCenterAnnexID BIGINT NOT NULL,
    CareProviderID BIGINT NOT NULL,
    PRIMARY KEY (CostCenterAnnexID, CareProviderID)
);

-- Prescriptions saved, listed and printed (106's PrescriptionDataProvider): a
-- prescription's comment, form flags, accident day, employer and hiding day; a package's type and
-- agent; the packages' metadata (amount, aut idem, taking plan, reference key …); the drugs a
-- patient's medication list hides until they are prescribed again.
ALTER TABLE MedicamentPrescription ADD COLUMN Comments VARCHAR(1000) NULL, ADD COLUMN PrescriptionFlags INT NULL,
    ADD COLUMN DateOfAccident DATETIME NULL, ADD COLUMN Employer VARCHAR(300) NULL, ADD COLUMN HideDate DATETIME NULL;
ALTER TABLE MedicamentPrescriptionPackage ADD COLUMN PackageType INT NULL, ADD COLUMN AgentName VARCHAR(300) NULL;
CREATE TABLE MedicamentPrescriptionMetaData (
    MedicamentPrescriptionPackageGUID CHAR(36) NOT NULL,
    Type INT NOT NULL,
    Value TEXT NULL,
    KEY (MedicamentPrescriptionPackageGUID)
);
CREATE TABLE MP_MedicationToHide (
    PatientId BIGINT NOT NULL,
    PCN VARCHAR(20) NOT NULL,
    PRIMARY KEY (PatientId, PCN)
);

-- The appointment slip 026's PrintAppTerminzettel prints through the form factory
-- (CO_DE_Terminzettel_A6_hoch, or _quer for the appointment print page's landscape setting, valid
-- from 1.10.2015), an A6 page with the five fields it fills: txtKopf (Kopfzeile), txtEinleitung
-- (Vorspann), lblPatient, txtTermine (one line an appointment) and txtAbschluss (Fußzeile).
-- Sizes in pixels at 96 dpi (A6: 397 x 559); no page size of its own, so the workstation's standard
-- printer profile prints it.
INSERT INTO DynFormDefinition (Name, ValidFrom, DisplayName, Description, FormDef, Portrait) VALUES
    ('CO_DE_Terminzettel_A6_hoch', '2015-10-01', 'Terminzettel', 'Terminliste des Patienten (A6 hoch)',
     '<FormDocument><Name>CO_DE_Terminzettel_A6_hoch</Name><DisplayName>Terminzettel</DisplayName><Description>Terminliste des Patienten (A6 hoch)</Description><ValidFrom>2015-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Terminzettel</Name><Size>397, 559</Size>
<IMultiLineTextbox><Name>txtKopf</Name><Size>357, 60</Size><Location>20, 20</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
<IMultiLineTextbox><Name>txtEinleitung</Name><Size>357, 60</Size><Location>20, 90</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
<ILabel><Name>lblPatient</Name><Size>357, 20</Size><Location>20, 160</Location></ILabel>
<IMultiLineTextbox><Name>txtTermine</Name><Size>357, 250</Size><Location>20, 190</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
<IMultiLineTextbox><Name>txtAbschluss</Name><Size>357, 89</Size><Location>20, 450</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
</IPart></IPage></FormDocument>', TRUE),
    ('CO_DE_Terminzettel_A6_quer', '2015-10-01', 'Terminzettel', 'Terminliste des Patienten (A6 quer)',
     '<FormDocument><Name>CO_DE_Terminzettel_A6_quer</Name><DisplayName>Terminzettel</DisplayName><Description>Terminliste des Patienten (A6 quer)</Description><ValidFrom>2015-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Terminzettel</Name><Size>559, 397</Size><Landscape>true</Landscape>
<IMultiLineTextbox><Name>txtKopf</Name><Size>519, 50</Size><Location>20, 20</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
<IMultiLineTextbox><Name>txtEinleitung</Name><Size>519, 50</Size><Location>20, 75</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
<ILabel><Name>lblPatient</Name><Size>519, 20</Size><Location>20, 130</Location></ILabel>
<IMultiLineTextbox><Name>txtTermine</Name><Size>519, 170</Size><Location>20, 155</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
<IMultiLineTextbox><Name>txtAbschluss</Name><Size>519, 50</Size><Location>20, 330</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
</IPart></IPage></FormDocument>', FALSE);

-- The practice's contracts. A contract definition as its contract organisation issues
-- it (the XML 038 IntegratedCareContract.SetSVD parses, read by the Security service's
-- GetAllIntegratedCareContracts), and an S3C contract by the fields of 038's S3CDataContainer
-- (GetAllS3CContracts[ByBSNR]; ContractRegionNumber the KV, the BSNR's first two digits).
CREATE TABLE HA_ContractDefinition (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    SVD LONGTEXT NOT NULL
);
CREATE TABLE S3C_Contract (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ContractNumber VARCHAR(100) NOT NULL,
    ContractName VARCHAR(300) NOT NULL,
    ContractRegionNumber VARCHAR(2) NOT NULL,
    ContractValidFrom DATETIME NOT NULL,
    ContractValidUntil DATETIME NOT NULL,
    ContractDataValidFrom DATETIME NOT NULL,
    ContractDataValidUntil DATETIME NOT NULL
);

-- The forms the program opens by a name of its own (no practice data, no ribbon button).
-- The prescriptions of 039 PrescriptionFormularService (Kasse, BtM, privat hoch and quer, grün,
-- Sprechstundenbedarf) hold the drug selectors medSel1 ... medSel8 that 041 reads on saving and
-- printing; 049's envelope of the Ärzteliste the address txtAdresse; 099's test page of a printer
-- profile any one element; 099's contact forms of the application menu the labels Lizenznr and
-- produktversion that FormViewer fills. Sizes in pixels at 96 dpi.
INSERT INTO DynFormDefinition (Name, ValidFrom, DisplayName, Description, FormDef, Portrait) VALUES
    ('DORREZO_DE_RezeptKV', '2020-10-01', 'Kassenrezept', 'Verordnung zu Lasten der Krankenkasse',
     '<FormDocument><Name>DORREZO_DE_RezeptKV</Name><DisplayName>Kassenrezept</DisplayName><Description>Verordnung zu Lasten der Krankenkasse</Description><ValidFrom>2020-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Rezept</Name><Size>397, 559</Size>
<IMedicationSelector><Name>medSel1</Name><Size>357, 30</Size><Location>20, 20</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel2</Name><Size>357, 30</Size><Location>20, 60</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel3</Name><Size>357, 30</Size><Location>20, 100</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel4</Name><Size>357, 30</Size><Location>20, 140</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel5</Name><Size>357, 30</Size><Location>20, 180</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel6</Name><Size>357, 30</Size><Location>20, 220</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel7</Name><Size>357, 30</Size><Location>20, 260</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel8</Name><Size>357, 30</Size><Location>20, 300</Location><Border>true</Border></IMedicationSelector>
</IPart></IPage></FormDocument>', TRUE),
    ('DORREZO_DE_RezeptBTM', '2020-10-01', 'BtM-Rezept', 'Verordnung eines Betäubungsmittels',
     '<FormDocument><Name>DORREZO_DE_RezeptBTM</Name><DisplayName>BtM-Rezept</DisplayName><Description>Verordnung eines Betäubungsmittels</Description><ValidFrom>2020-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Rezept</Name><Size>397, 559</Size>
<IMedicationSelector><Name>medSel1</Name><Size>357, 30</Size><Location>20, 20</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel2</Name><Size>357, 30</Size><Location>20, 60</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel3</Name><Size>357, 30</Size><Location>20, 100</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel4</Name><Size>357, 30</Size><Location>20, 140</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel5</Name><Size>357, 30</Size><Location>20, 180</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel6</Name><Size>357, 30</Size><Location>20, 220</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel7</Name><Size>357, 30</Size><Location>20, 260</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel8</Name><Size>357, 30</Size><Location>20, 300</Location><Border>true</Border></IMedicationSelector>
</IPart></IPage></FormDocument>', TRUE),
    ('DORREZO_DE_RezeptPrivat', '2020-10-01', 'Privatrezept', 'Privatverordnung',
     '<FormDocument><Name>DORREZO_DE_RezeptPrivat</Name><DisplayName>Privatrezept</DisplayName><Description>Privatverordnung</Description><ValidFrom>2020-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Rezept</Name><Size>397, 559</Size>
<IMedicationSelector><Name>medSel1</Name><Size>357, 30</Size><Location>20, 20</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel2</Name><Size>357, 30</Size><Location>20, 60</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel3</Name><Size>357, 30</Size><Location>20, 100</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel4</Name><Size>357, 30</Size><Location>20, 140</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel5</Name><Size>357, 30</Size><Location>20, 180</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel6</Name><Size>357, 30</Size><Location>20, 220</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel7</Name><Size>357, 30</Size><Location>20, 260</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel8</Name><Size>357, 30</Size><Location>20, 300</Location><Border>true</Border></IMedicationSelector>
</IPart></IPage></FormDocument>', TRUE),
    ('CO_DE_RezeptPrivat', '2012-10-01', 'Privatrezept', 'Privatverordnung (quer)',
     '<FormDocument><Name>CO_DE_RezeptPrivat</Name><DisplayName>Privatrezept</DisplayName><Description>Privatverordnung (quer)</Description><ValidFrom>2012-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Rezept</Name><Size>559, 397</Size><Landscape>true</Landscape>
<IMedicationSelector><Name>medSel1</Name><Size>519, 30</Size><Location>20, 20</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel2</Name><Size>519, 30</Size><Location>20, 60</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel3</Name><Size>519, 30</Size><Location>20, 100</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel4</Name><Size>519, 30</Size><Location>20, 140</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel5</Name><Size>519, 30</Size><Location>20, 180</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel6</Name><Size>519, 30</Size><Location>20, 220</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel7</Name><Size>519, 30</Size><Location>20, 260</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel8</Name><Size>519, 30</Size><Location>20, 300</Location><Border>true</Border></IMedicationSelector>
</IPart></IPage></FormDocument>', FALSE),
    ('DORREZO_DE_RezeptGruen', '2010-01-01', 'Grünes Rezept', 'Empfehlung eines nicht verordnungsfähigen Arzneimittels',
     '<FormDocument><Name>DORREZO_DE_RezeptGruen</Name><DisplayName>Grünes Rezept</DisplayName><Description>Empfehlung eines nicht verordnungsfähigen Arzneimittels</Description><ValidFrom>2010-01-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Rezept</Name><Size>397, 559</Size>
<IMedicationSelector><Name>medSel1</Name><Size>357, 30</Size><Location>20, 20</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel2</Name><Size>357, 30</Size><Location>20, 60</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel3</Name><Size>357, 30</Size><Location>20, 100</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel4</Name><Size>357, 30</Size><Location>20, 140</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel5</Name><Size>357, 30</Size><Location>20, 180</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel6</Name><Size>357, 30</Size><Location>20, 220</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel7</Name><Size>357, 30</Size><Location>20, 260</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel8</Name><Size>357, 30</Size><Location>20, 300</Location><Border>true</Border></IMedicationSelector>
</IPart></IPage></FormDocument>', TRUE),
    ('CO_DE_RP_SSB_BY', '2020-10-01', 'Sprechstundenbedarf', 'Verordnung von Sprechstundenbedarf',
     '<FormDocument><Name>CO_DE_RP_SSB_BY</Name><DisplayName>Sprechstundenbedarf</DisplayName><Description>Verordnung von Sprechstundenbedarf</Description><ValidFrom>2020-10-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Rezept</Name><Size>397, 559</Size>
<IMedicationSelector><Name>medSel1</Name><Size>357, 30</Size><Location>20, 20</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel2</Name><Size>357, 30</Size><Location>20, 60</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel3</Name><Size>357, 30</Size><Location>20, 100</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel4</Name><Size>357, 30</Size><Location>20, 140</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel5</Name><Size>357, 30</Size><Location>20, 180</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel6</Name><Size>357, 30</Size><Location>20, 220</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel7</Name><Size>357, 30</Size><Location>20, 260</Location><Border>true</Border></IMedicationSelector>
<IMedicationSelector><Name>medSel8</Name><Size>357, 30</Size><Location>20, 300</Location><Border>true</Border></IMedicationSelector>
</IPart></IPage></FormDocument>', TRUE),
    ('CO_DE_Kuvert_DL_SonstigeAdresse', '2013-04-01', 'Kuvert DL', 'Briefumschlag DL an eine Adresse der Ärzteliste',
     '<FormDocument><Name>CO_DE_Kuvert_DL_SonstigeAdresse</Name><DisplayName>Kuvert DL</DisplayName><Description>Briefumschlag DL an eine Adresse der Ärzteliste</Description><ValidFrom>2013-04-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Kuvert</Name><Size>831, 416</Size><Landscape>true</Landscape>
<IMultiLineTextbox><Name>txtAdresse</Name><Size>360, 120</Size><Location>420, 200</Location><Border>false</Border><AutoComplete><IsAutoComplete>false</IsAutoComplete></AutoComplete></IMultiLineTextbox>
</IPart></IPage></FormDocument>', FALSE),
    ('DORREZO_DE_Patientenkopf', '2008-07-01', 'Testseite', 'Testseite des Druckerprofils',
     '<FormDocument><Name>DORREZO_DE_Patientenkopf</Name><DisplayName>Testseite</DisplayName><Description>Testseite des Druckerprofils</Description><ValidFrom>2008-07-01</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Testseite</Name><Size>794, 1123</Size>
<ILabel><Name>lblTestseite</Name><Size>400, 20</Size><Location>40, 40</Location><Text>Testseite</Text></ILabel>
</IPart></IPage></FormDocument>', TRUE),
    ('DORREZO_DE_KontanktformularFehler', '2007-11-12', 'Fehler melden', 'Fehlermeldung an den Hersteller',
     '<FormDocument><Name>DORREZO_DE_KontanktformularFehler</Name><DisplayName>Fehler melden</DisplayName><Description>Fehlermeldung an den Hersteller</Description><ValidFrom>2007-11-12</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Kontakt</Name><Size>397, 559</Size>
<ILabel><Name>Lizenznr</Name><Size>357, 20</Size><Location>20, 20</Location></ILabel>
<ILabel><Name>produktversion</Name><Size>357, 20</Size><Location>20, 50</Location></ILabel>
</IPart></IPage></FormDocument>', TRUE),
    ('DORREZO_DE_KontaktformularAnforderung', '2007-11-12', 'Kontaktformular', 'Anfrage an den Hersteller',
     '<FormDocument><Name>DORREZO_DE_KontaktformularAnforderung</Name><DisplayName>Kontaktformular</DisplayName><Description>Anfrage an den Hersteller</Description><ValidFrom>2007-11-12</ValidFrom><ValidTo>2099-12-31</ValidTo>
<IPage><IPart><Name>Kontakt</Name><Size>397, 559</Size>
<ILabel><Name>Lizenznr</Name><Size>357, 20</Size><Location>20, 20</Location></ILabel>
<ILabel><Name>produktversion</Name><Size>357, 20</Size><Location>20, 50</Location></ILabel>
</IPart></IPage></FormDocument>', TRUE);

-- The causes a care provider's contract participation ends for (038 CauseOfCancellation,
-- ids as 038's CauseOfCancellationType; HA_CareProvider_Contract.CauseOfCancellationID), their texts
-- as 100's cancellation form names them; read by the Security service's GetAllCauseOfCancellation.
CREATE TABLE HA_CauseOfCancellation (
    CauseOfCancellationID BIGINT NOT NULL PRIMARY KEY,
    Reason VARCHAR(100) NOT NULL
);
INSERT INTO HA_CauseOfCancellation (CauseOfCancellationID, Reason) VALUES
    (1, 'Kündigung durch Arzt'), (2, 'Kündigung durch Beirat'), (3, 'Rückgabe der Kassenzulassung'), (4, 'Ruhestand'), (5, 'verstorben');
