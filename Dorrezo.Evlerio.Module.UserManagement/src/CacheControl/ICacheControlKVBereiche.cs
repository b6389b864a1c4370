using System;

namespace Dorrezo.Evlerio.Module.UserManagement.CacheControl
{
    /// <summary>
    /// The client's cache of the KV areas and of the EBM master file ID, registered by the user
    /// management view under this interface.
    /// </summary>
    public interface ICacheControlKVBereiche
    {
        /// <summary>The KV areas valid at the date.</summary>
        KVBereiche GetKVBereicheData(DateTime date);

        /// <summary>Drops the cached areas; the next request loads them again.</summary>
        void RemoveKVBereicheData();

        /// <summary>
        /// Looks up the EBM master file of the KV valid at the date (today when null) and keeps its
        /// ID in CacheControl.EbmStammdateiID.
        /// </summary>
        void InitialzeEbmStammdateiId(DateTime? date, string kv);
    }
}
