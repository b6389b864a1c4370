/*
 * Abstract base for message-specific request data, from which every subtype inherits CostCenterId
 * and BSNR.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// XmlSerializer recognises a derived type behind this base only if it is listed in an
    /// XmlInclude here, so each new subclass needs its own entry.
    /// </summary>
    [SuppressMessage("ReSharper", "StringLiteralTypo")]
    [XmlInclude(typeof(eAbrechnungSpecificRequestParameters))]
    [XmlInclude(typeof(eArztbriefSpecificRequestParameters))]
    [XmlInclude(typeof(eAUSpecificRequestParameters))]
    [XmlInclude(typeof(eErsatzbescheinigungSpecificRequestParameters))]
    [XmlInclude(typeof(ZALVINIASpecificRequestParameters))]
    [System.Serializable()]
    public abstract class MessageSpecificRequestParameters
    {
        /// <summary>
        /// Gets or sets the cost center id.
        /// </summary>
        /// <value>The cost center id.</value>
        public long CostCenterId { get; set; }

        public string BSNR { get; set; }
    }
}
