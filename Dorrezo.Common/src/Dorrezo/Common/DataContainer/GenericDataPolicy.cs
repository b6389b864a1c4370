/*
 * DataPolicy ties an identifier to a host factory. GenericDataPolicy accepts only values of type U
 * and wraps them in a plain GenericDataHost<U>.
 */
using System;

namespace Dorrezo.Common.DataContainer
{
	public abstract class DataPolicy<T>
	{
		private T _Identifier;

		public abstract DataHost CreateHost(Object data);

		protected DataPolicy(T identifier)
		{
			Guard.ArgumentNotNull(identifier, "identifier");
			_Identifier = identifier;
		}

		public T Identifier
		{
			get
			{
				return _Identifier;
			}
		}
	}

	public class GenericDataPolicy<T, U> : DataPolicy<T>
	{
		public GenericDataPolicy(T identifier)
			: base(identifier)
		{
		}

		public override DataHost CreateHost(Object data)
		{
			Guard.ArgumentNotNull(data, "data");
			ThrowOnUnsupported(data);
			return new GenericDataHost<U>((U)data);
		}

		protected void ThrowOnUnsupported(Object data)
		{
			Guard.ArgumentNotNull(data, "data");
			// "is" is false for types not convertible to U. For example, with U as string, an int
			// value throws a DataPolicyException naming System.Int32.
			if(!(data is U))
				throw new DataPolicyException(String.Format(System.Globalization.CultureInfo.InvariantCulture, 
					SR.PolicyDoesntSupportType, data.GetType().FullName));
		}
	}
}
