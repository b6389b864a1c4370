-- Stored procedures the back end's jobs call (MariaDB), loaded after schema.sql.
--
-- The code calls each procedure by name (CommandType.StoredProcedure through the Enterprise
-- Library Data stand-in, which hands on to MySqlConnector) and names its parameters as the
-- SQL Server procedures named them, some with a leading '@'. The MariaDB parameters carry
-- those names without '@' (MySqlConnector matches names case-insensitively and drops the '@').
-- Where the code adds a parameter only when it has a value (find_patient's filters,
-- DayOfDelivery, ImportDate), the SQL Server procedure had the default NULL; MariaDB has no
-- parameter defaults, so the caller passes NULL for each declared parameter it left out.
-- A parameter that shares its name with a column shadows it, so columns are always named
-- through their table's alias.

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- Property service (PropertyDbService: SaveProperties, GetPropertiesWithPath,
-- GetPropertiesWithKey, GetPropertyTree, DeleteProperties). The server class is missing and
-- no SQL of it is left; the interface is 007/src/Dorrezo.Evlerio.Services.PropertyService.Common.cs:480,
-- the client proxy 051/src/PropertyDbServiceProxy.cs:53-164, the store that calls it
-- 007/src/PropertyDbStore.cs:42,50,121,145. Parameters as the web methods name them.
-- Each result row is a Property (PartyId, Path, Key, Value).
-- ---------------------------------------------------------------------------------------

-- Saves one property, replacing the value stored under the same party, path and key
-- (SaveProperties, once an item; PropertyDbStore.cs:145 sends every entry of a container).
CREATE PROCEDURE PS_SaveProperty(IN partyId BIGINT, IN path VARCHAR(300), IN `key` VARCHAR(100),
    IN value LONGTEXT)
BEGIN
    INSERT INTO Property (PartyId, Path, `Key`, Value) VALUES (partyId, path, `key`, value)
        ON DUPLICATE KEY UPDATE Value = VALUES(Value);
END //

-- The properties stored directly under a path (GetPropertiesWithPath, PropertyDbStore.cs:50).
CREATE PROCEDURE PS_GetPropertiesWithPath(IN partyId BIGINT, IN path VARCHAR(300))
BEGIN
    SELECT p.PartyId, p.Path, p.`Key`, p.Value FROM Property p
        WHERE p.PartyId = partyId AND p.Path = path
        ORDER BY p.`Key`;
END //

-- One property by path and key (GetPropertiesWithKey; e.g. 008/src/Communication/Core/ePA/ePAService.cs:538).
CREATE PROCEDURE PS_GetPropertiesWithKey(IN partyId BIGINT, IN path VARCHAR(300), IN `key` VARCHAR(100))
BEGIN
    SELECT p.PartyId, p.Path, p.`Key`, p.Value FROM Property p
        WHERE p.PartyId = partyId AND p.Path = path AND p.`Key` = `key`;
END //

-- The properties under a path and all paths below it (GetPropertyTree, PropertyDbStore.cs:42).
-- The path is compared as a prefix, not as a LIKE pattern ('_' is common in paths).
CREATE PROCEDURE PS_GetPropertyTree(IN partyId BIGINT, IN rootPath VARCHAR(300))
BEGIN
    SELECT p.PartyId, p.Path, p.`Key`, p.Value FROM Property p
        WHERE p.PartyId = partyId AND LEFT(p.Path, CHAR_LENGTH(rootPath)) = rootPath
        ORDER BY p.Path, p.`Key`;
END //

-- Deletes one property (DeleteProperties, once an item; PropertyDbStore.cs:121).
CREATE PROCEDURE PS_DeleteProperty(IN partyId BIGINT, IN path VARCHAR(300), IN `key` VARCHAR(100))
BEGIN
    DELETE p FROM Property p WHERE p.PartyId = partyId AND p.Path = path AND p.`Key` = `key`;
END //

-- ---------------------------------------------------------------------------------------
-- Patient management (105/src/ServerModule.PatientManagement.cs: CreateNewPatient :71,
-- UpdatePatientData :98, FindPatient :348, GetPatientByID :549) through
-- 103/src/PatientManagement/DataAccessPatient.cs.
-- A patient row holds every column SetPatientData reads (DataAccessPatient.cs:71), among them
-- the external key columns, one row per external key.
-- ---------------------------------------------------------------------------------------

