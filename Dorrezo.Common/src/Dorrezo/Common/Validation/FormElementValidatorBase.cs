/*
 * Base for validators of single form targets. It adds an optional message attribute and a gated
 * Validate: a null or suspended target yields an empty result; otherwise CheckConfiguration runs
 * first and may throw, and only then OnValidate runs. Subclasses read the target through the
 * protected helpers and build error notifications with the configured message.
 */
using Dorrezo.Common.Resources;
using System;

namespace Dorrezo.Common.Validation {
  public abstract class FormElementValidatorBase : FDValidatorBase<IFDValidatorTarget>, ICloneable {
    #region Consts
    public const string MessageAttributeName = "message";
    #endregion

    protected FormElementValidatorBase() {
      AddAttribute(new ValidatorAttribute(MessageAttributeName, Priority.Optional));
    }

    public string Message {
      get { return GetAttributeValue(MessageAttributeName); }
      set { UpdateAttribute(MessageAttributeName, value); }
    }

    #region Overridden BaseClass Members
    public override NotificationCollection Validate(IFDValidatorTarget value, ValidationContext context) {
      Guard.ArgumentNotNull(context, "context");
      if (IsTargetAvailable(value) && !IsTargetSuspended(value)) {
        CheckConfiguration();
        return OnValidate(value, context);
      }
      else return new NotificationCollection();
    }
    #endregion

    #region Protected Members
    protected static bool IsTargetAvailable(IFDValidatorTarget target) {
      return target != null;
    }

    protected static bool IsTargetSuspended(IFDValidatorTarget target) {
      return target.IsSuspended;
    }

    protected static bool IsTargetValueAvailable(IFDValidatorTarget target) {
      if (IsTargetAvailable(target)) {
        // Null, empty and whitespace-only values all count as absent; for example "  " trims to ""
        // and the method returns false.
        string trimmedValue = target.Value;
        if (trimmedValue != null) trimmedValue = target.Value.Trim();
        return !string.IsNullOrEmpty(trimmedValue);
      }
      else return false;
    }

    /// <summary>
    /// The target's Id and Alias both go to a Notification constructor that rejects null or empty
    /// values, so a failing target must carry both.
    /// </summary>
    protected static Notification CreateNotificationWhileValidationFails(IFDValidatorTarget target, string message) {
      return new Notification(target.Id, target.Alias, message, NotificationType.Error);
    }

    protected virtual string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues) {
      return GetAttributeValue(MessageAttributeName);
    }
    #endregion

    #region Methods/Properties Subclasses Must Override
    public virtual void CheckConfiguration() {
    }

    public abstract object Clone();
    #endregion

    protected ValidatorAttribute[] GetAttributes() {
      var attributes = Attributes;
      // Sized one below the attribute count to hold every attribute except the message attribute
      // added by the constructor, which is skipped by name.
      ValidatorAttribute[] attributeArray = new ValidatorAttribute[attributes.Count - 1];
      int i = 0;
      foreach(var v in attributes) {
        if (!v.Name.Equals(MessageAttributeName)) {
          attributeArray[i] = v;
          i++;
        }
      }
      return attributeArray;
    }

    public void Reset() {
      // Values are set directly, bypassing the required-value check in UpdateAttribute, so a reset
      // interval validator fails CheckConfiguration on its next Validate.
      foreach (ValidatorAttribute attribute in Attributes)
        attribute.Value = null;
    }

    public override string ToString() {
      return Id;
    }
  }
}
