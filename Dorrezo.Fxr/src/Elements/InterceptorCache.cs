using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Common;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Static cache of the interceptor installers per form.
    /// IMPORTANT:
    /// The cache is forever. There is no mechanism to remove entries from the cache
    /// implictly. Please make sure that you release the cache explicitly after
    /// the cache is no longer needed.
    /// </summary>
    public sealed class InterceptorCache
    {
        /// <summary>
        /// Caches the specified interceptor and the form id.
        /// </summary>
        /// <param name="formKey">The form ID.</param>
        /// <param name="installer">The installer.</param>
        public static void CacheInterceptor(FormResolutionKey formKey, IInterceptorContextInstaller installer)
        {
            // A null key or installer throws here, before the cache is touched, so a failed call
            // never leaves an empty list behind.
            Guard.ArgumentNotNull(formKey, "formKey");
            Guard.ArgumentNotNull(installer, "installer");

            IList<IInterceptorContextInstaller> installerList;

            //has the form allready interceptors installed?
            if(!_Cache.TryGetValue(formKey, out installerList))
            {
                //not so install a new collection
                installerList = new List<IInterceptorContextInstaller>();
                // The list is registered before the first installer is added; later calls for the
                // same key find and extend this same list instance.
                _Cache.Add(formKey, installerList);
            }
            else
            {
                //we have to check if a new interceptor of the same 
                //type need substitute the old instance. Only one
                //interceptor of the same type could interact with
                //a form at any given time.
                if(installerList.Contains(installer))
                    installerList.Remove(installer);
            }

            //the new interceptor will add to cache.
            installerList.Add(installer);
        }

        /// <summary>
        /// Removes all interceptors from the cache.
        /// </summary>
        public static void ReleaseCache()
        {
            // Entries are only ever removed here, and all at once; there is no removal per form,
            // so every form's installers stay referenced until this runs.
            _Cache.Clear();
        }

        /// <summary>
        /// Returns all interceptors for identified form installed in cache.
        /// </summary>
        /// <param name="formKey">The ID of the form.</param>
        /// <returns></returns>
        public static ReadOnlyCollection<IInterceptorContextInstaller> GetInterceptors(FormResolutionKey formKey)
        {
            Guard.ArgumentNotNull(formKey, "formKey");

            IList<IInterceptorContextInstaller> installerList;
            ReadOnlyCollection<IInterceptorContextInstaller> coll;
            
            // An unknown form gets a fresh empty collection rather than null, so callers can
            // enumerate the result without a check.
            if(!_Cache.TryGetValue(formKey, out installerList))
                coll = new ReadOnlyCollection<IInterceptorContextInstaller>(new List<IInterceptorContextInstaller>());
            else
                coll = new ReadOnlyCollection<IInterceptorContextInstaller>(installerList);

            // The read-only wrapper shares the cached list, so installers cached later for the
            // same form show up in a collection already handed out.
            return coll;
        }

        /// <summary>
        /// Static and unsynchronised: all forms in the process share this one dictionary, and
        /// Dictionary is not safe for concurrent writes.
        /// </summary>
        private static readonly Dictionary<FormResolutionKey, IList<IInterceptorContextInstaller>> _Cache = new Dictionary<FormResolutionKey, IList<IInterceptorContextInstaller>>();
    }
}
