namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// Only 0, 3 and 255 are named. Any other code cast into this type has no name.
    /// </summary>
    public enum EvlErrorLevel
    {
        OK = 0,

        /// <summary>
        /// Error value 3.
        /// </summary>
        Canceled = 3,

        /// <summary>
        /// the value hasn't been set
        /// </summary>
        NotSet = 255
    }
}
