/*
 * Card query response: data lists one easyTIcardResult_data per card and errors lists Error
 * records. A card entry carries handle, type, Iccsn, CtId and slot, insert time, holder details,
 * certificate expiry and telematik id. PIN states come both as a single pinStatus and per PIN
 * type, and the card version is split into COS and object-system version numbers.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIcardResult
    {
        public easyTIcardResult_data[] data   
        {
            get; set;
        }

        public Error[] errors;
    }

    public class easyTIcardResult_data
    {
        public string cardGeneration
        {
            get; set;
        }

        public string cardStatus
        {
            get; set;
        }

        public easyTIpinStatus pinStatus
        {
            get; set;
        }
        /// <summary>
        /// Holds one easyTIpinStatus per named PIN. A PIN missing from the response stays null, so
        /// each member needs a null check.
        /// </summary>
        public easyTIpinStatusByType PinStatusByType
        {
            get; set;
        }

        public string CardHandle
        {
            get; set;
        }

        public string CardType
        {
            get; set;
        }
        public easyTIcardVersion CardVersion
        {
            get; set;
        }
        public string Iccsn
        {
            get; set;
        }
        public string CtId
        {
            get; set;
        }

        /// <summary>
        /// An int, so a missing slot reads as 0 rather than null.
        /// </summary>
        public int SlotId
        {
            get; set;
        }

        /// <summary>
        /// InsertTime and CertificateExpirationDate are non-nullable, so when absent they stay
        /// DateTime.MinValue.
        /// </summary>
        public DateTime InsertTime
        {
            get; set;
        }

        public string CardHolderName
        {
            get; set;
        }

        public DateTime CertificateExpirationDate
        {
            get; set;
        }

        public string TelematikId
        {
            get; set;
        }

        public string GivenName
        {
            get; set;
        }

        public string SurName
        {
            get; set;
        }

        public string Kvnr
        {
            get; set;
        }



    }

    public class easyTIpinStatusByType
    {
        public easyTIpinStatus PIN_CH
        {
            get; set;
        }

        public easyTIpinStatus PIN_QES
        {
            get; set;
        }
        public easyTIpinStatus PIN_SMC
        {
            get; set;
        }
        public easyTIpinStatus PIN_AMTS_REP
        {
            get; set;
        }
        public easyTIpinStatus MRPIN_NFD
        {
            get; set;
        }
        public easyTIpinStatus MRPIN_DPE
        {
            get; set;
        }
        public easyTIpinStatus MRPIN_GDD
        {
            get; set;
        }
        public easyTIpinStatus MRPIN_AMTS
        {
            get; set;
        }
    }

    /// <summary>
    /// Status stays a string, so callers compare its text.
    /// </summary>
    public class easyTIpinStatus
    {
        public string Status
        {
            get; set;
        }
    }

    /// <summary>
    /// Either version is null when the response does not send it.
    /// </summary>
    public class easyTIcardVersion
    {
        public easyTIcersionInfo CosVersion
        {
            get; set;
        }
        public easyTIcersionInfo ObjectSystemVersion
        {
            get; set;
        }
    }    


    /// <summary>
    /// Major, Minor and Revision are ints that default to 0 when missing, so version 0.0.0 may mean
    /// no version was sent.
    /// </summary>
    public class easyTIcersionInfo
    {
        public int Major
        {
            get; set;
        }
        public int Minor
        {
            get; set;
        }
        public int Revision
        {
            get; set;
        }
    }

}
