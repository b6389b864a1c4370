using System;

namespace Dorrezo.Common.Util
{
  /// <summary>
  /// Abstracts configuration access so sections can be supplied from somewhere other than the
  /// application config file.
  /// </summary>
  public interface IConfigurationStore
  {
    /// <summary>
    /// TSection must derive from ConfigurationSection; sectionName is the section's name in the
    /// configuration.
    /// </summary>
    TSection GetSection<TSection>(string sectionName) where TSection : System.Configuration.ConfigurationSection;
  }

  /// <summary>
  /// Common initial interface for all cache scavenger
  /// </summary>
  public interface ICacheScavenger: IDisposable
  {
    /// <summary>
    /// Starts the scavenger (thread) to process all objects for removal.
    /// </summary>
    void Start(ICacheDataSource internalCache);
  }

  /// <summary>
  /// Decides whether a cache bucket has expired and may be removed by the scavenger.
  /// </summary>
  public interface IBucketReleasePolicy
  {
    /// <summary>
    /// Returns true if the milestone-pattern matches the bucket.
    /// </summary>
    bool IsExpired(Bucket bucket);
  }

  /// <summary>
  /// Extends a bucket's lifetime, typically after it has been accessed.
  /// </summary>
  public interface IBucketRenewPolicy
  {
    /// <summary>
    /// Renews the bucket.
    /// </summary>
    void Renew(Bucket bucket);
  }
}
