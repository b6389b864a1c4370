/*
 * Gives form-element validators a shared flow: Validate skips null or suspended targets, runs
 * CheckConfiguration, then calls the subclass's OnValidate. Each validator carries a message
 * attribute, exposed as Message, and the subclasses shown replace it with a resource text when it
 * is empty. Cloning is left to subclasses.
 */
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// Base class for a blanket and reusable implementation of validation logic for form elements.
    /// </summary>
    public abstract class FormElementValidatorBase :
        ValidatorBase<IFDValidatorTarget>,
        ICloneable
    {
        public const string MessageAttributeName = "message";

        public abstract object Clone();

        protected FormElementValidatorBase()
        {
            AddAttribute(new ValidatorAttribute(MessageAttributeName, Priority.MEDIUM));
        }

        public string Message
        {
            get { return GetAttributeValue(MessageAttributeName); }
            set { UpdateAttribute(MessageAttributeName, value); }
        }

        #region IValidator implementation

        public override NotificationCollection Validate(IFDValidatorTarget value, ValidationContext context)
        {
            Guard.ArgumentNotNull(context, nameof(context));

            // Configuration is checked on every call before OnValidate, so attribute errors
            // surface as exceptions from Validate and any values parsed during the check are
            // current.
            if (IsTargetAvailable(value) && !IsTargetSuspended(value))
            {
                CheckConfiguration();

                return OnValidate(value, context);
            }

            return new NotificationCollection();
        }

        protected static bool IsTargetAvailable(IFDValidatorTarget target)
        {
            return target != null;
        }

        protected static bool IsTargetSuspended(IFDValidatorTarget target)
        {
            return target.IsSuspended;
        }

        protected static bool IsTargetValueAvailable(IFDValidatorTarget target)
        {
             // Whitespace-only values count as missing: "  " returns false, which the value-based
             // subclasses use to skip validation.
             return IsTargetAvailable(target) && !string.IsNullOrEmpty(target.Value?.Trim());
        }

        protected static Notification CreateNotificationWhileValidationFails(IFDValidatorTarget target, string message)
        {
            return new Notification(target.Id, target.Alias, message, NotificationType.ERROR);
        }

        protected virtual string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            return GetAttributeValue(MessageAttributeName);
        }

        #endregion

        #region IConfigurableValidator implementation 

        public virtual void CheckConfiguration()
        { 
        }

        #endregion

        protected ValidatorAttribute[] GetAttributes()
        {
            var atts = Attributes;
            // The array is one shorter than the attribute list because the message attribute added
            // by this constructor is left out, which assumes exactly one attribute has that name.
            var validatorAttributes = new ValidatorAttribute[atts.Count - 1];
            var i = 0;

            foreach (var attr in atts)
            {
                if (!attr.Name.Equals(MessageAttributeName))
                {
                    validatorAttributes[i] = attr;
                    i++;
                }
                
            }

            return validatorAttributes;
        }

        public void Reset()
        {
            // Clears every attribute, the message included, leaving each value null.
            foreach (var attr in Attributes)
                attr.Value = null;
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
