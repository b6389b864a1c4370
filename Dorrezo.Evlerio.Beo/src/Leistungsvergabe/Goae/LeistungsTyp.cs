namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae
{
    /// <summary>
    /// Die Art einer Leistung gemaess Codesystem GOÄ
    /// </summary>
    public enum LeistungsTyp
    {
        /// <summary>
        /// Medizinische Leistung (GOÄ)
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("medizinische Leistung", false)]
        MedizinischeLeistung = 0,
        /// <summary>
        /// Technische Leistung (GOÄ)
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("technische Leistung", false)]
        TechnischeLeistung = 1,
        /// <summary>
        /// Labor-Leistung (GOÄ)
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Laborleistung", false)]
        LaborLeistung = 2,
        /// <summary>
        /// Zusatz-Leistung (GOÄ)
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("zusätzliche Leistung", false)]
        Zusatzleistung = 3,
        /// <summary>
        /// Kostenuebernahme (GOÄ)
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Kostenerstattung", false)]
        KELeistung = 4,
        /// <summary>
        /// Dummy fee number with text and value only (020 creates it for LDT entries)
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("keine Primärziffer", false)]
        KeinePrimärziffer = 5
    }
}
