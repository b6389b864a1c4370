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

-- ---------------------------------------------------------------------------------------
-- Accounting (104: PracticeFeeService over 103 DataAccessPracticeFee, PrivateLiquidationService
-- over DataAccessPrivateLiquidation). Tables Praxisgebuehr, PraxisgebuehrLeistung, Invoice,
-- InvoicePosition (schema.sql, Accounting).
-- ---------------------------------------------------------------------------------------

-- The columns SetPracticeFeeData reads, for the readers below.
CREATE PROCEDURE ACC_InsertPraxisgebuehr(IN patient_id BIGINT, IN create_date DATETIME,
    IN is_precaution_immunization BOOLEAN, IN is_paid BOOLEAN, IN schein_id BIGINT)
BEGIN
    INSERT INTO Praxisgebuehr (patient_id, create_date, is_precaution_immunization, is_paid, schein_id)
        VALUES (patient_id, create_date, is_precaution_immunization, is_paid, schein_id);
    SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE ACC_UpdatePraxisgebuehr(IN practice_fee_id BIGINT, IN is_precaution_immunization BOOLEAN,
    IN is_paid BOOLEAN, IN paid_sum DECIMAL(10,2), IN paid_date DATETIME, IN paid_type INT,
    IN is_receipt_printed BOOLEAN, IN receipt_print_date DATETIME, IN payment_demand_print_date DATETIME,
    IN is_postage_payable BOOLEAN, IN schein_id BIGINT, IN pseudo_ziffer VARCHAR(20))
