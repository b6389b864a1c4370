/*
 * Keeps a private clone of the hosted object: a copy is stored on construction and on every set,
 * and every get returns a new copy.
 */
using System;


namespace Dorrezo.Common.DataContainer {
	public class CloningDataHost<T> : GenericDataHost<T> where T : class, ICloneable {
		public CloningDataHost(T data)
			: base(data) {
			Guard.ArgumentNotNull(data, "data");
			SetDataCore(data.Clone());
		}

		protected override object OnGetData() {
			T data = (T)base.OnGetData();
			return data.Clone();
		}

		protected override void OnSetData(object instance) {
			Guard.ArgumentNotNull(instance, "instance");
			T item = (T)instance;
			SetDataCore(item.Clone());
		}
	}
}
