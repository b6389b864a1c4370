/*
 * A KV area, identified by its code and name, that owns a list of DmpKtIdentifier entries, one per
 * program. The indexer and DmpIdentifiers search that list linearly by program identifier. Equals
 * needs both the code and the name to match, while GetHashCode and CompareTo use only KvCode. As a
 * result, areas with the same code but different names are unequal yet sort as ties, which keeps
 * the hash consistent because equal areas always share a code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    public class DmpKvArea : IComparable
    {
        private List<DmpKtIdentifier> _KtIdentifierList = new List<DmpKtIdentifier>();

        public DmpKvArea() { }

        public DmpKvArea(long kvCode, string name)
        {
            this.KvCode = kvCode;
            this.Name = name;
        }

        public string DMPDisplayText { get; set; }

        public string DMPToolTipText { get; set; }

        /// <summary>
        /// The getter returns the group list of the first entry with this identifier, or null if
        /// there is none. The setter replaces the groups of that first entry only. With no matching
        /// entry it does nothing and adds no new entry.
        /// </summary>
        public List<DmpKtGroup> this[DmpKbvIdentifier identifier]
        {
            get
            {
                foreach (var kt in this._KtIdentifierList)
                {
                    if (kt.DmpIdentifier == identifier)
                        return kt.KtGroups;
                }

                return null;
            }
            set
            {
                foreach (var kt in this._KtIdentifierList)
                {
                    if (kt.DmpIdentifier == identifier)
                    {
                        kt.KtGroups = value;
                        break;
                    }
                }
            }
        }

        public List<DmpKbvIdentifier> DmpIdentifiers
        {
            get
            {
                List<DmpKbvIdentifier> returnList = new List<DmpKbvIdentifier>();
                foreach (var kt in this._KtIdentifierList)
                {
                    returnList.Add(kt.DmpIdentifier);
                }

                return returnList;
            }
        }

        public List<DmpKtIdentifier> KTs
        {
            get { return this._KtIdentifierList; }
            set { this._KtIdentifierList = value; }
        }

        public long KvCode
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public override string ToString()
        {
            // Name "A" with code 38 gives "A (38)".
            return String.Format("{0} ({1})", this.Name, this.KvCode);
        }

        public override bool Equals(object obj)
        {
            if (obj is DmpKvArea)
            {
                DmpKvArea item = (DmpKvArea)obj;
                // Names are compared case-sensitively under the invariant culture. Two null names
                // compare as 0, so they are equal, while null against a non-null name is unequal.
                if (this.KvCode == item.KvCode && String.Compare(this.Name, item.Name, false, CultureInfo.InvariantCulture) == 0)
                    return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.KvCode.GetHashCode();
        }

        /// <summary>
        /// A larger KvCode returns 1, a smaller KvCode returns -1 and an equal KvCode returns 0. An
        /// object of another type returns 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DmpKvArea)
            {
                DmpKvArea item = (DmpKvArea)obj;
                return this.KvCode.CompareTo(item.KvCode);
            }
            // A null argument is not a DmpKvArea either, so it also returns 0.
            return 0;
        }
    }
}
