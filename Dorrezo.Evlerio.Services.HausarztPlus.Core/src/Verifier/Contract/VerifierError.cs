namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Class for an error.
    /// </summary>
    public class VerifierError
    {
        private string _ErrorCode;
        /// <summary>
        /// Code of the error.
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return _ErrorCode;
            }
            set
            {
                _ErrorCode = value;
            }
        }

        /// <summary>
        /// The type defaults to Warning when it is not otherwise set.
        /// </summary>
        private VerifierErrorType _ErrorType = VerifierErrorType.Warning;
        /// <summary>
        /// Type of the error.
        /// </summary>
        public VerifierErrorType ErrorType
        {
            get
            {
                return _ErrorType;
            }
            set
            {
                _ErrorType = value;
            }
        }

        /// <summary>
        /// Several constructors leave ErrorCode null; only the five-argument constructor sets it.
        /// </summary>
        private string _Fieldname;
        /// <summary>
        /// Name of the field the error occured in.
        /// </summary>
        public string Fieldname
        {
            get
            {
                return _Fieldname;
            }
            set
            {
                _Fieldname = value;
            }
        }

        private string _LeistungId;
        /// <summary>
        /// Id of the Leistung the error relates to.
        /// </summary>
        public string LeistungId
        {
            get
            {
                return _LeistungId;
            }
            set
            {
                _LeistungId = value;
            }
        }

        private string _Message;
        /// <summary>
        /// The error message.
        /// </summary>
        public string Message
        {
            get
            {
                return _Message;
            }
            set
            {
                _Message = value;
            }
        }

        /// <summary>
        /// Constructor of Error.
        /// </summary>
        /// <param name="fieldname">The name of the field the error occured in.</param>
        /// <param name="message">The error message.</param>
        /// <param name="errorType">Type of the error.</param>
        /// <param name="leistungId">Id of the Leistung the error relates to.</param>
        public VerifierError(string fieldname,
                             string message,
                             VerifierErrorType errorType,
                             string leistungId)
        {
            _ErrorType = errorType;
            _Message = message;
            _Fieldname = fieldname;
            _LeistungId = leistungId;
        }

        /// <summary>
        /// Constructor of Error.
        /// </summary>
        /// <param name="fieldname">The name of the field the error occured in.</param>
        /// <param name="message">The error message.</param>
        /// <param name="errorType">Type of the error.</param>
        /// <param name="leistungId">Id of the Leistung the error relates to.</param>
        /// <param name="errorCode">Code of the error</param>
        public VerifierError(string fieldname,
                             string message,
                             VerifierErrorType errorType,
                             string leistungId,
                             string errorCode)
        {
            _ErrorType = errorType;
            _Message = message;
            _Fieldname = fieldname;
            _LeistungId = leistungId;
            _ErrorCode = errorCode;
        }

        /// <summary>
        /// Constructor of Error.
        /// </summary>
        /// <param name="fieldname">The name of the field the error occured in.</param>
        /// <param name="message">The error message.</param>
        /// <param name="errorType">Type of the error.</param>
        public VerifierError(string fieldname,
                             string message,
                             VerifierErrorType errorType)
            : this(fieldname, message, errorType, null)
        {
            // do nothing
        }
    }
}
