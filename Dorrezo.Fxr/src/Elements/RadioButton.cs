using System;
using System.Text;
using Dorrezo.Fxr.Common.Util; 
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using System.Globalization;

namespace Dorrezo.Fxr.Elements {
    /// <summary>
    /// This element is used to collect a choice of a radio button.
    /// </summary>
    public class RadioButton : StatefulFormElement<bool> {
        private const float CheckedLineWidth = 2f;
        private const string StandardCheckChar = "X";

        private string _Group;
        private string _Value;
        private bool _IsNullable;
        private bool _IsTransparent;
        private string _CheckChar;
        private string _Text;

        [Identifier]
        public RadioButton(String id): base(id){}

        public bool IsNullable {
            get { return _IsNullable;}
            set { _IsNullable = value;}
        }

        public string Text {
            get { return _Text; }
            set { _Text = value;}
        }

        public string CheckChar {
            get { return _CheckChar; }
            set {_CheckChar = value;}
        }

        /// <summary>
        /// Groupname that is used to bind two or more (radio-)button on the form to one group.
        /// Radiobuttons with the same groupname are bound together.
        /// </summary>
        public string Group {
            get { return _Group; }
            set { _Group = value; } 
        }

        /// <summary>
        /// String value that is used for this button, if the button is used together with other buttons fro a group.
        /// </summary>
        public string Value {
            get { return _Value; }
            set { _Value = value; } 
        }

        /// <summary>
        /// It defines if the radiobutton is transparent. In this case the element is defined by its bounds only.
        /// </summary>
        /// <remarks>
        /// This property determines the painting of the RadioButton.
        /// In the transparent state it can be useful, the backcolor and the RadioButtonShape property are used.
        /// </remarks>
        public bool IsTransparent {
            get { return _IsTransparent;}
            set {
                ThrowExeptionOnInvalidPropertyModification();
                _IsTransparent = value; 
            }
        }

        /// <summary>
        /// Sets or gets if this button is checked..
        /// </summary>
        public bool Checked {
            get { return State; }
            set {
                // Setting the current value again does nothing, so it never triggers the nullable
                // check.
                if(HasToChangeState(value)) {
                    // A checked button can only be unchecked when it is nullable or has a binding
                    // key; otherwise this throws.
                    if(ConflictsWithIsNullable(value)) throw new InvalidOperationException(SR.UnableToUncheckRadioBecauseOfNullableFlag);
                    State = value;
                }
            }
        }

        /// <summary>
        /// This method forces the button to be checked even if it conflicts with
        /// the IsNullable flag.
        /// </summary>
        internal bool ForceChecked {
            // Skips both the nullable check and the unchanged-value check.
            set { State = value; }
        }

        protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle) {
            if(ShouldPrintElement()) {
                if(IsTransparent) {
                    // A transparent button prints only its check mark: the custom character if one
                    // is set, otherwise a drawn X whose line width scales with Scale.
                    if(!String.IsNullOrEmpty(_CheckChar)) PrintingHelper.PrintText(_CheckChar, gfx, Font, targetRectangle);
                    else PrintingHelper.PrintX(CheckedLineWidth * this.Scale, gfx, targetRectangle);
                }
                else {
                    // An opaque button prints "X Text" when checked and "  Text" when not, so the
                    // text stays in the same place.
                    string printMessage = new StringBuilder(Checked ? StandardCheckChar : " ").Append(" ").Append(Text).ToString();
                    PrintingHelper.PrintText(printMessage, gfx, Font, targetRectangle);
                }
            }
        }

        private bool ShouldPrintElement() {
            // Transparent buttons print only when checked; opaque ones print whenever PrintIt is
            // set.
            return IsTransparent
                ? Checked && PrintIt
                : PrintIt;
        }

        private bool HasToChangeState(bool value) {
            return Checked != value;
        }

        private bool ConflictsWithIsNullable(bool value) {
            // Only a change from checked to unchecked can conflict.
            if(Checked && !value) return !IsNullable && String.IsNullOrEmpty(BindingKey);
            return false;
        }

        #region DataBindable Impl

        public override void Apply<T>(T value) {
            ThrowExceptionOnValueNotSupported(value);
            RadioButtonBindingInfo bindingInfo = value as RadioButtonBindingInfo;
            // Checked goes through the guarded setter, so applying an unchecked binding to a
            // checked, non-nullable, unbound button throws.
            Checked = bindingInfo.Checked;
            Group = bindingInfo.Group;
            Value = bindingInfo.Value;
        }
        #endregion


        protected override void ThrowExceptionOnValueNotSupported<T>(T value) {
            if(!(value is RadioButtonBindingInfo))
                throw new NotSupportedException(
                    String.Format(CultureInfo.InvariantCulture, SR.ValueToApplyNotSupported, GetType().Name, typeof(T).FullName)
                );
        }

        /// <summary>
        /// Radio state is not written to the global context.
        /// </summary>
        protected override void WriteStateToGlobalContext(bool state) {
        }
        #region WellKnownStates Impl
        protected override void OnReadState(DataContext ctx) { }
        protected override void OnWriteState(DataContext ctx) { }
        #endregion

        /// <remarks>
        /// Method is empty for this class. 
        /// Override this method if you want this class to provide validation logic.
        /// </remarks>
        /// <returns>Result of the validation, empty by default</returns>
        public override NotificationCollection Validate(ValidationContext context) {
            return new NotificationCollection();
        }
    }
}
