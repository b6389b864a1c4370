using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents a Diagnosis.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "Diagnosis", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("Diagnosis -> Code: {Code}, Name: {Name}, IsGeneric: {IsGeneric}, LifeYearsMax: {LifeYearsMax}")]
    public class Diagnosis
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public String Code { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public String Name { get; set; }
        /// <summary>
        /// Gets or sets if the diagnose is generic.
        /// </summary>
        /// <value><c>true</c> if this instance is generic; otherwise, <c>false</c>.</value>
        public Boolean IsGeneric { get; set; }
        /// <summary>
        /// Gets or sets the maximum life year.
        /// </summary>
        /// <value>The life years maximum.</value>
        public Int32 LifeYearsMax { get; set; }
    }
}
