/*
 * Holds a cached text entry with its key, subject and expiry time, and the request criteria used
 * to look such entries up.
 */
using System;

namespace Dorrezo.Common.DataContainer {
	public class CachedDataObject {
		public long CachedDataID { get; set; }
		public string CacheKey { get; set; }
		public string CacheSubject { get; set; }
		public string CachedContents { get; set; }
		public DateTime ExpiresOn { get; set; }
	}

	public class CachedDataObjectRequest {
		private int _bufferTimeInMinutes = 2;

		public long CachedDataID { get; set; }
		public String CacheKey { get; set; }
		public string CacheSubject { get; set; }
		public DateTime? ExpiresAfter { get; set; }
		public int MaxBufferTimeInMinutes { get; set; }
		/// <summary>
		/// Defaults to 2 minutes. A negative stored value is read back as 0, so callers never see a
		/// negative buffer, while the setter keeps whatever was assigned.
		/// </summary>
		public int BufferTimeInMinutes {
			get {
				if (_bufferTimeInMinutes < 0)
					return 0;

				return _bufferTimeInMinutes;
			}
			set { _bufferTimeInMinutes = value; }
		}
	}
}
