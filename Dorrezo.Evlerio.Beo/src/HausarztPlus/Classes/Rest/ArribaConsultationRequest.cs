/*
 * Holds the inputs for starting an Arriba consultation: practice and contract identifiers, patient
 * demographics, and a flat set of clinical flags and measurements. It is a plain property bag with
 * no validation, so whoever fills it must enforce any range or consistency rule.
 */
using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Construction first runs the AbstractRequest constructor, which sets arztInformationsSystem
    /// to a new ArztInformationsSystem, so callers fill in its fields rather than assign the
    /// object.
    /// </summary>
    public class ArribaConsultationRequest : AbstractRequest
    {
        public ArribaConsultationRequest()
        {
        }

        public string vertragspartneridentifikator { get; set; }
        public string absenderBsnr { get; set; }
        public string vertragsidentifikator { get; set; }
        public string praxisName { get; set; }
        public string praxisStrasseHausnummer { get; set; }
        public string praxisPostleitzahl { get; set; }
        public string praxisOrt { get; set; }
        public string vorname { get; set; }
        public string nachname { get; set; }
        public string geschlecht { get; set; }
        /// <summary>
        /// This is a DateTime value type, so it is never null, and if left unset it carries
        /// DateTime.MinValue, unlike the string birth dates in other requests.
        /// </summary>
        public DateTime geburtsdatum { get; set; }
        public string startModul { get; set; }
        /// <summary>
        /// Each bool, int and double field from here on is a value type, so an unset one is sent as
        /// false or 0 and cannot be told apart from a real false or zero.
        /// </summary>
        public bool reminderSupport { get; set; }
        public bool raucher { get; set; }
        public bool kvkSelbst { get; set; }
        public bool kvkFamilie { get; set; }
        public bool antihypertensiva { get; set; }
        /// <summary>
        /// Blood pressure and cholesterol are whole numbers here, so fractional readings cannot be
        /// carried, unlike hba1c and kvpAlternativRisiko, which are double.
        /// </summary>
        public int blutdruckSystolisch { get; set; }
        public int cholesterinGesamt { get; set; }
        public int cholesterinHdl { get; set; }
        public bool diabetes { get; set; }
        public double hba1c { get; set; }
        public bool kvpAlternativRisikoVerwenden { get; set; }
        public double kvpAlternativRisiko { get; set; }
        public bool vorhofflimmern { get; set; }
        public bool herzinsuffizienz { get; set; }
        public bool schlaganfall { get; set; }
        public bool tia { get; set; }
        public bool khk { get; set; }
        public bool pavk { get; set; }
        public bool nierenfunktionReduziert { get; set; }
        public bool leberfunktionReduziert { get; set; }
        public bool blutung { get; set; }
        public bool inrLabil { get; set; }
        public bool tah { get; set; }
        public bool nsar { get; set; }
        public bool alkohol { get; set; }
        public int diaKomorbiditaet { get; set; }
        public int diaTherapieaufwand { get; set; }
        public int diaOrganschadenvermeidung { get; set; }
        public int rauchstatus { get; set; }
        public int alkoholkonsum { get; set; }
        public int diabetesTyp { get; set; }
        public bool ostFamilie { get; set; }
        public bool pflegeheim { get; set; }
        public bool ostSelbst { get; set; }
        public bool stuerze { get; set; }
        public bool demenz { get; set; }
        public bool krebs { get; set; }
        public bool asthmaCopd { get; set; }
        public bool chronischeLebererkrankung { get; set; }
        public bool parkinson { get; set; }
        public bool rheumatoideArthritisSle { get; set; }
        public bool malabsorptionsErkrankung { get; set; }
        public bool endokrineErkrankung { get; set; }
        public bool epilepsieAntikonvulsiva { get; set; }
        public bool antidepressiva { get; set; }
        public bool oraleSteroideCortison { get; set; }
        public bool oestrogenErsatz { get; set; }
        public int koerpergroesse { get; set; }
        public int gewicht { get; set; }
        public double knochendichteTScore { get; set; }
    }
}
