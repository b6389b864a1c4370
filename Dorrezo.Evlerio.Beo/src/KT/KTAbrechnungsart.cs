namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Abrechnungsart eines Kostenträgers
    /// </summary>
    public enum KTAbrechnungsart : byte
    {
        /// <summary>
        /// The byte base type limits values to 0 to 255. Keine is 0 and shows an empty label.
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("", false)]
        Keine = 0,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Ersatzkasse", false)]
        EKK = 1,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Primärkasse", false)]
        PKA = 2,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Sonstige Kostenträger", false)]
        SKT = 3
    }
}
