/*
 * Satisfied when either of two wrapped specifications is satisfied, and the right one is evaluated
 * only if the left one fails. Two OR specifications are equal when they hold equal operands in
 * either order. The hash adds the operand hashes, so swapping the operands keeps the same hash.
 */
using System;

namespace Dorrezo.Fxr.Common.Util
{
    public class OrSpecification<T> : ISpecification<T>, IEquatable<ISpecification<T>>
    {
        private readonly ISpecification<T> _LeftHand;
        private readonly ISpecification<T> _RightHand;

        public OrSpecification(ISpecification<T> leftHand, ISpecification<T> rightHand)
        {
            _LeftHand = leftHand;
            _RightHand = rightHand;
        }

        public bool IsSatisfiedBy(T candidate)
        {
            return _LeftHand.IsSatisfiedBy(candidate) || _RightHand.IsSatisfiedBy(candidate);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not an OrSpecification<T>, including null, is unequal.
            var possibleOrSpecification = obj as OrSpecification<T>;

            return possibleOrSpecification != null ? Equals(possibleOrSpecification) : false;
        }

        public override int GetHashCode()
        {
            // Addition is order-independent, which matches the swapped-operand case in Equals; for
            // example, operands hashing to 3 and 5 give 8 either way.
            return _LeftHand.GetHashCode() + _RightHand.GetHashCode();
        }

        public bool Equals(ISpecification<T> other)
        {
            // Equality is judged by comparing the operands, in either order, with those of the other
            // OR specification.
            var otherOr = other as OrSpecification<T>;
            return otherOr != null
                && ((object.Equals(_LeftHand, otherOr._LeftHand) && object.Equals(_RightHand, otherOr._RightHand))
                    || (object.Equals(_LeftHand, otherOr._RightHand) && object.Equals(_RightHand, otherOr._LeftHand)));
        }


    }
}
