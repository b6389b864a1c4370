/*
 * A TextBox that limits how many line breaks the user can type, and converts between its on-screen
 * text and a single-line form in which each CRLF becomes a tilde. The constructor wires the
 * KeyDown handler, which refuses Return once CountCRLF reaches MaxCRLFCount. BMPText does the
 * tilde mapping in both directions and turns an empty string into null.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    public class BMPFreeTextBox : TextBox
    {
        public int MaxCRLFCount
        {
            get { return _maxCRLFCount; }
            set { _maxCRLFCount = value; }
        }
        /// <summary>
        /// Defaults to 1, which allows at most two lines through the keyboard, because the first
        /// Return is accepted and the second is refused.
        /// </summary>
        private int _maxCRLFCount = 1;

        public BMPFreeTextBox() : base()
        {
            KeyDown += BMPFreeTextBox_KeyDown;
        }

        /// <summary>
        /// The count is taken before the new break is inserted. With MaxCRLFCount 1, Enter is still
        /// accepted at 0 breaks and refused at 1. Only the Return key is checked here.
        /// </summary>
        private void BMPFreeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && CountCRLF() >= _maxCRLFCount)
            {
                e.SuppressKeyPress = true; 
                e.Handled = true;
            }
        }

        public string BMPText
        {
            get
            {
                string result = null;
                if (!String.IsNullOrEmpty(this.Text))
                {
                    // Example: "a\r\nb" is read as "a~b", and setting "a~b" shows two lines again.
                    result = this.Text.Replace("\r\n", "~");
                }
                return result;
            }
            set
            {
                string result = null;
                if (!String.IsNullOrEmpty(value))
                {
                    result = value.Replace("~", "\r\n");
                }
                this.Text = result;

            }
        }

        private int CountCRLF()
        {
            if (String.IsNullOrEmpty(Text))
            {
                return 0;
            }
            if (Lines == null)
            {
                return 0;
            }
            // Lines splits Text at its breaks, so "a\r\nb" yields two lines and a break count of
            // 1.
            return Lines.Length - 1;
        }
    }
}
