using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// A wrapper class for <see cref="FDVerifierBase{T}"/>
    /// </summary>
    public sealed class Verifier : FDVerifierBase<IFDValidatorTarget>, IFDVerifier
    {
        private string _Alias;
        private bool _IsActivated = true;

        #region Public Methods

        #region Properties

        /// <summary>
        /// Gets or sets the alias for the verifier.
        /// </summary>
        /// <Value>The alias of the verifier.</Value>
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the component is activated or not.
        /// </summary>
        public bool IsActivated
        {
            get { return _IsActivated; }
        }

        /// <summary>
        /// Gets the meta object describing the class.
        /// </summary>
        public static System.ComponentModel.MemberDescriptor Descriptor
        {
            get { return _Descriptor; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Activate the component.
        /// </summary>
        public void Activate()
        {
            _IsActivated = true;
        }

        /// <summary>
        /// Deactivate the component.
        /// </summary>
        public void Deactivate()
        {
            _IsActivated = false;
        }

        #endregion

        #endregion

        #region Object overrides

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            bool isEqual = false;

            Verifier rule = obj as Verifier;
            if (rule != null)
            {
                isEqual = Equals((IFDVerifier)rule);
            }

            return isEqual;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            int hashCode = Id != null ? StringComparer.InvariantCulture.GetHashCode(Id) : 0;

            return hashCode;
        }

        #endregion

        #region IFDVerifier Members

        /// <summary>
        /// Determines whether the specified rule has the same id as this verifier.
        /// </summary>
        /// <param name="rule">The rule to compare with.</param>
        /// <returns>true if the id of the rule is equal to the id of the verifier and false otherwise.</returns>
        public bool Equals(IFDVerifier rule)
        {
            bool isEqual = false;

            if (rule != null)
            {
                isEqual = String.Compare(Id, ((IFDValidator<IFDValidatorTarget>)rule).Id, StringComparison.InvariantCulture) == 0;
            }

            return isEqual;
        }

        /// <summary>
        /// Performs the validation of a target.
        /// </summary>
        /// <param name="target">The target that is to be validated.</param>
        /// <param name="context">Context needed for the validation.</param>
        /// <returns>Returns a notification collection.</returns>
        public new NotificationCollection Validate(IFDValidatorTarget target, ValidationContext context)
        {
            NotificationCollection collection = new NotificationCollection();
            if (IsActivated)
            {
                collection = base.Validate(target, context);
            }

            return collection;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>An clone of this instance.</returns>
        public object Clone()
        {
            IFDVerifier rule = new Verifier();
            rule.Alias = Alias;
            ((IFDValidator<IFDValidatorTarget>)rule).Id = Id;
            using (IEnumerator<IFDValidator<IFDValidatorTarget>> validatorEnumerator = GetEnumerator())
            {
                IFDValidator<IFDValidatorTarget> rv;
                while (validatorEnumerator.MoveNext())
                {
                    rv = validatorEnumerator.Current;
                    ((IFDVerifierGeneric<IFDValidatorTarget>)rule).Add(rv);
                }
            }

            return rule;
        }

        #endregion

        #region Fields

        /// <summary>
        /// A meta object to describe the class and its corresponding attributes.
        /// </summary>
        private static readonly System.ComponentModel.MemberDescriptor _Descriptor = new VerifierMemberDescriptor();

        #endregion
    }

    /// <summary>
    /// Class to define meta information to the <see cref="Verifier"/> class.
    /// </summary>
    internal sealed class VerifierMemberDescriptor : System.ComponentModel.MemberDescriptor
    {
        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifierMemberDescriptor"/> class.
        /// </summary>
        public VerifierMemberDescriptor()
            : base("Verifier") { }

        #endregion
    }

    /// <summary>
    /// A collection of <see cref="IFDVerifier"/> instances
    /// </summary>
    public class VerifierCollection : IEnumerable<IFDVerifier>
    {
        #region Fields

        private readonly IList<IFDVerifier> _Rules = new List<IFDVerifier>();

        #endregion

        #region Public Methods

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifierCollection"/> class.
        /// </summary>
        public VerifierCollection()
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the verifier.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<IFDVerifier> Verifier
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<IFDVerifier>(_Rules);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add the verifier.
        /// </summary>
        /// <param name="verifier">The verifier.</param>
        public void Add(IFDVerifier verifier)
        {
            Guard.ArgumentNotNull(verifier, "verifier");
            _Rules.Add(verifier);
        }

        /// <summary>
        /// Replaces the specified rule.
        /// </summary>
        /// <param name="newRule">The new rule.</param>
        /// <param name="id">The id.</param>
        /// <returns>true if a rule with the id was replaced; otherwise, false.</returns>
        public bool Replace(IFDVerifier newRule, string id)
        {
            Guard.ArgumentNotNull(newRule, "rule");
            Guard.ArgumentNotNullOrEmptyString(id, "id");

            bool isReplaced = false;
            IFDVerifier rule = FindVerifierById(id);
            if (rule != null)
            {
                _Rules.Remove(rule);
                _Rules.Add(newRule);
                isReplaced = true;
            }

            return isReplaced;
        }

        /// <summary>
        /// Gets the <see cref="IFDVerifier"/> with the specified id.
        /// </summary>
        public IFDVerifier Get(string id)
        {
            Guard.ArgumentNotNull(id, "id");
            return FindVerifierById(id);
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns>An empty notification collection.</returns>
        public NotificationCollection Validate()
        {
            return new NotificationCollection();
        }

        #endregion

        #endregion

        #region IEnumerable<IFDVerifier> Members

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<IFDVerifier> GetEnumerator()
        {
            return _Rules.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Finds the verifier by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns>The verifier with the id, or null if none is found.</returns>
        private IFDVerifier FindVerifierById(string id)
        {
            Guard.ArgumentNotNullOrEmptyString(id, "id");
            IFDVerifier result = null;

            foreach (IFDVerifier verifier in _Rules)
            {
                if (((IFDValidator<IFDValidatorTarget>)verifier).Id.Equals(id, StringComparison.InvariantCulture))
                {
                    result = verifier;
                    break;
                }
            }

            return result;
        }
        #endregion
    }
}
