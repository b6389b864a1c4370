using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    [Serializable]
    public partial class KVK
    {
        public virtual string AnschriftZusatz { get; set; }
        public virtual System.DateTime? ApprovalDate { get; set; }
        public virtual BesonderePersonengruppe BesPersonengruppe { get; set; }
        public virtual KVKCardType CardType { get; set; }
        public virtual string CDMVersion { get; set; }
        public virtual string City { get; set; }
        /// <summary>
        /// Takes over the online check records (Pruefungsnachweise) of the patient's other card
        /// that this card does not hold yet, so they are not lost when this card replaces it.
        /// </summary>
        public virtual void CopyPruefungsnachweiseFromOthereGK(KVK otherCard)
        {
            if (otherCard == null || otherCard.VSDMUpdateData == null || ReferenceEquals(otherCard, this))
                return;
            if (VSDMUpdateData == null)
                VSDMUpdateData = new List<Dorrezo.Common.DataContainer.eGKVSDMData>();
            foreach (Dorrezo.Common.DataContainer.eGKVSDMData record in otherCard.VSDMUpdateData)
                if (record != null && !VSDMUpdateData.Exists(r => r != null && r.IDMetadata == record.IDMetadata && r.TimeStampVSDUpdate == record.TimeStampVSDUpdate))
                    VSDMUpdateData.Add(record);
        }
        public virtual long CostCenterId { get; set; }
        public virtual string Country { get; set; }
        public virtual string DateOfBirth { get; set; }
        /// <summary>
        /// The birth date (TTMMJJJJ, day or month 00 where unknown) as the billing file writes it:
        /// with the four-digit year, or TTMMJJ without; empty when the card holds none.
        /// </summary>
        public virtual string DateOfBirthForADT(bool fourDigitYear)
        {
            string date = DateOfBirth == null ? string.Empty : DateOfBirth.Trim().Replace(".", string.Empty);
            if (date.Length != 8)
                return date;
            return fourDigitYear ? date : date.Substring(0, 4) + date.Substring(6, 2);
        }
        public virtual DMPKennzeichen DmpKennzeichen { get; set; }
        /// <summary>The last day of the quarter the date falls in.</summary>
        public static System.DateTime EndOfQuarter(System.DateTime p0) { return new Dorrezo.Evlerio.Beo.Common.Quarter(p0).GetEndDate(); }
        public virtual string FirstName { get; set; }
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.GenderDef Gender { get; set; }
        /// <summary>Zip code and city of the card holder for a form's header, cut to maxLength where given.</summary>
        public virtual string GetCityforFormsHeader(bool isUdt, int? maxLength)
        {
            string city = string.Join(" ", new[] { ZipCode, City }.Where(x => !string.IsNullOrEmpty(x)));
            return maxLength.HasValue && city.Length > maxLength.Value ? city.Substring(0, maxLength.Value) : city;
        }
        /// <summary>
        /// The kind of insurance the card data give: a private card (card type PKV, or the
        /// placeholder numbers 0000000/00000 that a private card is given when read) is PKV, a
        /// card with a cost carrier number (VKNR) or an IK is statutory (GKV); without either the
        /// type set on the card stands (the patient view's G is GKV), or NoInformation.
        /// </summary>
        public virtual InsuranceTypes GetInsuranceType()
        {
            if (CardType == KVKCardType.PKV || (IK == PrivateIK && VKNR == PrivateVKNR))
                return InsuranceTypes.PKV;
            if (!string.IsNullOrEmpty(VKNR) || !string.IsNullOrEmpty(IK))
                return InsuranceTypes.GKV;
            return InsuranceType != InsuranceTypes.Undefined ? InsuranceType : InsuranceTypes.NoInformation;
        }
        private const string PrivateIK = "0000000";
        private const string PrivateVKNR = "00000";
        /// <summary>
        /// The insurant kind the status (Versichertenstatus) gives by its first digit: 1 member,
        /// 3 family member, 5 pensioner; any other status leaves the kind set on the card.
        /// </summary>
        public virtual Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes GetInsurantType()
        {
            return IsValidVersichertenstatus() ? (InsurantTypes)(Versichertenstatus[0] - '0') : InsurantType;
        }
        /// <summary>
        /// The card's kind of cost carrier for a Schein of that K-Tab (Ktab): private insurance
        /// gives Privat; a special billing area (K-Tab 1 to 9: BVG, BEG, social welfare ...) gives
        /// SKT; any other card with a VKNR is statutory (GKV).
        /// </summary>
        public virtual KostentraegerArt GetKTArt(int ktab)
        {
            switch (InsuranceType)
            {
                case InsuranceTypes.PKV:
                    return KostentraegerArt.Privat;
            }
            if (ktab >= (int)Dorrezo.Evlerio.Beo.ScheinManagement.Ktab.K_Tab_1 && ktab <= (int)Dorrezo.Evlerio.Beo.ScheinManagement.Ktab.K_Tab_9)
                return KostentraegerArt.SKT;
            return string.IsNullOrEmpty(VKNR) ? KostentraegerArt.Unbekannt : KostentraegerArt.GKV;
        }
        /// <summary>The quarter of the date as one sortable number: year * 10 + quarter (2024-05-03 gives 20242).</summary>
        public static int GetQuarter(System.DateTime date) { return date.Year * 10 + (date.Month + 2) / 3; }
        public virtual bool HaseEB { get; set; }
        public virtual string Hausnummer { get; set; }
        public virtual string HistoricalKVKNumber { get; set; }
        public virtual string IK { get; set; }
        public virtual System.DateTime? ImportDate { get; set; }
        public virtual InsuranceTypes InsuranceType { get; set; }
        public virtual InsurantTypes InsurantType { get; set; }
        public virtual bool IsApproved { get; set; }
        /// <summary>
        /// The card's approval (IsApproved) was given in the quarter of the date: on its
        /// ApprovalDate, or for a card read without one on its read date (LastRead, the check date
        /// 049 resets with the approval).
        /// </summary>
        public virtual bool IsApprovedForQuarter(System.DateTime dateInQuarter)
        {
            System.DateTime? approved = ApprovalDate ?? LastRead;
            return IsApproved && approved.HasValue && GetQuarter(approved.Value) == GetQuarter(dateInQuarter);
        }
        /// <summary>
        /// An eGK insurance number: a letter and nine digits, the last of which is the check
        /// digit. The letter counts as its two-digit place in the alphabet (A = 01); these ten
        /// digits are weighted 1, 2, 1, 2 ..., the digit sums of the products added, and the sum
        /// modulo 10 is the check digit.
        /// </summary>
        public static bool IseGKMembershipIdValid(string membershipId)
        {
            if (!IsMembershipIDAnEGKNumber(membershipId))
                return false;
            string digits = (char.ToUpperInvariant(membershipId[0]) - 'A' + 1).ToString("00") + membershipId.Substring(1, 8);
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int product = (digits[i] - '0') * (i % 2 == 0 ? 1 : 2);
                sum += product / 10 + product % 10;
            }
            return sum % 10 == membershipId[9] - '0';
        }
        public virtual object IsIntercepted { get; set; }
        public virtual bool IsKVK_of_GKV { get; set; }
        /// <summary>Has the form of an eGK insurance number: a letter and nine digits (an old KVK number is digits only).</summary>
        public static bool IsMembershipIDAnEGKNumber(string membershipId)
        {
            return membershipId != null && membershipId.Length == 10 && char.IsLetter(membershipId[0]) && membershipId.Skip(1).All(c => c >= '0' && c <= '9');
        }
        /// <summary>Not yet stored: a card made here is new until it is saved or read from the store (SetKVKData).</summary>
        public virtual bool IsNew { get; set; } = true;
        public virtual bool IsOffical { get; set; }
        /// <summary>
        /// The birth date is eight digits TTMMJJJJ of a year not in the future; day and month may
        /// be 00 where unknown (00000000: none known), otherwise they form a date not after today.
        /// </summary>
        public virtual bool IsValidDateOfBirth()
        {
            string date = DateOfBirth == null ? string.Empty : DateOfBirth.Trim();
            if (date.Length != 8 || !date.All(c => c >= '0' && c <= '9'))
                return false;
            int day = int.Parse(date.Substring(0, 2)), month = int.Parse(date.Substring(2, 2)), year = int.Parse(date.Substring(4, 4));
            if (date == "00000000")
                return true;
            if (year < 1800 || year > System.DateTime.Today.Year || month > 12 || day > 31)
                return false;
            if (day == 0 || month == 0)
                return true;
            return day <= System.DateTime.DaysInMonth(year, month) && new System.DateTime(year, month, day) <= System.DateTime.Today;
        }
        /// <summary>The status supplement (Statusergaenzung) is one letter or digit.</summary>
        public virtual bool IsValidStatusergaenzung()
        {
            return Statusergaenzung != null && Statusergaenzung.Length == 1 && char.IsLetterOrDigit(Statusergaenzung[0]);
        }
        /// <summary>
        /// The insurance status (Versichertenstatus) is digits only and begins with the insurant
        /// kind: 1 member, 3 family member or 5 pensioner.
        /// </summary>
        public virtual bool IsValidVersichertenstatus()
        {
            string status = Versichertenstatus;
            return !string.IsNullOrEmpty(status) && status.All(c => c >= '0' && c <= '9') && (status[0] == '1' || status[0] == '3' || status[0] == '5');
        }
        public virtual long KVKID { get; set; }
        public virtual string KVName { get; set; }
        public virtual System.DateTime? LastRead { get; set; }
        public virtual string MembershipID { get; set; }
        public virtual string Name { get; set; }
        public virtual string NameAffix { get; set; }
        public virtual string OldVersichertenstatus { get; set; }
        public virtual string OriginalKVName { get; set; }
        public virtual long PatientID { get; set; }
        public virtual string Postfach { get; set; }
        public virtual string PostfachCity { get; set; }
        public virtual string PostfachWLC { get; set; }
        public virtual string PostfachZipCode { get; set; }
        /// <summary>The quarter the card counts for: a card made here, as a typed one, counts for the day it is made in.</summary>
        public virtual System.DateTime Quarter { get; set; } = System.DateTime.Today;
        public virtual string ReaderApprovalNumber { get; set; }
        /// <summary>
        /// Reads the card from the reader's current row: the columns the KVK procedures return,
        /// named as the card's save parameters (KVKID, PatientID, CostCenterID, CardType,
        /// MembershipID ... OriginalKVName) and the holder's fields under their own names. A
        /// column the row does not hold, or a NULL, leaves the field as it is.
        /// </summary>
        public virtual void SetKVKData(System.Data.IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < data.FieldCount; i++)
                if (!data.IsDBNull(i))
                    row[data.GetName(i)] = data.GetValue(i);

            Func<string, string> text = name => row.ContainsKey(name) ? Convert.ToString(row[name]) : null;
            Func<string, System.DateTime?> date = name => row.ContainsKey(name) ? (System.DateTime?)Convert.ToDateTime(row[name]) : null;
            Func<string, long?> number = name => row.ContainsKey(name) ? (long?)Convert.ToInt64(row[name]) : null;
            Func<string, bool?> flag = name => row.ContainsKey(name) ? (bool?)Convert.ToBoolean(row[name]) : null;

            KVKID = number("KVKID") ?? KVKID;
            PatientID = number("PatientID") ?? PatientID;
            CostCenterId = number("CostCenterID") ?? CostCenterId;
            if (number("CardType").HasValue) CardType = (KVKCardType)number("CardType").Value;
            if (number("InsuranceType").HasValue) InsuranceType = (InsuranceTypes)number("InsuranceType").Value;
            if (number("InsurantType").HasValue) InsurantType = (InsurantTypes)number("InsurantType").Value;
            if (number("BesPersonengruppe").HasValue) BesPersonengruppe = (BesonderePersonengruppe)number("BesPersonengruppe").Value;
            if (number("DmpKennzeichen").HasValue) DmpKennzeichen = (DMPKennzeichen)number("DmpKennzeichen").Value;
            if (number("Gender").HasValue) Gender = (GenderDef)number("Gender").Value;
            MembershipID = text("MembershipID") ?? MembershipID;
            HistoricalKVKNumber = text("HistoricalKVKNumber") ?? HistoricalKVKNumber;
            KVName = text("KVName") ?? KVName;
            OriginalKVName = text("OriginalKVName") ?? OriginalKVName;
            Versichertenstatus = text("Versichertenstatus") ?? Versichertenstatus;
            Statusergaenzung = text("Statusergaenzung") ?? Statusergaenzung;
            IK = text("IK") ?? IK;
            VKNR = text("VKNR") ?? VKNR;
            WOP = text("WOP") ?? WOP;
            WLC = text("WLC") ?? WLC;
            ReaderApprovalNumber = text("ReaderApprovalNumber") ?? ReaderApprovalNumber;
            CDMVersion = text("CDMVersion") ?? CDMVersion;
            ValidUntil = date("ValidUntil") ?? ValidUntil;
            ValidFrom = date("ValidFrom") ?? ValidFrom;
            LastRead = date("LastRead") ?? LastRead;
            ApprovalDate = date("ApprovalDate") ?? ApprovalDate;
            ImportDate = date("ImportDate") ?? ImportDate;
            Quarter = date("Quarter") ?? Quarter;
            IsApproved = flag("IsApproved") ?? IsApproved;
            if (flag("IsIntercepted").HasValue) IsIntercepted = flag("IsIntercepted").Value;
            Visible = flag("Visible") ?? Visible;
            HaseEB = flag("HaseEB") ?? HaseEB;
            Name = text("Name") ?? Name;
            FirstName = text("FirstName") ?? FirstName;
            Title = text("Title") ?? Title;
            NameAffix = text("NameAffix") ?? NameAffix;
            Vorsatzwort = text("Vorsatzwort") ?? Vorsatzwort;
            DateOfBirth = text("DateOfBirth") ?? text("BirthDate") ?? DateOfBirth;
            Street = text("Street") ?? Street;
            StreetOhneHN = text("StreetOhneHN") ?? StreetOhneHN;
            Hausnummer = text("Hausnummer") ?? Hausnummer;
            AnschriftZusatz = text("AnschriftZusatz") ?? AnschriftZusatz;
            ZipCode = text("ZipCode") ?? ZipCode;
            City = text("City") ?? City;
            Country = text("Country") ?? Country;
            Postfach = text("Postfach") ?? Postfach;
            PostfachCity = text("PostfachCity") ?? PostfachCity;
            PostfachWLC = text("PostfachWLC") ?? PostfachWLC;
            PostfachZipCode = text("PostfachZipCode") ?? PostfachZipCode;
            IsNew = KVKID <= 0;
        }
        /// <summary>Reads the KVK from one row of a data set, as from a reader standing on it.</summary>
        public virtual void SetKVKData(System.Data.DataRow row)
        {
            System.Data.DataTable table = row.Table.Clone();
            table.ImportRow(row);
            using (System.Data.DataTableReader reader = table.CreateDataReader())
            {
                reader.Read();
                SetKVKData(reader);
            }
        }
        /// <summary>The first day of the quarter the date falls in.</summary>
        public static System.DateTime StartOfQuarter(System.DateTime date) { return new Dorrezo.Evlerio.Beo.Common.Quarter(date).GetStartDate(); }
        public virtual string Statusergaenzung { get; set; }
        public virtual string Street { get; set; }
        public virtual string StreetOhneHN { get; set; }
        public virtual string Title { get; set; }
        /// <summary>Checks the card for today, its cost carrier numbers unchecked.</summary>
        public virtual Dorrezo.Common.DataContainer.ValidationResultSet Validate(bool cardReadNotRequired)
        {
            return Validate(cardReadNotRequired, System.DateTime.Today, false);
        }
        /// <summary>
        /// Checks the card for the reference date: errors for a card whose validity (ValidFrom,
        /// ValidUntil) does not cover the date, an eGK number with a wrong check digit and an
        /// invalid birth date; with checkCostCarrier, errors for a VKNR that is not five digits
        /// and an IK that is not seven or nine digits; unless cardReadNotRequired, a warning for a
        /// card neither read nor approved in the date's quarter.
        /// </summary>
        public virtual Dorrezo.Common.DataContainer.ValidationResultSet Validate(bool cardReadNotRequired, System.DateTime referenceDate, bool checkCostCarrier)
        {
            Dorrezo.Common.DataContainer.ValidationResultSet result = new Dorrezo.Common.DataContainer.ValidationResultSet();
            if (IsExpired(referenceDate))
                result.AddError(string.Format(SR.Kvk_Expired, ValidUntil.Value));
            if (ValidFrom.HasValue && ValidFrom.Value.Date > referenceDate.Date)
                result.AddError(string.Format(SR.Kvk_NotYetValid, ValidFrom.Value));
            if (IsMembershipIDAnEGKNumber(MembershipID) && !IseGKMembershipIdValid(MembershipID))
                result.AddError(SR.Kvk_InvalidMembershipID);
            if (!string.IsNullOrEmpty(DateOfBirth) && !IsValidDateOfBirth())
                result.AddError(SR.Kvk_InvalidDateOfBirth);
            if (checkCostCarrier && !string.IsNullOrEmpty(VKNR) && !(VKNR.Length == 5 && VKNR.All(char.IsDigit)))
                result.AddError(SR.Kvk_InvalidVKNR);
            if (checkCostCarrier && !string.IsNullOrEmpty(IK) && !((IK.Length == 7 || IK.Length == 9) && IK.All(char.IsDigit)))
                result.AddError(SR.Kvk_InvalidIK);
            if (!cardReadNotRequired && !IsApprovedForQuarter(referenceDate) && !(LastRead.HasValue && GetQuarter(LastRead.Value) == GetQuarter(referenceDate)))
                result.AddWarning(SR.Kvk_NotReadInQuarter);
            return result;
        }
        public virtual System.DateTime? ValidFrom { get; set; }
        public virtual System.DateTime? ValidUntil { get; set; }
        public virtual string Versichertenstatus { get; set; }
        // A card is shown unless it is hidden: the card readers and new cards never set it (the table's default).
        public virtual bool Visible { get; set; } = true;
        public virtual string VKNR { get; set; }
        /// <summary>The KV area: the first two digits of the VKNR; null without one.</summary>
        public virtual string KVBereich
        {
            get { return VKNR != null && VKNR.Length >= 2 ? VKNR.Substring(0, 2) : null; }
        }
        public virtual string Vorsatzwort { get; set; }
        public virtual System.Collections.Generic.List<Dorrezo.Common.DataContainer.eGKVSDMData> VSDMUpdateData { get; set; }
        public virtual string WLC { get; set; }
        public virtual string WOP { get; set; }
        public virtual string ZipCode { get; set; }
        public virtual string ZipCodeSubstitute { get; set; }
        /// <summary>Same insurance: cost center, insurance number, IK, VKNR and card type.</summary>
        public virtual bool EqualsBasics(KVK other)
        {
            return other != null && CostCenterId == other.CostCenterId && MembershipID == other.MembershipID
                && IK == other.IK && VKNR == other.VKNR && CardType == other.CardType;
        }
        /// <summary>
        /// Same card holder and status: insurance number, name, first name, birth date, status,
        /// status supplement and validity end.
        /// </summary>
        public virtual bool EqualsMandatory(KVK other)
        {
            return other != null && MembershipID == other.MembershipID && Name == other.Name && FirstName == other.FirstName
                && DateOfBirth == other.DateOfBirth && Versichertenstatus == other.Versichertenstatus
                && Statusergaenzung == other.Statusergaenzung && ValidUntil == other.ValidUntil;
        }
        public virtual bool? IsAnyGenerationOf_eGK { get; set; }
        /// <summary>The card's validity (ValidUntil) ended before the date.</summary>
        public virtual bool IsExpired(System.DateTime date) { return ValidUntil.HasValue && ValidUntil.Value.Date < date.Date; }
        /// <summary>
        /// Whether the newly read card may replace this one: not an old KVK read after an eGK
        /// from February 2012 on (EGKafterFebruary2012), not an eGK issued before this eGK
        /// (NewerAlreadyAvailable), and not read before this card was (OlderReadOut).
        /// </summary>
        public virtual bool IsValidReplacement(KVK newCard, out ReasonForNotvalidReplacement reason)
        {
            reason = ReasonForNotvalidReplacement.None;
            if (newCard == null)
                reason = ReasonForNotvalidReplacement.OlderReadOut;
            else if (newCard.IsKVK_of_GKV && IsMembershipIDAnEGKNumber(MembershipID)
                && (newCard.LastRead ?? System.DateTime.Today) >= new System.DateTime(2012, 2, 1))
                reason = ReasonForNotvalidReplacement.EGKafterFebruary2012;
            else if (IsMembershipIDAnEGKNumber(MembershipID) && IsMembershipIDAnEGKNumber(newCard.MembershipID)
                && ValidFrom.HasValue && newCard.ValidFrom.HasValue && newCard.ValidFrom.Value < ValidFrom.Value)
                reason = ReasonForNotvalidReplacement.NewerAlreadyAvailable;
            else if (LastRead.HasValue && newCard.LastRead.HasValue && newCard.LastRead.Value < LastRead.Value)
                reason = ReasonForNotvalidReplacement.OlderReadOut;
            return reason == ReasonForNotvalidReplacement.None;
        }
    }

    /// <summary>Why a newly read card may not replace the patient's card (KVK.IsValidReplacement).</summary>
    public enum ReasonForNotvalidReplacement
    {
        None,
        OlderReadOut,
        NewerAlreadyAvailable,
        EGKafterFebruary2012,
    }
}
