using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Marked serializable so notifications can cross serialization boundaries; reordering members
    /// changes the underlying integer values that get stored.
    /// </summary>
    [System.Serializable]
    public enum NotificationType
    {
        Error,
        Warning,
        Question,
        Information
    }

    /// <summary>
    /// Required comes first and is therefore the default value of an uninitialised Priority field.
    /// The graded values (VeryHigh to Low) rank optional attributes; Mandatory is Required.
    /// </summary>
    public enum Priority { Required, Optional, VeryHigh, High, Medium, Normal, Low, Mandatory = Required };

    /// <summary>
    /// Describes the dependency to a ValidatorTarget of a Validator
    /// </summary>
    public interface IFDValidatorTarget : IFDValidatorGenericTarget<string>
    {
        /// <summary>
        /// Lets a target stay registered while being temporarily excluded from validation.
        /// </summary>
        bool IsSuspended { get; set; }
    }

    /// <summary>
    /// Generic target: Id identifies the value to validate, Value holds the value itself of type T.
    /// </summary>
    public interface IFDValidatorGenericTarget<T>
    {
        /// <summary>
        /// Identifies the target; validators refer to their dependencies by this Id.
        /// </summary>
        string Id { get; set; }
        // For visualization in a user-interface
        string Alias { get; set; }
        /// <summary>
        /// The value handed to validators for checking.
        /// </summary>
        T Value { get; set; }
    }

    /// <summary>
    /// Implemented by every class that tries to validate values.
    /// </summary>
    public interface IFDValidator<T> : System.IEquatable<IFDValidator<T>>
    {

        /// <summary>
        ///  Every validator should have an unique ID.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// Performs the validation.
        /// </summary>
        NotificationCollection Validate(T value, ValidationContext context);

        /// <summary>
        /// Every validator has a list of a set of attributes.
        /// </summary>
        ReadOnlyCollection<ValidatorAttribute> Attributes { get; }

        /// <summary>
        /// Updates an existing attribute. Adds attribute if not present.
        /// If a IsRequired attribute exists, it will be overridden.
        /// </summary>
        void UpdateAttribute(string name, string value);

        /// <summary>
        /// Adds a ValidatorAttribute.
        /// </summary>
        void AddAttribute(ValidatorAttribute attribute);

        /// <summary>
        /// Returns a ValidatorAttribute. Null on failure.
        /// </summary>
        ValidatorAttribute GetAttribute(string name);

        /// <summary>
        /// Returns a attribute-value as string. Null on failure.
        /// </summary>
        string GetAttributeValue(string name);

        /// <summary>
        /// Returns true if a validator contains the specified attribute.
        /// </summary>
        bool HasAttribute(string name);

        /// <summary>
        /// Returns the number of attributes.
        /// </summary>
        int CountAttributes();
    }

    /// <summary>
    /// A verifier is itself a validator and also enumerates its child validators, so verifiers can
    /// be nested within other verifiers.
    /// </summary>
    public interface IFDVerifierGeneric<T>
          : IFDValidator<T>, IEnumerable<IFDValidator<T>>, System.IEquatable<IFDValidator<T>>
    {
        /// <summary>
        /// Adds a Validator to the list.
        /// </summary>
        void Add(IFDValidator<T> validator);

        /// <summary>
        /// Removes a Validator from the list.
        /// </summary>
        void Remove(IFDValidator<T> validator);

        /// <summary>
        /// Clears the validator-list.
        /// </summary>
        void Clear();

        /// <summary>
        /// Returns true if a validator is part of the list. Otherwise false.
        /// </summary>
        bool Contains(IFDValidator<T> validator);
    }

    /// <summary>
    /// Non-generic verifier over string-valued targets; redeclaring the inherited interfaces adds
    /// no members.
    /// </summary>
    public interface IFDVerifier : IFDVerifierGeneric<IFDValidatorTarget>, IFDValidator<IFDValidatorTarget>, System.IEquatable<IFDValidator<IFDValidatorTarget>>,
        IEnumerable<IFDValidator<IFDValidatorTarget>>
    {
        /// <summary>
        /// Name of the verifier for visualization in a user-interface.
        /// </summary>
        string Alias { get; set; }

        /// <summary>
        /// Returns true if target is registered for execution, false otherwise.
        /// </summary>
        bool IsActivated { get; }

        /// <summary>
        /// Registers the FDValidatorTarget for execution.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deletes the FDValidatorTarget from execution.
        /// </summary>
        void Deactivate();
    }
}
