using System;
using System.Collections.Generic;

namespace Dorrezo.Common.Validation
{
    /// <summary>
    /// What validators may look at besides the value: objects added by type, and whether a
    /// validator asked to stop the remaining ones.
    /// </summary>
    public class ValidationContext
    {
        private readonly List<object> _Items = new List<object>();

        /// <summary>
        /// Set by a validator that wants the verifier to stop after it.
        /// </summary>
        public bool VoteForAbortOccured { get; set; }

        /// <summary>
        /// The notifications the validators of the running verification have given so far, so a
        /// later validator can act on an earlier one's result.
        /// </summary>
        public NotificationCollection ActuallyAppearedErrors { get; } = new NotificationCollection();

        public void Add(object item)
        {
            Guard.ArgumentNotNull(item, "item");
            _Items.Add(item);
        }

        /// <summary>
        /// The last added object of type T, or default(T) when there is none.
        /// </summary>
        public T Get<T>()
        {
            for (int i = _Items.Count - 1; i >= 0; i--)
            {
                if (_Items[i] is T)
                {
                    return (T)_Items[i];
                }
            }
            return default(T);
        }
    }

    /// <summary>
    /// A named setting of a validator, e.g. its lower bound, and whether it must be set.
    /// Attributes are equal when their names are.
    /// </summary>
    public class ValidatorAttribute : IEquatable<ValidatorAttribute>
    {
        public ValidatorAttribute(string name)
            : this(name, Priority.Optional)
        {
        }

        public ValidatorAttribute(string name, Priority priority)
        {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            Name = name;
            Priority = priority;
        }

        public string Name { get; private set; }

        public Priority Priority { get; private set; }

        public string Value { get; set; }

        public bool IsRequired()
        {
            return Priority == Priority.Required;
        }

        public bool Equals(ValidatorAttribute other)
        {
            return other != null && string.Equals(Name, other.Name, StringComparison.InvariantCulture);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ValidatorAttribute);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }

    /// <summary>
    /// Thrown when a validator's attributes are missing or wrong; names the attributes concerned.
    /// </summary>
    [Serializable]
    public class ValidatorAttributeException : Exception
    {
        private readonly ValidatorAttribute[] _Attributes;

        public ValidatorAttributeException(string message, params ValidatorAttribute[] attributes)
            : base(message)
        {
            _Attributes = attributes ?? new ValidatorAttribute[0];
        }

        public ValidatorAttribute[] Attributes
        {
            get { return _Attributes; }
        }
    }
}
