/*
 * Typed wrapper over DataHost. Its Data property casts Get and forwards assignments to Set, and a
 * null stored value reads as default(T).
 */
namespace Dorrezo.Common.DataContainer
{
	public class GenericDataHost<T> : DataHost
	{
		public GenericDataHost(T data)
			: base(data)
		{
		}

		protected GenericDataHost()
		{
		}

		public T Data
		{
			get
			{
                object o = Get();
                return o == null ? default(T) : (T)Get();
			}
			set
			{
                Set(value);
			}
		}

	}
}
