using System;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Safety letter ("Rote-Hand-Brief" or "Blaue-Hand-Brief") for one finished medicinal product.
    /// BriefTyp tells which kind it is.
    /// </summary>
    public class BlaueRoteHandBrief
    {
        public int Id { get; set; }

        /// <summary>
        /// GUID des Briefes
        /// </summary>
        public string UuId { get; set; }

        /// <summary>
        /// Name des Briefes
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Eindeutiger 13-Segment-Schlüssel für das in der Rote-Hand-Brief-/Blaue-Hand-Brief-Information adressierte Fertigarzneimittel
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Erscheinungsdatum des Briefes
        /// </summary>
        public DateTime Document_Date { get; set; }

        /// <summary>
        /// Pharmazeutischer Unternehmer (PU), bezogen auf die IDH
        /// </summary>
        public string Source_Name { get; set; }

        /// <summary>
        /// Informationen über die Zielgruppe der Rote-Hand-Brief-/Blaue-Hand-Brief-Benachrichtigung
        /// </summary>
        public string Target_Group { get; set; }

        /// <summary>
        /// Blaue Hand oder Rote Hand
        /// </summary>
        public BriefType BriefTyp { get; set; }
    }
}
