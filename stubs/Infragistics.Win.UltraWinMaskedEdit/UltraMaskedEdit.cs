// Stand-in for the Infragistics.Win.UltraWinMaskedEdit assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>A masked editor: its text as typed under the mask; Value is the text as EditAs says.</summary>
    public class UltraMaskedEdit : UltraWinEditorMaskedControlBase
    {
        public EditAsType EditAs { get; set; }
        public int MaxChars { get { return Editor.MaxLength; } set { Editor.MaxLength = value; } }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }

        public object Value
        {
            get
            {
                string text = Text.Trim(' ', PromptChar);
                if (EditAs == EditAsType.Int32) { int i; return int.TryParse(text, out i) ? (object)i : DBNull.Value; }
                if (EditAs == EditAsType.Double) { double d; return double.TryParse(text.Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? (object)d : DBNull.Value; }
                return text;
            }
            set { Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value); }
        }
    }
}
