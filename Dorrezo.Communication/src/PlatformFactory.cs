#region File Header

using Dorrezo.Communication.LifeSensor.Mex;
using Dorrezo.Communication.LifeSensor.Mockup;
using Dorrezo.Communication.Sdk;

#endregion

namespace Dorrezo.Communication
{
    /// <summary>
    /// Class to implement static methods to use as a factory
    /// to create an instance from classes implementing
    /// communication platform interfaces.
    /// </summary>
    public sealed class PlatformFactory
    {
        #region Methods

        /// <summary>
        /// Factory method for creating <see cref="IPlatform"/>.
        /// </summary>
        /// <param name="type">Specify communication platform implementation.</param>
        /// <returns>One of <see cref="IPlatform"/> series instancies.</returns>
        public static IPlatform CreatePlatform(PlatformType type)
        {
            // A null configuration is passed on, leaving each platform to apply its own defaults.
            return CreatePlatform(type, null);
        }

        /// <summary>
        /// Factory method for creating <see cref="IPlatform"/>.
        /// </summary>
        /// <param name="type">Specify communication platform implementation.</param>
        /// <param name="config">Communication interface specific configuration.</param>
        /// <returns>One of <see cref="IPlatform"/> series instancies.</returns>
        public static IPlatform CreatePlatform(PlatformType type, IConfiguration config)
        {
            // Unknown PlatformType values fall through to default and return null rather than
            // throwing.
            switch (type)
            {
                case PlatformType.DorrezoSdk:
                    // The configuration is handed on unchecked; each platform constructor decides
                    // whether null is allowed.
                    return new Dorrezo.Communication.Sdk.Platform(config);
                case PlatformType.LifeSensorMex:
                    return new Dorrezo.Communication.LifeSensor.Mex.Platform(config);

                case PlatformType.Mockup:
                    return new Dorrezo.Communication.LifeSensor.Mockup.Platform(config);

                default:
                    // Callers must check for null; the service helpers below do not and would
                    // throw NullReferenceException.
                    return null;
            }
        }

        /// <summary>
        /// Factory method for creating HealthRecordService.
        /// </summary>
        /// <param name="type">The client platform implementation.</param>
        /// <returns>An instance of IHealthRecordService.</returns>
        public static IHealthRecordService CreateHealthRecordService(PlatformType type)
        {
            IHealthRecordService result;
            // Builds a new platform on every call with no configuration, so each service comes
            // from its own platform instance.
            result = CreatePlatform(type).HealthRecordService;
            return result;
        }

        /// <summary>
        /// Factory method for creating HealthCardService.
        /// </summary>
        /// <param name="type">The client platform implementation.</param>
        /// <returns>An instance of IHealthCardService.</returns>
        public static IHealthCardService CreateHealthCardService(PlatformType type)
        {
            IHealthCardService result;
            result = CreatePlatform(type).HealthCardService;
            return result;
        }

        /// <summary>
        /// Factory method for creating MedicalExchangeService.
        /// </summary>
        /// <param name="type">The client platform implementation.</param>
        /// <returns>An instance of IMedicalExchangeService.</returns>
        public static IMedicalExchangeService CreateMedicalExchangeService(PlatformType type)
        {
            IMedicalExchangeService result;
            result = CreatePlatform(type).MedicalExchangeService;
            return result;
        }

        /// <summary>
        /// Factory method for creating RegistrationService.
        /// </summary>
        /// <param name="type">The client platform implementation.</param>
        /// <returns>An instance of IRegistrationService.</returns>
        public static IRegistrationService CreateRegistrationService(PlatformType type)
        {
            IRegistrationService result;
            result = CreatePlatform(type).RegistrationService;
            return result;
        } 
        #endregion

        #region Constructor

        /// <summary>
        /// Private so the factory is used only through its static methods.
        /// </summary>
        private PlatformFactory()
        {
        }

        #endregion
    }
}
