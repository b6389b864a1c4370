/*
 * Holds the stored procedure names that DataAccessSerialDevices passes to
 * GetStoredProcCommandWrapper, one for each operation.
 */
namespace Dorrezo.Evlerio.Dal.ExternalDevices
{
    /// <summary>
    /// Constants required for data access.
    /// </summary>
    internal sealed class ExternalDevicesConstants
    {
        #region Procedures

        // Seriell
        public const string SaveSerialConfig = "exdev_SaveSerialConfig";
        /// <summary>
        /// These strings must match the procedure names in the database exactly.
        /// </summary>
        public const string GetAllSerialConfigs = "exdev_GetAllSerialConfigs";
        public const string GetSerialConfigById = "exdev_GetSerialConfigById";
        public const string DeleteSerialConfig = "exdev_DeleteSerialConfig";
        #endregion
    }
}
