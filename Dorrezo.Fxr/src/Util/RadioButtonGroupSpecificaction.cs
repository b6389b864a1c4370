/*
 * Decides whether a RadioButton belongs to a named group by matching its Group against the name
 * given at construction, using an ordinal, case-sensitive comparison. Two specifications are equal
 * when both are this type and carry the same name. The hash code comes from that same name, so
 * equal instances hash alike and can serve as keys in sets or dictionaries.
 */
#region Using Directives

using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;

#endregion

namespace Dorrezo.Fxr.Util
{
    /// <summary>
    /// Defines a type capable of evaluating weather a given
    /// <see cref="RadioButton"/> is an member of a named group.
    /// </summary>
    /// <version>1.0.0</version>
    /// <completeness>92%</completeness>
    public class
        RadioButtonGroupSpecificaction : ISpecification<RadioButton>,
                                         IEquatable<ISpecification<RadioButton>>
    {
        #region Constructors

        /// <summary>
        /// A null or empty name is rejected, so _Name is always available for comparison and
        /// hashing.
        /// </summary>
        public RadioButtonGroupSpecificaction(string name)
        {
            Guard.ArgumentNotNullOrEmptyString(name, "name");
            _Name = name;
        }

        #endregion

        public bool IsSatisfiedBy(RadioButton candidate)
        {
            Guard.ArgumentNotNull(candidate, "candidate");
            // Ordinal comparison means group "A" matches only "A", not "a". A null Group never
            // matches, because the stored name is non-empty.
            return string.Compare(_Name, candidate.Group,
                                  StringComparison.Ordinal) == 0;
        }

        #region Fields

        private readonly string
            _Name;

        #endregion

        #region Class implementation

        public override bool Equals(object obj)
        {
            RadioButtonGroupSpecificaction candidate = (obj as
                                                  RadioButtonGroupSpecificaction);
            // Null, or any object that is not this type, is unequal; otherwise the name comparison
            // decides.
            return ((candidate != null) ? Equals(candidate) : false);
        }

        public override int GetHashCode()
        {
            return _Name.GetHashCode();
        }

        #endregion

        #region Implementation of IEquatable<ISpecification<RadioButton>>

        /// <summary>
        /// Equal only to another RadioButtonGroupSpecificaction whose name matches exactly, using
        /// an ordinal, case-sensitive comparison.
        /// </summary>
        public bool Equals(ISpecification<RadioButton>
                           other)
        {
            RadioButtonGroupSpecificaction specification = (other as
                                                  RadioButtonGroupSpecificaction);
            return ((specification != null) &&
                    (string.Compare(_Name, specification._Name,
                                    StringComparison.Ordinal) == 0));
        }

        #endregion
    }
}
