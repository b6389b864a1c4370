using System;

namespace Dorrezo.Fxr.Common.Util
{
    /// <summary>
    /// Inverts the wrapped specification; equality rests on the wrapped specifications being equal.
    /// </summary>
    public class NotSpecification<T> : ISpecification<T>, IEquatable<ISpecification<T>>
    {
        private readonly ISpecification<T> _Specification;

        public NotSpecification(ISpecification<T> specification)
        {
            _Specification = specification;
        }

        public bool IsSatisfiedBy(T candidate)
        {
            return !_Specification.IsSatisfiedBy(candidate);
        }

        public override bool Equals(object obj)
        {
            var possibleOrSpecification = obj as NotSpecification<T>;

            // Only another NotSpecification of the same T can be equal; any other object or null
            // gives false.
            return possibleOrSpecification != null ? Equals(possibleOrSpecification) : false;
        }

        public override int GetHashCode()
        {
            return _Specification.GetHashCode();
        }

        public bool Equals(ISpecification<T> other)
        {
            // Equal only to another NotSpecification whose wrapped specification equals this one's.
            var otherNot = other as NotSpecification<T>;
            return otherNot != null && object.Equals(_Specification, otherNot._Specification);
        }
    }
}