-- New patient (DataAccessPatient.cs:595, parameters AddPatientParams :346 for a new patient).
-- Returns PatientID, PatientNumber (the next number in the organisation) and PatientGuid.
-- OBVINORParticipation comes as text (DbType.String) or as a boolean.
CREATE PROCEDURE create_patient(
    IN OrganisationID BIGINT,
    IN CostCenterId BIGINT,
    IN AddressCode VARCHAR(20),
    IN BirthDate VARCHAR(10),
    IN BirthName VARCHAR(100),
    IN BloodPressureDiastolic INT,
    IN BloodPressureSystolic INT,
    IN City VARCHAR(100),
    IN Country VARCHAR(50),
    IN DistanceToPractice INT,
    IN EastWest INT,
    IN EmailPrivate VARCHAR(200),
    IN EmailWork VARCHAR(200),
    IN FaxPrivate VARCHAR(50),
    IN FaxWork VARCHAR(50),
    IN FirstName VARCHAR(100),
    IN Gender TINYINT UNSIGNED,
    IN Height INT,
    IN Language INT,
    IN LastSeen DATETIME,
    IN Name VARCHAR(100),
    IN NameAffix VARCHAR(50),
    IN Nationality INT,
    IN Note TEXT,
    IN NumberOfBirths INT,
    IN NumberOfChildren INT,
    IN NumberOfPregnancies INT,
    IN PatientSince DATETIME,
    IN Photo LONGBLOB,
    IN Pregnant BOOLEAN,
    IN Salutation VARCHAR(50),
    IN SmokerStatus INT,
    IN SmokingAnamnesis INT,
    IN SMSConfirmation BOOLEAN,
    IN Title VARCHAR(50),
    IN Weight INT,
    IN XRayNumber VARCHAR(50),
    IN ZipCode VARCHAR(20),
    IN DayOfDelivery DATETIME,
    IN AltName VARCHAR(100),
    IN AltFirstName VARCHAR(100),
    IN AltZipCode VARCHAR(20),
    IN AltCity VARCHAR(100),
    IN AltAddressCode VARCHAR(20),
    IN VIP BOOLEAN,
    IN PlaceOfBirth VARCHAR(100),
    IN SmokerNote VARCHAR(500),
    IN WaistMeasurement INT,
    IN BeginOfCycle DATETIME,
    IN HasChronicDisease BOOLEAN,
    IN IsDmpParticipant BOOLEAN,
    IN DefaultPhoneType BIGINT,
    IN DefaultPhoneID BIGINT,
    IN IsRefund BOOLEAN,
    IN Color INT,
    IN Tag VARCHAR(200),
    IN Deceased BOOLEAN,
    IN PatientSignature BOOLEAN,
    IN SerumCreatinineLevel DOUBLE,
    IN SerumCreatinineLevelUnit INT,
    IN PrivateAccountingInformation VARCHAR(500),
    IN OBVINORParticipation VARCHAR(5),
    IN OrganDonorCard BOOLEAN,
    IN PatientsProvision BOOLEAN,
    IN ImportDate DATETIME,
    IN AltHausnummer VARCHAR(20),
    IN AltStreet VARCHAR(100),
    IN AnschriftZusatz VARCHAR(100),
    IN Hausnummer VARCHAR(20),
    IN Postfach VARCHAR(20),
    IN PostfachCity VARCHAR(100),
    IN PostfachWLC VARCHAR(10),
    IN PostfachZipCode VARCHAR(20),
    IN Street VARCHAR(100),
    IN Vorsatzwort VARCHAR(50),
    IN FiktiverPatient BOOLEAN,
    IN Inactive BOOLEAN,
    IN VarianceInDays INT)
BEGIN
    DECLARE newNumber BIGINT;
    SELECT COALESCE(MAX(p.PatientNumber), 0) + 1 INTO newNumber
        FROM Patient p WHERE p.OrganisationID = OrganisationID;
    INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId,
        AddressCode, BirthDate, BirthName, BloodPressureDiastolic, BloodPressureSystolic,
        City, Country, DistanceToPractice, EastWest, EmailPrivate, EmailWork, FaxPrivate,
        FaxWork, FirstName, Gender, Height, Language, LastSeen, Name, NameAffix,
        Nationality, Note, NumberOfBirths, NumberOfChildren, NumberOfPregnancies,
        PatientSince, Photo, Pregnant, Salutation, SmokerStatus, SmokingAnamnesis,
        SMSConfirmation, Title, Weight, XRayNumber, ZipCode, DayOfDelivery, AltName,
        AltFirstName, AltZipCode, AltCity, AltAddressCode, VIP, PlaceOfBirth, SmokerNote,
        WaistMeasurement, BeginOfCycle, HasChronicDisease, IsDmpParticipant,
        DefaultPhoneType, DefaultPhoneID, IsRefund, Color, Tag, Deceased, PatientSignature,
        SerumCreatinineLevel, SerumCreatinineLevelUnit, PrivateAccountingInformation,
        OBVINORParticipation, OrganDonorCard, PatientsProvision, ImportDate, AltHausnummer,
        AltStreet, AnschriftZusatz, Hausnummer, Postfach, PostfachCity, PostfachWLC,
        PostfachZipCode, Street, Vorsatzwort, FiktiverPatient, Inactive, VarianceInDays)
    VALUES (newNumber, UUID(), OrganisationID, CostCenterId,
        AddressCode, BirthDate, BirthName, BloodPressureDiastolic, BloodPressureSystolic,
        City, Country, DistanceToPractice, EastWest, EmailPrivate, EmailWork, FaxPrivate,
        FaxWork, FirstName, Gender, Height, Language, LastSeen, Name, NameAffix,
        Nationality, Note, NumberOfBirths, NumberOfChildren, NumberOfPregnancies,
        PatientSince, Photo, Pregnant, Salutation, SmokerStatus, SmokingAnamnesis,
        SMSConfirmation, Title, Weight, XRayNumber, ZipCode, DayOfDelivery, AltName,
        AltFirstName, AltZipCode, AltCity, AltAddressCode, VIP, PlaceOfBirth, SmokerNote,
        WaistMeasurement, BeginOfCycle, HasChronicDisease, IsDmpParticipant,
        DefaultPhoneType, DefaultPhoneID, IsRefund, Color, Tag, Deceased, PatientSignature,
        SerumCreatinineLevel, SerumCreatinineLevelUnit, PrivateAccountingInformation,
        OBVINORParticipation IN ('1', 'true'), OrganDonorCard, PatientsProvision,
        ImportDate, AltHausnummer, AltStreet, AnschriftZusatz, Hausnummer, Postfach,
        PostfachCity, PostfachWLC, PostfachZipCode, Street, Vorsatzwort, FiktiverPatient,
        Inactive, VarianceInDays);
    SELECT p.PatientID, p.PatientNumber, p.PatientGuid FROM Patient p WHERE p.PatientID = LAST_INSERT_ID();
