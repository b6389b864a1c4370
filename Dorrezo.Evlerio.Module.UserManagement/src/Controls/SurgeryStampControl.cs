using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// Edits the practice stamp (Praxisstempel): up to nine lines of text in a box placed at
    /// SurgeryStampLocation with SurgeryStampSize, as printed on the forms; the pages leave the
    /// room left of the box to the control's caption.
    /// </summary>
    [ToolboxItem(false)]
    public class SurgeryStampControl : UserControl
    {
        /// <summary>The number of lines a stamp has.</summary>
        public const int LineCount = 9;

        private readonly TextBox _StampBox;

        public SurgeryStampControl()
        {
            _StampBox = new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = false, Font = new Font("Courier New", 8.25F) };
            _StampBox.TextChanged += (s, e) => SurgeryStampTextChanged?.Invoke(this, e);
            Controls.Add(_StampBox);
            Controls.Add(new Label { Text = "Praxisstempel", Location = new Point(3, 6), AutoSize = true });
        }

        public event EventHandler SurgeryStampTextChanged;

        /// <summary>Whether this is the organisation's general stamp rather than a cost centre's or care provider's own.</summary>
        public bool IsGeneralSurgeryStamp { get; set; }

        public Color SurgeryStampBackColor
        {
            get { return _StampBox.BackColor; }
            set { _StampBox.BackColor = value; }
        }

        public Point SurgeryStampLocation
        {
            get { return _StampBox.Location; }
            set { _StampBox.Location = value; }
        }

        public Size SurgeryStampSize
        {
            get { return _StampBox.Size; }
            set { _StampBox.Size = value; }
        }

        /// <summary>The stamp's lines, always LineCount of them (missing ones empty); lines past the ninth are dropped.</summary>
        public string[] SurgeryStampLines
        {
            get
            {
                string[] lines = new string[LineCount];
                string[] typed = _StampBox.Lines;
                for (int i = 0; i < LineCount; i++)
                    lines[i] = i < typed.Length ? typed[i] : string.Empty;
                return lines;
            }
            set
            {
                string[] lines = value ?? new string[0];
                if (lines.Length > LineCount)
                    Array.Resize(ref lines, LineCount);
                _StampBox.Lines = Array.ConvertAll(lines, l => l ?? string.Empty);
            }
        }
    }
}
