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
