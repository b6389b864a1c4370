/*
 * Removes expired buckets from a cache data source on a timer. The Elapsed handler is attached in
 * the constructor, but the data source arrives only through Start, which then starts the timer. On
 * each tick, every entry is checked against the release policy and expired keys are removed
 * through Write, after which MilestoneReached is called on the source. Dispose releases the timer.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
	 public class CacheScavenger : ICacheScavenger, IDisposable
	 {
        #region Constructor
        /// <summary>
        /// With the default wiring, the scan interval comes from the configuration and expiry is
        /// judged by lifetime past the last renewal.
        /// </summary>
        public CacheScavenger(CacheConfiguration configuration) : this(new TimerAdapter(configuration.ScavengerScanInterval), new DefaultBucketReleasePolicy(configuration))
        {
        }

        public CacheScavenger(ITimer timer, IBucketReleasePolicy releasePolicy)
        {
            _ReleasePolicy = releasePolicy;
            _Timer = timer;
            _Timer.Elapsed += OnScavenging;
        }
        #endregion
        #region Private methods 
        private void OnScavenging(object sender, EventArgs args)
        {
            foreach (var cacheEntry in _CacheDataSource)
            {
                if (_ReleasePolicy.IsExpired(cacheEntry.Value))
                {
                    // Each expired key is removed inside the source's Write.
                    _CacheDataSource.Write(y => y.Remove(cacheEntry.Key));
                }
            }
            // This runs after every pass, even when nothing expired.
            _CacheDataSource.MilestoneReached();
        }

        #endregion

        #region Public methods
        public void Start(ICacheDataSource cacheDataSource)
        {
            // The source is stored before the timer starts, so the first tick never sees a null
            // source.
            _CacheDataSource = cacheDataSource;
            _Timer.Start();
        }

        #endregion

        #region Fields
        private readonly IBucketReleasePolicy _ReleasePolicy;

        private ICacheDataSource _CacheDataSource;
        private ITimer _Timer;
        #endregion
        #region Implementation of IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (disposing && _Timer != null)
            {
                _Timer.Dispose();
                // Clearing the field makes a second Dispose call do nothing.
                _Timer = null;
            }
        }
        #endregion
    }
}
