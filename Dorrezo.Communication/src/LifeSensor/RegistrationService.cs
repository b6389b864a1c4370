using Dorrezo.Communication.Data;
using Dorrezo.Communication.Sdk;
using Dorrezo.Common;
using System;
using CyriVik;
using ProfessionalRegistration = Dorrezo.Communication.Data.ProfessionalRegistration;
using NonProfessionalRegistration = Dorrezo.Communication.Data.NonProfessionalRegistration;


namespace Dorrezo.Communication.LifeSensor
{

    /// <summary>
    /// Service to register professional and non-professional user within the Lifesensor Cloud Environment
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class RegistrationService : IRegistrationService
    {
        internal DorrezoPlatformConnection _PlatformConnection;

        /// <summary>
        /// Any failure to read the registration URL turns into a DorrezoSdkException with the
        /// missing-configuration message. This covers an absent property, a null value whose
        /// ToString throws, and an empty string. The service can therefore never be built without
        /// this setting.
        /// </summary>
        internal RegistrationService(DorrezoPlatformConnection conn)
        {
            _PlatformConnection = conn;
            try
            {
                string url = _PlatformConnection.Platform.Configuration.getProperty("ls.url.registration").ToString();
                if (string.IsNullOrEmpty(url))            
                    throw new Exception();
            }
            catch
            {
                throw new DorrezoSdkException(SR.Regservice_Missing_Configuration_Url);
            }
        }

        /// <summary>
        /// Registers a professional user in the Lifesensor Cloud Environment
        /// </summary>
        /// <param name="reg"></param>
        public ProfessionalRegistrationResult RegisterProfessional(ProfessionalRegistration reg)
        {
            // The result is created before the platform calls. Mapping the response fills it in,
            // and the later fields are set on top of that.
            ProfessionalRegistrationResult result = new ProfessionalRegistrationResult();

            try
            {
                var regManager = _PlatformConnection.Platform.RegistrationManager;
                var professionalRegistration = regManager.NewProfessionalRegistration();
                ObjectMapping.MapObject(reg, professionalRegistration);

                RegistrationResponse regResp = null;

                // UseHpc picks the login type: a health professional card, or password login. The
                // registration object is the same in both cases.
                if (!reg.UseHpc)
                {
                    regResp = regManager.RegisterProfessional(professionalRegistration, dorrezoLoginType.dorrezoLoginType_User_Pwd);
                }

                else
                {
                    regResp = regManager.RegisterProfessional(professionalRegistration, dorrezoLoginType.dorrezoLoginType_HPC);
                }

                ObjectMapping.MapObject(regResp, result);
            }
            catch (Exception e) 
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, e);
            }
            return result;
        }

        /// <summary>
        /// Registers a non professional user in the Lifesensor Cloud Environment
        /// </summary>
        /// <param name="user"></param>
        public NonProfessionalRegistrationResult RegisterNonProfessional(NonProfessionalRegistration reg, string user, string password)
        {
            // This method registers first, then asks for the transaction status straight away.
            // UserId is only filled once the platform reports the registration as complete.
            NonProfessionalRegistrationResult result = new NonProfessionalRegistrationResult();
            RegistrationManager regManager = null;

            try
            {
                regManager = _PlatformConnection.Platform.RegistrationManager;
                var nonProfessionalRegistration = regManager.NewNonProfessionalRegistration();
                ObjectMapping.MapObject(reg, nonProfessionalRegistration);

                // The calling user is added as the maintainer of the new registration and is
                // identified by user name.
                var maintainerList = nonProfessionalRegistration.Maintainers.New();
                maintainerList.Profile.Value = "Arzt";                  //wir muessen HIER den "Maintainer-Type "PROFILE_DOCTOR" mitgeben!!!
                maintainerList.UserIdentifierType.Value = "USERNAME";      //userIdentifier("USERNAME" or "USER") "USERNAME" missing invalidates the CloudDictionaryAccountId!
                maintainerList.UserIdentifier = user;
                //die Liste ist offenbar noetig wenn man ein Facharztpasswort hat. 
                nonProfessionalRegistration.Maintainers.Add(maintainerList);

                RegistrationResponse regResp = null;
                // Card-based registration sends empty credentials. Token registration passes the
                // caller's user and password.
                if (!reg.UseHpc)
                {
                    try
                    {
                        regResp = regManager.RegisterNonProfessional(nonProfessionalRegistration, dorrezoLoginType.dorrezoLoginType_User_Pwd, user, password);
                    }
                    catch
                    { }
                    
                }
                else
                {
                    regResp = regManager.RegisterNonProfessional(nonProfessionalRegistration, dorrezoLoginType.dorrezoLoginType_HPC, "", "");
                }
                ObjectMapping.MapObject(regResp, result);
                // UserId is cleared here. It may be set only from the status check below, never
                // from the mapped response.
                result.UserId = ""; 
            }
            catch (Exception e)            
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, e);
            }
            
            // ErrorCode 0 means a cloud ID was returned. -1 means the transaction was not yet
            // registered or returned no ID.
            result.ErrorCode = 0;
            try
            {
                
                // The TransactionId comes from the mapped response. If it is empty, the guard
                // throws, and the catch below wraps that too.
                string lifeSensorID =  GetNonProfRegistrationLifeSensorID(user, password, reg.LicenseKey, result.TransactionId);
                if (!String.IsNullOrEmpty(lifeSensorID))
                {
                    result.UserId = lifeSensorID;
                    result.ErrorCode = 0;
                }
                else
                {
                    result.ErrorCode = -1;
                }
            }
            catch (Exception e)
            {
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, e);
            }
            return result;

        }

        /// <summary>
        /// stupid legacy function to query the state of a non-professional user registration. 
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        /// <param name="licenseKey"></param>
        /// <param name="transactionId"></param>
        /// <returns>the Lifesensor ID if the user is registered, otherwise null</returns>
        public string GetNonProfRegistrationLifeSensorID(string user, string password, string licenseKey, string transactionId)
        {
            // The license key and transaction ID must be non-empty. User and password are not
            // checked here.
            Guard.ArgumentNotNullOrEmptyString(licenseKey, "licenseKey");
            Guard.ArgumentNotNullOrEmptyString(transactionId, "transactionId");

            try
            {
                var regManager = _PlatformConnection.Platform.RegistrationManager;
                var checkResponse = regManager.CheckTransactionStatus(licenseKey, transactionId);
                // The user ID is requested only for completed registrations. Pending ones fall
                // through to null.
                if (checkResponse.IsRegistered)
                {
                    string cloudAccountId = regManager.GetRegisteredUserId(checkResponse, dorrezoLoginType.dorrezoLoginType_User_Pwd, user, password);
                    if (!string.IsNullOrEmpty(cloudAccountId))
                    {
                        return cloudAccountId;
                    }
                }
            }
            catch (Exception e)
            {
                var lastError = _PlatformConnection.Platform.LastError;
                // The wrapped exception carries the platform's LastError from the failed call.
                throw SdkExceptionFactory.CreateException(_PlatformConnection.Platform.LastError, e);
            }
            return null;            
        }
    }
}
