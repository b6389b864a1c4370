/*
 * Base for validators that check a value against a lower and an upper bound, both held as required
 * string attributes. Before each validation, CheckConfiguration makes sure both bounds are set
 * and, where both parse as floats, that the lower one does not exceed the upper one. Subclasses
 * supply the actual comparison in OnValidate.
 */
using Dorrezo.Common.Resources;
using System.Globalization;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Common.Validation {
  public abstract class IntervalValidatorBase : FormElementValidatorBase {
    #region Consts
    public const string LowerBoundAttributeName = "lowerBound";
    public const string UpperBoundAttributeName = "upperBound";
    #endregion

    protected IntervalValidatorBase() {
      AddAttribute(new ValidatorAttribute(LowerBoundAttributeName, Priority.Required));
      AddAttribute(new ValidatorAttribute(UpperBoundAttributeName, Priority.Required));
    }

    #region Overriden BaseClass Members
    public override void CheckConfiguration() {
      ThrowExceptionOnUnavailableLowerAndBoundAttribute();
      ThrowExceptionOnWhenLowerBoundGreaterUpperBound();
    }
    #endregion

    #region Throw methods
   
    private void ThrowExceptionOnUnavailableLowerAndBoundAttribute() {
      // The non-short-circuit operator evaluates both checks; if either bound is missing, one
      // exception is raised that lists the non-message attributes.
      if (!IsLowerBoundAttributeAvailable() | !IsUpperBoundAttributeAvailable())
        throw new ValidatorAttributeException(AppResources.IntervalValidatorUnavailableLowerBoundUpperBoundAttribute, GetAttributes());
    }

    private void ThrowExceptionOnWhenLowerBoundGreaterUpperBound() {
      if (IsLowerBoundAttributeAvailable() && IsUpperBoundAttributeAvailable()) {
        float lowerBound;
        float upperBound;
        // A bound that does not parse as a float is not compared; the subclass's own check
        // names the invalid bound.
        if (!ValidatorHelper.TryToGetFloatValue(GetAttributeValue(LowerBoundAttributeName), out lowerBound) ||
            !ValidatorHelper.TryToGetFloatValue(GetAttributeValue(UpperBoundAttributeName), out upperBound))
          return;
        // Equal bounds are allowed: lowerBound "5" with upperBound "5" passes, while "10" with "5"
        // throws.
        if (lowerBound > upperBound) {
          throw new ValidatorAttributeException(string.Format(CultureInfo.InvariantCulture, AppResources.DateValidatorMinGreaterThanMax, LowerBoundAttributeName, UpperBoundAttributeName), GetAttributes());
        }
      }
    }
    #endregion

    #region Public Members
    public bool IsLowerBoundAttributeAvailable() {
      // Only null or empty counts as missing; a whitespace value counts as set and is left to the
      // parse step.
      return !string.IsNullOrEmpty(GetAttributeValue(LowerBoundAttributeName));
    }

    public bool IsUpperBoundAttributeAvailable() {
      return !string.IsNullOrEmpty(GetAttributeValue(UpperBoundAttributeName));
    }
    #endregion

  }
}
