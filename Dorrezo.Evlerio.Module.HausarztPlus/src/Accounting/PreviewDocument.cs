/*
 * Holds the values for a preview: an ICF name, the date it is valid from, field texts keyed by
 * name, and a LANR, all through plain get/set properties.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    public class PreviewDocument
    {
        private string _IcfName;
        private DateTime _IcfValidFrom;
        /// <summary>
        /// The dictionary is stored by reference and starts as null until one is assigned.
        /// </summary>
        private Dictionary<string, string> _IcfFields;
        /// <summary>
        /// Held as given, with no format check.
        /// </summary>
        private string _LANR;

        public string IcfName
        {
            get
            {
                return _IcfName;
            }
            set
            {
                _IcfName = value;
            }
        }

        public DateTime IcfValidFrom
        {
            get
            {
                return _IcfValidFrom;
            }
            set
            {
                _IcfValidFrom = value;
            }
        }

        public Dictionary<string, string> IcfFields
        {
            get
            {
                return _IcfFields;
            }
            set
            {
                _IcfFields = value;
            }
        }

        public string LANR
        {
            get
            {
                return _LANR;
            }
            set
            {
                _LANR = value;
            }
        }
    }
}
