/*
 * Sets up the Medistar variant of AU. The constructor fixes where flags and fields sit on the
 * page, and the overrides split the text read at those spots into single values. Several fields
 * share one position, so the same line is split by whitespace into the first, middle or last of
 * three tokens. GroupFile, also declared here, has only an empty constructor.
 */
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.FormRecognition
{
    public class MedistarAU : AU
    {
        public MedistarAU()
            : base()
        {
            // Setup FormFlag definition
            FormFlag[] flags = new FormFlag[]
            {
                new FormFlag( new double[]{-40, 5925 }, new double[]{50,50}), // _flagAUSeit
                new FormFlag( new double[]{5060, 5925 }, new double[]{50,50}), // _flagAUBis
                new FormFlag( new double[]{0, 0 }, new double[]{50,50}),
                new FormFlag( new double[]{0, 0 }, new double[]{50,50}),
                new FormFlag( new double[]{9920, 11955 }, new double[]{50,50}), // _flagPatient
                new FormFlag( new double[]{9920, 13025 }, new double[]{50,50}), // _flagKasseNo
            };
            SetMainFlags(flags);

            // Setup FormPos definition
            FormPos[] patPos = new FormPos[]
            {
                new FormPos(new double[]{0, 950}, new double[]{50, 50}), // _posPatSurname
                new FormPos(new double[]{0, 1420}, new double[]{50, 50}), // _posPatName
                new FormPos(new double[]{0, 1900}, new double[]{50, 50}), // _posPatStreet
                new FormPos(new double[]{0, 1900}, new double[]{50, 50}), // _posPatPostcode
                new FormPos(new double[]{0, 2370}, new double[]{50, 50}), // _posPatBirthdate
                new FormPos(new double[]{0, 2370}, new double[]{50, 50}), // _posPatCity
                new FormPos(new double[]{0, 1420}, new double[]{50, 50}), // _posAUBis
            };
            // Street and postcode share one position, as do birthdate and city. Each pair reads
            // one line, and the overrides below pull their part from it.
            this.Patient = new Patient(patPos);
            // KassenNo, VersichertenNo and Status all read at (0, 3310). Their extractors take the
            // first, middle and last of three tokens on that line.
            this.InsuranceNo = new KassenNo(new double[] { 0, 3310 }, new double[] { 50, 50 });
            this.VersichertenNo = new VersichertenNo(new double[] { 0, 3310 }, new double[] { 50, 50 });
            // VertragsarztNo, FormDate and VKGueltigBis share (0, 4260). ExtractVertragsarztNoStr
            // takes the first token, and ExtractVKGueltigBisStr takes the text between the first
            // and last space.
            this.VertragsarztNo = new VertragsarztNo(new double[] { 0, 4260 }, new double[] { 50, 50 });
            this.Status = new Status(new double[] { 0, 3310 }, new double[] { 50, 50 });
            this.FormDate = new FormDate(new double[] { 0, 4260 }, new double[] { 50, 50 });
            this.VKGueltigBis = new VKGueltigBis(new double[] { 0, 4260 }, new double[] { 50, 50 });
            // The date and diagnosis fields use fixed boxes instead of a position.
            this.AUSeit = new FormDate(new BoundingBox(6400, 7810, 7680, 8060));
            this.AUBis = new FormDate(new BoundingBox(6400, 8760, 7680, 9010));
            this.AUFestgestellt = new FormDate(new BoundingBox(6400, 9700, 7680, 9950));
            this.Diagnose = new Diagnose(new BoundingBox(0, 11710, 9800, 17000));
        }

        protected override string ExtractPatientStreet(string strs) // Straße u. Hausnummer in Straße (Trennung geht nur über Postleitzahl)
        {
            return ExtractStreetStd(strs);         // Angeforderte Straße
        }

        protected override string ExtractPatientHouseNo(string strs) // Straße u. Hausnummer in Hausnummer (Trennung geht nur über Postleitzahl)
        {
            return ExtractHouseNoStd(strs);      // Angeforderte Hausnummer
        }

        protected override int ExtractPatientPostcode(string strs) // Postleitzahl u. Ort in Postleitzahl
        {
            return ExtractPostcodeStd(strs);   // Angeforderte Postleitzahl
        }

        protected override string ExtractPatientCity(string strs) // Postleitzahl u. Ort in Ort
        {
            return ExtractCityStd(strs);          // Angeforderter Ort
        }

        protected override string ExtractPatientSurname(string strs) // Name, Vorname in Name
        {
            return ExtractSurnameStd(strs);   // Angeforderter Name
        }

        /// <summary>
        /// Uses GetStringPart instead of the shared ExtractNameStd helper.
        /// </summary>
        protected override string ExtractPatientName(string strs) // Name, Vorname in Vorname
        {
            return GetStringPart(strs, true);  // Angeforderter Vorname
        }

        /// <summary>
        /// Returns the text after the last space, so "abc 12.03.45" gives "12.03.45". A line with
        /// no space gives null.
        /// </summary>
        protected override string ExtractPatientBirthday(string strs)
        {
            int idx = strs.Trim().LastIndexOf(' ');
            if (idx < 0) return null;

            return strs.Trim().Remove(0, ++idx).Trim();
        }

        /// <summary>
        /// Counts word runs with \w+, so punctuation also splits: "1-2 3" counts as three. Only a
        /// line with three runs yields a value, the text before the first space, so "111 222 333"
        /// gives "111". Any other count gives null.
        /// </summary>
        protected override string ExtractKassenNoStr(string strs)
        {
            Regex reg = new Regex(@"[\w]+");

            int elements = reg.Matches(strs).Count;
            if (elements == 0) return null;
            if (elements == 3)
            {
                int idx = strs.Trim().IndexOf(' ');
                if (idx < 0) return null;
                return strs.Trim().Remove(idx);
            }
            return null;
        }

        /// <summary>
        /// Same three-run check. It returns what follows the last space, so "111 222 333" gives
        /// "333".
        /// </summary>
        protected override string ExtractStatusStr(string strs)
        {
            Regex reg = new Regex(@"[\w]+");

            int elements = reg.Matches(strs).Count;
            if (elements == 0) return null;
            if (elements == 3)
            {
                int idx = strs.Trim().LastIndexOf(' ');
                if (idx < 0) return null;
                return strs.Trim().Remove(0, idx).Trim();
            }
            return null;
        }

        /// <summary>
        /// Takes the middle token: "111 222 333" loses its first token to become " 222 333", is
        /// trimmed and cut at its last space, and gives "222".
        /// </summary>
        protected override string ExtractVersichertenNoStr(string strs)
        {
            Regex reg = new Regex(@"[\w]+");

            int elements = reg.Matches(strs).Count;
            if (elements == 0) return null;
            if (elements == 3)
            {
                int idx = strs.Trim().IndexOf(' ');
                if (idx < 0) return null;
                string afterFirstToken = strs.Trim().Remove(0, idx);
                idx = afterFirstToken.Trim().LastIndexOf(' ');
                if (idx < 0) return null;
                return afterFirstToken.Trim().Remove(idx).Trim();
            }
            return null;
        }

        /// <summary>
        /// Returns the first token only. A line without a space gives null, so a single number is
        /// not accepted.
        /// </summary>
        protected override string ExtractVertragsarztNoStr(string strs)
        {
            int idx = strs.Trim().IndexOf(' ');
            if (idx < 0) return null;

            return strs.Trim().Remove(idx);
        }

        /// <summary>
        /// Returns the text between the first and last space: "a b c" gives "b" and "a b c d" gives
        /// "b c". Two tokens give null, because no space is left after the first cut.
        /// </summary>
        protected override string ExtractVKGueltigBisStr(string strs)
        {
            int idx = strs.Trim().IndexOf(' ');
            if (idx < 0) return null;

            string afterFirstToken = strs.Trim().Remove(0, idx);
            idx = afterFirstToken.Trim().LastIndexOf(' ');
            if (idx < 0) return null;
            return afterFirstToken.Trim().Remove(idx).Trim();
        }

    }

    /// <summary>
    /// Has no fields, and its constructor does nothing.
    /// </summary>
    public class GroupFile
    {
        public GroupFile()
        {

        }
    }
}
