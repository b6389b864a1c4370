/*
 * Holds an ordered list of validators and runs them as one validator, merging their notifications
 * into a single collection. The attribute members of the validator contract are no-ops that report
 * nothing, because the composite has no attributes of its own. Identity rests on the Id, which
 * defaults to the runtime type name.
 */
using Dorrezo.Common.Resources;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dorrezo.Common.Validation {
  public abstract class FDVerifierBase<T> : IFDVerifierGeneric<T> {

    private readonly IList<IFDValidator<T>> _Validators = new List<IFDValidator<T>>();

    protected FDVerifierBase() {
      Id = GetType().Name;
    }

    #region ICollection<IFDValidator<T>> Members

    public void Add(IFDValidator<T> validator) {
      Guard.ArgumentNotNull(validator, "validator");
      // Duplicates are allowed; a validator added twice runs twice.
      _Validators.Add(validator);
    }

    public void AddCollection(ICollection<IFDValidator<T>> validators) {
      Guard.ArgumentNotNull(validators, "validators");
      foreach (IFDValidator<T> validator in validators) _Validators.Add(validator);
    }

    public void Remove(IFDValidator<T> validator) {
      Guard.ArgumentNotNull(validator, "validator");
      // List lookup uses Equals, and validators derived from FDValidatorBase compare by Id. For
      // those, this removes the first entry with a matching Id, which need not be the same
      // instance.
      if (_Validators.Contains(validator)) _Validators.Remove(validator);
    }

    public void Clear() {
      _Validators.Clear();
    }

    public int Count {
      get { return _Validators.Count; }
    }

    public bool Contains(IFDValidator<T> validator) {
      Guard.ArgumentNotNull(validator, "validator");
      return _Validators.Contains(validator);
    }
    #endregion

    #region IFDValidator<T> Members

    public string Id { get; set; }

    public virtual NotificationCollection Validate(T value, ValidationContext context) {
      Guard.ArgumentNotNull(context, "context");
      NotificationCollection notifications = new NotificationCollection();
      // Validators run in insertion order. The abort flag is checked after each result is merged,
      // so the notifications of the validator that voted to abort are kept and the rest are
      // skipped.
      foreach (IFDValidator<T> validator in _Validators) {
        notifications.Insert(validator.Validate(value, context));
        if (context.VoteForAbortOccured) {
          break;
        }
      }
      return notifications;
    }

    public System.Collections.ObjectModel.ReadOnlyCollection<ValidatorAttribute> Attributes {
      // Returns null rather than an empty collection, so callers must check before enumerating.
      get { return null; }
    }

    public void UpdateAttribute(string name, string value) {
    }

    public ValidatorAttribute GetAttribute(string name) {
      return null;
    }

    public void AddAttribute(ValidatorAttribute attribute) {
    }

    public string GetAttributeValue(string name) {
      return null;
    }

    public bool HasAttribute(string name) {
      return false;
    }

    public int CountAttributes() {
      return 0;
    }
    #endregion

    #region IEnumerable<IFDValidator<T>> Members

    public IEnumerator<IFDValidator<T>> GetEnumerator() {
      return _Validators.GetEnumerator();
    }

    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }

    #endregion

    #region IEquatable<IFDValidator<T>> Members

    public bool Equals(IFDValidator<T> other) {
      bool result = false;
      if (other != null) {
        if (ReferenceEquals(this, other)) result = true;
        else {
          if (string.Compare(Id, other.Id, StringComparison.InvariantCulture) == 0) {
            result = true;
          }
        }
      }
      return result;
    }
    #endregion

    public override bool Equals(object obj) {
      IFDVerifierGeneric<T> other = obj as IFDVerifierGeneric<T>;
      return other == null ? false : Equals((IFDValidator<T>)other);
    }

    public override int GetHashCode() {
      // A null Id leaves the hash at 0.
      int hashValue = 0;
      // Uses only the verifier's own Id, as Equals does.
      if (Id != null) hashValue = StringComparer.InvariantCulture.GetHashCode(Id);
      return hashValue;
    }
  }
}
