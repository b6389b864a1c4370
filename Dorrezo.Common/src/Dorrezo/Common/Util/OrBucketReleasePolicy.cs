namespace Dorrezo.Common.Util
{
    /// <summary>
    /// <see cref="IBucketReleasePolicy"/> that deems a <see cref="Bucket"/> expired if either one of its underlying
    /// <see cref="IBucketReleasePolicy"/> instances deems it expired.
    /// </summary>
    public class OrBucketReleasePolicy : BucketReleasePolicy
    {
        /// <summary>
        /// Neither policy is checked for null here.
        /// </summary>
        readonly IBucketReleasePolicy _FirstPolicy;
        readonly IBucketReleasePolicy _SecondPolicy;

        /// <summary>
        /// Constructs a new instance of the <see cref="OrBucketReleasePolicy"/> class.
        /// </summary>
        /// <param name="firstPolicy">An <see cref="IBucketReleasePolicy"/>.</param>
        /// <param name="secondPolicy">An <see cref="IBucketReleasePolicy"/>.</param>
        public OrBucketReleasePolicy(IBucketReleasePolicy firstPolicy, IBucketReleasePolicy secondPolicy)
        {
            _FirstPolicy = firstPolicy;
            _SecondPolicy = secondPolicy;
        }

        /// <summary>
        /// Determines whether the specifed <see cref="Bucket"/> is expired.
        /// </summary>
        /// <param name="bucket">The <see cref="Bucket"/> to examine.</param>
        /// <returns><see langword="true"/> if the <see cref="Bucket"/> is expired; otherwise <see langword="false"/>.</returns>
        /// <remarks>If either one of the <see cref="IBucketReleasePolicy"/> instance deems the <see cref="Bucket"/>
        /// expired, <see langword="true"/> will bet returned.</remarks>
        public override bool IsExpired(Bucket bucket)
        {
            // The || short-circuits: the second policy is not consulted once the first reports the
            // bucket expired.
            return _FirstPolicy.IsExpired(bucket) || _SecondPolicy.IsExpired(bucket);
        }
    }
}
