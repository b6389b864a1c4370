using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// Specifies an explicit constraint on the value supplied from the <see cref="IInterceptable.IdentifyingValue"/>
	/// property of an <see cref="IInterceptable"/> object.
	/// </summary>
	public class InterceptableValueSpecification<TValue>
		: ISpecification<IInterceptable>,
		IEquatable<ISpecification<IInterceptable>>,
		IEquatable<InterceptableValueSpecification<TValue>>
	{
		private readonly TValue _Value;

		public InterceptableValueSpecification(TValue value)
		{
		    // A null value is rejected, so _Value can be dereferenced in comparisons and hashing.
		    Guard.ArgumentNotNull(value, "value");
		    _Value = value;
		}

		public object Value
		{
			get	{ return _Value; }
		}

		#region ISpecification<IInterceptable> Members

		/// <summary>
		/// Determines whether the specified <see cref="IInterceptable"/> object fulfills this specification.
		/// </summary>
		/// <param name="candidate">
		/// The <see cref="IInterceptable"/> object to evaluate.
		/// </param>
		/// <returns>
		/// True if the <see cref="IInterceptable.IdentifyingValue"/> is equal in value to the supplied value in this instance.
		/// </returns>
		public bool IsSatisfiedBy(IInterceptable candidate)
		{
			return ValueEquals(candidate.IdentifyingValue);
		}

		#endregion

		private bool ValueEquals(object value)
		{
			// Runtime types must match exactly, so a specification for int 3 matches neither a
			// boxed long 3 nor a value of a derived type. A null candidate value gives false.
			return value.IsNotNull() && value.GetType().Equals(_Value.GetType()) ?
				value.Equals(_Value) :
				false;
		}

		#region IEquatable<InterceptableValueSpecification<TValue>> Members

		public bool Equals(InterceptableValueSpecification<TValue> other)
		{
			// Compares via _Value.Equals against the other specification's boxed value.
			return other.IsNotNull() ? _Value.Equals(other.Value) : false;
		}

		#endregion

		#region IEquatable<ISpecification<IInterceptable>> Members

		public bool Equals(ISpecification<IInterceptable> other)
		{
			return other is InterceptableValueSpecification<TValue> ? 
				Equals(other as InterceptableValueSpecification<TValue>) : 
				false;
		}

		#endregion

		#region Object overrides

		public override bool Equals(object obj)
		{
			var other = obj as InterceptableValueSpecification<TValue>;
			return other == null ? false : Equals(other);
		}

		public override int GetHashCode()
		{
			// Equal values give equal hash codes, matching Equals.
			return _Value.GetHashCode();
		}

		#endregion
	}
}
