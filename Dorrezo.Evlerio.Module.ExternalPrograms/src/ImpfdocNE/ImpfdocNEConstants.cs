namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    /// <summary>
    /// Konstanten für die Verwendung mit ImpfdocNE
    /// </summary>
    public static class ImpfdocNEConstants
    {
        /// <summary>
        /// Definition des Propertyparhs, an welchem Informationen über ImpfdocNE hinterlegt werden können,
        /// </summary>
        internal static readonly string ImpfdocNEPropertyPath = "/System/ImpfdocNE/";

        /// <summary>
        /// Gibt an ob ImpdocNE an diesem Arbeitsplatz in Evlerio verwendet werden soll
        /// </summary>
        internal static readonly string ImpfocNE_EnabledValue = "UseImpfdocNE_OnThisMachine";

        /// <summary>
        /// Hält den Dateinamen des StartupScripts ImpfdocNEStartupScriptName fest.
        /// </summary>
        internal static readonly string ImpfocNEStartupScriptName = "ImpfdocNEStartupScriptPath";

        /// <summary>
        /// Hält den Namen des Werts für die IP-Adresse des ImpfdocNE-Clients fest.
        /// </summary>
        internal static readonly string ImpfdocNEClientIPValue = "ImpfdocNEClientIP";

        /// <summary>
        /// Hält den Namen des Werts für den Port des ImpfdocNE-Clients fest.
        /// </summary>
        internal static readonly string ImpfdocNEClientPortValue = "ImpfdocNEClientPort";
    }
}
