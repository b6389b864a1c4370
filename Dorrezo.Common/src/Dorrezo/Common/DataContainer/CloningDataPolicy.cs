/*
 * Creates CloningDataHost instances after a null check and ThrowOnUnsupported, so hosted values
 * are stored and returned as clones.
 */
using System;

namespace Dorrezo.Common.DataContainer {
	public class CloningDataPolicy<T, U> : GenericDataPolicy<T,U>
		where U : class, ICloneable {
		public CloningDataPolicy(T identifier)
			: base(identifier) {
		}

		public override DataHost CreateHost(object data) {
			Guard.ArgumentNotNull(data, "data");
			ThrowOnUnsupported(data);
			return new CloningDataHost<U>((U)data);
		}
	}
}
