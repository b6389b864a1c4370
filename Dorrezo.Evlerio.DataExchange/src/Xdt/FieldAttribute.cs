#region

using System;

#endregion

namespace Dorrezo.Evlerio.DataExchange.Xdt
{
    /// <summary>
    /// Enthält Informationen über ein Datenfeld. Die Werte der Eigenschaften
    /// sind nach dem Setzen readonly.
    /// Das FieldAttribute sollte nur mit Feldern von Enumerationen benutzt werden.
    /// An einer Enumeration darf maximal nur ein solches Attribut registriert werden.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    internal sealed class FieldAttribute : Attribute
    {
        /// <summary>
        /// This is the upper bound for every per-format maximum length. It also caps the chunk size
        /// when values are split.
        /// </summary>
        internal static readonly int MaxDataLength = 990;

        private string _FieldNameAdt;

        private string _FieldNameBdt;

        private string _FieldNameGdt;

        private string _FieldNameLdt;

        private bool _CanSplit;

        private bool _OpenSubPackageAdt;

        private bool _OpenSubPackageBdt;

        private bool _OpenSubPackageGdt;

        private int _MaxLengthAdt;

        private int _MaxLengthBdt;

        private int _MaxLengthGdt;

        #region diverse Properties

        /// <summary>
        /// Liefert oder setzt den flag, ob das Feld mit Custom Subpackets benutzt wird bei ADT.
        /// </summary>
        public bool OpenSubPackageAdt
        {
            get { return _OpenSubPackageAdt; }
            set { _OpenSubPackageAdt = value; }
        }

        /// <summary>
        /// Liefert oder setzt den flag, ob das Feld mit Custom Subpackets benutzt wird bei BDT.
        /// </summary>
        public bool OpenSubPackageBdt
        {
            get { return _OpenSubPackageBdt; }
            set { _OpenSubPackageBdt = value; }
        }

        /// <summary>
        /// Liefert oder setzt den flag, ob das Feld mit Custom Subpackets benutzt wird bei GDT.
        /// </summary>
        public bool OpenSubPackageGdt
        {
            get { return _OpenSubPackageGdt; }
            set { _OpenSubPackageGdt = value; }
        }

        /// <summary>
        /// Liefert oder setzt den PDV-katalogkonformen Namen des Feldes
        /// für die LDT-Schnittstelle.
        /// </summary>
        public string FieldNameLdt
        {
            get { return _FieldNameLdt; }
            set { _FieldNameLdt = value; }
        }

        /// <summary>
        /// Liefert oder setzt den Wert, ob Feld beim Split verwendet werden soll.
        /// </summary>
        public bool CanSplit
        {
            get { return _CanSplit; }
            set { _CanSplit = value; }
        }

        /// <summary>
        /// Liefert oder setzt den PDV-katalogkonformen Namen des Feldes
        /// für die ADT-Schnittstelle.
        /// </summary>
        public string FieldNameAdt
        {
            get { return _FieldNameAdt; }
            set { _FieldNameAdt = value; }
        }

        /// <summary>
        /// Liefert oder setzt den PDV-katalogkonformen Namen des Feldes
        /// für die BDT-Schnittstelle.
        /// </summary>
        public string FieldNameBdt
        {
            get { return _FieldNameBdt; }
            set { _FieldNameBdt = value; }
        }

        /// <summary>
        /// Liefert oder setzt den PDV-katalogkonformen Namen des Feldes
        /// für die GDT-Schnittstelle.
        /// </summary>
        public string FieldNameGdt
        {
            get { return _FieldNameGdt; }
            set { _FieldNameGdt = value; }
        }

        /// <summary>
        /// Feldlänge für ADT
        /// </summary>
        public int MaxLengthAdt
        {
            get { return _MaxLengthAdt; }
            set
            {
                // Only the upper bound is checked. Zero or negative lengths are accepted.
                if (value > MaxDataLength)
                {
                    throw new ArgumentOutOfRangeException("MaxDataLength " + value);
                }
                else
                {
                    _MaxLengthAdt = value;
                }
            }
        }

        /// <summary>
        /// Feldlänge für BDT
        /// </summary>
        public int MaxLengthBdt
        {
            get { return _MaxLengthBdt; }
            set
            {
                if (value > MaxDataLength)
                {
                    throw new ArgumentOutOfRangeException("MaxDataLength " + value);
                }
                else
                {
                    _MaxLengthBdt = value;
                }
            }
        }

        /// <summary>
        /// Feldlänge für GDT
        /// </summary>
        public int MaxLengthGdt
        {
            get { return _MaxLengthGdt; }
            set
            {
                if (value > MaxDataLength)
                {
                    throw new ArgumentOutOfRangeException("MaxDataLength " + value);
                }
                else
                {
                    _MaxLengthGdt = value;
                }
            }
        }

        #endregion diverse Properties

        #region ctor

        /// <summary>
        /// Liefert neue Instanz. Die Feldnamen für ADT, BDT und GDT sind gleich und werden
        /// mit den im Parameter mitgegebenen Namen besetzt.
        /// </summary>
        /// <param name="name">Feldname</param>
        /// <param name="canSplit">Wert, ob Feld gesplittet werden darf</param>
        /// <param name="openSupPackage">Wert, ob neue Unterpakete gestartet werden dürfen</param>
        internal FieldAttribute(string name, bool canSplit, bool openSupPackage)
        {
            _FieldNameAdt = name;
            _FieldNameBdt = name;
            _FieldNameGdt = name;
            // The LDT name is set too, although the summary only mentions ADT, BDT and GDT.
            _FieldNameLdt = name;
            _CanSplit = canSplit;
            _OpenSubPackageAdt = openSupPackage;
            _OpenSubPackageBdt = openSupPackage;
            _OpenSubPackageGdt = openSupPackage;
            // With this constructor, every format gets the maximum allowed length.
            _MaxLengthAdt = MaxDataLength;
            _MaxLengthBdt = MaxDataLength;
            _MaxLengthGdt = MaxDataLength;
        }

        /// <summary>
        /// Liefert neue Instanz. Die Feldnamen für ADT, BDT und GDT sind unterschiedlich.
        /// </summary>
        /// <param name="adtName">ADT-Feldname</param>
        /// <param name="bdtName">BDT-Feldname</param>
        /// <param name="gdtName">GDT-Feldname</param>
        /// <param name="ldtName">LDT-Feldname</param>
        /// <param name="canSplit">Wert, ob Feld gesplittet werden darf</param>
        /// <param name="openSubPackageAdt">Wert, ob neue Unterpakete gestartet werden dürfen bei ADT</param>
        /// <param name="openSubPackageBdt">Wert, ob neue Unterpakete gestartet werden dürfen bei BDT</param>
        /// <param name="openSubPackageGdt">Wert, ob neue Unterpakete gestartet werden dürfen bei GDT</param>
        internal FieldAttribute(string adtName, string bdtName, string gdtName, string ldtName, bool canSplit, bool openSubPackageAdt, bool openSubPackageBdt, bool openSubPackageGdt)
        {
            _FieldNameAdt = adtName;
            _FieldNameBdt = bdtName;
            _FieldNameGdt = gdtName;
            _FieldNameLdt = ldtName;
            _CanSplit = canSplit;
            _OpenSubPackageAdt = openSubPackageAdt;
            _OpenSubPackageBdt = openSubPackageBdt;
            _OpenSubPackageGdt = openSubPackageGdt;
            _MaxLengthAdt = MaxDataLength;
            _MaxLengthBdt = MaxDataLength;
            _MaxLengthGdt = MaxDataLength;
        }

        /// <summary>
        /// Liefert neue Instanz. Die Feldnamen für ADT, BDT und GDT sind unterschiedlich.
        /// Es können separate Längen pro Schnittstelle angegeben werden.
        /// </summary>
        /// <param name="adtName">ADT-Feldname</param>
        /// <param name="bdtName">BDT-Feldname</param>
        /// <param name="gdtName">GDT-Feldname</param>
        /// <param name="ldtName">LDT-Feldname</param>
        /// <param name="canSplit">Wert, ob Feld gesplittet werden darf</param>
        /// <param name="openSubPackageAdt">Wert, ob neue Unterpakete gestartet werden dürfen bei ADT</param>
        /// <param name="openSubPackageBdt">Wert, ob neue Unterpakete gestartet werden dürfen bei BDT</param>
        /// <param name="openSubPackageGdt">Wert, ob neue Unterpakete gestartet werden dürfen bei GDT</param>
        /// <param name="maxLengthAdt">Max Feldlänge ADT</param>
        /// <param name="maxLengthBdt">Max Feldlänge BDT</param>
        /// <param name="maxLengthGdt">MAx Feldlänge GDT</param>
        internal FieldAttribute(string adtName, string bdtName, string gdtName, string ldtName, bool canSplit, bool openSubPackageAdt, bool openSubPackageBdt, bool openSubPackageGdt, int maxLengthAdt, int maxLengthBdt, int maxLengthGdt)
        {
            _FieldNameAdt = adtName;
            _FieldNameBdt = bdtName;
            _FieldNameGdt = gdtName;
            _FieldNameLdt = ldtName;
            _CanSplit = canSplit;
            _OpenSubPackageAdt = openSubPackageAdt;
            _OpenSubPackageBdt = openSubPackageBdt;
            _OpenSubPackageGdt = openSubPackageGdt;
            // This goes through the property setters so that lengths above MaxDataLength throw an
            // exception already when the attribute is constructed.
            MaxLengthAdt = maxLengthAdt;
            MaxLengthBdt = maxLengthBdt;
            MaxLengthGdt = maxLengthGdt;
        }
        #endregion ctor
    }
}
