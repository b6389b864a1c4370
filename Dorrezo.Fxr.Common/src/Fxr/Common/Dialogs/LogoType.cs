using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Dialogs
{
    /// <summary>
    /// Enumeration of currently supported logos.
    /// </summary>
    public enum LogoType
    {
        /// <summary>
        /// Default DORREZO logo.
        /// </summary>
        DORREZO,
        /// <summary>
        /// DORREZO logo for pdf processing.
        /// </summary>
        PDF,
        /// <summary>
        /// Logo used in LifeSensor application.
        /// </summary>
        LifeSensor
    }
}
