using System;

namespace Dorrezo.Common.DataContainer
{
    /// <summary>
    /// 	The specified representation of a validation result 
    /// </summary>
    public class ValidationResult
    {
        private string _message;
        private object _origin;
        private object _code;
        private SeverityCode _severity;


        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResult" /> class.
        /// </summary>
        public ValidationResult(object origin, SeverityCode severity, object code, string message)
        {
            _origin = origin;
            _severity = severity;
            _code = code;
            _message = message;
        }


        /// <summary>
        /// Compares the message of a validation result of another instance to this one.
        /// </summary>
        public override bool Equals(object obj)
        {
            ValidationResult res = obj as ValidationResult;
            if (res != null)
                return (string.Equals(Message, res.Message));
            return false;
        }

        /// <summary>
        /// Provides a code which is based solely on the message string, but can be used to differentiate different messages.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Message != null)
                return Message.GetHashCode();
            return base.GetHashCode();
        }
        /// <summary>
        /// The source that generated the validation result defined by the severity code
        /// </summary>
        public object Source
        {
            get
            {
                return _origin;
            }
        }

        /// <summary>
        /// Denotes the severity of the validation occurrance. A validation result may carry multiple severity codes. thus, this
        /// property must not be seen as a counter or list. It has to be seen as a way to 
        /// identify the type of result
        /// </summary>
        public SeverityCode Severity
        {
            get
            {
                return _severity;
            }
        }

        /// <summary>
        /// The error code that can be used to identify the validation result instance
        /// </summary>
        public object Code
        {
            get
            {
                return _code;
            }
        }

        /// <summary>
        /// Headline or headers message that contains details about the validation occurrance, such as an error message
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
        }
    }
}
