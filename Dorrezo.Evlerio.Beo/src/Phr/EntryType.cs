/*
 * Describes a kind of patient-record entry: short and long names, description, display color, a
 * SystemEntryType category, an icon and flags, plus a sort position. The full constructor
 * validates the names and normalizes the description and sort number; most setters then call
 * Changed to mark the object dirty, and Saved clears that flag and adopts a database id. Color and
 * icon are excluded from XML, and the color is serialized through EntryColorWrapper as an ARGB
 * integer. The SystemEntryType getter falls back to Other for undefined enum values.
 */
using System;
using System.Drawing;
using Dorrezo.Common.Collections;

namespace Dorrezo.Evlerio.Beo.Phr
{
    [Serializable]
    public class EntryType : DataContainer
    {
        /// <summary>
        /// Stays -1 for a new type until Saved assigns an id.
        /// </summary>
        private long _IdEntryType = -1;
        private string _TypeShort;
        private string _TypeLong;
        private string _Description;
        private Color _EntryColor;
        private bool _IsCustomType;
        private SystemEntryType _SystemEntryType;
        private object _Icon;
        private bool _IsPrgImport;
        private BooleanOrUnknown _IsUsedType;
        private bool _IsDetailEditable;
        private int _SortNumber;

        /// <summary>
        /// Leaves both names null, so ToString returns null for such an object.
        /// </summary>
        public EntryType()
        { ; }

        public EntryType(
            string typeShort,
            string typeLong,
            string description,
            Color entryColor,
            bool isCustomType,
            SystemEntryType systemEntryType,
            bool isPrgImport,
            BooleanOrUnknown isUsedType,
            bool isDetailEditable,
            int sortNumber)
            : this(-1, typeShort, typeLong, description, entryColor, isCustomType, systemEntryType, isPrgImport, isUsedType, isDetailEditable, sortNumber)
        { ; }

        public EntryType(
            long entryTypeId,
            string typeShort,
            string typeLong,
            string description,
            Color entryColor,
            bool isCustomType,
            SystemEntryType systemEntryType, 
            bool isPrgImport,
            BooleanOrUnknown isUsedType,
            bool isDetailEditable,
            int sortNumber)
        {
            // Both names must be non-null and non-empty; a null description becomes an empty
            // string instead.
            if (typeShort == null)
                throw new ArgumentNullException("typeShort");
            if (typeShort == string.Empty)
                throw new ArgumentOutOfRangeException("typeShort");

            if (typeLong == null)
                throw new ArgumentNullException("typeLong");
            if (typeLong == string.Empty)
                throw new ArgumentOutOfRangeException("typeLong");

            if (description == null)
                description = string.Empty;

            _IdEntryType = entryTypeId;
            _TypeShort = typeShort;
            _TypeLong = typeLong;
            _Description = description;
            _EntryColor = entryColor;            
            _IsCustomType = isCustomType;
            _SystemEntryType = systemEntryType;
            _IsPrgImport = isPrgImport;
            _IsUsedType = isUsedType;
            _IsDetailEditable = isDetailEditable;
            // A sort number of 0 is replaced by 99999, so passing 0 gives 99999 while 5 stays 5;
            // the SortNumber setter does not apply this substitution.
            if (sortNumber == 0)
                sortNumber = 99999;
            _SortNumber = sortNumber;
        }
                
        /// <summary>
        /// A negative id throws; the id is adopted only while _IdEntryType is still negative, so
        /// Saved(7) on a new type sets 7 and a later Saved(8) keeps 7.
        /// </summary>
        public override void Saved(long id)
        {
            if (id < 0)
                throw new ArgumentOutOfRangeException("id");

            base.Saved(id);

            if (_IdEntryType < 0)
                _IdEntryType = id;
        }

        public long IdEntryType
        {
            get { return _IdEntryType; }
            set { _IdEntryType = value; }
        }

        /// <summary>
        /// Rejects null like the constructor but, unlike it, accepts an empty string; TypeLong
        /// behaves the same way.
        /// </summary>
        public string TypeShort
        {
            get { return _TypeShort; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                _TypeShort = value;
                Changed();
            }
        }

        public string TypeLong
        {
            get { return _TypeLong; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                _TypeLong = value;
                Changed();
            }
        }

        public string Description
        {
            get { return _Description; }
            set 
            {
                if (value == null)
                    _Description = string.Empty;
                else
                    _Description = value;
                Changed();
            }
        }

        /// <summary>
        /// Not written to XML; EntryColorWrapper carries the color instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Color EntryColor
        {
            get { return _EntryColor; }
            set 
            {
                _EntryColor = value;
                Changed();
            }
        }

        /// <summary>
        /// Round-trips the color as a packed ARGB int, for example Color.Red gives 0xFFFF0000,
        /// which is -65536 as a signed int.
        /// </summary>
        public int EntryColorWrapper
        {
            get { return _EntryColor.ToArgb(); }
            // Unlike EntryColor, this setter does not call Changed.
            set
            {
                //argb - 4 bytes - a rgb 32 bit binary integer identifier.
                //1Byte Alpha level, 1 Byte Red intensity level, 1 byte greenIntensity, 1 byte Blue intensity
                _EntryColor = Color.FromArgb(value);
            }
        }

        public SystemEntryType SystemEntryType
        {
            get 
            {
                // Other is the fallback, so a stored integer with no matching enum member, such as
                // a value cast into the enum, reads back as Other.
                SystemEntryType sResult = SystemEntryType.Other;

                // Any exception from the IsDefined check is swallowed, which also yields Other.
                try
                {
                    if (Enum.IsDefined(typeof(SystemEntryType), _SystemEntryType))
                        sResult = _SystemEntryType;
                }
                catch { ; }

                return sResult;
            }
            set 
            {
                _SystemEntryType = value;
                Changed();
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public object Icon
        {
            get { return _Icon; }
            set 
            {
                _Icon = value;
                Changed();
            }
        }

        public bool IsCustomType
        {
            get { return _IsCustomType; }
            set 
            {
                _IsCustomType = value;
                Changed();
            }
        }

        public bool IsPrgImport
        {
            get { return _IsPrgImport; }
            set 
            {
                _IsPrgImport = value;
                Changed();
            }
        }

        public override string ToString()
        {
            return _TypeLong;
        }

        public BooleanOrUnknown IsUsedType
        {
            get { return _IsUsedType; }
            set 
            { 
                _IsUsedType = value;
                Changed();
            }
        }

        /// <summary>
        /// This setter and the SortNumber setter skip Changed, so edits to them leave IsChanged
        /// unchanged.
        /// </summary>
        public bool IsDetailEditable
        {
            get { return _IsDetailEditable; }
            set { _IsDetailEditable = value; }
        }

        public int SortNumber
        {
            get { return _SortNumber; }
            set { _SortNumber = value; }
        }
    }
}
