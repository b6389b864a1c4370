using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;
using System;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Interface for a container object.
    /// </summary>
    public interface IRuleCheckErrorMessage
    {
        /// <summary>
        /// Gets the violated rule.
        /// </summary>
        RuleChecks ViolatedRule
        {
            // The rule check that produced this message.
            get;
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        string ErrorMessage
        {
            get;
        }

        /// <summary>
        /// Gets the severity.
        /// </summary>
        ErrorSeverity Severity
        {
            get;
        }

        /// <summary>
        /// Gets the leistung id.
        /// </summary>
        long LeistungId
        {
            // Identifies the Leistung the error belongs to.
            get;
        }

        /// <summary>
        /// Gets the FK5001.
        /// </summary>
        string FK5001
        {
            get;
        }

        /// <summary>
        /// Gets the date.
        /// </summary>
        DateTime Date
        {
            get;
        }
    }

    /// <summary>
    /// Interface for result container objects.
    /// </summary>
    public interface IRuleCheckResults
    {
        /// <summary>
        /// Gets the rule check results.
        /// </summary>
        System.Collections.Generic.IList<RuleCheckError> RuleCheckResults
        {
            get;
        }
    }
}
