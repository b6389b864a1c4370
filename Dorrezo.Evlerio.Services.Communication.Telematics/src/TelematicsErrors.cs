/*
 * Internal error codes for telematics database reads and writes.
 */
namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    enum TelematicsErrors
    {
        Unknow,
        ReadFromDatabase = 1,
        /// <summary>
        /// Implicitly numbered 2, one after ReadFromDatabase, while Unknow is implicitly 0.
        /// </summary>
        WriteFromDatabase
    }

}
