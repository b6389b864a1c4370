/*
 * Holds a label's format string and text, and makes the label rebuild its text whenever the format
 * string changes.
 */
using System;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Implements the ILabelShared interface.
    /// </summary>
    internal sealed class LabelShared : FormElementShared
    {
        private string _FormatString;
        private ILabel _Label;
        private string _Text;

        /// <summary>
        /// Initializes a new instance of <see cref="LabelShared"/>.
        /// </summary>
        public LabelShared(ILabel label)
            : base(label)
        {
            _Label = label;
        }

        public string FormatString {
            get { return _FormatString; }
            set {
                _FormatString = value;
                // The label is told to reload on every assignment, even when the same string is
                // assigned again.
                _Label.ReloadText();
            }
        }

        public string Text { 
            get{ return _Text; }
            set{ _Text = value;}
        }


        public bool ShouldSerializeFormatString()
        {
            // This reads the label's FormatString rather than the backing field, and a null or
            // empty value means the property is not serialized.
            return !String.IsNullOrEmpty(_Label.FormatString);
        }
    }

}// namespace
