namespace Dorrezo.Common.Validation {
  /// <summary>
  /// Maps keys to the types of ValidatorBase validators (AnnounceValidator) and creates a configured
  /// instance per key (CreateValidator), as FDValidatorFactory does, which it builds on.
  /// </summary>
  public abstract class ValidatorFactory<TKey, TValue> : FDValidatorFactory<TKey, TValue> {
    protected ValidatorFactory() {
    }
  }
}
