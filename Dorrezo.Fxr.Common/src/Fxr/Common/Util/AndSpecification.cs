/*
 * Joins two specifications with a short-circuit logical and, and treats two such joins as equal
 * when they hold equal operands in either order.
 */
using System;

namespace Dorrezo.Fxr.Common.Util
{
    public class AndSpecification<T> : ISpecification<T>, IEquatable<ISpecification<T>>
    {
        private readonly ISpecification<T> _LeftHand;
        private readonly ISpecification<T> _RightHand;

        public AndSpecification(ISpecification<T> leftHand, ISpecification<T> rightHand)
        {
            _LeftHand = leftHand;
            _RightHand = rightHand;
        }

        #region ISpecification<T> Members

        public bool IsSatisfiedBy(T candidate)
        {
            return _LeftHand.IsSatisfiedBy(candidate) && _RightHand.IsSatisfiedBy(candidate);
        }

        public override bool Equals(object obj)
        {
            AndSpecification<T> instance = obj as AndSpecification<T>;
            return instance != null ? Equals(instance) : false;
        }

        public override int GetHashCode()
        {
            // Summing the operand hashes gives the same value for swapped operands, which keeps it
            // consistent with Equals, since Equals accepts either order.
            return _LeftHand.GetHashCode() + _RightHand.GetHashCode();
        }

        public bool Equals(ISpecification<T> other)
        {
            AndSpecification<T> instance = other as AndSpecification<T>;
            // For example, And(a, b) equals And(b, a), because the second clause compares left
            // with right and right with left.
            return instance != null
                && ((_LeftHand.Equals(instance._LeftHand) && _RightHand.Equals(instance._RightHand))
                    || (_LeftHand.Equals(instance._RightHand) && _RightHand.Equals(instance._LeftHand)));
        }

        #endregion
    }

}
