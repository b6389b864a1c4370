/*
 * Result codes returned by the management methods and passed out as the program's exit code.
 */
using LWDBA;

namespace LWDBA
{
    public enum ErrorStates
    {
        NoError = 0,
        ErrorOnConnecting = 1,
        ErrorOnAttaching = 2,
        ErrorOnDetaching = 4,
        ErrorOnSettingSrvRole = 8,
        ErrorDBNotAttached = 16,
        ErrorInvalidDB = 32
    }


}
