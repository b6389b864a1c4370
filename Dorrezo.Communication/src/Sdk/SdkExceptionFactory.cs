/*
 * Turns an error object reported by the CyriVik SDK, together with an optional caught .NET
 * exception, into a single .NET exception whose type depends on the error's System code.
 * CreateException first copies the SDK error into a serializable SdkErrorDetail through
 * CreateSdkErrorDetail. It then builds the message text and picks the exception class, and it
 * returns the result rather than throwing it. A failure while mapping yields a PlatformException
 * instead of escaping.
 */
using System;
using Dorrezo.Communication.Connector;
using Dorrezo.Communication.LifeSensor;
using System.Security;

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Create an .Net Exception Object from SDKErrorObject
    /// </summary>
    internal class SdkExceptionFactory
    {
        /// <summary>
        /// The private constructor prevents instances; every other member is static.
        /// </summary>
        private SdkExceptionFactory()
        {
        }



        /// <summary>
        /// Copies each of the twelve SDK fields one to one into a new SdkErrorDetail; only Severity
        /// needs a conversion, an int cast.
        /// </summary>
        private static SdkErrorDetail CreateSdkErrorDetail(CyriVik.SDKErrorObject sdk_error)
        {
            SdkErrorDetail error_detail = new SdkErrorDetail();
            error_detail.Component = sdk_error.Component;
            error_detail.ComponentVersion = sdk_error.ComponentVersion;
            error_detail.CustomErrorString = sdk_error.CustomErrorString;
            error_detail.Details = sdk_error.Details;
            error_detail.Error = sdk_error.Error;
            error_detail.ErrorCode = sdk_error.ErrorCode;
            error_detail.ErrorCodeDescription = sdk_error.ErrorCodeDescription;
            error_detail.ErrorString = sdk_error.ErrorString;
            error_detail.Originator = sdk_error.Originator;
            error_detail.Severity = (int)sdk_error.Severity;
            error_detail.System = sdk_error.System;
            error_detail.UniqueCode = sdk_error.UniqueCode;
            return error_detail;
        }

        /// <summary>
        /// The message comes from the SDK error fields if there is an error, else from the inner
        /// exception's text, else from a fixed message. The exception type is chosen by System: CON
        /// and GCON give ConnectorException, REG and SDK give DorrezoSdkException, PHR gives
        /// LifeSensorException, and WIN, unknown codes or a null sdk_error give PlatformException.
        /// </summary>
        internal static Exception CreateException(CyriVik.SDKErrorObject sdk_error, Exception inner_exception)
        {
            Exception exception = null;

            try
            {

                SdkErrorDetail error_detail = null;
                if (sdk_error != null)
                {
                    error_detail = SdkExceptionFactory.CreateSdkErrorDetail(sdk_error);
                }

                string exceptionMessage = null;
                if (sdk_error != null)
                {
                    // The pattern receives Details, ErrorString and CustomErrorString in that
                    // order, so inner_exception's text is not in the message even when present.
                    exceptionMessage = string.Format(SR.Format_CreateException_Pattern, sdk_error.Details, sdk_error.ErrorString, sdk_error.CustomErrorString);
                }
                else if (inner_exception != null)
                {
                    exceptionMessage = string.Format(SR.Format_CreateException_InnerException, inner_exception.ToString());
                }
                else
                {
                    //sollte eigentlich nie vorkommen, aber wir müssen noch FÄNGE OFFEN HALTEN
                    exceptionMessage = SR.Format_CreateException_NoSdkError;
                }

                // A null SDK error has no detail object, so only PlatformException fits. The later
                // branches compare System with string.Equals, which is case-sensitive; a null
                // System throws here and ends in the catch below.
                if (sdk_error == null)
                {
                    exception = new PlatformException(exceptionMessage, inner_exception);
                }
                else if (sdk_error.System.Equals("CON"))
                {
                    exception = new ConnectorException(exceptionMessage, inner_exception, error_detail);
                }

                else if (sdk_error.System.Equals("GCON"))
                {
                    exception = new ConnectorException(exceptionMessage, inner_exception, error_detail);
                }
                else if (sdk_error.System.Equals("REG"))
                {
                    exception = new DorrezoSdkException(exceptionMessage, inner_exception, error_detail);
                }
                else if (sdk_error.System.Equals("WIN"))
                {
                    exception = new PlatformException(exceptionMessage, inner_exception);//interire SDK exception
                }
                else if (sdk_error.System.Equals("PHR"))
                {
                    // Mapping 92 -> newer SDKs (20090915)
                    if (sdk_error.ErrorCode == 706 && sdk_error.UniqueCode == 1124)
                    {
                        // Only this ErrorCode and UniqueCode pair becomes a SecurityException. The
                        // LifeSensorException carrying error_detail is its inner exception, which
                        // puts the caller's inner_exception one level deeper.
                        exception = new SecurityException(exceptionMessage, new LifeSensorException(exceptionMessage, inner_exception, error_detail));
                    }
                    else
                    {
                        exception = new LifeSensorException(exceptionMessage, inner_exception, error_detail);
                    }
                }
                else if (sdk_error.System.Equals("SDK"))
                {
                    // Mapping 92 -> newer SDKs (20090915)
                    if (sdk_error.UniqueCode == 1143 && sdk_error.CustomErrorString.Contains("java.security.AccessControlException"))
                    {
                        // UniqueCode is checked first. When it is 1143 and CustomErrorString is
                        // null, Contains throws and the catch returns a PlatformException instead.
                        exception = new SecurityException(exceptionMessage, new LifeSensorException(exceptionMessage, inner_exception, error_detail));
                    }
                    else
                    {
                        exception = new DorrezoSdkException(exceptionMessage, inner_exception, error_detail);
                    }
                }
                else
                {//fängt alle unbekanten Exceptions auf, die ev vorkommen können
                    exception = new PlatformException(exceptionMessage, inner_exception);
                }
            }
            catch(Exception e)
            {
                // This wraps the mapping failure, not the caller's inner_exception, and carries no
                // SdkErrorDetail.
                exception = new PlatformException(SR.Exception_SdkException_UnknownException, e);
            }

            return exception;
        }


    }

}
