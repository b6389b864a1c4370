/*
 * Matches interceptables by their Id string, and compares itself with other specifications by that
 * id alone.
 */
using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Interception
{
	internal class InterceptableIdSpecification : 
		ISpecification<IInterceptable>,
		IEquatable<ISpecification<IInterceptable>>,
		IEquatable<InterceptableIdSpecification>
	{
		private readonly string _Id;

		public InterceptableIdSpecification(string id)
		{
			_Id = id;
		}

		public string Id
		{
			get { return _Id; }
		}

		#region ISpecification<IInterceptable> Members

		public bool IsSatisfiedBy(IInterceptable candidate)
		{
			// The static string.Equals is ordinal and treats two nulls as equal, so a
			// specification built with a null id matches candidates whose Id is null.
			return string.Equals(candidate.Id, _Id);
		}

		#endregion

		#region IEquatable<InterceptableIdSpecification> Members

		public bool Equals(InterceptableIdSpecification other)
		{
			return other.IsNotNull() && string.Equals(_Id, other.Id);
		}

		#endregion

		#region IEquatable<ISpecification<IInterceptable>> Members

		public bool Equals(ISpecification<IInterceptable> other)
		{
			// A specification of any other class is never equal, even one that would accept the
			// same candidates.
			return other is InterceptableIdSpecification ? 
				this.Equals(other as InterceptableIdSpecification) : 
				false;
		}

		#endregion

		#region Object Members

		public override bool Equals(object obj)
		{
			var other = obj as InterceptableIdSpecification;
			return other == null ? false : Equals(other);
		}

		public override int GetHashCode()
		{
			// A null id hashes to 0.
			return _Id == null ? 0 : _Id.GetHashCode();
		}

		#endregion
	}
}
