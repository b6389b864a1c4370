using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.KT.Search
{
    /// <summary>
    /// Input side of the insurer search: hosts the simple insurer search mask.
    /// </summary>
    [ToolboxItem(false)]
    public class KTSearchInputControl : SearchInputControl
    {
        public KTSearchInputControl()
        {
            this.AddSearchInput("simpleSearch", SR.KTSearchInput_Search, typeof(KTSearchSimpleInputControl));
        }

        /// <summary>
        /// Tells the search masks that the search switched between private and statutory insurers.
        /// </summary>
        internal void PrivateKVChanged(bool isPrivate)
        {
            foreach (object control in this.searchInputControlDictionary.Values)
            {
                KTSearchSimpleInputControl simpleInput = control as KTSearchSimpleInputControl;
                if (simpleInput != null)
                {
                    simpleInput.PrivateKVChanged(isPrivate);
                }
            }
        }
    }
}
