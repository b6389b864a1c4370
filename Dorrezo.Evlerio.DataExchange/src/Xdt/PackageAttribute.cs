/*
 * Attaches xDT package metadata to the enum fields of PackageDataType, which PackageDataTypeInfo
 * reads through reflection. Each field gets a package name and header type for ADT, BDT and GDT, a
 * range of custom field names, and an LDT name that only its setter assigns.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    using System;
    using Enums;

    /// <summary>
    /// AllowMultiple is false, so a field carries at most one instance, which PackageDataTypeInfo
    /// reads as element 0.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class PackageAttribute : Attribute
    {
        #region Fields
        private string _PackageNameAdt;
        private string _PackageNameBdt;
        private string _PackageNameGdt;
        /// <summary>
        /// Not assigned by either constructor, so it stays null unless its setter is called.
        /// </summary>
        private string _PackageNameLdt;
        private int _CustomFieldNameMin;
        private PackageDataType _PackageHeaderAdt;
        private PackageDataType _PackageHeaderGdt;
        private PackageDataType _PackageHeaderBdt;
        private int _CustomFieldNameMax;
        #endregion

        #region constructor

        /// <summary>
        /// Uses the same name and header for ADT, BDT and GDT.
        /// </summary>
        internal PackageAttribute(PackageDataType header, string name, int min, int max)
        {
            this._PackageNameAdt = name;
            this._PackageNameBdt = name;
            this._PackageNameGdt = name;
            _PackageHeaderAdt = header;
            _PackageHeaderBdt = header;
            _PackageHeaderGdt = header;
            this._CustomFieldNameMin = min;
            this._CustomFieldNameMax = max;
        }

        /// <summary>
        /// Takes a separate header type and name for each of ADT, BDT and GDT, in that order.
        /// </summary>
        internal PackageAttribute(PackageDataType headerAdt, PackageDataType headerBdt, PackageDataType headerGdt, string adtName, string bdtName, string gdtName, int min, int max)
        {
            this._PackageNameAdt = adtName;
            this._PackageNameBdt = bdtName;
            this._PackageNameGdt = gdtName;
            _PackageHeaderAdt = headerAdt;
            _PackageHeaderBdt = headerBdt;
            _PackageHeaderGdt = headerGdt;
            this._CustomFieldNameMin = min;
            this._CustomFieldNameMax = max;
        }

        #endregion

        #region properties
        internal string PackageNameLdt
        {
            get { return _PackageNameLdt; }
            set { _PackageNameLdt = value; }
        }

        internal string PackageNameAdt
        {
            get { return _PackageNameAdt; }
            set { _PackageNameAdt = value; }
        }

        internal string PackageNameBdt
        {
            get { return _PackageNameBdt; }
            set { _PackageNameBdt = value; }
        }

        internal string PackageNameGdt
        {
            get { return _PackageNameGdt; }
            set { _PackageNameGdt = value; }
        }

        /// <summary>
        /// Stored as given. PackageDataTypeInfo.GetCustomFieldMin returns this value minus one,
        /// while GetCustomFieldMax returns the max unchanged.
        /// </summary>
        internal int CustomFieldNameMin
        {
            get { return _CustomFieldNameMin; }
            set { _CustomFieldNameMin = value; }
        }

        internal int CustomFieldNameMax
        {
            get { return _CustomFieldNameMax; }
            set { _CustomFieldNameMax = value; }
        }

        internal PackageDataType PackageHeaderAdt
        {
            get { return _PackageHeaderAdt; }
            set { _PackageHeaderAdt = value; }
        }

        internal PackageDataType PackageHeaderGdt
        {
            get { return _PackageHeaderGdt; }
            set { _PackageHeaderGdt = value; }
        }

        internal PackageDataType PackageHeaderBdt
        {
            get { return _PackageHeaderBdt; }
            set { _PackageHeaderBdt = value; }
        }
        #endregion
    }
}
