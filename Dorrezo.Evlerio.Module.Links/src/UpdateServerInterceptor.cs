/*
 * Adds the organisation's licence key and the application version as query parameters to a link
 * URL titled like the update portal, and keeps the URL unchanged if anything throws.
 */
using System;

using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Links
{
    public class UpdateServerInterceptor
    {
        public const String UpdateServerLink = "DORREZO Update Portal";
        private const String _UrlParams = @"list_updates.jsp?key={0}&version={1}";
        
        public static void InterceptUrl(LinkFilterEventArgs args)
        {
            String OriginallUrl = args.Url;
            try
            {
                // The title match ignores case, and links stay untouched when there is no licence
                // key.
                if ((String.Compare(args.Title, UpdateServerLink, true) == 0) &&
                    (!String.IsNullOrEmpty(Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Organisation.LicenceKey)))
                {
                    // The text is appended directly, so the base URL must already end where the
                    // query path belongs.
                    args.Url += String.Format(_UrlParams, 
                        Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Organisation.LicenceKey,
                        AppRuntime.ContentManager.ApplicationVersion);
                }
            }
            catch (Exception)
            {
                args.Url = OriginallUrl;
            }
        }
    }
}
