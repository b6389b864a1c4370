using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// uebermittlungsprotokoll is filled only when part of the submission failed.
    /// </summary>
    public class StarteVerordnungenResult : TransferResult
    {
        public StarteVerordnungenResult()
        {
        }

        /// <summary>
        /// Base64-encoded PDF für teilweise fehlerhafte Abrechnungen
        /// </summary>
        public string uebermittlungsprotokoll { get; set; }
    }

    /// <summary>
    /// Submits prescriptions. vertragskontext is needed for HZV and DMP, and nurPrueflauf runs a
    /// check only.
    /// </summary>
    public class StarteVerordnungenRequest : AbstractRequest
    {
        public StarteVerordnungenRequest()
        {
        }

        /// <summary>
        /// Patienten inkl. seiner Verordnungsdokumentationen
        /// </summary>
        public VerordnungDokumentationen[] dokumentationen { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion)
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein reiner Prüflauf sein soll
        /// </summary>
        public bool nurPrueflauf { get; set; }

        /// <summary>
        /// Optional, kann für für die Default-Abrechnung weggelassen werden. Zwingend jedoch bei HZV und DMP nötig.
        /// </summary>
        public Vertragskontext vertragskontext { get; set; }

        /// <summary>
        /// Der BSNR-LANR-Kontext kann entweder über den Vertragspartneridentifikator oder über die Elemente lanr und absenderBsnr an die Rechenzentrumseinstiegs-WSDL übergeben werden.
        /// Die Angabe kann für alle BSNRs, alle LANRs oder für jede Kombination aus BSNR und LANR vorgenommen werden (wildcard-Support).
        /// Wird der Vertragspartneridentifikator verwendet, erfolgt eine Prüfung gegen den Vertrag und ermittelt den übrigen BSNR-LANR-Kontext.
        /// Die im Vertrag hinterlegten BSNR-LANR-Paare müssen dabei berücksichtigt werden.
        /// Alle Operationen die sich auf ein vorhandenes Objekt in der Datenhaltung beziehen, müssen ebenfalls den entsprechenden VP uebergeben erhalten und ein entsprechendes Error-Code durchgereicht werden.  
        /// Die LANR wird per Compartment Security geschützt.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte, in in der die Leistung erbracht wurde, deren Rechnung eingereicht werden soll. 
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// One patient with all of that patient's prescriptions.
    /// </summary>
    public class VerordnungDokumentationen
    {
        /// <summary>
        /// Alle Patientenparameter
        /// </summary>
        public AbrechnungPatient patient { get; set; }

        /// <summary>
        /// Alle Verordnungen zu einem einzigen Patienten
        /// </summary>
        public Verordnungen verordnungen { get; set; }
    }

    /// <summary>
    /// The prescriptions array may be null or empty.
    /// </summary>
    public class Verordnungen
    {
        /// <summary>
        /// (Attribut) Einzelpositionen einer quartalsbezogenen Abrechnung.
        /// </summary>
        public Rezept[] rezepte { get; set; }
    }

    /// <summary>
    /// arbeitsunfallDatum is non-nullable and sends MinValue when there was no accident; the date
    /// and place count only when unfall is true.
    /// </summary>
    public class Rezept
    {
        /// <summary>
        /// Sollte das Rezept im Rahmen eines Arbeitsunfalls ausgestellt werden, muss dieser Wert mitausgefüllt sein.
        /// </summary>
        public DateTime arbeitsunfallDatum { get; set; }

        /// <summary>
        /// Sollte das Rezept im Rahmen eines Arbeitsunfalls ausgestellt werden, muss dieser Wert mitausgefüllt sein.
        /// </summary>
        public string arbeitsunfallOrt { get; set; }

        /// <summary>
        /// Datenstruktur mit Felder zu den Arzneimitteln.
        /// </summary>
        public Arzneimittel[] arzneimittel { get; set; }

        /// <summary>
        /// BVG-Flag-true-false
        /// </summary>
        public bool bvg { get; set; }

        /// <summary>
        /// Gibt an, ob eine Gebühr für den Vorgang am Patienten erhoben werden darf.
        /// </summary>
        public bool gebuehrenpflichtig { get; set; }

        /// <summary>
        /// (Element) Enthält die KV-Daten des Rezepts.
        /// </summary>
        public RezeptKvDetails kvDetails { get; set; }

        /// <summary>
        /// Gibt an, ob das Rezept im Rahmen eines Notfalls ausgestellt wird.
        /// </summary>
        public bool notfall { get; set; }

        /// <summary>
        /// ID des Rezeptes.
        /// </summary>
        public string rezeptId { get; set; }

        /// <summary>
        /// (Element) Enthält Daten zu Sonstigem Kostenträger.
        /// </summary>
        public bool sonstigerKt { get; set; }

        /// <summary>
        /// Gibt an, ob es sich um einen Sprechstundenbedarf (SSB) handelt.
        /// </summary>
        public bool sprechstundenbedarf { get; set; }

        /// <summary>
        /// Stellvertreter des Arztes
        /// </summary>
        public Stellvertreter stellvertreter { get; set; }

        /// <summary>
        /// gibt an, ob das Rezept im Rahmen eines Arbeitsunfalls ausgestellt wird. Sollte das der Fall sein, sind Datum des Unfalls und
        /// Unfallort im Rezept mit anzugeben
        /// </summary>
        public bool unfall { get; set; }

        /// <summary>
        /// Lifecycle times of the prescription; any step not taken stays at MinValue.
        /// </summary>
        public Verordnungszeitpunkte verordnungsZeitpunkte { get; set; }
    }

    /// <summary>
    /// Flags on the prescription for aids and vaccines.
    /// </summary>
    public class RezeptKvDetails
    {
        /// <summary>
        /// (Attribut) Gibt an, ob das verordnete Hilfsmittel zusätzlich mit einer Begründung versehen werden muss.
        /// </summary>
        public bool begruendungspflicht { get; set; }

        /// <summary>
        /// (Attribut) Gibt an, ob es sich um ein Hilfsmittel handelt.
        /// </summary>
        public bool hilfsmittel { get; set; }

        /// <summary>
        /// (Attribut) Gibt an, ob das verordnete Hilfsmittel ein Impfstoff ist.
        /// </summary>
        public bool impfstoff { get; set; }
    }

    /// <summary>
    /// Each time defaults to DateTime.MinValue when unset.
    /// </summary>
    public class Verordnungszeitpunkte
    {
        public DateTime erstellt { get; set; }

        public DateTime geaendert { get; set; }


        public DateTime gedruckt { get; set; }

        public DateTime geloescht { get; set; }
    }

    /// <summary>
    /// Base for a drug entry, extended either by PZN or by free text.
    /// </summary>
    public class Arzneimittel
    {
        /// <summary>
        /// Eindeutige Kennung des Arzneimittels/Hilfsmittels am PVS-Client
        /// </summary>
        public string arzneimittelId { get; set; }

        /// <summary>
        /// Anzahl der verordneten Packungen.
        /// </summary>
        public int anzahl { get; set; }

        /// <summary>
        /// Gibt an, ob die Abgabe eines wirkstoffgleichen Arzneimittels aus Sicht des verordnenden Arztes ausgeschlossen ist.
        /// </summary>
        public bool autIdem { get; set; }
    }

    /// <summary>
    /// The price is in cents per pack, for example 999 means 9.99 euro.
    /// </summary>
    public class ArzneimittelPzn : Arzneimittel
    {
        /// <summary>
        /// PZN des verordneten Arzneimittels/Hilfsmittels.
        /// </summary>
        public string pzn { get; set; }

        /// <summary>
        /// Preis in Cent bezogen auf die Packung, z.b. 999 = 9,99€
        /// </summary>
        public int preis { get; set; }
    }

    /// <summary>
    /// Free-text drug for items that have no PZN.
    /// </summary>
    public class ArzneimittelFreitext : Arzneimittel
    {
        /// <summary>
        /// Name des Arzneimittels/Hilfsmittels.
        /// </summary>
        public string name { get; set; }
    }

}
