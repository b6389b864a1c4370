/*
 * Lists SMC-B PIN states, with Undefined as the zero default.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik
{
    public enum SMCBState
    {
        /// <summary>
        /// An unset field of this enum reads as Undefined.
        /// </summary>
        Undefined = 0,
        PIN_Verified = 1,
        PIN_Verifiable = 2,
    }
}
