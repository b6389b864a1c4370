/*
 * Policy for one identifier. It checks that a value is a U, then wraps it in an ExpiringDataHost
 * with this policy's persistence provider and uses its expiration as the renewal time.
 */
using System;

namespace Dorrezo.Common.DataContainer
{
	public class ExpiringDataPolicy<T, U> : GenericDataPolicy<T, U>
		where U : class, ICloneable
	{
		private IPersistenceProvider<U> _PersistenceProvider;
		private TimeSpan _Expiration;

		public ExpiringDataPolicy(T identifier, IPersistenceProvider<U> persistenceProvider, TimeSpan exipiration)
			: base(identifier)
		{
			Guard.ArgumentNotNull(persistenceProvider, "persistenceProvider");
			Guard.ArgumentNotNull(exipiration, "expiration");
			_PersistenceProvider = persistenceProvider;
			_Expiration = exipiration;
		}

		public override DataHost CreateHost(Object data)
		{
			Guard.ArgumentNotNull(data, "data");
			ThrowOnUnsupported(data);
			return new ExpiringDataHost<U>((U)data, _PersistenceProvider, _Expiration);
		}
	}
}
