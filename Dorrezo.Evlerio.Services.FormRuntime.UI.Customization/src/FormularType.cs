namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization
{
    /// <summary>
    /// The therapy area of a remedy prescription (Heilmittelverordnung), as checked on the form.
    /// </summary>
    public enum FormularType
    {
        /// <summary>No area is chosen.</summary>
        None = 0,

        /// <summary>Physiotherapie</summary>
        PHYS,

        /// <summary>Podologische Therapie</summary>
        PODO,

        /// <summary>Ergotherapie</summary>
        ERGO,

        /// <summary>Ernährungstherapie</summary>
        ERNA,

        /// <summary>Stimm-, Sprech-, Sprach- und Schlucktherapie</summary>
        LOGO
    }
}