BEGIN
    UPDATE Praxisgebuehr p SET p.is_precaution_immunization = is_precaution_immunization,
        p.is_paid = is_paid, p.paid_sum = paid_sum, p.paid_date = paid_date, p.paid_type = paid_type,
        p.is_receipt_printed = is_receipt_printed, p.receipt_print_date = receipt_print_date,
        p.payment_demand_print_date = payment_demand_print_date, p.is_postage_payable = is_postage_payable,
        p.schein_id = schein_id, p.pseudo_ziffer = pseudo_ziffer, p.changed_date = NOW()
        WHERE p.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_GetPraxisgebuehrById(IN practice_fee_id BIGINT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p WHERE p.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_GetAllPraxisgebuehrenForPatient(IN patient_id BIGINT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p WHERE p.patient_id = patient_id ORDER BY p.create_date, p.practice_fee_id;
END //

-- The fees created in the quarter (1 to 4) of the year.
CREATE PROCEDURE ACC_GetPraxisgebuehrForPatientAndQuarter(IN patient_id BIGINT, IN quarter INT, IN year INT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p
        WHERE p.patient_id = patient_id AND QUARTER(p.create_date) = quarter AND YEAR(p.create_date) = year
        ORDER BY p.create_date, p.practice_fee_id;
END //

CREATE PROCEDURE ACC_GetPraxisgebuehrForSchein(IN schein_id BIGINT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p WHERE p.schein_id = schein_id ORDER BY p.practice_fee_id LIMIT 1;
END //

CREATE PROCEDURE ACC_DeletePraxisgebuehrById(IN practice_fee_id BIGINT)
BEGIN
    DELETE l FROM PraxisgebuehrLeistung l WHERE l.practice_fee_id = practice_fee_id;
    DELETE p FROM Praxisgebuehr p WHERE p.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_InsertPraxisgebuehrLeistung(IN practice_fee_id BIGINT, IN leistung_id BIGINT)
BEGIN
    INSERT IGNORE INTO PraxisgebuehrLeistung (practice_fee_id, leistung_id) VALUES (practice_fee_id, leistung_id);
END //

CREATE PROCEDURE ACC_DeleteAllPraxisgebuehrLeistungen(IN practice_fee_id BIGINT)
BEGIN
    DELETE l FROM PraxisgebuehrLeistung l WHERE l.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_DeletePraxisgebuehrLeistungByLeistungId(IN leistung_id BIGINT)
BEGIN
    DELETE l FROM PraxisgebuehrLeistung l WHERE l.leistung_id = leistung_id;
END //

-- How many fees a service is linked to (PracticeFeeHasLeistung).
CREATE PROCEDURE ACC_GetPraxisgebuehrByLeistungId(IN leistung_id BIGINT)
BEGIN
    SELECT COUNT(*) FROM PraxisgebuehrLeistung l WHERE l.leistung_id = leistung_id;
END //

-- Saves an invoice's header (insert without ID, else update); returns its ID.
CREATE PROCEDURE Invoice_SetValues(IN ID BIGINT, IN InvoiceNr VARCHAR(50), IN InvoiceDate DATETIME,
    IN InvoiceTitle VARCHAR(255), IN CostCenterID BIGINT, IN PatientID BIGINT, IN ScheinId BIGINT,
    IN BankAccountId BIGINT, IN State INT, IN StateChanged DATETIME, IN Type INT, IN ReceiverAddress TEXT,
    IN Header TEXT, IN Salutation VARCHAR(255), IN StartText TEXT, IN DueText TEXT, IN EndText TEXT,
    IN Greetings TEXT, IN Footer TEXT, IN DunningStateID BIGINT, IN DunningDate DATETIME, IN Charges DOUBLE,
    IN PrintDate DATETIME, IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL OR ID <= 0 THEN
        INSERT INTO Invoice (InvoiceNr, InvoiceDate, InvoiceTitle, CostCenterID, PatientID, ScheinId,
            BankAccountId, State, StateChanged, Type, ReceiverAddress, Header, Salutation, StartText,
            DueText, EndText, Greetings, Footer, DunningStateID, DunningDate, Charges, PrintDate, Deleted)
            VALUES (InvoiceNr, COALESCE(InvoiceDate, NOW()), InvoiceTitle, CostCenterID, PatientID, ScheinId,
            BankAccountId, State, StateChanged, Type, ReceiverAddress, Header, Salutation, StartText,
            DueText, EndText, Greetings, Footer, DunningStateID, DunningDate, Charges, PrintDate, Deleted);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE Invoice i SET i.InvoiceNr = InvoiceNr, i.InvoiceDate = COALESCE(InvoiceDate, i.InvoiceDate),
            i.InvoiceTitle = InvoiceTitle, i.CostCenterID = CostCenterID, i.PatientID = PatientID,
            i.ScheinId = ScheinId, i.BankAccountId = BankAccountId, i.State = State,
            i.StateChanged = StateChanged, i.Type = Type, i.ReceiverAddress = ReceiverAddress,
            i.Header = Header, i.Salutation = Salutation, i.StartText = StartText, i.DueText = DueText,
            i.EndText = EndText, i.Greetings = Greetings, i.Footer = Footer,
            i.DunningStateID = DunningStateID, i.DunningDate = DunningDate, i.Charges = Charges,
            i.PrintDate = PrintDate, i.Deleted = Deleted
            WHERE i.InvoiceID = ID;
        SELECT ID;
    END IF;
END //

-- Saves a position of an invoice (insert without ID, else update); returns its ID.
CREATE PROCEDURE InvoicePosition_SetValues(IN ID BIGINT, IN InvoiceID BIGINT, IN ScheinID BIGINT,
    IN LeistungID BIGINT, IN VergabeDatum DATETIME, IN Ziffer VARCHAR(20), IN ZifferKurzText VARCHAR(255),
    IN ZifferLangText TEXT, IN InvoiceText TEXT, IN Quantity INT, IN Amount DOUBLE, IN SpecialCosts DOUBLE,
    IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL OR ID <= 0 THEN
        INSERT INTO InvoicePosition (InvoiceID, ScheinID, LeistungID, VergabeDatum, Ziffer, ZifferKurzText,
            ZifferLangText, InvoiceText, Quantity, Amount, SpecialCosts, Deleted)
            VALUES (InvoiceID, ScheinID, LeistungID, VergabeDatum, Ziffer, ZifferKurzText,
            ZifferLangText, InvoiceText, Quantity, Amount, SpecialCosts, Deleted);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE InvoicePosition p SET p.InvoiceID = InvoiceID, p.ScheinID = ScheinID, p.LeistungID = LeistungID,
            p.VergabeDatum = VergabeDatum, p.Ziffer = Ziffer, p.ZifferKurzText = ZifferKurzText,
            p.ZifferLangText = ZifferLangText, p.InvoiceText = InvoiceText, p.Quantity = Quantity,
            p.Amount = Amount, p.SpecialCosts = SpecialCosts, p.Deleted = Deleted
            WHERE p.InvPositionID = ID;
        SELECT ID;
    END IF;
END //

-- An invoice's header (with its patient, position count and amount: the positions' base
-- amounts times their quantity plus special costs), then its positions.
CREATE PROCEDURE Invoice_Get(IN InvoiceID BIGINT)
BEGIN
    SELECT i.InvoiceID, i.InvoiceNr, i.InvoiceDate, i.InvoiceTitle, i.CostCenterID, i.PatientID, i.ScheinId,
        i.BankAccountId, i.State, i.StateChanged, i.Type, i.ReceiverAddress, i.Header, i.Salutation,
        i.StartText, i.DueText, i.EndText, i.Greetings, i.Footer, i.DunningStateID, i.DunningDate,
        i.Charges, i.PrintDate, i.Deleted, NULL AS CCName, pa.Name, pa.FirstName, pa.Title, pa.NameAffix,
        pa.Gender, pa.PatientNumber, NULL AS PEDVNr,
        (SELECT COUNT(*) FROM InvoicePosition p WHERE p.InvoiceID = i.InvoiceID AND NOT p.Deleted) AS CountPos,
        (SELECT SUM(p.Amount * p.Quantity + COALESCE(p.SpecialCosts, 0)) FROM InvoicePosition p
            WHERE p.InvoiceID = i.InvoiceID AND NOT p.Deleted) AS Amount,
        NULL AS Payed, NULL AS LastPayed, NULL AS Cancelled
        FROM Invoice i LEFT JOIN Patient pa ON pa.PatientID = i.PatientID
        WHERE i.InvoiceID = InvoiceID;
    SELECT p.* FROM InvoicePosition p WHERE p.InvoiceID = InvoiceID ORDER BY p.InvPositionID;
END //

-- Deletes an invoice with its positions (InvoiceDelete).
CREATE PROCEDURE Invoice_Delete(IN ID BIGINT)
BEGIN
    DELETE p FROM InvoicePosition p WHERE p.InvoiceID = ID;
    DELETE i FROM Invoice i WHERE i.InvoiceID = ID;
END //

DELIMITER ;
