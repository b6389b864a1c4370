/*
 * Sets up the Turbomed Ueberweisung form. The constructor fixes seven main flags, the patient
 * positions, the single-field positions, and boxes for AUBis, OPDate, Quarter and Sex. Each
 * extract override hands the text unchanged to the base class's standard helper, so this class
 * supplies only coordinates.
 */
namespace Dorrezo.Evlerio.FormRecognition
{
    public class TurbomedUeberweisung : Ueberweisung
    {
        public TurbomedUeberweisung()
            : base ()
        {
            // FormFlag definition
            FormFlag[] flags = new FormFlag[]
            {
                new FormFlag( new double[]{10115, 310 }, new double[]{50, 50}), // _flagVKGueltigBis
                new FormFlag( new double[]{12195, 310 }, new double[]{50, 50}), // _flagQuartal
                new FormFlag( new double[]{16735, 310 }, new double[]{50, 50}), // _flagOPDate
                new FormFlag( new double[]{10085, 1240 }, new double[]{50, 50}), // _flagPatient
                new FormFlag( new double[]{10085, 3300 }, new double[]{50, 50}), // _flagKasseNo
                new FormFlag( new double[]{13785, 3300 }, new double[]{50, 50}), // _flagVersichertenNo
                new FormFlag( new double[]{16795, 3300 }, new double[]{50, 50}), // _flagStatus
            };
            // All seven flags sit at distinct non-zero positions, unlike the Medistar forms, where
            // some are (0, 0).
            SetMainFlags(flags);

            // Setup FormPos definition
            FormPos[] patPos = new FormPos[]
            {
                new FormPos(new double[]{0, 780}, new double[]{50, 50}), // _posPatSurname
                new FormPos(new double[]{0, 1270}, new double[]{50, 50}), // _posPatName
                new FormPos(new double[]{0, 1770}, new double[]{50, 50}), // _posPatStreet
                new FormPos(new double[]{0, 1770}, new double[]{50, 50}), // _posPatPostcode
                new FormPos(new double[]{0, 2270}, new double[]{50, 50}), // _posPatBirthdate
                new FormPos(new double[]{0, 2270}, new double[]{50, 50}), // _posPatCity
                new FormPos(new double[]{6320, 1340}, new double[]{50, 50}), // _posAUBis
            };
            // Street and postcode share y 1770, and birthdate and city share y 2270, so each pair
            // reads one line and the overrides pick their part. The _posAUBis entry is the only
            // one with a non-zero x, 6320.
            this.Patient = new Patient(patPos);
            // The three insurance fields share y 3420 but sit at x 0, 2590 and 7100, so each reads
            // its own spot. In MedistarAU, all three read one position and are split by tokens.
            this.InsuranceNo = new KassenNo(new double[] { 0, 3420 }, new double[] { 50, 50 });
            this.VersichertenNo = new VersichertenNo(new double[] { 2590, 3420 }, new double[] { 50, 50 });
            // VertragsarztNo, VKGueltigBis and FormDate share y 4360 and sit at x 0, 3670 and
            // 6440.
            this.VertragsarztNo = new VertragsarztNo(new double[] { 0, 4360 }, new double[] { 50, 50 });
            this.Status = new Status(new double[] { 7100, 3420 }, new double[] { 50, 50 });
            this.FormDate = new FormDate(new double[] { 6440, 4360 }, new double[] { 50, 50 });
            this.VKGueltigBis = new VKGueltigBis(new double[] { 3670, 4360 }, new double[] { 50, 50 });
            // These four fields use fixed boxes instead of a position.
            this.AUBis = new FormDate(new BoundingBox(19800, 3000, 22500, 3600));
            this.OPDate = new FormDate(new BoundingBox(16530, 970, 19200, 1550));
            this.Quarter = new Quarter(new BoundingBox(20720, 60, 22400, 700));
            this.Sex = new Sex(new BoundingBox(21200, 970, 22480, 1540));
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

        protected override string ExtractPatientName(string strs) // Name, Vorname in Vorname
        {
            return ExtractNameStd(strs);          // Angeforderter Vorname
        }

        protected override string ExtractPatientBirthday(string strs)
        {
            return ExtractBirthdayStd(strs);      // Angeforderter Geburtstag
        }

        /// <summary>
        /// Each number override passes the text unchanged to its Std helper, with no token counting
        /// of its own.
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
