/*
 * Holds one category for a drop-down list: a key, a caption with its colour, a description and a
 * KeyEvent flag, all fixed at construction except the description. The shorter constructors chain
 * to the full one, filling in black as the colour, false for KeyEvent, and the caption or the key
 * for texts not given.
 */
using System.Drawing;

namespace Dorrezo.Evlerio.Win
{
    public class DropDownCategory
    {
        private string _Caption;
        private Color _CaptionColor;
        private string _Key;
        private bool _KeyEvent;
        private string _Description;

        public DropDownCategory(string key, string caption, string description, Color color, bool keyEvent)
        {
            _Caption = caption;
            _Key = key;
            _Description = description;
            _CaptionColor = color;
            _KeyEvent = keyEvent;
        }

        public DropDownCategory(string key, string caption, string description, Color color)
            : this(key, caption, description, color, false)
        {
        }

        public DropDownCategory(string key, string caption, string description)
            : this(key, caption, description, Color.Black, false)
        {
        }

        /// <summary>
        /// The caption also serves as the description.
        /// </summary>
        public DropDownCategory(string key, string caption)
            : this(key, caption, caption, Color.Black, false)
        {
        }

        /// <summary>
        /// The key serves as caption and description, so key A gives caption A and description A.
        /// </summary>
        public DropDownCategory(string key, Color color)
            : this(key, key, key, color, false)
        {
        }

        public string Caption
        {
            get { return _Caption; }
        }
        public Color CaptionColor
        {
            get { return _CaptionColor; }
        }
        public string Key
        {
            get { return _Key; }
        }
        public bool KeyEvent
        {
            get { return _KeyEvent; }
        }
        public string Description
        {
            get { return _Description; }
            // The only value that can change after construction.
            set { _Description = value; }
        }
    }
}
