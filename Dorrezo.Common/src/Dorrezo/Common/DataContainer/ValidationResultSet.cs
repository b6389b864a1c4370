using System;
using System.Collections.Generic;

namespace Dorrezo.Common.DataContainer
{
    /// <summary>
    /// 	A list of validation results that define the validation that has to be carried out
    /// </summary>
    public class ValidationResultSet : List<ValidationResult>
    {
        private bool _avoidDuplicates = false;
        private bool _isValid = true;
        private SeverityCode _defaultErrorLevel = (SeverityCode.Error);


        /// <summary>
        /// Adds a validation result entry of object type to the ValidationResultSet list
        /// </summary>
        public new void Add(ValidationResult result)
        {
            if (result.Message == null)
                throw new ArgumentNullException("result.Code");
            if (_avoidDuplicates)
                if (this.Contains(result))
                    return;
            base.Add(result);
        }
        /// <summary>
        /// Adds a validation result entry of object type to the ValidationResultSet list
        /// </summary>
        /// <param name="code">Caller defined code for the validation result.</param>
        /// <param name="message">A detailed human-readable error mesage.</param>
        /// <param name="severity">Defines the severity of the validation result.</param>
        /// <param name="origin">Defines the origin of the validation result.</param>
        public void Add(object code, string message, SeverityCode severity, object origin)
        {
            this.Add(new ValidationResult(origin, severity, code, message));
        }

        /// <summary>
        /// Adds a validation result entry of object type to the ValidationResultSet list
        /// </summary>
        /// <param name="code">Caller defined code for the validation result.</param>
        /// <param name="message">A detailed human-readable error mesage.</param>
        /// <param name="severity">Defines the severity of the validation result.</param>
        public void Add(object code, string message, SeverityCode severity)
        {
            this.Add(code, message, severity, null);
        }

        /// <summary>
        /// Overload that adds a validation result entry
        /// </summary>
        /// <param name="message">A detailed message representing the validation result.</param>
        /// <param name="severity">The severity.</param>
        public void Add(string message, SeverityCode severity)
        {
            this.Add(message, message, severity, null);
        }

        /// <summary>
        /// Adds an error to the ValidationResultSet and invalidates it.
        /// </summary>
        /// <param name="message">A human-readable general error message.</param>
        public void AddError(string message)
        {
            this.Add(message, message, SeverityCode.Error, null);
        }

        /// <summary>
        /// Adds a warning to the ValidationResultSet, but does not invalidate it.
        /// </summary>
        /// <param name="message">A human-readable general warning message.</param>
        public void AddWarning(string message)
        {
            this.Add(message, message, SeverityCode.Warning, null);
        }
        /// <summary>
        /// Adds an info to the ValidationResultSet, but does not invalidate it.
        /// </summary>
        /// <param name="message">A human-readable general information message.</param>
        public void AddInfo(string message)
        {
            this.Add(message, message, SeverityCode.Info, null);
        }

        /// <summary>
        /// Supposed to one day support the addition of other validation result set. Exceptionally not supported.
        /// </summary>
        public new void AddRange(IEnumerable<ValidationResult> collection)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Adds another result set to the list of results
        /// </summary>
        public void AddRange(ValidationResultSet otherResult)
        {
            _isValid &= otherResult._isValid;
            base.AddRange(otherResult);
        }

        /// <summary>
        /// Hides the base method to also clear other 'dynamic fields'.
        /// </summary>
        public new void Clear()
        {
            _avoidDuplicates = false;
            _isValid = true;
            _defaultErrorLevel = SeverityCode.Error;
            base.Clear();
        }
        /// <summary>
        /// Set whether the same results are to be added more than once
        /// </summary>
        public bool AvoidDuplicates
        {
            get
            {
                return _avoidDuplicates;
            }
            set
            {
                _avoidDuplicates = value;
            }
        }


        /// <summary>
        /// Defines whether the ValidationResultSet is valid. The default value is true.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return _isValid && !HasEntries(_defaultErrorLevel);
            }
            set
            {
                _isValid = value;
            }
        }

        /// <summary>
        /// Default error entry that defines the level of severity at which the ValidationResultSet is considered invalid automatically.
        /// </summary>
        public SeverityCode DefaultErrorLevel
        {
            get
            {
                return _defaultErrorLevel;
            }
            set
            {
                _defaultErrorLevel = value;
            }
        }

        /// <summary>
        /// Defines whether entries with the specified severity code are included
        /// </summary>
        public bool HasEntries(SeverityCode code)
        {
            return this.GetEntries(code).Count > 0;
        }

        /// <summary>
        /// Gets all entries that have the specified severity code
        /// </summary>
        public IList<ValidationResult> GetEntries(SeverityCode code)
        {
            List<ValidationResult> results = new List<ValidationResult>();
            foreach (ValidationResult result in this)
            {
                if (result.Severity == SeverityCode.Undefined || (result.Severity & code) != 0)
                    results.Add(result);
            }

            return results;
        }

		/// <summary>
		/// Get all messages
		/// </summary>
		public string AllMessages()
        {
            Dictionary<SeverityCode, string> rank = new Dictionary<SeverityCode, string>();
            foreach (ValidationResult res in this)
            {
                string parts = rank.ContainsKey(res.Severity) ? rank[res.Severity] : string.Empty;
                parts += string.Format("{0}\r\n", res.Message);
                rank[res.Severity] = parts;
            }
            string result = string.Empty;

            if (rank.ContainsKey(SeverityCode.Error))
            {
                result += SR.ValidationResultSet_Error;
                result += rank[SeverityCode.Error];
            }
            if (rank.ContainsKey(SeverityCode.Warning))
            {
                result += SR.ValidationResultSet_Warning;
                result += rank[SeverityCode.Warning];
            }
            if (rank.ContainsKey(SeverityCode.Info))
            {
                result += SR.ValidationResultSet_Information;
                result += rank[SeverityCode.Info];
            }
            if (rank.ContainsKey(SeverityCode.Undefined))
            {
                result += rank[SeverityCode.Undefined];
            }            
            return result;
        }
    }
}
