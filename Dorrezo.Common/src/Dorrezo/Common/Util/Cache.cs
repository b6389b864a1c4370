using System.Collections.Generic;

namespace Dorrezo.Common.Util
{
  /// <summary>
  /// ICacheKey defines the actual key for cache accesses.
  /// </summary>
  public interface ICacheKey : System.IEquatable<ICacheKey>
  {
    /// <summary>
    /// Every ICacheKey has to implement a proper HashCode algorithm.
    /// </summary>
    int GetHashCode();
  }

  /// <summary>
  /// Thread-safe key-to-bucket store shared between the cache and its scavenger.
  /// </summary>
  public interface ICacheDataSource : Collections.IThreadSafeDictionary<ICacheKey, Bucket>, IEnumerable<KeyValuePair<ICacheKey, Bucket>>
  {
    /// <summary>
    /// Signals that a milestone was reached, so release policies can re-evaluate buckets.
    /// </summary>
    void MilestoneReached();
  }

  /// <summary>
  /// Saves and restores the whole cache contents, for example across process restarts.
  /// </summary>
  public interface ICachePersister
  {
    /// <summary>
    /// Returns the stored data source that the cache starts from.
    /// </summary>
    ICacheDataSource Load();
    /// <summary>
    /// Writes the full contents of dataSource.
    /// </summary>
    void Persist(ICacheDataSource dataSource);
  }

  /// <summary>
  /// Specialized interface to cache call results
  /// </summary>
  public interface ICallCache : System.IDisposable
  {
    /// <summary>
    /// TResult must match the type of the stored result, or the cast fails.
    /// </summary>
    TResult Retrieve<TResult>(ICacheKey key);
    /// <summary>
    /// Stores result under key; a later Store with an equal key overwrites it.
    /// </summary>
    void Store(ICacheKey key, object result);
    /// <summary>
    /// Drops the entry for key.
    /// </summary>
    void Remove(ICacheKey key);
    /// <summary>
    /// Empties the whole cache.
    /// </summary>
    void Clear();
  }
}
