/*
 * Holds the text the operator enters into a form field, kept in the inherited State, along with
 * layout settings whose setters go through the inherited
 * ThrowExeptionOnInvalidPropertyModification check. Writing state first saves the text as an
 * autocomplete entry when autocomplete is on, then stores the text in the DataContext under the
 * box's Id. Reading state restores it from that key. Printing draws the text only when it is
 * non-empty and PrintIt is set.
 */
using System;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Elements {
    /// <summary>
    /// This element is used to collect textual information from the operator.
    /// </summary>
    public class TextBox : StatefulFormElement<string> {
        /// <summary>
        /// Name passed to OnPropertyChanged when Editable actually changes value.
        /// </summary>
        private const string EditablePropertyName = "Editable";

        private bool _Border;
        private bool _Multiline;
        private int _MaxChars;
        private string _DescriptionText;
        private bool _ScrollBars;
        private int _MaxLines;
        private AutoCompleteType _AutoComplete;
        private bool _Editable;

        [Identifier]
        public TextBox(String id) : base(id) { }

        /// <summary>
        /// Returns early when autocomplete is off. It is called from OnWriteState before the text
        /// is stored.
        /// </summary>
        private void SaveCustomAutocompleteEntry() {
            if(!AutoComplete.IsAutoComplete)
                return;
            AutoComplete.SaveEntry(Text);
        }

        /// <summary>
        /// Unlike saving, removal does not check IsAutoComplete first.
        /// </summary>
        public void RemoveAutoCompleteEntry() {
            AutoComplete.RemoveEntry(Text);
        }

        /// <summary>
        /// Null or empty input sets Text to an empty string, and input equal to DescriptionText
        /// leaves Text unchanged. Otherwise a positive MaxChars cuts the text, while 0 or less
        /// keeps it whole. For example, with DescriptionText "Name", passing "Name" keeps the
        /// previous Text.
        /// </summary>
        public void CutTextByMaxLength(string text) {
            if(string.IsNullOrEmpty(text)) {
                Text = "";
                return;
            }
            else if(!TextEqualsDescriptionText(text)) {
                Text = this.MaxChars > 0
                       ? text.CutSafelyWithouthCarriageReturnAfter(this.MaxChars)
                       : text;
            }
        }

        /// <summary>
        /// Text and State share one store, so setting either affects printing and what OnWriteState
        /// stores.
        /// </summary>
        public string Text {
            get { return this.State; }
            set { this.State = value; }
        }

        /// <summary>
        /// Determine if the textbox should be multiline or not.
        /// </summary>
        public bool IsMultiline {
            get { return this._Multiline; }
            set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._Multiline = value;
            }
        }

        /// <summary>
        /// Has this control a border?
        /// </summary>
        public bool HasBorder {
            get { return this._Border; }
            set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._Border = value;
            }
        }

        /// <summary>
        /// Declares the maximum chars to be collected by the textbox element.
        /// </summary>
        public int MaxChars {
            get { return this._MaxChars; }
            set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._MaxChars = value;
            }
        }

        public int MaxLines {
            get { return this._MaxLines; }
            set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._MaxLines = value;
            }
        }

        public bool ScrollBar {
            get { return this._ScrollBars; }
            set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._ScrollBars = value;
            }
        }

        /// <summary>
        /// If there is no entry, an optional dependence text could be displayed.
        /// </summary>
        public string DescriptionText {
            get { return this._DescriptionText; }
            set { this._DescriptionText = value; }
        }

        /// <summary>
        /// Has this element a valid description text.
        /// </summary>
        public bool HasDescriptionText {
            get { return !string.IsNullOrEmpty(_DescriptionText); }
        }
        public AutoCompleteType AutoComplete {
            get { return _AutoComplete; }
            set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._AutoComplete = value;
            }
        }

        /// <summary>
        /// Unlike the other setters this one has no initialization guard, and it raises a
        /// notification only when the value differs.
        /// </summary>
        public bool Editable {
            get { return _Editable; }
            set {
                if(_Editable != value) {
                    _Editable = value;
                    OnPropertyChanged(EditablePropertyName);
                }	
            }
        }


        #region Printing Implementation

        protected override void OnPrinting(System.Drawing.Graphics gfx, RectangleF targetRectangle) {
            if(ShouldPrintElement())
                PrintingHelper.PrintText(Text, gfx, Font, targetRectangle);
        }

        private bool ShouldPrintElement() {
            return !string.IsNullOrEmpty(Text) && PrintIt;
        }
        #endregion

        #region WellKnownStates Schnipsel

        protected override void OnReadState(DataContext ctx) {
            // The base runs first. A null saved value leaves the current Text untouched.
            base.OnReadState(ctx);
            string savedtext = ctx.GetData(this.Id);

            if (savedtext.IsNotNull()) {
                this.Text = savedtext;
            }
        }

        protected override void OnWriteState(DataContext ctx) {
            base.OnWriteState(ctx);
            // The autocomplete entry is saved before the text is stored and receives the current
            // Text, which may be null.
            SaveCustomAutocompleteEntry();
            // Null Text is stored as an empty string, so a later OnReadState sets Text to ""
            // rather than keeping what was there.
            ctx.SetData(this.Id, this.Text.IsNotNull() ? this.Text : string.Empty);
        }
        #endregion

        #region ICaptured<string> Member

        public override void Apply<T>(T value) {
            // Non-string values become null through the as cast, so they, like empty strings,
            // leave Text unchanged.
            string text = value as string;
            if(!String.IsNullOrEmpty(text)) {
                this.Text = text;
            }
        }
        #endregion

        private bool TextEqualsDescriptionText(string text) {
            // The comparison is culture-invariant and case-sensitive. With no description text it
            // is always false.
            return HasDescriptionText && string.Compare(DescriptionText, text, StringComparison.InvariantCulture) == 0;
        }
    }
}
