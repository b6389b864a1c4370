using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    ///   Base validator class for the interval validation
    ///   The Min and Max values are configurable and are used as lower and upper bounds of the target value
    /// </summary>
    public abstract class IntervalValidatorBase : FormElementValidatorBase
    {
        /// <summary>
        ///   Constant name of the lower bound attribute
        /// </summary>
        public const string LowerBoundAttributeName = @"lowerBound";

        /// <summary>
        ///   Constant name of the upper bound attribute
        /// </summary>
        public const string UpperBoundAttributeName = @"upperBound";

        /// <summary>
        ///   protected constructor of the interval validator base class.
        ///   Necessary attributes for the interval are added
        /// </summary>
        protected IntervalValidatorBase()
        {
            // Both bounds are registered empty, so CheckConfiguration fails until a configuration
            // sets each of them.
            AddAttribute(new ValidatorAttribute(LowerBoundAttributeName));
            AddAttribute(new ValidatorAttribute(UpperBoundAttributeName));
        }

        #region Overrides of FormElementValidatorBase

        /// <summary>
        ///   Check configuration method of the interval validator base
        ///   The lower and upper bound attributes are checked for availability and validity
        ///   Both must be set and the lower bound must be less or equal then the upper bound
        /// </summary>
        public override void CheckConfiguration()
        {
            // Presence is checked first, so the order check below never parses an empty bound.
            ThrowExceptionOnUnavailableLowerAndBoundAttribute();

            ThrowExceptionOnWhenLowerBoundGreaterUpperBound();
        }

        /// <summary>
        ///   Check for availability of the lower and upper bound attributes
        /// </summary>
        private void ThrowExceptionOnUnavailableLowerAndBoundAttribute()
        {
            // The non-short-circuit | calls both checks, and one exception is raised when either
            // bound or both are missing.
            if (!IsLowerBoundAttributeAvailable() | !IsUpperBoundAttributeAvailable())
                throw new ValidatorAttributeException(AppResources.IntervalValidatorUnavailableLowerBoundUpperBoundAttribute,
                    GetAttributes());
        }

        /// <summary>
        ///   Checking of the lower and upper bound values
        /// </summary>
        private void ThrowExceptionOnWhenLowerBoundGreaterUpperBound()
        {
            // A second guard, so this method also holds if it is called without the presence
            // check.
            if (IsLowerBoundAttributeAvailable() && IsUpperBoundAttributeAvailable())
            {
                // Bounds are compared as floats here. An unparsable bound is not compared; the
                // checks in derived classes name it.
                if (!ValidatorHelper.TryToGetFloatValue(GetAttributeValue(LowerBoundAttributeName), out var minValue) ||
                    !ValidatorHelper.TryToGetFloatValue(GetAttributeValue(UpperBoundAttributeName), out var maxValue))
                    return;

                // Equal bounds are allowed, giving a one-value interval such as 5 to 5.
                if (minValue > maxValue)
                {
                    // The message text comes from the date validator resource, filled with the two
                    // attribute names.
                    throw new ValidatorAttributeException(
                        string.Format(CultureInfo.InvariantCulture, AppResources.DateValidatorMinGreaterThanMax,
                            LowerBoundAttributeName,
                            UpperBoundAttributeName), GetAttributes());
                }
            }
        }

        public bool IsLowerBoundAttributeAvailable()
        {
            // A bound counts as available only when its value is neither null nor empty.
            return !string.IsNullOrEmpty(GetAttributeValue(LowerBoundAttributeName));
        }

        public bool IsUpperBoundAttributeAvailable()
        {
            return !string.IsNullOrEmpty(GetAttributeValue(UpperBoundAttributeName));
        }

        #endregion
    }
}
