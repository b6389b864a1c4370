/*
 * Base class for rules that decide whether a bucket has expired. Subclasses supply IsExpired, and
 * Or pairs this rule with another in an OrBucketReleasePolicy.
 */
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
    public abstract class BucketReleasePolicy : IBucketReleasePolicy
    {
        #region Public methods 
        public abstract bool IsExpired(Bucket bucket);

        public BucketReleasePolicy Or(IBucketReleasePolicy other)
        {
            return new OrBucketReleasePolicy(this, other);
        }
        #endregion
    }
}
