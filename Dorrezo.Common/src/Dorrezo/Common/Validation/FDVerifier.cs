/*
 * A named, switchable composite of form-target validators: it adds an Alias and an activation flag
 * to the base verifier. While deactivated, its Validate returns an empty notification set without
 * running any child validator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Dorrezo.Common.Validation {
  public sealed class FDVerifier : FDVerifierBase<IFDValidatorTarget>, IFDVerifier {
    #region IFDVerifier Members
    public string Alias { get; set; }
    #endregion

    private bool _IsActivated = true;

    #region IRule Members
    public bool IsActivated {
      get { return _IsActivated; }
    }

    public void Activate() {
      _IsActivated = true;
    }

    public void Deactivate() {
      _IsActivated = false;
    }
    #endregion

    #region IMember Members
    private static readonly MemberDescriptor _Descriptor = new VerifierMemberDescriptor();

    public static MemberDescriptor Descriptor {
      get { return _Descriptor; }
    }
    #endregion


    public override bool Equals(object obj) {
      bool result = false;
      // Only another FDVerifier can be equal, and the comparison then uses the Id alone.
      if (obj is FDVerifier) result = Equals(obj as IFDVerifier);
      return result;
    }

    public override int GetHashCode() {
      // The base hash uses only Id, matching Equals.
      return base.GetHashCode();
    }

    public bool Equals(IFDVerifier rule) {
      bool result = false;
      if (rule != null) {
        result = string.Compare(Id, rule.Id, StringComparison.InvariantCulture) == 0;
      }
      return result;
    }

    /// <summary>
    /// This hides the base method instead of overriding it, so a call made through an
    /// FDVerifierBase&lt;IFDValidatorTarget&gt; reference runs the children even when this verifier
    /// is deactivated.
    /// </summary>
    public new NotificationCollection Validate(IFDValidatorTarget target, ValidationContext context) {
      return IsActivated ? base.Validate(target, context) : new NotificationCollection();
    }

    public object Clone() {
      // The clone shares the same child validator instances and starts activated, whatever this
      // instance's state.
      IFDVerifier verifier = new FDVerifier();
      verifier.Alias = Alias;
      verifier.Id = Id;
      foreach (IFDValidator<IFDValidatorTarget> validator in this) verifier.Add(validator);
      return verifier;
    }
  }

  internal sealed class VerifierMemberDescriptor : MemberDescriptor {
    public VerifierMemberDescriptor() : base("Verifier") {
    }
  }
}
