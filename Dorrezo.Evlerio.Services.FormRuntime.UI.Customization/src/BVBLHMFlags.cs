namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization
{
    /// <summary>
    /// How a diagnosis group of a remedy prescription stands against the remedy agreement.
    /// </summary>
    public enum BVBLHMFlags
    {
        /// <summary>Neither special nor long-term need.</summary>
        Normal = 0,

        /// <summary>Besonderer Verordnungsbedarf</summary>
        BVB,

        /// <summary>Langfristiger Heilmittelbedarf (listed in the agreement)</summary>
        LangfristigeHeilmittelbedarf,

        /// <summary>Long-term need granted to the patient by the health insurance fund</summary>
        PatientSpecificGForLHM
    }
}
