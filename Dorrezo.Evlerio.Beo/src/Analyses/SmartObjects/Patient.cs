/*
 * Represents a patient for analyses and turns it into display strings. The name properties pick a
 * set of PatientStringParts flags and an order and pass them to ToCustomString, directly or
 * through another property; ToCustomString appends each present part with its separator. The birth
 * date is stored as a ddMMyyyy string. BirthDayAsDateTime parses it, and getBirthDayDateString and
 * GetAgeAtSpecificDate build on that parse. Computed properties are marked XmlIgnore or have no
 * setter, so the serialized form holds only the stored fields.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects {
    [XmlType("PatientSmartObject")]
    public class Patient {
        public long PatientId {
            get;
            set;
        }

        public string Title {
            get;
            set;
        }

        public string NameAffix {
            get;
            set;
        }

        public string VorsatzWort {
            get;
            set;
        }

        public long PatientNumber {
            get;
            set;
        }

        public string Name {
            get;
            set;
        }

        public string FirstName {
            get;
            set;
        }

        /// <summary>
        /// Kept as text in ddMMyyyy form, for example "15031980". Only that exact form parses, and
        /// anything else makes every date-based member treat the birth date as unknown.
        /// </summary>
        public string BirthDate {
            get;
            set;
        }

        public string PhoneNumber {
            get;
            set;
        }

        /// <summary>
        /// Stored as a packed ARGB integer that Color turns back with Color.FromArgb, so 0 gives
        /// fully transparent black.
        /// </summary>
        public int PatientColor {
            get;
            set;
        }

        public string MemberShipId {
            get;
            set;
        }

        [XmlIgnore()]
        public Color Color {
            get {
                return Color.FromArgb(this.PatientColor);
            }
        }

        public string Tag {
            get;
            set;
        }

        public bool Deceased {
            get;
            set;
        }

        public long CareproviderId {
            get;
            set;
        }

        [XmlIgnore()]
        public string FullName {
            // Normal order without a title: first name, then NameAffix, VorsatzWort and family
            // name. FirstName F and Name N give "F N".
            get {
                PatientStringParts customParts = PatientStringParts.Name |
                    PatientStringParts.FirstName |
                    PatientStringParts.NameAffix |
                    PatientStringParts.VorsatzWort;
                return this.ToCustomString(customParts, CustomStringOrder.NormalOrder);
            }
        }

        public string TitleFullName {
            get {
                // Same as FullName but with Title in front, giving "T F N".
                PatientStringParts customParts = PatientStringParts.Name |
                    PatientStringParts.FirstName |
                    PatientStringParts.Title |
                    PatientStringParts.NameAffix |
                    PatientStringParts.VorsatzWort;
                return this.ToCustomString(customParts, CustomStringOrder.NormalOrder);
            }
        }

        public string TitleFullNamePatientNumber {
            get {
                // Adds the patient number in parentheses after the name, giving "T F N (42)". A
                // number of 0 or less is left out.
                PatientStringParts customParts = PatientStringParts.Name |
                    PatientStringParts.FirstName |
                    PatientStringParts.PatientNumber |
                    PatientStringParts.Title |
                    PatientStringParts.NameAffix |
                    PatientStringParts.VorsatzWort;
                return this.ToCustomString(customParts, CustomStringOrder.NormalOrder);
            }
        }

        public string TitleFullNameBirthDate {
            get {
                // Adds the birth date in parentheses, giving "T F N (15.03.1980)", with a + in
                // front of the date when Deceased is set.
                PatientStringParts customParts = PatientStringParts.Name |
                    PatientStringParts.FirstName |
                    PatientStringParts.BirthDateWithParentheses |
                    PatientStringParts.Title |
                    PatientStringParts.NameAffix |
                    PatientStringParts.VorsatzWort;
                return this.ToCustomString(customParts, CustomStringOrder.NormalOrder);
            }
        }

        /// <summary>
        /// The three Statistic properties forward unchanged to TitleFullName,
        /// TitleFullNameBirthDate and TitleFullNamePatientNumber.
        /// </summary>
        public string StatisticPatientName {
            get {
                return this.TitleFullName;
            }
        }

        public string StatisticPatientNameBirthDate {
            get {
                return this.TitleFullNameBirthDate;
            }
        }

        public string StatisticPatientNameAndNumber {
            get {
                return this.TitleFullNamePatientNumber;
            }
        }

        [XmlIgnore()]
        public DateTime? BirthDayAsDateTime {
            get {
                DateTime convDateTime;
                // Exact parse with the invariant culture: "15031980" gives 15 March 1980.
                // "15.03.1980", an empty string or null fail and yield null rather than throwing.
                if (DateTime.TryParseExact(this.BirthDate, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out convDateTime))
                    return convDateTime;
                else
                    return null;
            }
        }

        [XmlIgnore()]
        public string FullNameBirthDate {
            get {
                // Family name first. Name N, FirstName F and patient number 42 give "N, F,
                // 15.03.1980 (42)". NameAffix and VorsatzWort, when set, go before the family
                // name.
                PatientStringParts customParts = PatientStringParts.Name |
                    PatientStringParts.FirstName |
                    PatientStringParts.BirthDate |
                    PatientStringParts.PatientNumber |
                    PatientStringParts.NameAffix |
                    PatientStringParts.VorsatzWort;
                return this.ToCustomString(customParts, CustomStringOrder.FirstNameAndNameReversed);
            }
        }

        [XmlIgnore()]
        public string SortPatientName {
            get {
                // Gives "N, F, 15.03.1980", so sorting these strings orders by family name first
                // and then by first name. A deceased patient's date carries a leading +.
                PatientStringParts customParts = PatientStringParts.Name |
                    PatientStringParts.FirstName |
                    PatientStringParts.BirthDate;
                return this.ToCustomString(customParts, CustomStringOrder.FirstNameAndNameReversed);
            }
        }

        public DateTime Opened {
            get;
            set;
        }

        public string getBirthDayDateString(bool fullYear) {
            // Returns empty both for a missing birth date and for one that fails to parse, so a
            // caller cannot tell the two cases apart.
            if (string.IsNullOrEmpty(this.BirthDate)) {
                return string.Empty;
            }
            else {

                var birthDayDateTime = this.BirthDayAsDateTime;
                if (birthDayDateTime != null) {
                    // A deceased patient gets a + prefix, and fullYear picks four or two year
                    // digits, so "15031980" gives "+15.03.1980" or "+15.03.80".
                    return (this.Deceased ? "+" : string.Empty)
                        + birthDayDateTime.Value.ToString(fullYear == true ? "dd.MM.yyyy" : "dd.MM.yy");
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Berechnung des Alters am referenceDate.
        /// Returns -1 if the referenceDate is before birthdate.
        /// </summary>
        public int GetAgeAtSpecificDate(DateTime referenceDate) {
            int age;

            // Also returns -1 when the birth date is missing or does not parse. Only the date
            // parts are compared, so a time of day on referenceDate has no effect.
            if (!this.BirthDayAsDateTime.HasValue || referenceDate.Date < this.BirthDayAsDateTime.Value.Date) {
                return -1;
            }
            else {
                // Starts from the year difference, then moves referenceDate back by that many
                // years to check whether the birthday has come yet. Born 15.03.1980 with reference
                // 10.03.2020 gives 40; the shifted reference 10.03.1980 is before the birth date,
                // so the result is 39.
                age = referenceDate.Year - this.BirthDayAsDateTime.Value.Year;
                // AddYears turns 29 February into 28 February when the target year is not a leap
                // year. Born 28.02.1999 with reference 29.02.2004 gives 5, the shifted date
                // 28.02.1999 is not earlier, so the result stays 5. Born 29.02.2000 gives 0 on
                // 28.02.2001 and 1 on 01.03.2001.
                referenceDate = referenceDate.AddYears(age * -1);
                if (referenceDate.Date < this.BirthDayAsDateTime.Value.Date) {
                    age--;
                }
                return age;
            }
        }

        public string ToCustomString(PatientStringParts customParts, CustomStringOrder stringOrder) {
            // BirthDate cannot be combined with BirthDateWithParentheses, nor
            // ExternalPatientNumber with PatientNumber. The check throws ArgumentException before
            // any text is built.
            if (customParts.HasFlag(PatientStringParts.BirthDate) && customParts.HasFlag(PatientStringParts.BirthDateWithParentheses)) {
                throw new ArgumentException("BirthDate and BirthDateWithParentheses are mutually exclusive");
            }
            if (customParts.HasFlag(PatientStringParts.ExternalPatientNumber) && customParts.HasFlag(PatientStringParts.PatientNumber)) {
                throw new ArgumentException("PatientNumber and ExternalPatientnumber are mutually exclusive");
            }

            StringBuilder patientName = new StringBuilder();

            // The patient id goes first as "7:", and the next part follows after a space.
            if (customParts.HasFlag(PatientStringParts.PatientID)) {
                patientName.Append(this.PatientId.ToString());
                patientName.Append(":");
            }

            string firstNameString = this.BuildFirstNameString(customParts);
            string titleString = string.Empty;

            if (customParts.HasFlag(PatientStringParts.Title) && !string.IsNullOrEmpty(this.Title)) {
                titleString = this.Title;
            }

            // Only NormalOrder and FirstNameAndTitleReversed place the first name and title here,
            // before the affix and family name. FirstNameAndNameReversed appends the first name
            // after the family name below and never writes the title. Any other order value writes
            // neither.
            if (stringOrder == CustomStringOrder.NormalOrder) {
                if (patientName.Length > 0) patientName.Append(" ");
                // append title
                if (!string.IsNullOrEmpty(titleString)) {
                    patientName.Append(titleString);
                    // The space after the title is added only when a first name follows, so a
                    // title on its own leaves no trailing space.
                    if (!string.IsNullOrEmpty(firstNameString)) patientName.Append(" ");
                }
                // append first name
                patientName.Append(firstNameString);
            }
            else if (stringOrder == CustomStringOrder.FirstNameAndTitleReversed) {
                if (patientName.Length > 0) patientName.Append(" ");
                // append first name 
                patientName.Append(firstNameString);
                // append title
                if (!string.IsNullOrEmpty(titleString)) {
                    // The title follows the first name after a comma, so first name F, title T,
                    // affix A, VorsatzWort V and name N give "F, T A V N".
                    patientName.Append(", ");
                    patientName.Append(titleString);
                }
            }

            // append name affix 
            if (customParts.HasFlag(PatientStringParts.NameAffix) && !string.IsNullOrEmpty(this.NameAffix)) {
                // Each later part writes its leading separator only when text already exists, so a
                // missing earlier part leaves no stray space or comma at the start.
                if (patientName.Length > 0) patientName.Append(" ");
                patientName.Append(this.NameAffix);
            }

            // append vorsatz 
            if (customParts.HasFlag(PatientStringParts.VorsatzWort) && !string.IsNullOrEmpty(this.VorsatzWort)) {
                if (patientName.Length > 0) patientName.Append(" ");
                patientName.Append(this.VorsatzWort);
            }

            // append family name string 
            if (customParts.HasFlag(PatientStringParts.Name) && !string.IsNullOrEmpty(this.Name)) {
                if (patientName.Length > 0) patientName.Append(" ");
                patientName.Append(this.Name);
            }

            if (stringOrder == CustomStringOrder.FirstNameAndNameReversed) {
                // append first name 
                if (patientName.Length > 0 && !string.IsNullOrEmpty(firstNameString)) patientName.Append(", ");
                patientName.Append(firstNameString);
            }


            // birthday string
            if (customParts.HasFlag(PatientStringParts.BirthDate) && !string.IsNullOrEmpty(this.getBirthDayDateString(true))) {
                if (patientName.Length > 0) patientName.Append(", ");
                patientName.Append(this.getBirthDayDateString(true));
            }
            if (customParts.HasFlag(PatientStringParts.BirthDateWithParentheses) && !string.IsNullOrEmpty(this.getBirthDayDateString(true))) {
                if (patientName.Length > 0) patientName.Append(" ");
                patientName.Append("(");
                patientName.Append(this.getBirthDayDateString(true));
                patientName.Append(")");
            }

            // append patient number 
            if (customParts.HasFlag(PatientStringParts.PatientNumber) && this.PatientNumber > 0) {
                if (patientName.Length > 0) patientName.Append(" ");
                patientName.Append("(");
                patientName.Append(this.PatientNumber.ToString());
                patientName.Append(")");
            }
            return patientName.ToString();
        }

        private string BuildFirstNameString(PatientStringParts customParts) {
            // Returns the first name only when the FirstName flag is set and the value is
            // non-empty. ToCustomString can then test a single string for emptiness.
            if (customParts.HasFlag(PatientStringParts.FirstName) && !string.IsNullOrEmpty(this.FirstName)) {
                return this.FirstName;
            }
            return string.Empty;
        }
    }
}
