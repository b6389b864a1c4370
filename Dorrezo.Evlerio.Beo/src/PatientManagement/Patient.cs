using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class Patient
    {
        public Patient() { }

        /// <summary>The patient a card was read for: its id, and name, birth day and address as the card holds them.</summary>
        public Patient(KVK kvk)
        {
            PatientID = kvk.PatientID;
            CostCenterId = kvk.CostCenterId;
            Title = kvk.Title;
            Name = kvk.Name;
            FirstName = kvk.FirstName;
            NameAffix = kvk.NameAffix;
            VorsatzWort = kvk.Vorsatzwort;
            BirthDate = kvk.DateOfBirth;
            Gender = kvk.Gender;
            Street = kvk.Street;
            StreetOhneHN = kvk.StreetOhneHN;
            HausNummer = kvk.Hausnummer;
            ZipCode = kvk.ZipCode;
            City = kvk.City;
            Country = kvk.Country;
            KVK = kvk;
        }

        /// <summary>
        /// Takes over a changed card: it becomes the current card and replaces the card of the
        /// same id in KVKs.
        /// </summary>
        public virtual void ActualizeKVK(KVK changedCard)
        {
            if (changedCard == null)
                return;
            KVK = changedCard;
            if (KVKs != null)
                for (int i = 0; i < KVKs.Length; i++)
                    if (KVKs[i] != null && KVKs[i].KVKID == changedCard.KVKID)
                        KVKs[i] = changedCard;
        }
        public virtual string Address { get; set; }
        public virtual string AddressCode { get; set; }
        public virtual string AltAddressCode { get; set; }
        public virtual string AltCity { get; set; }
        public virtual string AltFirstName { get; set; }
        public virtual string AltHausNummer { get; set; }
        public virtual string AltName { get; set; }
        public virtual string AltNameFirstname { get; set; }
        /// <summary>The different address's street with its house number, as 103 loads them (AltStreetOhneHN, AltHausNummer).</summary>
        public virtual string AltStreet => (AltStreetOhneHN + " " + AltHausNummer).Trim();
        public virtual string AltStreetOhneHN { get; set; }
        public virtual string AltTitleFullName { get; set; }
        public virtual string AltTitleName { get; set; }
        public virtual string AltZipCode { get; set; }
        public virtual string AltZipCodeCity { get; set; }
        public virtual string AnschriftZusatz { get; set; }
        public virtual System.DateTime? BeginOfCycle { get; set; }
        public virtual string BirthDate { get; set; }
        public virtual string BirthDateUltraShortString { get; set; }
        private System.DateTime? _BirthDayAsDateTime;
        /// <summary>The birth day as a date: the one set, else the birth date (TTMMJJJJ or TT.MM.JJJJ) where it is a full date.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual System.DateTime? BirthDayAsDateTime { get { return _BirthDayAsDateTime ?? GetBirthDay(); } set { _BirthDayAsDateTime = value; } }
        public virtual string BirthName { get; set; }
        public virtual int BloodPressureDiastolic { get; set; }
        public virtual int BloodPressureSystolic { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.Cave Cave { get; set; }
        public virtual string City { get; set; }
        public virtual System.Drawing.Color Color { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact> Contacts { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Contact>();
        public virtual long CostCenterId { get; set; }
        public virtual object CountAvailablePhoneNumbers { get; set; }
        public virtual string Country { get; set; }
        public virtual System.DateTime? DayOfDelivery { get; set; }
        public virtual bool Deceased { get; set; }
        public virtual long DefaultPhoneID { get; set; }
        public virtual string DefaultPhoneNumber { get; set; }
        public virtual DefaultPhoneType DefaultPhoneType { get; set; }
        public virtual PracticeDistance DistanceToPractice { get; set; }
        public virtual EastWestStatus EastWest { get; set; }
        public virtual string EmailPrivate { get; set; }
        public virtual string EmailWork { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Employment> Employments { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.Exemption Exemption { get; set; }
        // The data layer fills and saves the phone and exemption lists of every patient it reads or
        // saves, so each patient starts with them empty.
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Exemption> ExemptionList { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Exemption>();
        // Read and filled without a null check (the data layer's reader, the patient lists), so each patient starts with none.
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKeyCollection ExternalPatientKeys { get; set; } = new Dorrezo.Evlerio.Beo.PatientManagement.ExternalPatientKeyCollection();
        public virtual string FaxPrivate { get; set; }
        public virtual string FaxWork { get; set; }
        public virtual bool FiktiverPatient { get; set; }
        public virtual string FirstName { get; set; }
        /// <summary>The birth date as TT.MM.JJJJ.</summary>
        public virtual string FormattedBirthDate { get { return FormatBirthDate("{0}.{1}.{2}"); } }
        /// <summary>The birth date as JJJJ-MM-TT, unknown parts as zeros (the HZV accounting's form).</summary>
        public virtual string FormattedBirthDateABRG670 { get { return FormatBirthDate("{2}-{1}-{0}"); } }
        /// <summary>The birth date as TT.MM.JJ.</summary>
        public virtual string FormattedBirthDateYY { get { return FormatBirthDate("{0}.{1}.{3}"); } }
        /// <summary>The birth date as JJJJMMTT.</summary>
        public virtual string FormattedBirthDateYYYYMMDD { get { return FormatBirthDate("{2}{1}{0}"); } }
        /// <summary>
        /// The stored birth date (TTMMJJJJ, or TT.MM.JJJJ) in the format with day {0}, month {1},
        /// year {2} and two-digit year {3}; a birth date of another length is given as it is.
        /// </summary>
        private string FormatBirthDate(string format)
        {
            string date = BirthDate == null ? string.Empty : BirthDate.Trim().Replace(".", string.Empty);
            if (date.Length != 8)
                return BirthDate ?? string.Empty;
            return string.Format(format, date.Substring(0, 2), date.Substring(2, 2), date.Substring(4, 4), date.Substring(6, 2));
        }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Gender { get; set; }
        /// <summary>The enrolments for the cost center valid today.</summary>
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation> GetActiveParticipations(long costCenterId)
        {
            return GetActiveParticipations(costCenterId, System.DateTime.Today);
        }
        /// <summary>
        /// The enrolments the patient holds (Participations) for the cost center that are valid on
        /// the given day; an empty list when none are loaded.
        /// </summary>
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation> GetActiveParticipations(long costCenterId, System.DateTime date)
        {
            if (Participations == null)
                return new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation>();
            return Participations.FindAll(p => p != null && p.CostCenterId == costCenterId && p.ParticipationValidAt(date));
        }
        /// <summary>
        /// The age in full years on the date, from BirthDayAsDateTime or else the birth date
        /// (TTMMJJJJ or TT.MM.JJJJ); -1 where no birth date is known.
        /// </summary>
        public virtual int GetAgeAtSpecificDate(System.DateTime date)
        {
            System.DateTime birthDay;
            if (BirthDayAsDateTime.HasValue)
                birthDay = BirthDayAsDateTime.Value;
            else if (!System.DateTime.TryParseExact(BirthDate, new[] { "ddMMyyyy", "dd.MM.yyyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out birthDay))
                return -1;
            int age = date.Year - birthDay.Year;
            if (date.Month < birthDay.Month || (date.Month == birthDay.Month && date.Day < birthDay.Day))
                age--;
            return age;
        }
        /// <summary>
        /// Zip code and city of the alternative address, cut to the width of the form field.
        /// </summary>
        public virtual string GetAlternateCityforDynforms(bool isUdt, int maxlength) => CutForDynForms(string.Join(" ", new[] { AltZipCode, AltCity }.Where(x => !string.IsNullOrEmpty(x))), maxlength);
        public virtual string GetAlternateCityforDynforms(int maxLength) => GetAlternateCityforDynforms(false, maxLength);
        public virtual string GetAlternativeStreetAddressForDynForms(int maxLength) => CutForDynForms(AltStreet, maxLength);
        /// <summary>
        /// Zip code and city of the address, cut to the width of the form field.
        /// </summary>
        public virtual string GetCityforDynforms(bool isUdt, int maxlength) => CutForDynForms(string.Join(" ", new[] { ZipCode, City }.Where(x => !string.IsNullOrEmpty(x))), maxlength);
        private static string CutForDynForms(string text, int maxLength) => text == null ? string.Empty : text.Length > maxLength ? text.Substring(0, maxLength) : text;
        /// <summary>
        /// The patient's exemption for the cost center (from ExemptionList); where it has none yet, a new
        /// one of that cost center (049's save checks and views fill it in, 049's
        /// UpdateCurrentPatientExemptions puts it into the list).
        /// </summary>
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.Exemption GetExemptionForCostCenter(long costCenterId)
        {
            return (ExemptionList == null ? null : ExemptionList.Find(e => e != null && e.CostCenterID == costCenterId))
                ?? new Dorrezo.Evlerio.Beo.PatientManagement.Exemption(costCenterId) { PatientID = PatientID };
        }
        /// <summary>The insurance kind of the patient's card (KVK.GetInsuranceType); NoInformation without a card.</summary>
        public virtual InsuranceTypes GetInsuranceType()
        {
            KVK card = GetKvk();
            return card == null ? InsuranceTypes.NoInformation : card.GetInsuranceType();
        }
        /// <summary>The insurant kind of the patient's card (KVK.GetInsurantType); NotSet without a card.</summary>
        public virtual InsurantTypes GetInsurantType()
        {
            KVK card = GetKvk();
            return card == null ? InsurantTypes.NotSet : card.GetInsurantType();
        }
        /// <summary>The patient's current card, or else the latest of the cards (GetLatestKvk).</summary>
        public virtual KVK GetKvk() { return KVK ?? GetLatestKvk(); }
        /// <summary>
        /// The patient's card with that id (the current card or one of KVKs), or null.
        /// </summary>
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.KVK GetKvkById(long kvkId)
        {
            if (KVK != null && KVK.KVKID == kvkId)
                return KVK;
            return KVKs == null ? null : Array.Find(KVKs, k => k != null && k.KVKID == kvkId);
        }
        /// <summary>The patient's cards (KVKs) as a new list.</summary>
        public virtual List<KVK> GetKvks() { return KVKs == null ? new List<KVK>() : new List<KVK>(KVKs); }
        /// <summary>
        /// Of the current card and KVKs, the card of today's quarter, or else the newest visible
        /// one (KVKSorter.GetLatestKVK); null without cards.
        /// </summary>
        public virtual KVK GetLatestKvk()
        {
            List<KVK> cards = GetKvks();
            if (KVK != null && !cards.Contains(KVK))
                cards.Add(KVK);
            return cards.Count == 0 ? null : KVKSorter.GetLatestKVK(cards);
        }
        /// <summary>The street with house number, cut to the width of the form field.</summary>
        public virtual string GetStreetAddressForDynForms(bool isUdt, int maxLength) => CutForDynForms(Street, maxLength);
        public virtual bool HasChronicDisease { get; set; }
        public virtual bool hasHzvContext { get; set; }
        public virtual bool hasHzVContextAlreadyChecked { get; set; }
        public virtual bool HasParticipations { get; set; }
        public virtual bool hasS3CContext { get; set; }
        public virtual string HausNummer { get; set; }
        public virtual int Height { get; set; }
        public virtual int HipMeasurement { get; set; }
        public virtual int HzVFAPState { get; set; }
        public virtual System.DateTime? HzVFAPStateChecked { get; set; }
        public virtual System.DateTime? ImportDate { get; set; }
        public virtual bool Inactive { get; set; }
        public virtual bool IsDmpParticipant { get; set; }
        /// <summary>Not stored yet: the patient has no id (the data layer creates it rather than updating it).</summary>
        public virtual bool IsNew { get { return PatientID <= 0; } }
        public virtual bool IsPrivatePatient { get; set; }
        public virtual bool IsRefund { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.KVK KVK { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.KVK[] KVKs { get; set; }
        public virtual Languages Language { get; set; }
        public virtual System.DateTime LastSeen { get; set; }
        public virtual string LetterAddress { get; set; }
        public virtual string LetterSalutation { get; set; }
        public virtual string Name { get; set; }
        public virtual string NameAffix { get; set; }
        private string _NameFirstname;
        /// <summary>"Name, Vorname" (the form binding /Patient/SurenameForename, the text field PatientFullName): the one set, else the stored name and first name.</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual string NameFirstname { get { return _NameFirstname ?? ToString(); } set { _NameFirstname = value; } }
        public virtual string NameFirstnameBirthDate { get; set; }
        public virtual object NameFirstnameWOT { get; set; }
        /// <summary>"Name, Vorname (Patientennummer)", or the patient number alone where the name is hidden.</summary>
        public virtual string NamePatientNumber(bool hideName)
        {
            if (hideName)
                return PatientNumber.ToString();
            string name = string.Join(", ", new[] { Name, FirstName }.Where(x => !string.IsNullOrEmpty(x)));
            return string.Format("{0} ({1})", name, PatientNumber).Trim();
        }
        public virtual Nationality Nationality { get; set; }
        public virtual string Note { get; set; }
        public virtual int NumberOfBirths { get; set; }
        public virtual int NumberOfChildren { get; set; }
        public virtual int NumberOfPregnancies { get; set; }
        public virtual bool OBVINORParticipation { get; set; }
        public virtual System.DateTime OBVINORParticipationChecked { get; set; }
        public virtual bool OrganDonorCard { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation> Participations { get; set; }
        public virtual int PatientColor { get; set; }
        public virtual string PatientGuid { get; set; }
        public virtual long PatientID { get; set; }
        // Only the full patient's loader fills the links, contacts and relations; the additional data view lists them for a new patient too.
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Links.PatientLink> PatientLinks { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Links.PatientLink>();
        public virtual long PatientNumber { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry> PatientRecordEntries { get; set; }
        public virtual bool PatientSignature { get; set; }
        public virtual System.DateTime? PatientSince { get; set; }
        public virtual bool PatientsProvision { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis> PermanentDiagnoses { get; set; }
        /// <summary>The first mobile and private number 103 loads (PhonesMobile, PhonesPrivate).</summary>
        public virtual string PhoneMobile => PhonesMobile.IsEmpty ? null : PhonesMobile[0].Value;
        public virtual string PhonePrivate => PhonesPrivate.IsEmpty ? null : PhonesPrivate[0].Value;
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.ContactItemCollection PhonesMobile { get; set; } = new Dorrezo.Evlerio.Beo.PatientManagement.ContactItemCollection();
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.ContactItemCollection PhonesPrivate { get; set; } = new Dorrezo.Evlerio.Beo.PatientManagement.ContactItemCollection();
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.ContactItemCollection PhonesWork { get; set; } = new Dorrezo.Evlerio.Beo.PatientManagement.ContactItemCollection();
        public virtual string PhoneWork { get; set; }
        public virtual byte[] Photo { get; set; }
        public virtual string PlaceOfBirth { get; set; }
        public virtual string PostFach { get; set; }
        public virtual string PostFachCity { get; set; }
        public virtual string PostFachWLC { get; set; }
        public virtual string PostFachZipCode { get; set; }
        public virtual bool Pregnant { get; set; }
        public virtual string PrivateAccountingInformation { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relation> Relations { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.Relation>();
        public virtual string Salutation { get; set; }
        public virtual double SerumCreatinineLevel { get; set; }
        public virtual int SerumCreatinineLevelUnit { get; set; }
        public virtual string SmokerNote { get; set; }
        public virtual SmokerStatus SmokerStatus { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.SmokingAnamnesis SmokingAnamnesis { get; set; }
        public virtual bool SMSConfirmation { get; set; }
        /// <summary>The street with its house number (as a card gives it): the stored street and house number where a street is held (103 loads those alone), else the one set, else empty.</summary>
        public virtual string Street
        {
            get { return string.IsNullOrEmpty(StreetOhneHN) ? street ?? string.Empty : (StreetOhneHN + " " + HausNummer).Trim(); }
            set { street = value; }
        }
        private string street;
        public virtual string StreetOhneHN { get; set; }
        public virtual string Tag { get; set; }
        public virtual string Title { get; set; }
        public virtual string TitleFirstnameAffixPrefix { get; set; }
        /// <summary>Title, first name and name, each where given (026's appointment slip heads its page with it).</summary>
        public virtual string TitleFullName
        {
            get { return string.Join(" ", Array.FindAll(new[] { Title, FirstName, Name }, s => !string.IsNullOrEmpty(s))); }
        }
        public virtual string TitleName { get; set; }
        /// <summary>"Name, Vorname": how windows, lists and messages name the patient.</summary>
        public override string ToString()
        {
            return ToCustomString(PatientStringParts.Name | PatientStringParts.FirstName);
        }
        /// <summary>
        /// The patient of a CDA header: the patient number under patientOid, the eGK insurance
        /// number of the current card, name, title, birth day and gender.
        /// </summary>
        public virtual Dorrezo.Common.Cda.PatientRole ToCDAPatientRole(Dorrezo.Common.Cda.ObjectIdentifier patientOid)
        {
            Dorrezo.Common.Cda.PatientRole role = new Dorrezo.Common.Cda.PatientRole(patientOid);
            role.PatientNumber = PatientNumber;
            KVK card = GetKvk();
            if (card != null && KVK.IsMembershipIDAnEGKNumber(card.MembershipID))
                role.eGKId = card.MembershipID;
            role.Name = Name;
            role.FirstName = FirstName;
            role.Title = Title;
            role.NameAffix = NameAffix;
            role.BirthDate = GetBirthDay();
            switch (Gender)
            {
                case GenderDef.Male: role.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.Male; break;
                case GenderDef.Female: role.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.Female; break;
                case GenderDef.Undefined: case GenderDef.Divers: role.GenderValue = Dorrezo.Common.Cda.administrativeGenderCode.Undifferentiated; break;
            }
            return role;
        }
        /// <summary>BirthDayAsDateTime, or the birth date (TTMMJJJJ or TT.MM.JJJJ) where it is a full date.</summary>
        private System.DateTime? GetBirthDay()
        {
            System.DateTime birthDay;
            if (_BirthDayAsDateTime.HasValue)
                return _BirthDayAsDateTime;
            return System.DateTime.TryParseExact(BirthDate, new[] { "ddMMyyyy", "dd.MM.yyyy" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out birthDay) ? birthDay : (System.DateTime?)null;
        }
        /// <summary>
        /// Builds a text of the requested parts: the name (Default: "Name, Vorname"; NormalOrder:
        /// "Vorname Name"), then birth day, street, zip and city, insurer IK and insurance number,
        /// then the alternative address parts. Empty parts are skipped; parts are joined with ", ".
        /// </summary>
        public virtual string ToCustomString(PatientStringParts parts, CustomStringOrder order = CustomStringOrder.Default) {
            List<string> result = new List<string>();
            string family = (parts & (PatientStringParts.Name | PatientStringParts.LastName)) != 0 ? this.Name : null;
            string first = (parts & PatientStringParts.FirstName) != 0 ? this.FirstName : null;
            if (order == CustomStringOrder.NormalOrder) {
                string name = string.Join(" ", new[] { first, family }.Where(x => !string.IsNullOrEmpty(x)));
                result.Add(name);
            } else {
                result.Add(family);
                result.Add(first);
            }
            if ((parts & PatientStringParts.Birthday) != 0) result.Add(this.BirthDate);
            if ((parts & PatientStringParts.Street) != 0) result.Add(this.Street);
            if ((parts & PatientStringParts.ZipCity) != 0) result.Add(string.Join(" ", new[] { this.ZipCode, this.City }.Where(x => !string.IsNullOrEmpty(x))));
            KVK kvk = (parts & (PatientStringParts.InsuranceID | PatientStringParts.InsuranceNumber)) != 0 ? this.KVK : null;
            if (kvk != null && (parts & PatientStringParts.InsuranceID) != 0) result.Add(kvk.IK);
            if (kvk != null && (parts & PatientStringParts.InsuranceNumber) != 0) result.Add(kvk.MembershipID);
            string altFamily = (parts & PatientStringParts.AltName) != 0 ? this.AltName : null;
            string altFirst = (parts & PatientStringParts.AltFirstName) != 0 ? this.AltFirstName : null;
            if (order == CustomStringOrder.NormalOrder) {
                result.Add(string.Join(" ", new[] { altFirst, altFamily }.Where(x => !string.IsNullOrEmpty(x))));
            } else {
                result.Add(altFamily);
                result.Add(altFirst);
            }
            if ((parts & PatientStringParts.AltStreet) != 0) result.Add(this.AltStreet);
            if ((parts & PatientStringParts.AltZiPCode) != 0) result.Add(this.AltZipCode);
            if ((parts & PatientStringParts.AltCity) != 0) result.Add(this.AltCity);
            return string.Join(", ", result.Where(x => !string.IsNullOrEmpty(x)));
        }
        /// <summary>
        /// The patient as a FHIR Patient resource: the insurance number of the current card (an
        /// eGK number as GKV, a private card as PKV, else as KVK), name, birth day, gender and the
        /// address (street, house number, zip code, city).
        /// </summary>
        public virtual Dorrezo.Common.FHIR.DiMus_Common.FHIRPatient ToFHIRPatient()
        {
            Dorrezo.Common.FHIR.DiMus_Common.FHIRPatient patient = new Dorrezo.Common.FHIR.DiMus_Common.FHIRPatient();
            KVK card = GetKvk();
            if (card != null && !string.IsNullOrEmpty(card.MembershipID))
            {
                patient.VersichertenId = card.MembershipID;
                patient.IdTyp = card.GetInsuranceType() == InsuranceTypes.PKV ? Dorrezo.Common.FHIR.DiMus_Common.VersichertenIdType.PKV
                    : KVK.IsMembershipIDAnEGKNumber(card.MembershipID) ? Dorrezo.Common.FHIR.DiMus_Common.VersichertenIdType.GKV
                    : Dorrezo.Common.FHIR.DiMus_Common.VersichertenIdType.KVK;
            }
            patient.Name = new Dorrezo.Common.FHIR.DiMus_Common.FHIRHumanName { Nachname = Name, Vorname = FirstName, Namenszusatz = NameAffix, Vorsatzwort = VorsatzWort, Titel_Prefix = Title };
            patient.BirthDate = GetBirthDay();
            patient.Gender = Gender >= GenderDef.Male && Gender <= GenderDef.Divers ? (GenderCode)(int)Gender : GenderCode.NotSet;
            Dorrezo.Common.FHIR.FHIRAddress address = new Dorrezo.Common.FHIR.FHIRAddress { City = City, ZipCode = ZipCode };
            string streetName = string.IsNullOrEmpty(StreetOhneHN) ? Street : StreetOhneHN;
            if (!string.IsNullOrEmpty(streetName))
                address.AdressLine1.Add(new Dorrezo.Common.FHIR.FHIRExtension { Url = Dorrezo.Common.FHIR.FHIRAddress.UriForStreetname, ExtensionValue = streetName });
            if (!string.IsNullOrEmpty(HausNummer))
                address.AdressLine1.Add(new Dorrezo.Common.FHIR.FHIRExtension { Url = Dorrezo.Common.FHIR.FHIRAddress.UriForHousenumber, ExtensionValue = HausNummer });
            patient.Adresse = address;
            return patient;
        }
        public virtual System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation> TreatmentRelations { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.PatientManagement.Contacts.TreatmentRelation>();
        public virtual int VarianceInDays { get; set; }
        public virtual bool VIP { get; set; }
        public virtual string VorsatzWort { get; set; }
        public virtual int WaistMeasurement { get; set; }
        public virtual int Weight { get; set; }
        public virtual string XRayNumber { get; set; }
        /// <summary>Empty where none is set.</summary>
        public virtual string ZipCode { get { return zipCode ?? string.Empty; } set { zipCode = value; } }
        private string zipCode;
        public virtual string ZipCodeCity { get; set; }
    }
}
