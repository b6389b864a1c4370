/*
 * Cache source kept in a ThreadSafeDictionary. It is marked serializable so the persister can
 * write it with BinaryFormatter, and its MilestoneReached does nothing.
 */
using System;
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
	 [Serializable]
	 public class InMemoryCacheDataSource : Dorrezo.Common.Collections.ThreadSafeDictionary<ICacheKey, Bucket>, ICacheDataSource
	 {

  	    public void MilestoneReached()
  	    {
  	    }

	 }
}