END //

-- Saves a patient's master data (DataAccessPatient.cs:647, parameters AddPatientParams :346 for
-- a stored patient). A DayOfDelivery left out clears the stored date; an ImportDate left out
-- keeps it.
CREATE PROCEDURE update_patient(
    IN PatientID BIGINT,
    IN AddressCode VARCHAR(20),
    IN BirthDate VARCHAR(10),
    IN BirthName VARCHAR(100),
    IN BloodPressureDiastolic INT,
    IN BloodPressureSystolic INT,
    IN City VARCHAR(100),
    IN Country VARCHAR(50),
    IN DistanceToPractice INT,
    IN EastWest INT,
    IN EmailPrivate VARCHAR(200),
    IN EmailWork VARCHAR(200),
    IN FaxPrivate VARCHAR(50),
    IN FaxWork VARCHAR(50),
    IN FirstName VARCHAR(100),
    IN Gender TINYINT UNSIGNED,
    IN Height INT,
    IN Language INT,
    IN LastSeen DATETIME,
    IN Name VARCHAR(100),
    IN NameAffix VARCHAR(50),
    IN Nationality INT,
    IN Note TEXT,
    IN NumberOfBirths INT,
    IN NumberOfChildren INT,
    IN NumberOfPregnancies INT,
    IN PatientSince DATETIME,
    IN Photo LONGBLOB,
    IN Pregnant BOOLEAN,
    IN Salutation VARCHAR(50),
    IN SmokerStatus INT,
    IN SmokingAnamnesis INT,
    IN SMSConfirmation BOOLEAN,
    IN Title VARCHAR(50),
    IN Weight INT,
    IN XRayNumber VARCHAR(50),
    IN ZipCode VARCHAR(20),
    IN DayOfDelivery DATETIME,
    IN AltName VARCHAR(100),
    IN AltFirstName VARCHAR(100),
    IN AltZipCode VARCHAR(20),
    IN AltCity VARCHAR(100),
    IN AltAddressCode VARCHAR(20),
    IN VIP BOOLEAN,
    IN PlaceOfBirth VARCHAR(100),
    IN SmokerNote VARCHAR(500),
    IN WaistMeasurement INT,
    IN BeginOfCycle DATETIME,
    IN HasChronicDisease BOOLEAN,
    IN IsDmpParticipant BOOLEAN,
    IN DefaultPhoneType BIGINT,
    IN DefaultPhoneID BIGINT,
    IN IsRefund BOOLEAN,
    IN Color INT,
    IN Tag VARCHAR(200),
    IN Deceased BOOLEAN,
    IN PatientSignature BOOLEAN,
    IN SerumCreatinineLevel DOUBLE,
    IN SerumCreatinineLevelUnit INT,
    IN PrivateAccountingInformation VARCHAR(500),
    IN OBVINORParticipation VARCHAR(5),
    IN OrganDonorCard BOOLEAN,
    IN PatientsProvision BOOLEAN,
    IN ImportDate DATETIME,
    IN AltHausnummer VARCHAR(20),
    IN AltStreet VARCHAR(100),
    IN AnschriftZusatz VARCHAR(100),
    IN Hausnummer VARCHAR(20),
    IN Postfach VARCHAR(20),
    IN PostfachCity VARCHAR(100),
    IN PostfachWLC VARCHAR(10),
    IN PostfachZipCode VARCHAR(20),
    IN Street VARCHAR(100),
    IN Vorsatzwort VARCHAR(50),
    IN FiktiverPatient BOOLEAN,
    IN Inactive BOOLEAN,
    IN VarianceInDays INT)
