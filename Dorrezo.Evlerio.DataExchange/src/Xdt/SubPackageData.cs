using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Small Structure to handle Packages and Subpackages
    /// </summary>
    public class SubPackageData
    {

        /// <summary>
        /// Every field starts as null or the enum's default, so a SubPackageData built without an
        /// initializer has no field key or value set.
        /// </summary>
        private string _Value;
        private FieldKey _Field;
        private FieldType _Type;
        private string _CustomFieldName;

        /// <summary>
        /// XDT Identifier
        /// </summary>
        public FieldKey Field
        {
            get { return _Field; }
            set { _Field = value; }
        }

        /// <summary>
        /// SubPackages is created once and has no setter, so callers add children to this list in
        /// place; the order of AddLast calls is the order the fields end up in.
        /// </summary>
        private LinkedList<SubPackageData> _SubPackages = new LinkedList<SubPackageData>();

        /// <summary>
        /// List with all Subpackages for this Package
        /// </summary>
        public LinkedList<SubPackageData> SubPackages
        {
            get { return _SubPackages; }
        }

        /// <summary>
        /// Type of the Data 
        /// </summary>
        public FieldType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Content of the Data
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }


        /// <summary>
        /// CustomFieldName
        /// </summary>
        public string CustomFieldName
        {
            get { return _CustomFieldName; }
            set { _CustomFieldName = value; }
        }

    }
}
