namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    /// <summary>
    /// Identifier for Quarter based functionalities
    /// </summary>
    public enum QuarterIndex
    {
        /// <summary>
        /// Undefined is 0 so an unset value never counts as a real quarter; First to Fourth map to
        /// 1 to 4.
        /// </summary>
        Undefined = 0,
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4
    }
}
