using System;

using System.Drawing;
using System.Globalization;

namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// Used by DorrezoListView to allow user to override default alphabetic sorting
    /// </summary>
    public sealed class ColumnCompareEventArgs : EventArgs
    {
        #region Private Members

        private int _Column;
        private string _StrA;
        private string _StrB;
        private bool _IgnoreCase;
        private CultureInfo _Culture;
        private int _Result;
        private bool _ResultChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Instances can only be created inside this assembly. Handlers receive them and must not
        /// construct their own.
        /// </summary>
        internal ColumnCompareEventArgs(int column, string strA, string strB, bool ignoreCase, CultureInfo culture)
        {
            _Column = column;
            _StrA = strA;
            _StrB = strB;
            _IgnoreCase = ignoreCase;
            _Culture = culture;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Zero-based column index
        /// </summary>
        public int Column { get { return _Column; } }

        /// <summary>
        /// StrA to compare
        /// </summary>
        public string StrA { get { return _StrA; } }

        /// <summary>
        /// StrB to compare
        /// </summary>
        public string StrB { get { return _StrB; } }

        /// <summary>
        /// True - ignore casing
        /// </summary>
        public bool IgnoreCase { get { return _IgnoreCase; } }

        /// <summary>
        /// Culture to use (<see cref="DorrezoListView.DefaultCulture"/>)
        /// </summary>
        public CultureInfo Culture { get { return _Culture; } }


        /// <summary>
        /// Gets/Sets the comparison result:
        /// -1 - strA is less than strB
        ///  0 - strA equals to strB
        /// +1 - strA is greater than strB
        /// </summary>
        public int Result
        {
            get { return _Result; }
            // Any assignment marks the result as supplied, even an assignment of 0, and the
            // default string comparison is then skipped.
            set { _Result = value; _ResultChanged = true; }
        }
        #endregion

        #region Internal Properties

        internal int ComparisonResult
        {
            get
            {
                // When no handler set Result, the comparison falls back to String.Compare using
                // the given culture and case rule. That call may return any negative or positive
                // number rather than exactly -1 or +1. A null string sorts before any non-null
                // string, and two nulls compare as equal.
                if (_ResultChanged)
                    return _Result;
                else
                    return String.Compare(_StrA, _StrB, _IgnoreCase, _Culture);
            }
        }

        #endregion
    }

    /// <summary>
    /// Used by custom drawing node's state change events
    /// </summary>
    public struct CustomDrawParams
    {
        #region Private Members

        /// <summary>
        /// This is a value type, so a handler's colour changes reach the drawing code only when the
        /// same instance is handed back, for example by ref.
        /// </summary>
        private bool _Modified;
        private Color _ForeColor, _BackColor;
        private IntPtr _Hdc;

        #endregion
        #region Constructors

        /// <summary>
        /// Construct new object
        /// </summary>
        public CustomDrawParams(IntPtr hdc, Color foreColor, Color backColor)
        {
            // Modified starts false. A default(CustomDrawParams) also has Modified false, a zero
            // Hdc and empty colours.
            _Modified = false;
            _Hdc = hdc;
            _ForeColor = foreColor;
            _BackColor = backColor;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets Hdc
        /// </summary>
        public IntPtr Hdc { get { return _Hdc; } }

        /// <summary>
        /// Gets True if properties were modified
        /// </summary>
        public bool Modified { get { return _Modified; } }

        /// <summary>
        /// Gets/Sets ForeColor
        /// </summary>
        public Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                // Assigning the colour the field already holds leaves Modified unchanged. Modified
                // is therefore true only when a colour actually differs from its starting value.
                if (value != _ForeColor)
                {
                    _ForeColor = value;
                    _Modified = true;
                }
            }
        }

        /// <summary>
        /// Gets/Set BackColor
        /// </summary>
        public Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                if (value != _BackColor)
                {
                    _BackColor = value;
                    _Modified = true;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Event data for hovering over an item
    /// </summary>
    public class ItemHoverEventArgs : EventArgs
    {
        #region Private Members

        private int _Item;
        private int _Subitem;
        private bool _ItemTextVisible;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructs new object instance
        /// </summary>
        public ItemHoverEventArgs(int item, int subItem, bool itemTextVisible)
            : base()
        {
            // The indices are stored exactly as passed, without any range check.
            _Item = item;
            _Subitem = subItem;
            _ItemTextVisible = itemTextVisible;
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// Gets Item index
        /// </summary>
        public int Item { get { return _Item; } }
        /// <summary>
        /// Gets Subitem index
        /// </summary>
        public int SubItem { get { return _Subitem; } }
        /// <summary>
        /// Gets True if item is only partially visible
        /// </summary>
        public bool ItemTextInVisible { get { return _ItemTextVisible; } }
        #endregion
    }
}