BEGIN
    UPDATE Patient p SET
        p.AddressCode = AddressCode,
        p.BirthDate = BirthDate,
        p.BirthName = BirthName,
        p.BloodPressureDiastolic = BloodPressureDiastolic,
        p.BloodPressureSystolic = BloodPressureSystolic,
        p.City = City,
        p.Country = Country,
        p.DistanceToPractice = DistanceToPractice,
        p.EastWest = EastWest,
        p.EmailPrivate = EmailPrivate,
        p.EmailWork = EmailWork,
        p.FaxPrivate = FaxPrivate,
        p.FaxWork = FaxWork,
        p.FirstName = FirstName,
        p.Gender = Gender,
        p.Height = Height,
        p.Language = Language,
        p.LastSeen = LastSeen,
        p.Name = Name,
        p.NameAffix = NameAffix,
        p.Nationality = Nationality,
        p.Note = Note,
        p.NumberOfBirths = NumberOfBirths,
        p.NumberOfChildren = NumberOfChildren,
        p.NumberOfPregnancies = NumberOfPregnancies,
        p.PatientSince = PatientSince,
        p.Photo = Photo,
        p.Pregnant = Pregnant,
        p.Salutation = Salutation,
        p.SmokerStatus = SmokerStatus,
        p.SmokingAnamnesis = SmokingAnamnesis,
        p.SMSConfirmation = SMSConfirmation,
        p.Title = Title,
        p.Weight = Weight,
        p.XRayNumber = XRayNumber,
        p.ZipCode = ZipCode,
        p.DayOfDelivery = DayOfDelivery,
        p.AltName = AltName,
        p.AltFirstName = AltFirstName,
        p.AltZipCode = AltZipCode,
        p.AltCity = AltCity,
        p.AltAddressCode = AltAddressCode,
        p.VIP = VIP,
        p.PlaceOfBirth = PlaceOfBirth,
        p.SmokerNote = SmokerNote,
        p.WaistMeasurement = WaistMeasurement,
        p.BeginOfCycle = BeginOfCycle,
        p.HasChronicDisease = HasChronicDisease,
        p.IsDmpParticipant = IsDmpParticipant,
        p.DefaultPhoneType = DefaultPhoneType,
        p.DefaultPhoneID = DefaultPhoneID,
        p.IsRefund = IsRefund,
        p.Color = Color,
        p.Tag = Tag,
        p.Deceased = Deceased,
        p.PatientSignature = PatientSignature,
        p.SerumCreatinineLevel = SerumCreatinineLevel,
        p.SerumCreatinineLevelUnit = SerumCreatinineLevelUnit,
        p.PrivateAccountingInformation = PrivateAccountingInformation,
        p.OBVINORParticipation = OBVINORParticipation IN ('1', 'true'),
        p.OrganDonorCard = OrganDonorCard,
        p.PatientsProvision = PatientsProvision,
        p.ImportDate = COALESCE(ImportDate, p.ImportDate),
        p.AltHausnummer = AltHausnummer,
        p.AltStreet = AltStreet,
        p.AnschriftZusatz = AnschriftZusatz,
        p.Hausnummer = Hausnummer,
        p.Postfach = Postfach,
        p.PostfachCity = PostfachCity,
        p.PostfachWLC = PostfachWLC,
        p.PostfachZipCode = PostfachZipCode,
        p.Street = Street,
        p.Vorsatzwort = Vorsatzwort,
        p.FiktiverPatient = FiktiverPatient,
        p.Inactive = Inactive,
        p.VarianceInDays = VarianceInDays
    WHERE p.PatientID = PatientID;
END //

-- Patient search (DataAccessPatient.cs:861, parameters AddFindPatientParams :461). Every
-- filter left NULL does not restrict; a cost centre of 0 or less means all cost centres of the
-- organisation. mode 1 compares the text filters exactly (callers name such results
-- "Exactpatients", 057/src/GDTService.cs:990), any other mode by leading part; birthdate
-- always exactly, last_seen and patient_since by day, InsuranceNo by a card's membership id.
CREATE PROCEDURE find_patient(
    IN OrganisationID BIGINT,
    IN CostCenterId BIGINT,
    IN address VARCHAR(100),
    IN city VARCHAR(100),
    IN country VARCHAR(50),
    IN email_private VARCHAR(200),
    IN firstname VARCHAR(100),
    IN last_seen DATETIME,
    IN mode INT,
    IN name VARCHAR(100),
    IN id BIGINT,
    IN patient_since DATETIME,
    IN zip_code VARCHAR(20),
    IN birthdate VARCHAR(10),
    IN InsuranceNo VARCHAR(20))
