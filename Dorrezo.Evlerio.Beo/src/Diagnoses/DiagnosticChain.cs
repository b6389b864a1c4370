using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// A named chain of diagnoses belonging to a user.
    /// </summary>
    public class DiagnosticChain
    {
        #region Fields

        /// <summary>
        /// Type = long
        /// 
        /// Customer related chain identifier.</summary>
        private long _DiagnosticChainId;

        /// <summary>
        /// Type = string
        ///  
        /// Chain text .</summary>
        private string _Name;
        
        /// <summary>
        /// Type = long
        /// 
        /// The identifier of the user.</summary>
        private long _UserId;

        /// <summary>
        /// Type = List of Diagnosis
        /// 
        /// the diagnosis</summary>
        private List<Diagnosis> _Diagnoses;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        public DiagnosticChain()
        {
        }

        /// <summary>
        /// The list is stored by reference as passed. A null list stays null.
        /// </summary>
        public DiagnosticChain(long diagnosticChainId, string name, long userId, List<Diagnosis> diagnoses)
        {
            _DiagnosticChainId = diagnosticChainId;
            _Name = name;
            _UserId = userId;
            _Diagnoses = diagnoses;
        }
        #endregion


        #region Properties

        /// <summary>
        /// Sets or returns the chain related chain identifier
        /// </summary>
        public long DiagnosticChainId
        {
            get { return _DiagnosticChainId; }
            set { _DiagnosticChainId = value; }
        }

        /// <summary>
        /// Sets or returns the chain text
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Sets or returns the identifier of the user
        /// </summary>
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Sets or returns the diagnosis
        /// </summary>
        public List<Diagnosis> Diagnoses
        {
            get { return _Diagnoses; }
            set { _Diagnoses = value; }
        }
    }
    #endregion
}
