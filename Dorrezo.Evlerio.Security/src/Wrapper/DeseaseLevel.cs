/*
 * Describes a disease severity level, and a container that holds levels unique by Code.
 * DeseaseLevel copies its own fields on top of what the base class copies, and Clone builds a new
 * instance through that copy.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Krankheitsschweregrad zur MorbilitätsRSA
    /// </summary>
    [Serializable]
    [DebuggerDisplay("DeseaseLevel -> Code: {Code}, Name: {Name}, DayDateValidFrom: {DayDateValidFrom}, DayDateValidUntil: {DayDateValidUntil}, ReferenceValidFrom: {ReferenceValidFrom}, ReferenceValidUntil: {ReferenceValidUntil}")]
    public class DeseaseLevel : BaseInformation
    {
        public string Code { get; set; }
        public string Description { get; set; }


        /// <summary>
        /// dl must be a DeseaseLevel, or the casts throw InvalidCastException. The base copy runs
        /// first, then Code and Description are set on the object the base returns.
        /// </summary>
        public override BaseInformation CopyReferenceDataTo(BaseInformation dl)
        {
            dl = base.CopyReferenceDataTo(dl);
            ((DeseaseLevel)dl).Code = Code;
            ((DeseaseLevel)dl).Description = Description;
            return dl;
        }

        /// <summary>
        /// The new object holds exactly what CopyReferenceDataTo copies.
        /// </summary>
        public DeseaseLevel Clone()
        {
            DeseaseLevel o = new DeseaseLevel();
            CopyReferenceDataTo(o);
            return o;
        }

    }

    [Serializable]
    [DebuggerDisplay("DeseaseLevelContainer -> DeseaseLevels: {DeseaseLevels.Count}")]
    public class DeseaseLevelContainer
    {
        public List<DeseaseLevel> DeseaseLevels { get; set; }
        /// <summary>
        /// Derived from the list and excluded from XML, so it is not serialized.
        /// </summary>
        [XmlIgnore]
        public long Count
        {
            get { return DeseaseLevels.Count; }
        }

        public DeseaseLevelContainer()
        {
            DeseaseLevels = new List<DeseaseLevel>();
        }
        /// <summary>
        /// Returns the first level with the code, or null.
        /// </summary>
        public DeseaseLevel FindBy(string code)
        {
            return DeseaseLevels.Find(delegate(DeseaseLevel p) { return p.Code.Equals(code); });
        }
        /// <summary>
        /// A level whose Code is already present is not added, so the first one added wins.
        /// </summary>
        public void Add(DeseaseLevel v)
        {
            if (DeseaseLevels.Find(delegate(DeseaseLevel p) { return p.Code.Equals(v.Code); }) == null)
                DeseaseLevels.Add(v);
        }
    }
}
