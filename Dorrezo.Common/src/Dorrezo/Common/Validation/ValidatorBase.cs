using System;

namespace Dorrezo.Common.Validation {
  /// <summary>
  /// Base of the IValidator&lt;T&gt; validators: the attribute handling, Id and Validate of
  /// FDValidatorBase, which it builds on; a subclass overrides OnValidate. Validators are equal when
  /// their Ids match.
  /// </summary>
  public abstract class ValidatorBase<T> : FDValidatorBase<T>, IValidator<T> {
    protected ValidatorBase()
      : base(null) {
    }

    protected ValidatorBase(string id)
      : base(id) {
    }

    #region IEquatable<IValidator<T>> Members

    public virtual bool Equals(IValidator<T> other) {
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return string.Compare(Id, other.Id, StringComparison.InvariantCulture) == 0;
    }
    #endregion

    public override bool Equals(object obj) {
      IValidator<T> other = obj as IValidator<T>;
      return other == null ? base.Equals(obj) : Equals(other);
    }

    public override int GetHashCode() {
      return base.GetHashCode();
    }
  }
}
