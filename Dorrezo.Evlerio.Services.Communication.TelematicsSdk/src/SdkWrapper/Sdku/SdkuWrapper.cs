/*
 * Keeps one platform object and copies workplace and system settings from a TelematicsContainer
 * into that platform's SdkuConfiguration. Reading Platform creates a default platform if none was
 * set, so a platform must be assigned first if a different one is wanted. SetConfigurationOptions
 * reads the platform's configuration, overwrites selected fields, then assigns it back to the
 * platform as its last step.
 */
#region Imports
using System;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Communication.LifeSensor;

#endregion

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class SdkuWrapper : ISdkWrapper
    {
        /// <summary>
        /// Defines the LifeSensor Platform object.
        /// </summary>
        private ISdkPlatform _Platform = null;

        /// <summary>
        /// Gets or sets the LifeSensor Platform object.
        /// </summary>
        /// <value>The LifeSensor Platform object.</value>
        public ISdkPlatform Platform
        {
            get
            {
                // The platform is created only when the property is read and nothing is stored.
                // Later reads return that same instance, and setting null makes the next read
                // create a new one.
                if (_Platform == null)
                {
                    _Platform = new Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper.Sdku.Platform();
                }

                return _Platform;
            }

            set { _Platform = value; }
        }

        /// <summary>
        /// A null TeleCont throws when TeleCont.Workplace is read; the exception is passed on to
        /// the caller.
        /// </summary>
        public void SetConfigurationOptions(TelematicsContainer TeleCont)
        {
            // If Configuration is not an SdkuConfiguration, this is null and the first assignment
            // throws, and the exception is passed on to the caller.
            SdkuConfiguration sdkuConfiguration = this.Platform.Configuration as SdkuConfiguration;

            try
            {
                // Set Workplace specific configurations
                if (TeleCont.Workplace != null)
                {
                    // Protocol, hostname and workplace id are copied even when they are null or
                    // empty. ConnectorType and TrustedViewerUrl are copied only when non-empty, so
                    // otherwise they keep their earlier values.
                    sdkuConfiguration.ConnectorProtocol = TeleCont.Workplace.ConnectorProtocol;
                    sdkuConfiguration.ConnectorHostname = TeleCont.Workplace.ConnectorHostname;
                    sdkuConfiguration.WorkplaceId = TeleCont.Workplace.WorkplaceID;
                    if (!String.IsNullOrEmpty(TeleCont.Workplace.ConnectorType))
                    {
                        sdkuConfiguration.ConnectorType = TeleCont.Workplace.ConnectorType;
                    }

                    if (!String.IsNullOrEmpty(TeleCont.Workplace.TrustedViewerUrl))
                    {
                        // A malformed URL throws a UriFormatException, which stops the remaining
                        // settings and is passed on to the caller.
                        sdkuConfiguration.TrustedViewerUrl = new Uri(TeleCont.Workplace.TrustedViewerUrl);
                    }
                }


                // Set System specific configuration
                if (TeleCont.System != null)
                {
                    sdkuConfiguration.LifeSensorVersion = TeleCont.System.MajorVersion;
                    if (!String.IsNullOrEmpty(TeleCont.System.SystemAppURL))
                    {
                        // Login and registration URLs are set only when SystemAppURL is non-empty;
                        // with an empty app URL a given login URL is ignored.
                        sdkuConfiguration.LifeSensorAppUrl = new Uri(TeleCont.System.SystemAppURL);

                        if (!String.IsNullOrEmpty(TeleCont.System.SystemLoginURL))
                        {
                            sdkuConfiguration.LifeSensorLoginUrl = new Uri(TeleCont.System.SystemLoginURL);
                        }

                        // UseCard picks the registration URL source. With UseCard true and an
                        // empty SystemURLHba, the registration URL is left unchanged and
                        // SystemURLUsername is not used in its place.
                        if (TeleCont.UseCard)
                        {
                            if (!String.IsNullOrEmpty(TeleCont.System.SystemURLHba))
                            {
                                sdkuConfiguration.LifeSensorRegistrationUrl = new Uri(TeleCont.System.SystemURLHba);
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(TeleCont.System.SystemURLUsername))
                            {
                                sdkuConfiguration.LifeSensorRegistrationUrl = new Uri(TeleCont.System.SystemURLUsername);
                            }
                        }
                    }
                }

                // This assignment is reached only when every earlier setting succeeded. A bad URL
                // before it leaves the settings already made on the object but skips this step.
                Platform.Configuration = sdkuConfiguration;
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