BEGIN
    DECLARE exact BOOLEAN DEFAULT COALESCE(mode, 0) = 1;
    SELECT p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection
    FROM Patient p LEFT JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
    WHERE p.OrganisationID = OrganisationID
        AND (CostCenterId IS NULL OR CostCenterId <= 0 OR p.CostCenterId = CostCenterId)
        AND (id IS NULL OR p.PatientID = id)
        AND (name IS NULL OR IF(exact, p.Name = name, p.Name LIKE CONCAT(name, '%')))
        AND (firstname IS NULL OR IF(exact, p.FirstName = firstname, p.FirstName LIKE CONCAT(firstname, '%')))
        AND (address IS NULL OR IF(exact, p.Street = address, p.Street LIKE CONCAT(address, '%')))
        AND (city IS NULL OR IF(exact, p.City = city, p.City LIKE CONCAT(city, '%')))
        AND (country IS NULL OR IF(exact, p.Country = country, p.Country LIKE CONCAT(country, '%')))
        AND (zip_code IS NULL OR IF(exact, p.ZipCode = zip_code, p.ZipCode LIKE CONCAT(zip_code, '%')))
        AND (email_private IS NULL
            OR IF(exact, p.EmailPrivate = email_private, p.EmailPrivate LIKE CONCAT(email_private, '%')))
        AND (birthdate IS NULL OR p.BirthDate = birthdate)
        AND (last_seen IS NULL OR DATE(p.LastSeen) = DATE(last_seen))
        AND (patient_since IS NULL OR DATE(p.PatientSince) = DATE(patient_since))
        AND (InsuranceNo IS NULL
            OR EXISTS (SELECT 1 FROM KVK c WHERE c.PatientID = p.PatientID AND c.MembershipID = InsuranceNo))
    ORDER BY p.Name, p.FirstName, p.PatientID;
END //

-- One patient (DataAccessPatient.cs:1209): the patient row, then the patient's insurance cards
-- as a second result set (read by DataAccessKvk.ExtractKvks).
CREATE PROCEDURE get_patient_by_id(IN PatientID BIGINT)
BEGIN
    SELECT p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection
    FROM Patient p LEFT JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
    WHERE p.PatientID = PatientID;
    SELECT c.* FROM KVK c WHERE c.PatientID = PatientID ORDER BY c.KVKID;
END //

-- Remembers the gender given with a first name (DataAccessPatient.cs:1563, after each new
-- patient, :624).
CREATE PROCEDURE PM_UpdateFirstNameGenderMatching(IN firstName VARCHAR(100), IN gender INT)
BEGIN
    INSERT INTO FirstNameGender (firstName, gender) VALUES (firstName, gender)
        ON DUPLICATE KEY UPDATE gender = VALUES(gender);
END //

-- The patient's phones: the contact rows of a party in a grouping (20 for patients)
-- (103/src/PatientManagement/DataAccessContactMechanism.cs:55, after each find and read).
CREATE PROCEDURE UsrMan_GetContactDataByGroup(IN contactMechanismGroupingID BIGINT, IN partyID BIGINT)
BEGIN
    SELECT c.partyID, c.contactMechanismID, c.value, c.contactMechanismGroupingID, c.description,
           c.sequentialNumberForMultiple
    FROM ContactData c
    WHERE c.partyID = partyID AND c.contactMechanismGroupingID = contactMechanismGroupingID
    ORDER BY c.contactMechanismID, c.sequentialNumberForMultiple;
END //

-- Saves one phone of a party (DataAccessContactMechanism.cs:270, on save for each new or
-- changed item) and returns its sequential number. An item without a positive number has
-- never been stored (029/src/PatientManagement/ContactItemCollection.cs:120) and gets the
-- next number of its party and type; a stored one is updated.
CREATE PROCEDURE PM_SaveContactDataOfParty(IN partyID BIGINT, IN contactMechanismID BIGINT,
    IN value VARCHAR(200), IN contactMechanismGroupingID BIGINT, IN description VARCHAR(200),
    IN sequentialNumberForMultiple BIGINT)
BEGIN
    DECLARE seq BIGINT DEFAULT sequentialNumberForMultiple;
    IF seq IS NULL OR seq <= 0 THEN
        SELECT COALESCE(MAX(c.sequentialNumberForMultiple), 0) + 1 INTO seq FROM ContactData c
            WHERE c.partyID = partyID AND c.contactMechanismID = contactMechanismID;
    END IF;
    INSERT INTO ContactData (partyID, contactMechanismID, sequentialNumberForMultiple,
            contactMechanismGroupingID, value, description)
        VALUES (partyID, contactMechanismID, seq, contactMechanismGroupingID, value, description)
        ON DUPLICATE KEY UPDATE contactMechanismGroupingID = VALUES(contactMechanismGroupingID),
            value = VALUES(value), description = VALUES(description);
    SELECT seq;
END //

-- Deletes one phone of a party (DataAccessContactMechanism.cs:327, on save for each removed item).
CREATE PROCEDURE PM_DeleteContactDataOfParty(IN partyID BIGINT, IN contactMechanismID BIGINT,
    IN sequentialNumberForMultiple BIGINT)
BEGIN
    DELETE c FROM ContactData c
        WHERE c.partyID = partyID AND c.contactMechanismID = contactMechanismID
            AND c.sequentialNumberForMultiple = sequentialNumberForMultiple;
END //

