namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// The request for the GetAidsByFilter service method.
    /// </summary>
    public class GetAidsByFilterRequest
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public GetAidsByFilterRequest()
        {}

        /// <summary>
        /// Parameter ctor
        /// </summary>
        /// <param name="filter"></param>
        public GetAidsByFilterRequest(AidFilter filter)
        {
            // The filter is stored as given, with no copy and no null check.
            Filter = filter;
        }

        /// <summary>
        /// The criteria to find results.
        /// </summary>
        public AidFilter Filter { get; set; }
    }
}
