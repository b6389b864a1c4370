namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Class for error properties.
    /// </summary>
    public class VerifierErrorProperties
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public VerifierErrorProperties()
        {
            
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="code">Code of the error.</param>
        /// <param name="message">Error message.</param>
        /// <param name="type">Type of the error.</param>
        /// <param name="identity">Identity of the related validator.</param>
        /// <param name="canBeAssigned">Indicates whether the error can be assigned.</param>
        public VerifierErrorProperties(string code,
                                       string message,
                                       VerifierErrorType type,
                                       VerifierErrorIdentity identity,
                                       bool canBeAssigned)
        {
            _Code = code;
            _Message = message;
            _Type = type;
            _Identity = identity;
            _CanBeAssigned = canBeAssigned;
        }

        /// <summary>
        /// The setters of the assignment flag, identity and type are private, so these are fixed by
        /// the constructor; Message and Code remain writable.
        /// </summary>
        private bool _CanBeAssigned;
        /// <summary>
        /// Indicates whether the error should be displayed for the consumer when enabled or not. 
        /// </summary>
        public bool CanBeAssigned
        {
            get
            {
                return _CanBeAssigned;
            }
            private set
            {
                _CanBeAssigned = value;
            }
        }        

        private VerifierErrorIdentity _Identity;
        /// <summary>
        /// Identity of the validator on which the error is based.
        /// </summary>
        public VerifierErrorIdentity Identity
        {
            get 
            {
                return _Identity;
            }
            private set
            {
                _Identity = value;
            }
        }

        private VerifierErrorType _Type;
        /// <summary>
        /// Type of the error.
        /// </summary>
        public VerifierErrorType Type
        {
            get 
            {
                return _Type;
            }
            private set
            {
                _Type = value;
            }
        }

        private string _Message;
        /// <summary>
        /// Error message.
        /// Return message is language specific as recieved from the core.
        /// </summary>
        public string Message
        {
            // Holds whatever text is assigned, and may be replaced after construction.
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

        private string _Code;
        /// <summary>
        /// Code of the error.
        /// </summary>
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }
    }
}
