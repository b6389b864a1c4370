/*
 * Base for validators that carry an Id and a list of named string attributes, with validation
 * split into a guarded public entry point and an overridable OnValidate hook. Attributes are
 * declared with AddAttribute and their values are set through UpdateAttribute, which throws when a
 * required attribute gets no value. Equality and hashing depend on the Id alone, so two distinct
 * instances with the same Id compare equal.
 */
using Dorrezo.Common.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Dorrezo.Common.Validation {
  public abstract class FDValidatorBase<T> : IFDValidator<T>, IEquatable<IFDValidator<T>> {
    #region Private Fields
    private string _Id;
    #endregion

    protected FDValidatorBase()
      : this(null) {
    }

    private readonly IList<ValidatorAttribute> _Attributes = new List<ValidatorAttribute>();

    protected FDValidatorBase(string id) {
      // A null or empty id falls back to the runtime type name, so a subclass such as
      // DecimalValidator gets the Id "DecimalValidator".
      _Id = string.IsNullOrEmpty(id) ? GetType().Name : id;
    }

    #region IFDValidator<T> Members

    public string Id {
      get { return _Id; }
      set { _Id = value; }
    }

    public virtual NotificationCollection Validate(T value, ValidationContext context) {
      Guard.ArgumentNotNull(context, "context");
      return OnValidate(value, context);
    }

    public ReadOnlyCollection<ValidatorAttribute> Attributes {
      // Each call returns a new read-only wrapper over the live list, so later attribute changes
      // show through it, but callers cannot add or remove entries.
      get { return new ReadOnlyCollection<ValidatorAttribute>(_Attributes); }
    }

    public void UpdateAttribute(string name, string value) {
      Guard.ArgumentNotNullOrEmptyString(name, "name");
      // Names match case-sensitively; an unknown name is ignored silently, and only the first
      // matching attribute is updated.
      foreach (ValidatorAttribute attribute in _Attributes) {
        if (string.Compare(name, attribute.Name, false, CultureInfo.InvariantCulture) == 0) {
          UpdateAttributeInternal(attribute, value);
          break;
        }
      }
    }

    private void UpdateAttributeInternal(ValidatorAttribute attribute, string value) {
      // The value is stored before the check, so a required attribute keeps its empty value even
      // when the exception is thrown.
      attribute.Value = value;
      if (attribute.IsRequired() && string.IsNullOrEmpty(value)) {
        throw new ValidatorAttributeException(string.Format(AppResources.InvalidOperationExceptionValidatorHasNotBeenConfigured, GetType().Name, attribute.Name), new ValidatorAttribute[] { attribute });
      }
    }

    public void AddAttribute(ValidatorAttribute attribute) {
      Guard.ArgumentNotNull(attribute, "attribute");
      // An attribute equal to one already held is removed first, so adding it again replaces it
      // and moves it to the end of the list.
      if (_Attributes.Contains(attribute)) _Attributes.Remove(attribute);
      _Attributes.Add(attribute);
    }

    public ValidatorAttribute GetAttribute(string name) {
      Guard.ArgumentNotNullOrEmptyString(name, "name");
      foreach (ValidatorAttribute attribute in _Attributes) {
        if (string.Compare(name, attribute.Name, false, CultureInfo.InvariantCulture) == 0) return attribute;
      }
      return null;
    }

    public string GetAttributeValue(string name) {
      Guard.ArgumentNotNullOrEmptyString(name, "name");
      foreach (ValidatorAttribute attribute in _Attributes) {
        if (string.Compare(name, attribute.Name, false, CultureInfo.InvariantCulture) == 0) return attribute.Value;
      }
      return null;
    }

    public bool HasAttribute(string name) {
      Guard.ArgumentNotNullOrEmptyString(name, "name");
      foreach (ValidatorAttribute attribute in _Attributes) {
        if (string.Compare(name, attribute.Name, false, CultureInfo.InvariantCulture) == 0) return true;
      }
      return false;
    }

    public int CountAttributes() {
      return _Attributes.Count;
    }

    protected virtual NotificationCollection OnValidate(T value, ValidationContext context) {
      return new NotificationCollection();
    }
    #endregion

    #region IEquatable<IFDValidator<T>> Members

    public virtual bool Equals(IFDValidator<T> other) {
      bool result = false;
      if (other != null) {
        if (ReferenceEquals(this, other)) result = true;
        else {
          // Only the Id decides equality, compared with invariant-culture rules; attribute values
          // play no part.
          if (string.Compare(Id, other.Id, StringComparison.InvariantCulture) == 0) {
            result = true;
          }
        }
      }
      return result;
    }
    #endregion

    public override bool Equals(object obj) {
      IFDValidator<T> other = obj as IFDValidator<T>;
      return other == null ? false : Equals(other);
    }

    public override int GetHashCode() {
      return _Id.GetHashCode();
    }
  }
}
