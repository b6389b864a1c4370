namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest

{
    /// <summary>
    /// Starts a process; the response returns the secret and id that every later call needs.
    /// </summary>
    public class VorgangStartenRequest : AbstractRequest
    {
        public VorgangStartenRequest()
        {
        }

        /// <summary>
        /// Eindeutiger Identifikator des DMP-Vertragspartners/ HzV-BP-Vertragspartners 
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte, für die letztendlich abgerechnet wird, beim Anlegen eines Vorgangs.
        /// </summary>
        public string absenderBsnr { get; set; }

        /// <summary>
        /// Eindeutiger Identifikator der gewünschten Vorgangsvorlage (Siehe separate Liste).
        /// </summary>
        public string vorgangsvorlagenidentifikator { get; set; }

        /// <summary>
        /// Textuelle Begründung, warum der Patient wechselt.
        /// </summary>
        public string arztwechselgrund { get; set; }

        /// <summary>
        /// Header data for doctor, practice and patient; they are shared in one object.
        /// </summary>
        public Kopfdaten kopfdaten { get; set; }



    }

    /// <summary>
    /// Unless stated otherwise, the data here belongs to the patient. Birth date and EGK number are
    /// strings, and their format is not checked.
    /// </summary>
    public class Kopfdaten
    {
        /// <summary>
        /// Falls einzelner Arzt: Name des Arztes, falls Praxis: Praxisname
        /// </summary>
        public string arztOderPraxisname { get; set; }

        /// <summary>
        /// BSNR des Arztes.
        /// </summary>
        public string bsnr { get; set; }

        /// <summary>
        /// LANR des Arztes.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// Anrede des Arztes
        /// </summary>
        public string anrede { get; set; }

        /// <summary>
        /// Name des Arztes.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Vorname des Arztes.
        /// </summary>
        public string vorname { get; set; }

        /// <summary>
        /// EGK-Nummer des Patienten, den es zu behandeln gilt.
        /// </summary>
        public string egkNummer { get; set; }

        /// <summary>
        /// Geburtsdatum des Patienten, den es zu behandeln gilt. Kopfdaten sind, wenn nicht anders angegeben, immer Daten des Patienten.
        /// </summary>
        public string geburtsdatum { get; set; }

        /// <summary>
        /// Postleitzahl der Praxis.
        /// </summary>
        public string postleitzahl { get; set; }

        /// <summary>
        /// Ort der Praxis.
        /// </summary>
        public string ort { get; set; }

        /// <summary>
        /// Straße und Hausnummer der Praxis.
        /// </summary>
        public string strasseHausnummer { get; set; }

        /// <summary>
        /// IK-Nummer der Betriebsstätte des Arztes
        /// </summary>
        public string institutionskennzeichen { get; set; }
    }
}
