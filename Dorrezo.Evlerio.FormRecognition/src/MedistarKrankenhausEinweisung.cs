/*
 * Sets up the Medistar KrankenhausEinweisung form. The constructor sets four main flags, seven
 * patient positions and six single-field positions. Every extract override passes the text
 * unchanged to the base class's standard helper, so this class adds only coordinates. Every flag
 * and position here is (0, 0) and is paired with {50, 50}.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
    public class MedistarKrankenhausEinweisung : KrankenhausEinweisung
    {
        /// <summary>
        /// Unlike MedistarAU, it creates no AU date or diagnosis fields, and it passes four flags
        /// instead of six.
        /// </summary>
        public MedistarKrankenhausEinweisung()
            : base()
        {
            // Setup FormFlag definition
            FormFlag[] flags = new FormFlag[]
            {
                new FormFlag(new double[]{0, 0}, new double[]{50, 50}), // _flagVKGueltigBis
                new FormFlag(new double[]{0, 0}, new double[]{50, 50}), // _flagFormDate
                new FormFlag(new double[]{0, 0}, new double[]{50, 50}), // _flagPatient
                new FormFlag(new double[]{0, 0}, new double[]{50, 50}), // _flagKasseNo
            };
            SetMainFlags(flags);

            // Setup FormPos definition
            FormPos[] patPos = new FormPos[]
            {
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posPatSurname
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posPatName
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posPatStreet
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posPatPostcode
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posPatBirthdate
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posPatCity
                new FormPos(new double[]{0, 0}, new double[]{50, 50}), // _posAUBis
            };
            // Patient gets all seven entries, including the one marked _posAUBis, in the order the
            // trailing comments list.
            this.Patient = new Patient(patPos);
            // Each field gets its own FormPos call, and none of the extractors below counts tokens
            // the way MedistarAU does for its shared line.
            this.InsuranceNo = new KassenNo(new double[] { 0, 0 }, new double[] { 50, 50 });
            this.VersichertenNo = new VersichertenNo(new double[] { 0, 0 }, new double[] { 50, 50 });
            this.VertragsarztNo = new VertragsarztNo(new double[] { 0, 0 }, new double[] { 50, 50 });
            this.Status = new Status(new double[] { 0, 0 }, new double[] { 50, 50 });
            this.FormDate = new FormDate(new double[] { 0, 0 }, new double[] { 50, 50 });
            this.VKGueltigBis = new VKGueltigBis(new double[] { 0, 0 }, new double[] { 50, 50 });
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
        /// Uses ExtractNameStd, whereas MedistarAU takes the given name through GetStringPart.
        /// </summary>
        protected override string ExtractPatientName(string strs) // Name, Vorname in Vorname
        {
            return ExtractNameStd(strs);          // Angeforderter Vorname
        }

        /// <summary>
        /// The standard helper takes the place of MedistarAU's own last-token logic.
        /// </summary>
        protected override string ExtractPatientBirthday(string strs)
        {
            return ExtractBirthdayStd(strs);      // Angeforderter Geburtstag
        }

        /// <summary>
        /// From here on, each number and date string goes straight to its Std helper.
        /// </summary>
        protected override string ExtractKassenNoStr(string strs)
        {
            return ExtractKassenNoStd(strs);
        }

        protected override string ExtractVersichertenNoStr(string strs)
        {
            return ExtractVersichertenNoStd(strs);
        }

        protected override string ExtractStatusStr(string strs)
        {
            return ExtractStatusStd(strs);
        }

        protected override string ExtractVertragsarztNoStr(string strs)
        {
            return ExtractVertragsarztNoStd(strs);
        }

        protected override string ExtractVKGueltigBisStr(string strs)
        {
            return ExtractVKGueltigBisStd(strs);
        }
    }
}
