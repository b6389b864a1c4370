/*
 * Treats a bucket as expired once the clock has passed its renewal time plus the configured bucket
 * lifetime. The clock can be injected; the single-argument constructor uses SystemClock.Instance.
 */
using System;
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
    public class DefaultBucketReleasePolicy : BucketReleasePolicy
    {
        #region Constructor
        public DefaultBucketReleasePolicy(CacheConfiguration configuration, ISystemClock systemClock)
        {
            _Configuration = configuration;
            _SystemClock = systemClock;
        }

        public DefaultBucketReleasePolicy(CacheConfiguration configuration) : this(configuration, SystemClock.Instance)
        {
        }

        #endregion

        #region Public methods
        public override bool IsExpired(Bucket bucket)
        {
            // For example, with a renewal time of 10:00 and a lifetime of 02:00:00, the expiry is
            // 12:00. The comparison is strict, so at exactly 12:00 the bucket is still live.
            DateTime expireDate = bucket.RenewedOn.AddTicks(_Configuration.BucketLifeTime.Ticks);

            return _SystemClock.CurrentTime > expireDate;
        }

        #endregion

        #region Fields
        private readonly CacheConfiguration _Configuration;
        private readonly ISystemClock _SystemClock;
        #endregion

    }
}
