namespace Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender
{
    /// <summary>
    /// Interface für die Pflichfeldregelung und die Objekte, 
    /// welche am dem Mandatory Field Extender angemeldet sein sollen
    /// </summary>
    public interface IMandatoryFieldExtendable
    {
        /// <summary>
        /// Triggert denn Mandatory Field Extender, so dass dieser anschließend den anzuhängenden Objekt die Pflicht-Markierung hinzufügen kann.
        /// </summary>
        void RegisterAtMandatoryFieldExtender(Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender extender);

        /// <summary>
        /// Triggert denn Mandatory Field Extender, so dass dieser anschließend den anzuhängenden Objekt die Pflicht-Markierung hinzufügen kann.
        /// </summary>
        void RegisterAtMandatoryFieldExtender(Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender extender, int sortIndexOffset);

        /// <summary>
        /// Triggert den Mandatory Field Extender, so dass dieser anschließend die angezeigte Pflicht-Markierung wieder entfernen kann.
        /// </summary>
        void UnregisterFromMandatoryFieldExtender(Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender extender);
    }
}
