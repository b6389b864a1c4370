/*
 * Exposes insurant status values as a dictionary keyed by InsurancePropertyDE, kept in the
 * inherited PropertyStore.
 */
using System.Collections.Generic;
using Dorrezo.Common.Collections;

namespace Dorrezo.Communication.Data
{
    public class InsurantStatus : PropertyContainer<InsurancePropertyDE>
    {
        #region Public Properties
        public DictionaryWrapper<InsurancePropertyDE, object> Properties
        {
            // Every read builds a new wrapper around PropertyStore.
            get { return new DictionaryWrapper<InsurancePropertyDE, object>(PropertyStore); }
            set
            {
                if (value != null && value.Dictionary != null)
                {
                    PropertyStore = value.Dictionary;
                }
                else
                {
                    PropertyStore = new Dictionary<InsurancePropertyDE, object>();
                }
            }
        }
        #endregion
    }
}
