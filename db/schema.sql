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
-- find_patient filters on the card's membership id (InsuranceNo). Only the key columns: the
-- card's other fields come with the jobs that write cards.
CREATE TABLE KVK (
    KVKID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    MembershipID VARCHAR(20) NULL,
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
