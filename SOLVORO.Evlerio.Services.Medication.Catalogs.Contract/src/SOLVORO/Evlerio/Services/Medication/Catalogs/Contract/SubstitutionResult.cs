using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{

    /// <summary>
    /// Result of a substitution query: the groups found and the PCN asked for.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("SubstitutionResult-> PCN: {PCN}, HasData: {HasData}, Count: {Data.Count}, Successful: {Successful}, Error: {Error}")]
    public class SubstitutionResult : BaseResult
    {
        #region Public Properties

        /// <summary>
        /// Eigenschaft oder Feld nach Data.
        /// </summary>
        public List<Substitution> Data;

        /// <summary>
        /// Eigenschaft oder Feld nach PCN.
        /// </summary>
        public string PCN { get; set; }

        /// <summary>
        /// Ergibt true, wenn Data anwendbar ist oder HasData sonst false.
        /// </summary>
        [XmlIgnore]
        public bool HasData
        {
            get
            {
                return Data != null && Data.Count > 0;
            }
        }

        #endregion
    
        #region Constractor

        public SubstitutionResult()
        {
            Data = new List<Substitution>();
        }

        #endregion
    }
}
