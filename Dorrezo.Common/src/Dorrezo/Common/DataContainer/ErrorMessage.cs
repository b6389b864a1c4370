using System;
using System.Collections.Specialized;


namespace Dorrezo.Common.DataContainer
{
	/// <summary>
	/// This class is a class which indicates in general an error, that occured
	/// during some operation. It has a <b>type</b>, a <b>severity</b>, a <b>message</b>
	/// and an integer indicating an additional <b>error code</b>. Using therse values
	/// it is possible to classify an error in a general way. The specific task aimed by
	/// this class was to indicate errors which can occur during processing XML in the
	/// context of data communication. 
	/// </summary>
    [Serializable()]
    public class ErrorMessage
    {
        /// <summary>
        /// The <b>type</b> which is the highest dimension 
        /// of the classification grid.
        /// </summary>
        private int _Type;
        /// <summary>
        /// the <b>severity</b> which is the middle dimension
        /// of the classification grid. 
        /// </summary>
        private ErrorSeverity _Severity;
        /// <summary>
        /// the <b>error code</b> which is the lowest dimension
        /// of the classification grid.
        /// </summary>
        private int _ErrorCode;
        /// <summary>
        /// This field contains the error <b>message</b> that
        /// describes the reason for the exception in human
        /// readable form.
        /// </summary>
        private string _Message;
		/// <summary>
		/// Added for BusinessValdation needs an id for each broken rule
		/// </summary>
		string _brokenRuleID;

        /// <summary>
        /// The constructor currently exists to enable serialization
        /// as XML 
        /// </summary>
        public ErrorMessage() :
            this(0, ErrorSeverity.Undefined, -1, null)
        {
        }

        /// <summary>
        /// Contains additional info strings.
        /// </summary>
        private StringCollection _AdditionalInfos = new StringCollection();

        /// <summary>
        /// This constructor initializes all fields.
        /// </summary>
        /// <param name="type">the <b>type</b> of the error message</param>
        /// <param name="severity">the <b>severity</b> of the error message according to the <see cref="ErrorSeverity"/></param>
        /// <param name="errorCode">the <b>error code</b> of the error message</param>
        /// <param name="message">the text or <b>message</b> of the error message</param>
        public ErrorMessage(int type, ErrorSeverity severity, int errorCode, string message)
        {
            _Type = type;
            _Severity = severity;
            _ErrorCode = errorCode;
            _Message = message;
        }

        /// <summary>
        /// Gets or sets the type value. See 
        /// also <see cref="_Type"/>.
        /// </summary>
        public int MessageType
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="_Severity"/> of the error message according to the
        /// <see cref="ErrorSeverity"/>.
        /// </summary>
        public ErrorSeverity Serverity
        {
            get
            {
                return _Severity;
            }
            set
            {
                _Severity = value;
            }
        }

        /// <summary>
        /// Get the error code of the error message. See also <see cref="_ErrorCode"/>.
        /// </summary>
        public int ErrorCode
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
        /// Gets or sets the error message. 
        /// See also <see cref="_Message"/>.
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
        /// Returns container containing all additional error infos. That value
        /// is initialized upon construction and is otherwise readonly. 
        /// </summary>
        public StringCollection AdditionalInfos
        {
            get
            {
                return _AdditionalInfos;
            }
        }
		/// <summary>
		/// sets/gets per message level Broken rule xpath, if not null
		/// </summary>
		public string BrokenRuleID
		{
			get
			{
				return _brokenRuleID;
			}
			set
			{
				_brokenRuleID = value;
			}
		}
    }
}