-- The patient's fee exemptions of the quarter of a date, one row a cost centre
-- (103/src/PatientManagement/DataAccessExemptionMechanism.cs:48, after each read).
CREATE PROCEDURE PM_GetExemptionsForPatientAndQuarter(IN patientID BIGINT, IN exemptionDate DATETIME)
BEGIN
    SELECT e.patientID, e.costCenterID, e.freeOfChargeUntilDate, e.feeExemptionUntilDate,
           e.hasFeeExemption
    FROM PatientExemption e
    WHERE e.patientID = patientID
        AND YEAR(e.exemptionCreateDate) = YEAR(exemptionDate)
        AND QUARTER(e.exemptionCreateDate) = QUARTER(exemptionDate)
    ORDER BY e.costCenterID;
END //

-- Updates the patient's exemption of a cost centre in the quarter of exemptionCreateDate, or
-- creates it (DataAccessExemptionMechanism.cs:67; on save, and on create for a single exemption).
CREATE PROCEDURE PM_SetPatientExemption(IN patientID BIGINT, IN costCenterID BIGINT,
    IN exemptionCreateDate DATETIME, IN freeOfChargeUntilDate DATETIME,
    IN feeExemptionUntilDate DATETIME, IN hasFeeExemption BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM PatientExemption e
            WHERE e.patientID = patientID AND e.costCenterID = costCenterID
                AND YEAR(e.exemptionCreateDate) = YEAR(exemptionCreateDate)
                AND QUARTER(e.exemptionCreateDate) = QUARTER(exemptionCreateDate)) THEN
        UPDATE PatientExemption e SET e.freeOfChargeUntilDate = freeOfChargeUntilDate,
                e.feeExemptionUntilDate = feeExemptionUntilDate, e.hasFeeExemption = hasFeeExemption
            WHERE e.patientID = patientID AND e.costCenterID = costCenterID
                AND YEAR(e.exemptionCreateDate) = YEAR(exemptionCreateDate)
                AND QUARTER(e.exemptionCreateDate) = QUARTER(exemptionCreateDate);
    ELSE
        INSERT INTO PatientExemption (patientID, costCenterID, exemptionCreateDate,
                freeOfChargeUntilDate, feeExemptionUntilDate, hasFeeExemption)
            VALUES (patientID, costCenterID, exemptionCreateDate, freeOfChargeUntilDate,
                feeExemptionUntilDate, hasFeeExemption);
    END IF;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Security (038/src/Server: SecurityService.GetWorld and the user name token check).
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE SEC_GetOrganisations()
BEGIN
    SELECT o.PartyID, o.Name, o.Description, o.Token, o.Street, o.Postcode, o.City, o.RootOID,
        o.DIMDIRootOID, o.LicenceKey, o.OrganisationType, o.Stamp, o.TaxNumber, o.Code, o.Enabled
        FROM SecOrganisation o ORDER BY o.PartyID;
END //

CREATE PROCEDURE SEC_GetRights()
BEGIN
    SELECT r.Name, r.Description FROM SecRight r ORDER BY r.Name;
END //

CREATE PROCEDURE SEC_GetUsers()
BEGIN
    SELECT u.PartyID, u.OrganisationID, u.Name, u.Password, u.Type, u.Token, u.FirstName,
        u.LastName, u.Enabled, u.RightsBitMap FROM SecUser u ORDER BY u.PartyID;
END //

-- The stored password of an enabled user by login name (case-insensitive), within the
-- organisation of the given token when one is given.
CREATE PROCEDURE SEC_GetUserPassword(IN orgToken VARCHAR(50), IN userName VARCHAR(100))
BEGIN
    SELECT u.Password FROM SecUser u LEFT JOIN SecOrganisation o ON o.PartyID = u.OrganisationID
        WHERE LOWER(u.Name) = LOWER(userName) AND u.Enabled
          AND (orgToken IS NULL OR o.Token = orgToken)
        ORDER BY u.Type = -65536 DESC, u.PartyID LIMIT 1;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Printing (ServiceHost/Modules/Printing/PrintingDataAccess.cs): printer and form profiles
-- (PRT_*), the central print list (CP_*). A save with an ID of 0 or less inserts; each save
-- returns the row's id.
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- The printer profiles of the cost center; of one workstation where clientName is given.
CREATE PROCEDURE PRT_GetPrinterProfiles(IN CostCenterId BIGINT, IN ClientName VARCHAR(100))
BEGIN
    SELECT p.* FROM PrtPrinterProfile p
        WHERE p.CostCenterId = CostCenterId AND (ClientName IS NULL OR p.ClientName = ClientName)
        ORDER BY p.ClientName, p.ID;
END //

CREATE PROCEDURE PRT_GetFormProfiles(IN CostCenterId BIGINT, IN ClientName VARCHAR(100))
BEGIN
    SELECT f.* FROM PrtFormProfile f
        WHERE f.CostCenterId = CostCenterId AND (ClientName IS NULL OR f.ClientName = ClientName)
        ORDER BY f.ClientName, f.ID;
END //

