// Stand-in for the Infragistics.Win.UltraWinEditors assembly: the track bar (on the Windows Forms
// TrackBar) and the color picker (a swatch button opening the color dialog).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum TrackBarViewStyle { Default, Standard, Office2007 }

    public class UltraTrackBar : UltraEditorBase<TrackBar>
    {
        public UltraTrackBar()
        {
            Editor.TickStyle = TickStyle.None;
            Editor.ValueChanged += (s, e) => OnValueChanged(e);
        }

        public int Value { get { return Editor.Value; } set { Editor.Value = Math.Max(Editor.Minimum, Math.Min(Editor.Maximum, value)); } }
        public object ValueObject { get { return Value; } set { Value = Convert.ToInt32(value); } }
        public int MinValue { get { return Editor.Minimum; } set { Editor.Minimum = value; } }
        public int MaxValue { get { return Editor.Maximum; } set { Editor.Maximum = value; } }
        public int SmallChange { get { return Editor.SmallChange; } set { Editor.SmallChange = value; } }
        public int LargeChange { get { return Editor.LargeChange; } set { Editor.LargeChange = value; } }
        public TrackBarViewStyle ViewStyle { get; set; }
    }

    public class UltraColorPicker : UltraEditorBase<Button>
    {
        private Color color = Color.Empty;

        public UltraColorPicker()
        {
            Editor.Click += (s, e) =>
            {
                using (ColorDialog dialog = new ColorDialog { Color = color.IsEmpty ? DefaultColor : color })
                {
                    dialog.CustomColors = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(CustomColors, c => c.Color.B << 16 | c.Color.G << 8 | c.Color.R));
                    if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
                    OnAfterCloseUp(EventArgs.Empty);
                }
            };
        }

        public event EventHandler ColorChanged;

        /// <summary>The chosen color; Color.Empty when none is chosen (the swatch then shows DefaultColor).</summary>
        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value) return;
                color = value;
                Editor.BackColor = color.IsEmpty ? DefaultColor : color;
                ColorChanged?.Invoke(this, EventArgs.Empty);
                OnValueChanged(EventArgs.Empty);
            }
        }

        private Color defaultColor = Color.White;
        /// <summary>The colour shown (and offered by the dialog) while none is chosen.</summary>
        public Color DefaultColor
        {
            get { return defaultColor; }
            set { defaultColor = value; if (color.IsEmpty) Editor.BackColor = value; }
        }
        /// <summary>Whether the picker may be left without a colour.</summary>
        public bool Nullable { get; set; } = true;
        /// <summary>The colours the dialog offers as its own (16 slots).</summary>
        public CustomColor[] CustomColors { get; } = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, 16), i => new CustomColor()));
        /// <summary>Raised when the colour dialog closes.</summary>
        public event EventHandler AfterCloseUp;
        protected virtual void OnAfterCloseUp(EventArgs e) { AfterCloseUp?.Invoke(this, e); }
    }

    public class CustomColor
    {
        public Color Color { get; set; } = Color.White;
    }
}
