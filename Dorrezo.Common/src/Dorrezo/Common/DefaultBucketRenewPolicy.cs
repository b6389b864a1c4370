/*
 * On a cache hit, extends a bucket's renewal time by the configured renew span, and does nothing
 * while renewing is switched off.
 */
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
	 public class DefaultBucketRenewPolicy : IBucketRenewPolicy
	 {

        #region Constructor
        public DefaultBucketRenewPolicy(CacheConfiguration configuration)
        {
            _Configuration = configuration;
        }

        #endregion
        #region Public methods 
        public void Renew(Bucket bucket)
        {
            if (_Configuration.EnableBucketRenewing)
            {
                // The span is added to the previous renewal time: a bucket renewed at 10:00 and
                // hit at 10:05 moves to 12:00 with the default span.
                bucket.Renew(_Configuration.BucketRenewTime);
            }
        }

        #endregion

        #region Fields
        private readonly CacheConfiguration _Configuration;
        #endregion

	 }
}
