/*
 * Holds an insurance type and a dictionary, keyed by InsurancePropertyDE, in the inherited
 * PropertyStore. Two read-only accessors pull single entries out of that dictionary.
 */
using System.Collections.Generic;
using Dorrezo.Common.Collections;

namespace Dorrezo.Communication.Data
{
    public class PatientInsurance : PropertyContainer<InsurancePropertyDE>
    {
        #region Public Properties
        public InsuranceType InsuranceType
        {
            get { return _InsuranceType; }
            set { _InsuranceType = value; }
        }

        public DictionaryWrapper<InsurancePropertyDE, object> Properties
        {
            get { return new DictionaryWrapper<InsurancePropertyDE, object>(PropertyStore); }
            // Null input, or a wrapper with no dictionary, leaves an empty store rather than a
            // null one.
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

        public string InsurantId
        {
            // Reads the Versichertennummer entry and casts it to string. If the stored value has
            // any other type, the cast throws. InsurerId reads Institutionskennzeichen the same
            // way.
            get { return (string)GetProperty(InsurancePropertyDE.Versichertennummer); }
        }

        public string InsurerId
        {
            get { return (string)GetProperty(InsurancePropertyDE.Institutionskennzeichen); }
        }
        #endregion

        #region Private Fields
        private InsuranceType _InsuranceType;
        #endregion
    }
}
