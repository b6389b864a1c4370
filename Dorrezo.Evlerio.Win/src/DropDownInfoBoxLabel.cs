using System.Windows.Forms;
using System.Drawing;


namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// A derived label that adds a TextTrimmed property.
    /// </summary>
    class DropDownInfoBoxLabel : System.Windows.Forms.Label
    {
        #region OverridenControlFunction
        /// <summary>
        /// Creates a string format object according to the given parameters and control properties
        /// </summary>
        /// <param name="textAlign">ContentAlignment for format</param>
        /// <param name="showEllipsis">if true the format will use ellipsis for cut off strings</param>
        /// <param name="useMnemonic">if true the format are aware of mnemonics, it will use UseMnemonic property for determining the default format</param>
        /// <returns>a string format object based on the given parameters</returns>
        private StringFormat CreateStringFormat(ContentAlignment textAlign, bool showEllipsis, bool useMnemonic)
        {
            StringFormat stringFormat = new StringFormat();

            // Both alignments are set to Far whatever textAlign says, since this format is used
            // only to measure how many characters and lines fit.
            stringFormat.Alignment = StringAlignment.Far;
            stringFormat.LineAlignment = StringAlignment.Far;

            if (RightToLeft == RightToLeft.Yes)
            {
                stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            }

            if (showEllipsis)
            {
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                // LineLimit counts only whole lines that fit. A partly visible last line is not
                // counted as filled, so its characters count as trimmed.
                stringFormat.FormatFlags |= StringFormatFlags.LineLimit; 
            }

            if (!useMnemonic)
            {
                stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            }
            else if (ShowKeyboardCues)
            {
                stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            }
            else
            {
                stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            }

            if (AutoSize)
            {
                stringFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            } 

            return stringFormat;
        }
        /// <summary>
        /// Measures Text with the current settings and returns the results in the output parameters
        /// </summary>
        /// <param name="charsFitted">The numbers of chars fitted to the client area</param>
        /// <param name="linesFilled">The number of lines used to display the whole text</param>
        private void MeasureText(out int charsFitted, out int linesFilled)
        {
            // A Graphics object is created on every call, so reading TextTrimmed or LinesFilled
            // repeatedly on many labels costs a measurement each time.
            using (Graphics g = this.CreateGraphics())
            {
                Rectangle clientBounds = this.ClientRectangle;

                clientBounds.X += Padding.Left;
                clientBounds.Y += Padding.Top;
                // Padding is removed so that the measured area matches the area the label actually
                // draws text in.
                clientBounds.Width -= Padding.Horizontal;
                clientBounds.Height -= Padding.Vertical;

                using (StringFormat stringFormat = CreateStringFormat(TextAlign, AutoEllipsis, UseMnemonic))
                {
                    g.MeasureString(Text, Font, clientBounds.Size, stringFormat, out charsFitted, out linesFilled);
                }
            }
        }        
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets whether the text will be truncated.
        /// </summary>
        public bool TextTrimmed
        {
            get
            {
                int charsFitted, linesFilled;
                MeasureText(out charsFitted, out linesFilled);
                // The text counts as trimmed when fewer characters fit in the client area than the
                // text holds. An empty text is never trimmed.
                return ((charsFitted < Text.Length) ? true : false);
            }
        }

        /// <summary>
        /// Returns the number of lines filled with this text
        /// </summary>
        public int LinesFilled
        {
            get
            {
                int charsFitted, linesFilled;
                MeasureText(out charsFitted, out linesFilled);
                return linesFilled;
            }
        }

        #endregion
    }
}
