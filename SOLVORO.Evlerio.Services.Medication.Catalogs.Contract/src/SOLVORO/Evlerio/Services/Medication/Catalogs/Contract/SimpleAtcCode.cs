/*
 * Holds a simple ATC entry made of a code, a name and a level. XML serialization stores it under
 * short element names. It can be copied with Clone or turned into an ATCCode with ConvertTo.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{

    #region Definition der Serialisierbare Klasse(n)

    /// <summary>
    /// XmlSerializer reads and writes the short names SATC and P1 to P3, so renaming these
    /// attributes breaks stored data.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "SATC")]
    [DebuggerDisplay("SimpleAtcCode-> Code: {Code}, Name: {Name}, Level: {Level}")]
    public class SimpleAtcCode
    {
        [XmlElement("P1")]
        public string Code { get; set; }
        [XmlElement("P2")]
        public string Name { get; set; }
        [XmlElement("P3")]
        public Int32 Level { get; set; }

        public SimpleAtcCode()
        {
        }

        public SimpleAtcCode(string code, string name)
            : this()
        {
            Code = code;
            Name = name;
        }

        public SimpleAtcCode(string code, string name, int level)
            : this(code, name)
        {
            Level = level;
        }

        /// <summary>
        /// Builds a new instance from the three values, because all three members are strings or
        /// integers.
        /// </summary>
        public SimpleAtcCode Clone()
        {
            return new SimpleAtcCode(Code,
                                     Name,
                                     Level);
        }

        public ATCCode ConvertTo()
        {
            return new ATCCode(Code, Name, Level);
        }
    }

    #endregion
}
