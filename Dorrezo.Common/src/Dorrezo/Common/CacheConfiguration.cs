/*
 * A configuration section holding the cache settings: on/off switches for caching, logging, bucket
 * renewal and persistence, plus three durations. Each property maps to an XML attribute name
 * through the constants below and stores its value in the base class's property bag. An attribute
 * that is absent yields the DefaultValue, and TimeSpan defaults are written as "hh:mm:ss" strings
 * that the configuration system converts.
 */
using System;
using System.Configuration;

namespace Dorrezo.Common
{
	 public class CacheConfiguration : ConfigurationSection
	 {
        /// <summary>
        /// These constants are the attribute names that configuration files must use; changing one
        /// silently makes existing files fall back to the defaults.
        /// </summary>
        private const string EnableLoggingPropertyName = "enableLogging";
        private const string IsEnabledPropertyName = "isEnabled";
        private const string BucketLifeTimePropertyName = "bucketLifeTime";
        private const string EnableBucketRenewingPropertyName = "enableBucketRenewing";
        private const string BucketRenewTimePropertyName = "bucketRenewTime";
        private const string ScavengerIntervalPropertyName = "scavengerScanInterval";
        private const string CacheIsPersistentPropertyName = "cacheIsPersistent";

        #region Public methods

        /// <summary>
        /// The EnableCache property is read from the attribute "isEnabled", not "enableCache".
        /// </summary>
        [ConfigurationProperty(IsEnabledPropertyName, IsRequired = false, IsKey = false, DefaultValue = false)]
        public bool EnableCache
        {
            get { return (bool)this[IsEnabledPropertyName]; }
            set { this[IsEnabledPropertyName] = value; }
        }

        [ConfigurationProperty(EnableLoggingPropertyName, IsRequired = false, IsKey = false, DefaultValue = false)]
        public bool EnableLogging
        {
            get { return (bool)this[EnableLoggingPropertyName]; }
            set { this[EnableLoggingPropertyName] = value; }
        }

        /// <summary>
        /// The default lifetime is two hours. DefaultBucketReleasePolicy adds it to a bucket's
        /// renewal time to get the moment of expiry, and reads it on each check.
        /// </summary>
        [ConfigurationProperty(BucketLifeTimePropertyName, IsRequired = false, IsKey = false, DefaultValue = "02:00:00")]
        public TimeSpan BucketLifeTime
        {
            get { return (TimeSpan)this[BucketLifeTimePropertyName]; }
            set { this[BucketLifeTimePropertyName] = value; }
        }

        /// <summary>
        /// Renewal is off by default. When it is on, every cache hit moves the bucket's renewal
        /// time forward by BucketRenewTime.
        /// </summary>
        [ConfigurationProperty(EnableBucketRenewingPropertyName, IsRequired = false, IsKey = false, DefaultValue = false)]
        public bool EnableBucketRenewing
        {
            get { return (bool)this[EnableBucketRenewingPropertyName]; }
            set { this[EnableBucketRenewingPropertyName] = value; }
        }

        [ConfigurationProperty(CacheIsPersistentPropertyName, IsRequired = false, IsKey = false, DefaultValue = false)]
        public bool CacheIsPersistent
        {
            get { return (bool)this[CacheIsPersistentPropertyName]; }
            set { this[CacheIsPersistentPropertyName] = value; }
        }

        /// <summary>
        /// The renew span defaults to two hours. It is added to the bucket's last renewal time, not
        /// to the time of the hit.
        /// </summary>
        [ConfigurationProperty(BucketRenewTimePropertyName, IsRequired = false, IsKey = false, DefaultValue = "02:00:00")]
        public TimeSpan BucketRenewTime
        {
            get { return (TimeSpan)this[BucketRenewTimePropertyName]; }
            set { this[BucketRenewTimePropertyName] = value; }
        }

        /// <summary>
        /// The scan interval defaults to one hour and is handed to the scavenger's TimerAdapter.
        /// </summary>
        [ConfigurationProperty(ScavengerIntervalPropertyName, IsRequired = false, IsKey = false, DefaultValue = "01:00:00")]
        public TimeSpan ScavengerScanInterval
        {
            get { return (TimeSpan)this[ScavengerIntervalPropertyName]; }
            set { this[ScavengerIntervalPropertyName] = value; }
        }

        #endregion

	 }
}