CREATE PROCEDURE PRT_SavePrinterProfile(IN ID BIGINT, IN CostCenterId BIGINT, IN ClientName VARCHAR(100),
    IN PrinterProfileName VARCHAR(255), IN PrinterName VARCHAR(255), IN PaperBin VARCHAR(255),
    IN PaperBinNumber SMALLINT, IN LeftMargin INT, IN TopMargin INT, IN LeftFormularMargin INT,
    IN TopFormularMargin INT, IN StandardPrinter INT, IN PrinterType INT, IN PageSize INT,
    IN Orientation INT, IN Deactivated BOOLEAN)
BEGIN
    IF ID > 0 THEN
        UPDATE PrtPrinterProfile p SET p.CostCenterId = CostCenterId, p.ClientName = ClientName,
            p.PrinterProfileName = PrinterProfileName, p.PrinterName = PrinterName, p.PaperBin = PaperBin,
            p.PaperBinNumber = PaperBinNumber, p.LeftMargin = LeftMargin, p.TopMargin = TopMargin,
            p.LeftFormularMargin = LeftFormularMargin, p.TopFormularMargin = TopFormularMargin,
            p.StandardPrinter = StandardPrinter, p.PrinterType = PrinterType, p.PageSize = PageSize,
            p.Orientation = Orientation, p.Deactivated = Deactivated
            WHERE p.ID = ID;
        SELECT ID;
    ELSE
        INSERT INTO PrtPrinterProfile (CostCenterId, ClientName, PrinterProfileName, PrinterName, PaperBin,
            PaperBinNumber, LeftMargin, TopMargin, LeftFormularMargin, TopFormularMargin, StandardPrinter,
            PrinterType, PageSize, Orientation, Deactivated)
            VALUES (CostCenterId, ClientName, PrinterProfileName, PrinterName, PaperBin, PaperBinNumber,
            LeftMargin, TopMargin, LeftFormularMargin, TopFormularMargin, StandardPrinter, PrinterType,
            PageSize, Orientation, Deactivated);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE PRT_SaveFormProfile(IN ID BIGINT, IN CostCenterId BIGINT, IN ClientName VARCHAR(100),
    IN PrinterProfileId BIGINT, IN FormUniqueName VARCHAR(255), IN FormValidFrom DATETIME,
    IN FormularDisplayName VARCHAR(255), IN Landscape BOOLEAN, IN Copies INT, IN LeftMargin INT,
    IN TopMargin INT, IN IsStandardFormProfile BOOLEAN, IN PrintStamp BOOLEAN, IN PrintBackground BOOLEAN,
    IN PrintWithoutPracticeDocument BOOLEAN, IN PrintAsBlankoFormular BOOLEAN)
BEGIN
    IF ID > 0 THEN
        UPDATE PrtFormProfile f SET f.CostCenterId = CostCenterId, f.ClientName = ClientName,
            f.PrinterProfileId = PrinterProfileId, f.FormUniqueName = FormUniqueName,
            f.FormValidFrom = FormValidFrom, f.FormularDisplayName = FormularDisplayName,
            f.Landscape = Landscape, f.Copies = Copies, f.LeftMargin = LeftMargin, f.TopMargin = TopMargin,
            f.IsStandardFormProfile = IsStandardFormProfile, f.PrintStamp = PrintStamp,
            f.PrintBackground = PrintBackground, f.PrintWithoutPracticeDocument = PrintWithoutPracticeDocument,
            f.PrintAsBlankoFormular = PrintAsBlankoFormular
            WHERE f.ID = ID;
        SELECT ID;
    ELSE
        INSERT INTO PrtFormProfile (CostCenterId, ClientName, PrinterProfileId, FormUniqueName, FormValidFrom,
            FormularDisplayName, Landscape, Copies, LeftMargin, TopMargin, IsStandardFormProfile, PrintStamp,
            PrintBackground, PrintWithoutPracticeDocument, PrintAsBlankoFormular)
            VALUES (CostCenterId, ClientName, PrinterProfileId, FormUniqueName, FormValidFrom,
            FormularDisplayName, Landscape, Copies, LeftMargin, TopMargin, IsStandardFormProfile, PrintStamp,
            PrintBackground, PrintWithoutPracticeDocument, PrintAsBlankoFormular);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE PRT_DeletePrinterProfile(IN ID BIGINT)
BEGIN
    DELETE FROM PrtPrinterProfile WHERE PrtPrinterProfile.ID = ID;
END //

CREATE PROCEDURE PRT_DeleteFormProfile(IN ID BIGINT)
BEGIN
    DELETE FROM PrtFormProfile WHERE PrtFormProfile.ID = ID;
END //

-- Moves the form profiles of a form to its new valid-from date; the number of profiles moved.
CREATE PROCEDURE PRT_UpdateFormValidFrom(IN FormName VARCHAR(255), IN ValidFromOrg DATETIME,
    IN ValidFromNew DATETIME)
BEGIN
    UPDATE PrtFormProfile f SET f.FormValidFrom = ValidFromNew
        WHERE f.FormUniqueName = FormName AND f.FormValidFrom = ValidFromOrg;
    SELECT ROW_COUNT();
