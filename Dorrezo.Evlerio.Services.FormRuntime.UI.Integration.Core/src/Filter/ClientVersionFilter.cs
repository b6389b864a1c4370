using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Filter
{
    /// <summary>
    /// A <see cref="ITemplateFilter"></see> implementation that determines if a Template is filtered based
    /// upon the Client Version that we're running.
    /// </summary>
    public class ClientVersionFilter
        : ITemplateFilter
    {
        #region ITemplateFilter Members

        /// <summary>
        /// Determines whether [is filtered] [the specified template key].  The client version
        /// is not taken from the <see cref="FormResolutionKey"/>, thus this filter implementation
        /// will always return false.
        /// </summary>
        /// <param name="templateKey">The template key.</param>
        /// <returns>
        /// 	<c>true</c> if [is filtered] [the specified template key]; otherwise, <c>false</c>.
        /// </returns>
        /// <seealso cref="FormResolutionKey"/>
        public bool IsFiltered(FormResolutionKey templateKey)
        {
            // Always false, because template keys carry no client version.
            return false;
        }

        /// <summary>
        /// Determines whether [is filtered] [the specified client version].
        /// </summary>
        /// <param name="clientVersion">The client version.</param>
        /// <returns>
        /// 	<c>true</c> if [is filtered] [the specified client version]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFiltered(string clientVersion)
        {
            // Null or empty versions are never filtered, so older records without the element
            // still load.
            return !IsCorrectVersion(clientVersion);
        }

        /// <summary>
        /// Ensures that  <paramref name="clientVersion"/> is valid for the current installed version.
        /// This way we only get templates that are appropriate.
        /// </summary>
        /// <param name="clientVersion">The client version id.</param>
        /// <returns><c>true</c> if this client version is the same as the installed version,
        /// <c>false</c> otherwise.
        /// </returns>
        private bool IsCorrectVersion(string clientVersion)
        {
            // A Null or empty versions means that it's valid, 
            // this is so that old Records that don't have
            // this element still work.
            var isEmpty = string.IsNullOrEmpty(clientVersion);
            if (!isEmpty)
            {
                var clientName = string.Empty;
                // An unlisted client type leaves clientName empty; Contains("") is true, so
                // nothing is filtered for such clients.
                switch (Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.ClientType)
                {
                    case Dorrezo.Common.AppClientType.Comm:
                        clientName = "CommHAEV";
                        break;

                    case Dorrezo.Common.AppClientType.Ivc:
                        clientName = "IV";
                        break;

                    case Dorrezo.Common.AppClientType.P4M:
                        clientName = "P4M";
                        break;

                    case Dorrezo.Common.AppClientType.Pnp:
                        clientName = "PNP";
                        break;
                }

                // Case-insensitive substring match: e.g. "CommHAEV_2" matches Comm clients.
                isEmpty = clientVersion.ToLower().Contains(clientName.ToLower());
            }

            return isEmpty;
        }
        #endregion
    }
}
