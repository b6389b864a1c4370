using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dorrezo.Common.Validation {
  /// <summary>
  /// Runs its IValidator&lt;T&gt; validators in insertion order and merges their notifications,
  /// stopping when the context votes for an abort. It carries no attributes of its own.
  /// </summary>
  public abstract class VerifierBase<T> : IVerifier<T> {

    private readonly IList<IValidator<T>> _Validators = new List<IValidator<T>>();

    protected VerifierBase() {
      Id = GetType().Name;
    }

    #region IVerifier<T> Members

    public void Add(IValidator<T> validator) {
      Guard.ArgumentNotNull(validator, "validator");
      _Validators.Add(validator);
    }

    public void AddCollection(IEnumerable<IValidator<T>> validators) {
      Guard.ArgumentNotNull(validators, "validators");
      foreach (IValidator<T> validator in validators) _Validators.Add(validator);
    }

    public void Remove(IValidator<T> validator) {
      Guard.ArgumentNotNull(validator, "validator");
      if (_Validators.Contains(validator)) _Validators.Remove(validator);
    }

    public void Clear() {
      _Validators.Clear();
    }

    public int Count {
      get { return _Validators.Count; }
    }

    public bool Contains(IValidator<T> validator) {
      Guard.ArgumentNotNull(validator, "validator");
      return _Validators.Contains(validator);
    }
    #endregion

    #region IValidator<T> Members

    public string Id { get; set; }

    public virtual NotificationCollection Validate(T value, ValidationContext context) {
      Guard.ArgumentNotNull(context, "context");
      NotificationCollection notifications = new NotificationCollection();
      foreach (IValidator<T> validator in _Validators) {
        NotificationCollection result = validator.Validate(value, context);
        notifications.Insert(result);
        context.ActuallyAppearedErrors.Insert(result);
        if (context.VoteForAbortOccured) {
          break;
        }
      }
      return notifications;
    }

    public ReadOnlyCollection<ValidatorAttribute> Attributes {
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

    #region IEnumerable<IValidator<T>> Members

    public IEnumerator<IValidator<T>> GetEnumerator() {
      return _Validators.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }
    #endregion

    #region IEquatable<IValidator<T>> Members

    public bool Equals(IValidator<T> other) {
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return string.Compare(Id, other.Id, StringComparison.InvariantCulture) == 0;
    }
    #endregion

    public override bool Equals(object obj) {
      IVerifier<T> other = obj as IVerifier<T>;
      return other == null ? false : Equals((IValidator<T>)other);
    }

    public override int GetHashCode() {
      int hashValue = 0;
      // Uses only the verifier's own Id, as Equals does.
      if (Id != null) hashValue = StringComparer.InvariantCulture.GetHashCode(Id);
      return hashValue;
    }
  }
}
