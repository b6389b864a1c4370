/*
 * Wraps the SDK user manager for one logged-in platform user. The constructor logs in with the
 * credential's id and password. FindAccessibleUsers maps a query to SDK criteria and turns each
 * SDK user it gets back into a Person. Any failure is rethrown as SdkException, except one
 * platform error that gives SdkRepeatException.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using CyriVik;

using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    public class UserManager : IUserManager
    {
        private Platform _Platform;
        private CyriVik.UserManager _UserManager;

        public UserManager(Platform Platform, ICredential Credential)
        {
            Guard.ArgumentNotNull(Platform, "Platform must not be null");
            Guard.ArgumentNotNull(Credential, "Credential must not be null");
            try
            {
                _Platform = Platform;
                // Only PlatformUser credentials are handled. Any other type throws
                // NotSupportedException, which the catch below turns into an SdkException.
                if (Credential is Dorrezo.Communication.PlatformUser)
                {
                    Dorrezo.Communication.PlatformUser pu = (Dorrezo.Communication.PlatformUser)Credential;
                    _UserManager = _Platform.GetUserManager(dorrezoLoginType.dorrezoLoginType_User_Pwd, pu.Id, pu.Password);
                }
                else
                {
                    throw new NotSupportedException("not implemeted yet");
                }
            }
            catch (Exception ex)
            {
                // The message is "UserManager could not be created" followed straight by the inner
                // message with no separator, and only the text of the original exception is
                // carried.
                throw new SdkException("UserManager could not be created" + ex.Message);
            }
        }

        public Dorrezo.Communication.Data.Person[] FindAccessibleUsers(Dorrezo.Communication.Data.HealthRecordQuery Query)
        {
            List<Dorrezo.Communication.Data.Person> result = new List<Dorrezo.Communication.Data.Person>();
            try
            {
                // The query is translated to SDK Criteria before the call, so mapping errors are
                // also caught below and reported as SdkException.
                Criteria teleSdkQuery = ObjectMapping.MapObjectCriteria(Query);
                foreach (CyriVik.IUser user in _UserManager.FindAccessibleUsers(teleSdkQuery))
                {
                    Dorrezo.Communication.Data.Person forward = new Dorrezo.Communication.Data.Person();
                    forward.Surname = user.Person.FamName;
                    forward.Firstname = user.Person.GivName;
                    // Code "1" gives Male and "2" gives Female. Any other value, or one that is
                    // not a string (the as cast yields null), leaves Gender at its default.
                    switch (user.Gender.Value as string)
                    {
                        case "1":
                            forward.Gender = Dorrezo.Communication.Data.Gender.Male;
                            break;
                        case "2":
                            forward.Gender = Dorrezo.Communication.Data.Gender.Female;
                            break;
                    }
                    result.Add(forward);
                }
            }
            catch (Exception ex)
            {
                // LastError is read after the failure. Only the error flag together with code 422
                // and unique code 1144 raises SdkRepeatException; every other case throws
                // SdkException with just the message.
                SDKErrorObject err = _Platform.LastError;
                if (err.Error && err.ErrorCode == 422 && err.UniqueCode == 1144)
                {
                    Log.Error("HealthRecordManager.Save: XML-Response Error");
                    throw new SdkRepeatException(ex.Message);
                }
                else
                {
                    throw new SdkException(ex.Message);
                }
            }
            return result.ToArray();
        }
    }
}