END //

-- The central print list of the organisation, or of the patient where patientId is given.
CREATE PROCEDURE CP_GetCentralPrintItems(IN OrganisationId BIGINT, IN PatientId BIGINT)
BEGIN
    SELECT c.ID, c.CentralPrintState, c.ServiceGUID, c.DocumentID, c.DocumentType, c.DocumentName,
        c.DocumentTypeCaption, c.DocumentVersion, c.PatientID, c.ScheinId, c.CareProviderID,
        c.CostCenterID, c.UserID, c.OptionalKey, c.SuccessfulPrinted, c.SaveAndCentralPrint,
        c.PrintProperties, c.RowItem
        FROM CentralPrintItem c
        WHERE (OrganisationId IS NULL OR c.OrganisationId = OrganisationId)
          AND (PatientId IS NULL OR c.PatientID = PatientId)
        ORDER BY c.ID;
END //

CREATE PROCEDURE CP_SaveCentralPrintItem(IN ID BIGINT, IN OrganisationId BIGINT, IN CentralPrintState INT,
    IN ServiceGUID VARCHAR(50), IN DocumentID BIGINT, IN DocumentType VARCHAR(255), IN DocumentName VARCHAR(255),
    IN DocumentTypeCaption VARCHAR(255), IN DocumentVersion VARCHAR(50), IN PatientID BIGINT, IN ScheinId BIGINT,
    IN CareProviderID BIGINT, IN CostCenterID BIGINT, IN UserID BIGINT, IN OptionalKey VARCHAR(255),
    IN SuccessfulPrinted BOOLEAN, IN SaveAndCentralPrint BOOLEAN, IN PrintProperties LONGTEXT, IN RowItem LONGTEXT)
BEGIN
    IF ID > 0 THEN
        UPDATE CentralPrintItem c SET c.CentralPrintState = CentralPrintState, c.ServiceGUID = ServiceGUID,
            c.DocumentID = DocumentID, c.DocumentType = DocumentType, c.DocumentName = DocumentName,
            c.DocumentTypeCaption = DocumentTypeCaption, c.DocumentVersion = DocumentVersion,
            c.PatientID = PatientID, c.ScheinId = ScheinId, c.CareProviderID = CareProviderID,
            c.CostCenterID = CostCenterID, c.UserID = UserID, c.OptionalKey = OptionalKey,
            c.SuccessfulPrinted = SuccessfulPrinted, c.SaveAndCentralPrint = SaveAndCentralPrint,
            c.PrintProperties = PrintProperties, c.RowItem = RowItem
            WHERE c.ID = ID;
        SELECT ID;
    ELSE
        INSERT INTO CentralPrintItem (OrganisationId, CentralPrintState, ServiceGUID, DocumentID, DocumentType,
            DocumentName, DocumentTypeCaption, DocumentVersion, PatientID, ScheinId, CareProviderID, CostCenterID,
            UserID, OptionalKey, SuccessfulPrinted, SaveAndCentralPrint, PrintProperties, RowItem)
            VALUES (OrganisationId, CentralPrintState, ServiceGUID, DocumentID, DocumentType, DocumentName,
            DocumentTypeCaption, DocumentVersion, PatientID, ScheinId, CareProviderID, CostCenterID, UserID,
            OptionalKey, SuccessfulPrinted, SaveAndCentralPrint, PrintProperties, RowItem);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE CP_DeleteCentralPrintItem(IN ID BIGINT)
BEGIN
    DELETE FROM CentralPrintItem WHERE CentralPrintItem.ID = ID;
END //

CREATE PROCEDURE CP_GetCentralPrintContent(IN ID BIGINT)
BEGIN
    SELECT c.Content FROM CentralPrintItem c WHERE c.ID = ID;
END //

CREATE PROCEDURE CP_SaveCentralPrintContent(IN ID BIGINT, IN Content LONGBLOB)
BEGIN
    UPDATE CentralPrintItem c SET c.Content = Content WHERE c.ID = ID;
END //

CREATE PROCEDURE CP_GetDefaultPrintSettings(IN OrganisationId BIGINT, IN DocumentType VARCHAR(255),
    IN DocumentVersion VARCHAR(50))
BEGIN
    SELECT s.Settings FROM CentralPrintSettings s WHERE s.OrganisationId = OrganisationId
        AND s.DocumentType = DocumentType AND s.DocumentVersion = DocumentVersion;
END //

CREATE PROCEDURE CP_SaveDefaultPrintSettings(IN OrganisationId BIGINT, IN DocumentType VARCHAR(255),
    IN DocumentVersion VARCHAR(50), IN Settings LONGTEXT)
BEGIN
    INSERT INTO CentralPrintSettings (OrganisationId, DocumentType, DocumentVersion, Settings)
        VALUES (OrganisationId, DocumentType, DocumentVersion, Settings)
        ON DUPLICATE KEY UPDATE Settings = VALUES(Settings);
END //

DELIMITER ;
