/*
 * Keeps an ordered array of view pages and a dictionary that caches lookups by page key. The array
 * is the main list, and the cache is filled lazily by key lookups and by the key setter. The cache
 * is cleared whenever the array is replaced or written by index.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base
{
    class Pages
    {
        #region Fields
        private ViewPageCSMBase[] _Pages = null;

        private Dictionary<String, ViewPageCSMBase> _DictPages = null;

        public Pages()
        {
            this._Pages = new ViewPageCSMBase[0];

            this._DictPages = new Dictionary<String, ViewPageCSMBase>();
        }
        #endregion

        #region Properties
        internal ViewPageCSMBase[] AllPages
        {
            get { return this._Pages; }
            set { this._Pages = value; this._DictPages.Clear(); }
        }

        internal ViewPageCSMBase this[String key]
        {
            get { return this.FindPage(key); }
            set
            {
                // Replaces the first page whose Key matches; otherwise grows the array by one and
                // appends, so three pages become four.
                for (int intI = 0; intI < this._Pages.Length; intI++)
                {
                    if (this._Pages[intI].Key == key)
                    {
                        this._Pages[intI] = value;
                        this._DictPages[key] = value;
                        return;
                    }
                }
                Array.Resize(ref this._Pages, this._Pages.Length + 1);
                this._Pages[this._Pages.Length - 1] = value;
                this._DictPages[key] = value;
            }
        }

        internal ViewPageCSMBase this[int index]
        {
            get { return this._Pages[index]; }
            set { this._Pages[index] = value; this._DictPages.Clear(); }
        }
        #endregion

        #region methode
        /// <summary>
        /// Answers from the cache when it can, else scans the array in order, caches the first
        /// match and returns null if none matches.
        /// </summary>
        private ViewPageCSMBase FindPage(String key)
        {
            if (this._DictPages.ContainsKey(key))
                return this._DictPages[key];

            for (int intI = 0; intI < this._Pages.Length; intI++) 
            {
                if (this._Pages[intI].Key == key)
                {
                    if (!this._DictPages.ContainsKey(key))
                        this._DictPages.Add(key, this._Pages[intI]);

                    return this._Pages[intI];
                }
            }
            return null;
        }
        #endregion
    }
}
