using Dorrezo.Common;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Collections.Generic;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend;

namespace SOLVORO.Evlerio.Services.Communication.Contract.Telematik
{
    #region Schema2Class für ComfortSignature.xml

    /// <summary>
    /// Signature-session status. The validity fields hold XML duration strings such as "PT8H".
    /// </summary>
    public class ComfortSignatureStatus
    {
        public bool IsComfortSignatureEnabled { get; set; }
        public bool HasHBASession { get; set; }

        public int MaxSignatureCount { get; set; }
        public string MaxValidity { get; set; }
        /// <summary>
        /// Returns TimeSpan.MinValue both when the value is empty and when it does not parse, so
        /// callers must test for MinValue rather than for zero. Example: "PT8H" gives 8 hours.
        /// </summary>
        public TimeSpan MaxValidityTimeSpan
        {
            get
            {
                if (string.IsNullOrEmpty(MaxValidity))
                    return TimeSpan.MinValue;
                else
                {
                    try
                    {
                        return System.Xml.XmlConvert.ToTimeSpan(MaxValidity);
                    }
                    catch
                    {
                        return TimeSpan.MinValue;
                    }
                }
            }
        }
        public int RemainingCount { get; set; }
        public string RemainingValidity { get; set; }
        /// <summary>
        /// Follows the same rules as MaxValidityTimeSpan, with MinValue standing for absent or
        /// invalid.
        /// </summary>
        public TimeSpan RemainingValidityTimeSpan
        {
            get
            {
                if (string.IsNullOrEmpty(RemainingValidity))
                    return TimeSpan.MinValue;
                else
                {
                    try
                    {
                        return System.Xml.XmlConvert.ToTimeSpan(RemainingValidity);
                    }
                    catch
                    {
                        return TimeSpan.MinValue;
                    }
                }
            }
        }
    }
    #endregion

    #region Schema2Class für AS/Consents

    public class EPALocationAndConsentFlags
    {
        public AktenSystem AktenSystemFlag { get; set; }
        public string ASEndpoint { get; set; }
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<ConsentDecisionsResponseType> ConsentFlags { get; set; }
    }

    #endregion

    #region ERP-Response

    /// <summary>
    /// Result of creating an e-prescription task. All fields are kept as strings exactly as
    /// received.
    /// </summary>
    public class ERP_TaskResponse
    {
        /// <summary>
        /// Statuscode der ERP-Response
        /// </summary>
        public string ResponseStatusCode { get; set; }
        /// <summary>
        /// Auf der Rückantwort steht der vom Dienst erzeugte 256 Bit mächtige zufällige Zugriffscode.Dieser dient ab diesem 
        /// Zeitpunkt (auch Clearingprozess) als weiteres Geheimnis und für die spätere Freischaltung. Der Wert berechnet sich wie folgt: 
        /// Zugriffscode('r') = HMAC-SHA256(Purpose Key('r'), fd || r || 0)
        /// </summary>
        public string TaskAccessCode { get; set; }
        /// <summary>
        /// Die beim Anlegen übermittelte eindeutige Verordnungsidentifikationsnummer
        /// </summary>
        public string PrescriptionId { get; set; }
        /// <summary>
        /// Pseudonym des Nutzers
        /// </summary>
        public string UserPseudonym { get; set; }
        /// <summary>
        /// Identifikationsnummer des ANlegens
        /// </summary>
        public string TaskId { get; set; }
        /// <summary>
        /// Identifikationsnummer der jeweiligen KV
        /// </summary>
        public string TaskKV_ID { get; set; }
    }

    #endregion

    /// <summary>
    /// Point coordinates held as BouncyCastle big integers.
    /// </summary>
    public class KeyCoords
    {
        public Org.BouncyCastle.Math.BigInteger X { get; set; }
        public Org.BouncyCastle.Math.BigInteger Y { get; set; }
    }
}
