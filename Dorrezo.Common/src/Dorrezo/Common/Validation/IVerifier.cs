using System.Collections.ObjectModel;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// Same shape as IFDValidatorGenericTarget, but a separate type, so the two are not assignable
    /// to each other.
    /// </summary>
    public interface IValidatorTarget<T>
    {
        /// <summary>
        /// Identifies the target for validators that depend on it.
        /// </summary>
        string Id { get; set; }
        // For visualization in a user-interface
        string Alias { get; set; }
        /// <summary>
        /// The value under validation.
        /// </summary>
        T Value { get; set; }
    }

    /// <summary>
    /// Implemented by every class that tries to validate values.
    /// </summary>
    public interface IValidator<T> : System.IEquatable<IValidator<T>>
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
    /// Composite validator: validating through it is expected to run the contained validators, and
    /// since it is also an IValidator it can be added to another verifier.
    /// </summary>
    public interface IVerifier<T>
          : IValidator<T>, System.Collections.Generic.IEnumerable<IValidator<T>>, System.IEquatable<IValidator<T>>
    {
        /// <summary>
        /// Adds a Validator to the list.
        /// </summary>
        void Add(IValidator<T> validator);

        /// <summary>
        /// Removes a Validator from the list.
        /// </summary>
        void Remove(IValidator<T> validator);

        /// <summary>
        /// Clears the validator-list.
        /// </summary>
        void Clear();

        /// <summary>
        /// Returns true if a validator is part of the list. Otherwise false.
        /// </summary>
        bool Contains(IValidator<T> validator);
    }
}
