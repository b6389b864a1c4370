/*
 * Provides static helpers for the KIM and KV-Connect server code. They build the sender-system
 * header value, decide whether a request goes through KIM, and turn an accounting id into an
 * ".xkm" file name.
 */
using System;
using System.Collections.Generic;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Common.Util;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    internal class KIM_KVC_CommonUtils
    {
        internal static string GetXKVCOrXKIMSenderSystemValue()
        {
            string InternalVersion = InternalVersionUtility.GetInternalVersion();
            // The result is a fixed prefix, a semicolon, and then whatever version string
            // InternalVersionUtility returns.
            return "Praxis4More;" + InternalVersion;
        }

        internal static bool IsKIM(KIM_KVC_CommonMsgRequest msgRequest)
        {
            if (msgRequest == null)
            {
                throw new ArgumentNullException(nameof(msgRequest));
            }

            // The preference flag is checked first, so a request with PreferKIMIfAvailable false
            // is never treated as KIM, whatever its service type.
            if (msgRequest.PreferKIMIfAvailable == false)
            {
                return false;
            }

            // Only the service types in this list count as KIM. Every other
            // MedicalMessageServiceType value yields false.
            var kimMessageServiceTypes =
                new List<MedicalMessageServiceType>()
                {
                    MedicalMessageServiceType.KIM_TA1,
                    MedicalMessageServiceType.KIM_QTA1,

                    MedicalMessageServiceType.KIM_TA2,
                    MedicalMessageServiceType.KIM_QTA2,

                    MedicalMessageServiceType.KIM_TA3,
                    MedicalMessageServiceType.KIM_QTA3,

                    MedicalMessageServiceType.KIM_TA4,
                    MedicalMessageServiceType.KIM_QTA4,
                    
                    MedicalMessageServiceType.KIM_TA6,

                    MedicalMessageServiceType.KIM_TA8,
                    MedicalMessageServiceType.KIM_QTA8,
                    
                };
            return kimMessageServiceTypes.Contains(msgRequest.MessageServiceType);
        }

        internal static string GetXkmFileName(string accountingId)
        {
            // For example, "X|ABC (1)" becomes "ABC (1)", then "ABC ", then "ABC", and the method
            // returns "ABC.con.xkm". An id without '|' throws IndexOutOfRangeException, and a null
            // id throws NullReferenceException.
            var fileName = accountingId.Split('|')[1].Split('(')[0].Trim();
            fileName += ".con.xkm";

            return fileName;
        }
    }
}
