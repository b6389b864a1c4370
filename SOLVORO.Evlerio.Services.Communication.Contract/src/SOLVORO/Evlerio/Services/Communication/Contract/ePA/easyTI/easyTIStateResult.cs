/*
 * Result of an easyTI state query: one data entry per patient with insurant id, record host,
 * entitlements and consent decisions, plus an error message and an SMC-B state. ValidTo looks for
 * the latest entitlement validity date that matches a membership id and a telematik id. When none
 * matches, it falls back to the latest date of any entitlement.
 */
using System.Linq;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using Dorrezo.Common.Diagnostics;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIStateResult
    {
        public string ErrorMessage
        {
            get; set;
        }

        public data[] Data
        {
            get; set;
        }

        public bool HasData 
        {
            get {
                return (Data != null && Data.Length > 0);
            }
        }

        /// <summary>
        /// Looks only at the first data entry, so entitlements held only by later entries do not
        /// count.
        /// </summary>
        public bool HasEntitlement
        {
            get
            {
                return Data != null && Data.Length > 0 && Data[0].epaEntitlementList != null && Data[0].epaEntitlementList.Length > 0;
            }
        }

        /// <summary>
        /// No vallidToDate: Returns MinDateTime
        /// </summary>
        /// <returns></returns>
        public DateTime ValidTo(string memberShipId, string telematikId, bool debugOutput)
        {
            DateTime retVal = DateTime.MinValue;
            DateTime currentvalidToDate = DateTime.MinValue;

            // The whole search is skipped, and MinValue returned, unless the first entry has at
            // least one entitlement, even if later entries have some.
            if (Data != null && Data.Length > 0 && Data[0].epaEntitlementList != null && Data[0].epaEntitlementList.Length > 0)
            {                
                // An empty memberShipId matches every entry; otherwise entry.insurantId must equal
                // it exactly, including case.
                foreach (var entry in Data)
                {
                    // An entry without an insurant id does not match a given membership id.
                    if( (string.IsNullOrEmpty(memberShipId) || memberShipId.Equals(entry.insurantId)) && entry.epaEntitlementList != null )
                    {
                        foreach (var etl in entry.epaEntitlementList)
                        {
                            if(debugOutput)
                                Log.Info("easyTIStateResult: ValidTo: memberShipId=" + memberShipId + ", telematikId=" + telematikId + ", etl.telematikId=" + etl.telematikId + ", etl.validToDate=" + etl.validToDate);

                            // Strips the test-card prefix so that card ids with and without it
                            // compare equal; etl.telematikId must not be null here.
                            string etl_telematikID = etl.telematikId.Replace("1-SMC-B-Testkarte--", "");

                            // This is a substring test, not equality. A given telematikId of
                            // ABC123 matches an entitlement id of 123, and an entitlement id left
                            // empty after stripping matches any telematikId.
                            if (string.IsNullOrEmpty(telematikId) || telematikId.Contains(etl_telematikID))
                            {
                                DateTime tempValidToTime = DateTime.MinValue;
                                
                                // DateTime.TryParse uses the current culture, and an unreadable
                                // date is ignored. The loop breaks either way, so later
                                // entitlements of the same entry are never tried.
                                if (DateTime.TryParse(etl.validToDate, out tempValidToTime))
                                    if (tempValidToTime > currentvalidToDate)
                                        currentvalidToDate = tempValidToTime;
                                break;
                            }
                        }     
                    }
                }                
                retVal = currentvalidToDate;

                // The fallback ignores membership and telematik ids and returns the latest
                // readable date among all entitlements of all entries. For example, entries
                // holding dates d1 and d2, with d2 later, yield d2.
                if (retVal.Equals(DateTime.MinValue))
                {
                    foreach (var entry in Data)
                    {
                        if (entry.epaEntitlementList == null)
                            continue;

                        foreach (Epaentitlementlist etl in entry.epaEntitlementList)
                        {
                            DateTime tempValidToTime = DateTime.MinValue;

                            if (DateTime.TryParse(etl.validToDate, out tempValidToTime))
                                if (tempValidToTime > currentvalidToDate)
                                    currentvalidToDate = tempValidToTime;
                        }
                    }
                    retVal = currentvalidToDate;
                }
            }

            return retVal;
        }

        public SMCBState SMCBState { get; set; }
    }

    /// <summary>
    /// One patient's state. Either list may be null; ValidTo skips later entries whose entitlement
    /// list is null.
    /// </summary>
    public class data
    {
        public string patientUuid
        {
            get; set;
        }
        public string insurantId
        {
            get; set;
        }
        public string epaHost
        {
            get; set;
        }
        public Epaentitlementlist[] epaEntitlementList
        {
            get; set;
        }
        public Epaconsentdecisionlist[] epaConsentDecisionList
        {
            get; set;
        }
    }

    public class Epaentitlementlist
    {
        public string easytiUuid
        {
            get; set;
        }
        public string telematikId
        {
            get; set;
        }
        /// <summary>
        /// Kept as text and parsed only in ValidTo, so an unusual format does not make
        /// deserialization fail.
        /// </summary>
        public string validToDate
        {
            get; set;
        }
    }

    public class Epaconsentdecisionlist
    {
        public string decision
        {
            get; set;
        }
        public string easytiUuid
        {
            get; set;
        }
        public string functionId
        {
            get; set;
        }
        /// <summary>
        /// Non-nullable DateTime, so a missing value leaves default(DateTime), which equals
        /// DateTime.MinValue.
        /// </summary>
        public DateTime lastRequested
        {
            get; set;
        }
    }


}
