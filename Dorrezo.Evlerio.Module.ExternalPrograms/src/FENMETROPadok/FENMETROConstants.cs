namespace Dorrezo.Evlerio.Module.ExternalPrograms.FENMETROPadok
{
    /// <summary>
    /// Key names inside the workstation container. Renaming one leaves values already stored under
    /// the old name unread.
    /// </summary>
    public static class FENMETROConstants
    {
        /// <summary>
        /// FENMETRO Padok path name for storing properties.
        /// </summary>
        internal static readonly string FENMETROPropertyPath = "/System/FENMETRO/";
        /// <summary>
        /// Padok path which is stored within the properties.
        /// </summary>
        internal static readonly string FENMETROPropertyFilePath = "PadokFilePath";
        /// <summary>
        /// Setting whether the PEDV number is used instead of the patient ID.
        /// </summary>
        internal static readonly string FENMETROPropertyUsePEDV = "PadokUsePEDVNotPatID";

    }
}
