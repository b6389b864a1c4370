/*
 * Serializable gender rule holding a gender string and whether it is included or excluded.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("RuleGender -> ValidFrom: {ValidFrom}, ErrorId: {Error.Id}, Gender: {Gender}, Include: {Include}")]
    public class RuleGender : BaseRule
    {
        [XmlIgnore]
        public override string OriginalName
        {
            get { return "geschlecht"; }
        }

        public string Gender { get; set; }

        /// <summary>
        /// True means the gender is included, false means it is excluded.
        /// </summary>
        public bool Include { get; set; }


        public RuleGender() { }
    }
}
