/*
 * Abstract base carrying the identifying strings of a contract (name, number, version,
 * description), which derives from the identifying name whether the contract counts as HAP
 * relevant.
 */
using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
    /// Vertrag
	/// </summary>
    [Serializable]
    public abstract class Contract
    {
        #region Variables

        /// <summary>
        /// Backing fields for the string properties below; the properties only read and write them,
        /// with no checks.
        /// </summary>
        private string _IdentifyingName;
        private string _Name;
        private string _Number;
        private string _Version;

        #endregion
        #region Construction
        public Contract()
        {     
        }
        #endregion 

        #region Properties

        /// <summary>
        /// AD_PS_OPTION.DESCRIPTION 
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// AD_PS_OPTION.SERVICE_CODE
        /// </summary>
        public string IdentifyingName
        {
            get { return _IdentifyingName; }
            set { _IdentifyingName = value; }
        }

        /// <summary>
        /// AD_PS_OPTION.NAME
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// AD_PS_OPTION.REFERENCE
        /// </summary>
        public string Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>
        /// Bezeichnung einer Version
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Gibt an ob der Vertrag für HAP relevant ist.
        /// </summary>
        [XmlIgnore()]
        public bool HapRelevant
        {
            // Computed on every read from IdentifyingName and left out of XML output by XmlIgnore.
            // It is false exactly when ContractsToSkip contains the current IdentifyingName, so
            // changing IdentifyingName changes the result.
            get { return !ContractsToSkip.Contains(this.IdentifyingName); }
        }
        #endregion
    }
}
