using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents the features of morbi rsa masterdata.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("MorbiRSAGroupContainer -> Groups: {Groups.Count}")]
    public class MorbiRSAGroupContainer
    {
        #region public properties

        /// <summary>
        /// Gets the morbiRSAGroups property.
        /// </summary>
        public List<MorbiRSAGroup> Groups { get; set; }

        /// <summary>
        /// Gets the count of morbiRSAGroups.
        /// </summary>
        [XmlIgnore]
        public long Count { get { return this.Groups.Count; } }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the MorbiRSAGroupContainer class.
        /// </summary>
        public MorbiRSAGroupContainer()
        {
            this.Groups = new List<MorbiRSAGroup>();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Determines whether items are existing.
        /// </summary>
        /// <param name="type">The morbiRSAGroupType for the query.</param>
        /// <param name="code">The code for the query.</param>
        /// <returns>True, if it exists, otherwise it returns false.</returns>
        public bool Exists(MorbiRSAGroupType type, string code)
        {
            // Both group type and code must match. The code match is case-sensitive, and every
            // stored group needs a non-null Code because Equals is called on it.
            return this.Groups.Exists(p => p.GroupType.Equals(type) && p.Code.Equals(code));
        }

        /// <summary>
        /// Finds a morbiRSAGroup by the type and code.
        /// </summary>
        /// <param name="type">The morbiRSAGroupType to find.</param>
        /// <param name="code">The code to find.</param>
        /// <returns>The founded morbiRSAGroup. If it is not existing, the return value is null.</returns>
        public MorbiRSAGroup FindBy(MorbiRSAGroupType type, string code)
        {
            // Returns the first group matching both type and code, or null when none matches.
            return this.Groups.Find(p => p.GroupType.Equals(type) && p.Code.Equals(code));
        }

        /// <summary>
        /// Adds a morbiRSAGroup.
        /// </summary>
        /// <param name="v">The morbiRSAGroup to add.</param>
        public void Add(MorbiRSAGroup v)
        {
            // A group whose type and code already exist is silently dropped, so the first instance
            // added stays and the caller gets no signal.
            if (!this.Groups.Exists(p => p.GroupType.Equals(v.GroupType) && p.Code.Equals(v.Code)))
                this.Groups.Add(v);
        }

        #endregion
    }
}
