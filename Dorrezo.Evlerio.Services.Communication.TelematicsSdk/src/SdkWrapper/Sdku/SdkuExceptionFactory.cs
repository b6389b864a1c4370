using System;
using System.Security;
using CyriVik;
using Dorrezo.Communication;
using Dorrezo.Communication.LifeSensor;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// This class implements exception factory for SDKU
    /// </summary>
    internal class SdkuExceptionFactory
    {
        /// <summary>
        /// Private constructor, since this is used in the http-connection layer of the backend.
        /// </summary>
        private SdkuExceptionFactory()
            : base()
        {
        }

        /// <summary>
        /// All fields are copied out of the COM object so the detail no longer depends on it.
        /// </summary>
        private static SdkuErrorDetail CreateSdkErrorDetail(SDKErrorObject sdk_error)
        {
            SdkuErrorDetail errDetil = new SdkuErrorDetail
            {
                Component = sdk_error.Component,
                ComponentVersion = sdk_error.ComponentVersion,
                CustomErrorString = sdk_error.CustomErrorString,
                Details = sdk_error.Details,
                Error = sdk_error.Error,
                ErrorCode = sdk_error.ErrorCode,
                ErrorCodeDescription = sdk_error.ErrorCodeDescription,
                ErrorString = sdk_error.ErrorString,
                Originator = sdk_error.Originator,
                Severity = (int)sdk_error.Severity,
                System = sdk_error.System,
                UniqueCode = sdk_error.UniqueCode
            };
            return errDetil;
        }

        /// <summary>
        /// This method return a SDK exception which
        /// contains a SDKKode and an BaseException
        /// </summary>
        /// <param name="inner_exception">The inner exception. Can be null</param>
        /// <param name="sdk_error">The lastError from the CyriVik.Platform object. Can be null</param>
        /// <returns>
        /// if both 'sdk_error' and 'inner_exception' is null
        ///     a PlatformException will be returned.
        /// if 'sdk_error' is not null and sdk_error.System == "CON"
        ///     a SdkuConnectorException  accociated with the sdk_error.Details, sdk_error.ErrorString, sdk_error.CustomErrorString
        /// if 'sdk_error' is not null and sdk_error.System == "REG"
        ///     a SdkuException  accociated with the sdk_error.Details, sdk_error.ErrorString, sdk_error.CustomErrorString
        /// else 
        ///     a PlatformException  accociated with the parameter inner_exception.
        /// </returns>
        internal static Exception CreateException(SDKErrorObject sdk_error, Exception inner_exception)
        {
            // The factory always returns an exception and never throws, because any failure while
            // building one becomes a PlatformException.
            var myException = default(Exception);

            try
            {
                SdkuErrorDetail sdk_errorDetail = null;
                if (sdk_error != null)
                {
                    sdk_errorDetail = SdkuExceptionFactory.CreateSdkErrorDetail(sdk_error);
                }

                string exceptionDetailsMessage = null;

                if (sdk_error != null)
                {
                    // When an SDK error exists its details make up the message; otherwise the
                    // inner exception's text is used, and failing that a fixed message.
                    exceptionDetailsMessage = string.Format(SR.Format_CreateException_Pattern, sdk_error.Details, sdk_error.ErrorString, sdk_error.CustomErrorString);
                }
                else if (inner_exception != null)
                {
                    exceptionDetailsMessage = string.Format(SR.Format_CreateException_InnerException, inner_exception.ToString());
                }
                else
                {
                    exceptionDetailsMessage = SR.Format_CreateException_NoSdkError;
                }

                if (sdk_error == null)
                {
                    myException = new PlatformException(exceptionDetailsMessage, inner_exception);
                }
                else if (sdk_error.System.Equals("CON"))
                {
                    myException = new SdkuConnectorException(exceptionDetailsMessage, inner_exception, sdk_errorDetail);
                }
                else if (sdk_error.System.Equals("GCON"))
                {
                    myException = new SdkuConnectorException(exceptionDetailsMessage, inner_exception, sdk_errorDetail);
                }
                else if (sdk_error.System.Equals("REG"))
                {
                    myException = new SdkuException(exceptionDetailsMessage, inner_exception, sdk_errorDetail);
                }
                else if (sdk_error.System.Equals("WIN"))
                {
                    myException = new PlatformException(exceptionDetailsMessage, inner_exception);
                }
                else if (sdk_error.System.Equals("PHR") == true)
                {
                    // PHR error 706 with unique code 1124 is raised as SecurityException wrapping
                    // a LifeSensorException, so callers can catch it as an access error.
                    if ((sdk_error.ErrorCode == 706) && (sdk_error.UniqueCode == 1124))
                    {
                        myException = new SecurityException(exceptionDetailsMessage,
                            new LifeSensorException(exceptionDetailsMessage, inner_exception, sdk_errorDetail));
                    }
                    else
                    {
                        myException = new LifeSensorException(exceptionDetailsMessage, inner_exception, sdk_errorDetail);
                    }
                }
                else if (sdk_error.System.Equals("SDK") == true)
                {
                    // SDK unique code 1143 that names an access-control exception is treated the
                    // same way as the PHR security case. A null CustomErrorString throws here and
                    // ends up as the generic PlatformException.
                    if ((sdk_error.UniqueCode == 1143) && (sdk_error.CustomErrorString.Contains("java.security.AccessControlException")))
                    {
                        // ErrorCode = 0, UniqueCode = 1143, System = "SDK", CustomErrorString = "Note that access control mode will raise "java.security.AccessControlException" on security policy errors.  Note that the attempt to access secure object may have done partial work before this exception was raised.   
                        // [Set BackwardsCompatibility.ThrowLifeSensorExceptionOnSecurityError to True for LifeSensor 6 exception policy backwards compatibility ]At access CyriVik.JComDorrezoPlatform.HealthRecordManager_LoadLatest(...)"
                        // Same as LifeSensor exception if found in HealthRecordManager_Save.
                        // Throw the same type of exceptions as in LifeSensorException
                        myException = new SecurityException(exceptionDetailsMessage,
                            new LifeSensorException(exceptionDetailsMessage, inner_exception, sdk_errorDetail));
                    }
                    else
                    {
                        myException = new SdkuException(exceptionDetailsMessage, inner_exception, sdk_errorDetail);
                    }
                }
                else
                {
                    myException = new PlatformException(exceptionDetailsMessage, inner_exception);
                }
            }
            catch (Exception ex)
            {
                // A failure in the factory itself is reported as an unknown error wrapping that
                // failure, not the original one.
                myException = new PlatformException(SR.Exception_SdkException_UnknownException, ex);
            }

            return myException;
        }
    }
}
