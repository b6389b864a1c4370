/*
 * Holds one program identifier, its cost-bearer groups and display texts. Equality and the hash
 * use only DmpIdentifier, so two instances with different group lists or texts count as equal.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dto
{
    public class DmpKtIdentifier
    {
        private List<DmpKtGroup> _KtGroupList = new List<DmpKtGroup>();

        public DmpKtIdentifier() { }

        public DmpKtIdentifier(DmpKbvIdentifier identifier)
        {
            this.DmpIdentifier = identifier;
        }

        public string KTDisplayText { get; set; }

        public string KTToolTipText { get; set; }

        public DmpKbvIdentifier DmpIdentifier { get; set; }

        public List<DmpKtGroup> KtGroups
        {
            get { return this._KtGroupList; }
            set { this._KtGroupList = value; }
        }

        /// <summary>
        /// Builds a new list on each read, in KtGroups order. Adding to the result does not change
        /// KtGroups. If KtGroups was set to null, the foreach throws NullReferenceException.
        /// </summary>
        public List<string> KtGroupNames
        {
            get
            {
                List<string> returnList = new List<string>();
                foreach (DmpKtGroup ktGroup in this._KtGroupList)
                {
                    returnList.Add(ktGroup.Name);
                }
                return returnList;
            }
        }

        public override bool Equals(object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            if (obj is DmpKtIdentifier)
            {
                DmpKtIdentifier item = (DmpKtIdentifier)obj;

                if (item.DmpIdentifier != this.DmpIdentifier)
                    return false;

                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return this.DmpIdentifier.GetHashCode();
        }
    }
}
