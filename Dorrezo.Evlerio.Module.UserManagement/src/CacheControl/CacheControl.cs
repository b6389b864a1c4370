using System;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe;

namespace Dorrezo.Evlerio.Module.UserManagement.CacheControl
{
    /// <summary>
    /// Loads the KV areas from the SDKV service once per day asked for and keeps them until
    /// RemoveKVBereicheData; keeps the EBM master file ID last looked up for a KV.
    /// </summary>
    public class CacheControl : ICacheControlKVBereiche
    {
        /// <summary>KV numbers are two digits.</summary>
        private const int _HighestKvNumber = 99;

        private static readonly object _SyncRoot = new object();
        private static KVBereiche _KVBereiche;
        private static DateTime _KVBereicheDate;

        /// <summary>The ID set by the last InitialzeEbmStammdateiId; 0 before the first.</summary>
        public static long EbmStammdateiID { get; private set; }

        public KVBereiche GetKVBereicheData(DateTime date)
        {
            lock (_SyncRoot)
            {
                if (_KVBereiche != null && _KVBereicheDate == date.Date)
                {
                    return _KVBereiche;
                }

                KVBereiche kvBereiche = new KVBereiche();
                ISdkvService sdkv = Dorrezo.Common.Services.ServiceManager.GetService<ISdkvService>();
                if (sdkv != null)
                {
                    // A number belongs to a KV area when the service maps it to a positive OKV.
                    for (int kv = 1; kv <= _HighestKvNumber; kv++)
                    {
                        UKV2OKV entry = sdkv.GetUkv2Okv(kv, date, null);
                        if (entry != null && entry.OKV > 0)
                        {
                            kvBereiche.Add(entry);
                        }
                    }
                }
                _KVBereiche = kvBereiche;
                _KVBereicheDate = date.Date;
                return kvBereiche;
            }
        }

        public void RemoveKVBereicheData()
        {
            lock (_SyncRoot)
            {
                _KVBereiche = null;
            }
        }

        public void InitialzeEbmStammdateiId(DateTime? date, string kv)
        {
            using (ILeistungService service = Dorrezo.Common.Services.ServiceManager.GetService<ILeistungService>())
            {
                EbmStammdateiID = service.GetStammdateiIDByDate(date ?? DateTime.Now, kv);
            }
        }
    }
}
