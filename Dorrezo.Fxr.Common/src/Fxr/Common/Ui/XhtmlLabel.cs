/*
 * A read-only label that shows XHTML by translating it to RTF; problems found during translation
 * are collected in Errors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
    public class XhtmlLabel : ReadOnlyRichTextBox
    {
        private Container _Components = null;
        private ArrayList _Errors = new ArrayList();
        private string _Xhtml = String.Empty;

        public XhtmlLabel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            BackColor = Color.FromKnownColor(KnownColor.Control);
            BorderStyle = BorderStyle.None;
            ScrollBars = RichTextBoxScrollBars.Vertical;
        }

        public ArrayList Errors
        {
            get { return _Errors; }
        }

        public string Xhtml
        {
            get { return _Xhtml; }
            set
            {
                _Xhtml = value;
                XhtmlToRtfTranslator translator = new XhtmlToRtfTranslator(value);
                Rtf = translator.ToRtfDocument().ToString();
                // Errors is replaced by the translator's list on every assignment, so a list read
                // earlier from Errors keeps the old entries.
                _Errors = translator.Errors;
            }
        }

        /// <summary>
        /// Plain text can be neither read nor written; content goes in only through Xhtml.
        /// </summary>
        public override string Text
        {
            get { return string.Empty; }
            set { /* do nothing */ }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the component container created in InitializeComponent.
                if (_Components != null)
                    _Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _Components = new System.ComponentModel.Container ();
        }
    }
}
