/*
 * Keeps a clone of data that is backed by a persistence provider. Every write is saved, and a read
 * after the renewal time reloads from the provider. Readers get clones, so their changes never
 * reach the cached copy.
 */
using System;

namespace Dorrezo.Common.DataContainer
{
	public class ExpiringDataHost<T> : GenericDataHost<T>
		where T : class, ICloneable
	{
		private IPersistenceProvider<T> _PersistenceProvider;
		private TimeSpan _RenewalTime;
		private DateTime _LastRefresh;

		public ExpiringDataHost(T data, IPersistenceProvider<T> persistenceProvider, TimeSpan renewalTime)
		{
			Guard.ArgumentNotNull(data, "data");
			Guard.ArgumentNotNull(renewalTime, "renewalTime");
			Guard.ArgumentNotNull(persistenceProvider, "persistenceProvider");
			_PersistenceProvider = persistenceProvider;
			_RenewalTime = renewalTime;
			SetDataCore(data.Clone());
			_LastRefresh = DateTime.Now;
		}

		protected override Object OnGetData()
		{
			DateTime now = DateTime.Now;
			T data = (T)base.OnGetData();
			if (IsExpired(now))
			{
				data = _PersistenceProvider.Reload(data);
				// Assigning Data goes through Set and then OnSetData for a supported type, so the
				// reloaded value is saved again and stored as a clone.
				Data = data;
				_LastRefresh = DateTime.Now;
			}
			return data.Clone();
		}

		protected override void OnSetData(Object instance)
		{
			Guard.ArgumentNotNull(instance, "instance");
			T data = (T)instance;
			_PersistenceProvider.Save(data);
			SetDataCore(data.Clone());
			_LastRefresh = DateTime.Now;
		}

		private Boolean IsExpired(DateTime time)
		{
			// Math.Abs means a clock moved backward also expires the data. With a 5-minute
			// renewal, a refresh at 10:00 and a read at 10:06, this is true.
			return Math.Abs(time.Ticks - _LastRefresh.Ticks) > _RenewalTime.Ticks;
		}
	}
}
