/*
 * Maps keys to validator types and builds configured validator instances from them. A subclass
 * registers each type by passing a sample instance to AnnounceValidator. CreateValidator then
 * checks the key, instantiates the registered type through its parameterless constructor and
 * applies a name-to-value attribute map to the new instance. Only the sample's type is kept, so
 * each created validator is a fresh object that starts with its own default attributes.
 */
using Dorrezo.Common.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Dorrezo.Common.Validation {

  public abstract class FDValidatorFactory<TKey, TValue> {

    private readonly IDictionary<TKey, Type> _Validators = new Dictionary<TKey, Type>();

    protected FDValidatorFactory() {
    }

    protected void AnnounceValidator(TKey key, IFDValidator<TValue> validator) {
      ThrowExceptionOnDefaultValue(key);
      Guard.ArgumentNotNull(validator, "validator");
      // The first registration for a key wins; a later one with the same key is ignored without
      // error.
      if (!_Validators.ContainsKey(key)) _Validators.Add(key, validator.GetType());
    }

    public ReadOnlyCollection<TKey> KnownValidators {
      get {
        IList<TKey> keys = new List<TKey>();
        // Keys are copied into a new list, so the returned collection is a snapshot that does not
        // follow later registrations.
        foreach (TKey key in _Validators.Keys) keys.Add(key);
        return new ReadOnlyCollection<TKey>(keys);
      }
    }

    public int CountKnownValidators {
      get { return _Validators.Count; }
    }

    public bool IsValidatorKnown(TKey key) {
      foreach (TKey validatorKey in _Validators.Keys) {
        if (key.Equals(validatorKey)) return true;
      }
      return false;
    }

    public IFDValidator<TValue> CreateValidator(TKey key, IDictionary<string, string> attributes) {
      ThrowExceptionOnDefaultValue(key);
      IFDValidator<TValue> validator = CreateValidatorInternal(key);
      ConfigureValidator(validator, attributes);
      return validator;
    }

    private IFDValidator<TValue> CreateValidatorInternal(TKey key) {
      ThrowExceptionOnInvalidValidatorKey(key);
      return CreateValidatorInstance(key);
    }

    private IFDValidator<TValue> CreateValidatorInstance(TKey key) {
      Type validatorType;
      _Validators.TryGetValue(key, out validatorType);

      // Activator.CreateInstance needs a public parameterless constructor on the registered type,
      // and the as-cast yields null if that type does not implement IFDValidator<TValue>.
      IFDValidator<TValue> validator = Activator.CreateInstance(validatorType) as IFDValidator<TValue>;
      ThrowExceptionWhenValidatorCreationFailed(validator, key);
      return validator;
    }

    private static void ConfigureValidator(IFDValidator<TValue> validator, IDictionary<string, string> attributes) {
      if (attributes != null) {
        // Each name in the map must already be declared by the new validator, or
        // NotSupportedException is thrown; a required attribute given an empty value makes
        // UpdateAttribute throw. A null map leaves the validator with its defaults.
        foreach (string attributeName in attributes.Keys) {
          ThrowExcecptionOnInvalidAttributeName(validator, attributeName);
          validator.UpdateAttribute(attributeName, attributes[attributeName]);
        }
      }
    }

    private static void ThrowExceptionWhenValidatorCreationFailed(IFDValidator<TValue> instance, TKey key) {
      if (instance == null) {
        throw new ArgumentNullException(string.Format(AppResources.ArgumentNullExceptionValidatorCreationFails, key));
      }
    }

    private static void ThrowExcecptionOnInvalidAttributeName(IFDValidator<TValue> validator, string attributeName) {
      if (!validator.HasAttribute(attributeName)) {
        throw new NotSupportedException(string.Format(AppResources.NotSupportedExceptionInvalidAttributeName, attributeName, validator.GetType().Name));
      }
    }

    private void ThrowExceptionOnInvalidValidatorKey(TKey key) {
      if (!_Validators.ContainsKey(key)) {
        throw new NotSupportedException(string.Format(AppResources.NotSupportedExceptionInvalidValidatorKey, key));
      }
    }

    private static void ThrowExceptionOnDefaultValue(TKey key) {
      Type keyType = typeof(TKey);
      // Reference-type keys are rejected only when null; value-type keys are rejected when equal
      // to their default, so for an int key 0 is refused while 1 is accepted.
      if (keyType.IsClass) {
        object keyValue = key;
        if (keyValue == null) {
          throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, AppResources.NotSupportedExceptionValueCannotBeNull));
        }
      }
      else {
        TKey defaultValue = default(TKey);
        if (defaultValue.Equals(key)) {
          throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, AppResources.NotSupportedExceptionValueCannotBeDefaultValue));
        }
      }
    }
  }
}
