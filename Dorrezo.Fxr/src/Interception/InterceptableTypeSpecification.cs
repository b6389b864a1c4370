using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Interception
{
	/// <summary>
	/// Specifies an implicit constraint on a supplied <see cref="IInterceptable"/> object.
	/// </summary>
	/// <typeparam name="InterceptableType">
	/// The type with which the <see cref="IInterceptable"/> object must be compatible to satisfy
	/// this constraing.
	/// </typeparam>
	public class InterceptableTypeSpecification<InterceptableType> : 
		ISpecification<IInterceptable>,
		IEquatable<ISpecification<IInterceptable>>,
		IEquatable<InterceptableTypeSpecification<InterceptableType>>
	{
		#region ISpecification<IInterceptable> Members

		/// <summary>
		/// Determines whether the specified <see cref="IInterceptable"/> object fulfills this specification.
		/// </summary>
		/// <param name="candidate">
		/// The <see cref="IInterceptable"/> object to evaluate.
		/// </param>
		/// <returns>
		/// True if the <see cref="IInterceptable"/> object is compatible with <typeparamref name="InterceptableType"/>.
		/// </returns>
		public bool IsSatisfiedBy(IInterceptable candidate)
		{
			// True when the candidate is an InterceptableType, including derived classes and
			// implementers. A null candidate gives false.
			return candidate is InterceptableType;
		}
		#endregion

		/// <summary>
		/// Gets the <see cref="Type"/> used in this specification.
		/// </summary>
		public Type Type
		{
			get { return typeof(InterceptableType); }
		}

		#region Implementation of IEquatable<InterceptableTypeSpecification>

		/// <summary>
		/// Indicates whether the current <see cref="InterceptableTypeSpecification{InterceptableType}"/> object is equal
		/// to another <see cref="InterceptableTypeSpecification{InterceptableType}"/> object.
		/// </summary>
		/// <param name="other"><see cref="InterceptableTypeSpecification{InterceptableType}"/> object to compare with this object.</param>
		public bool Equals(InterceptableTypeSpecification<InterceptableType> other)
		{
			return other.IsNotNull() && typeof(InterceptableType).Equals(other.Type);
		}
		#endregion

		#region IEquatable<ISpecification<IInterceptable>> Members

		public bool Equals(ISpecification<IInterceptable> other)
		{
			// Only a specification with the same type argument can be equal. One built for another
			// type argument is a different closed type and gives false.
			return other is InterceptableTypeSpecification<InterceptableType> ?
				Equals(other as InterceptableTypeSpecification<InterceptableType>) :
				false;
		}

		#endregion

		#region object overrides

		public override bool Equals(object obj)
		{
			var other = obj as InterceptableTypeSpecification<InterceptableType>;
			
			// Null and objects of other types give false.
			return other == null ? false : Equals(other);
		}

		public override int GetHashCode()
		{
			return Type.GetHashCode();
		}

		#endregion
	}
}
