using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Checkable form element.
    /// </summary>
    public class CheckBox : StatefulFormElement<bool>, IValidateable
    {
        private string _CheckChar;
        private bool _IsTransparent;
        private string _Text;

        private const float _CheckedLineWidth = 2.0f;
        private const string _StandardCheckChar = "X";

        #region "c'tor"

        public CheckBox(string id) : base(id) { }
        #endregion

        #region "Interface"

        /// <summary>
        /// Gets or sets a value indicating the checked state.
        /// </summary>
        public bool Checked
        {
            get { return State; }
            // Assigning the current value does not touch State, so no change notification fires.
            set { if(HasToChangeState(value)) State = value; }
        }

        /// <summary>
        /// Gets or sets the text that is printed next to the <see cref="CheckBox"/>
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }


        /// <summary>
        /// Is <see cref="CheckBox"/> transparent ? e.g. printing with blank form .
        /// </summary>
        public bool IsTransparent
        {
            get { return _IsTransparent; }
            set { _IsTransparent = value; }
        }

        /// <summary>
        /// Set / Get the checked char which should be printed 
        /// </summary>
        public string CheckChar
        {
            get { return _CheckChar; }
            set { _CheckChar = value; }
        }

        #endregion

        #region FormElement members

        /// <summary>
        /// Handles the printing event
        /// </summary>
        /// <param name="gfx">The <see cref="System.Drawing.Graphics"/> to be printed.</param>
        /// <param name="targetRectangle">The <see cref="System.Drawing.Rectangle"/> to print the <paramref name="gfx"/> to.</param>
        protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle)
        {
            if (ShouldPrintElement())
            {
                if (IsTransparent)
                {
                    if(! string.IsNullOrEmpty(_CheckChar)) 
                      if(_CheckChar.Equals("o")) PrintingHelper.PrintFilledRectangle(gfx, targetRectangle);
                      else PrintingHelper.PrintText( _CheckChar, gfx, Font, targetRectangle );
                    else PrintingHelper.PrintX( _CheckedLineWidth * Scale, gfx, targetRectangle );
                }
                else
                {
                    // Non-transparent mode always prints: "X " plus the text when checked, or two
                    // spaces plus the text when unchecked.
                    string item = new StringBuilder(Checked ? _StandardCheckChar : " ")
                        .Append(" ")
                        .Append(Text)
                        .ToString();
                        PrintingHelper.PrintText(item, gfx, Font, targetRectangle);
                }
            }
        }

        /// <summary>
        /// Indicates if the form element should be printed.
        /// </summary>
        /// <returns></returns>
        private bool ShouldPrintElement()
        {
            // Transparent boxes print only when checked, because the blank form supplies the box
            // itself.
            return IsTransparent ? 
                     Checked && PrintIt 
                   : 
                     PrintIt;
        }

        /// <summary>
        /// Read the check box state and display value from CareContext
        /// </summary>
        /// <param name="ctx">The DataContext</param>
        protected override void OnReadState(DataContext ctx)
        {
            base.OnReadState(ctx);

            string data = ctx.GetData(Id);
            if (data.IsNotNull())
            {
                bool value;
                // Values that are not parseable as a Boolean are ignored and leave the current
                // state as it is.
                if (Boolean.TryParse(data, out value))
                {
                    Checked = value;
                }
            }
        }

        /// <summary>
        /// Save the check box state to CareContext
        /// </summary>
        /// <param name="ctx">DataContext handling the CareContext</param>
        protected override void OnWriteState(DataContext ctx)
        {
            base.OnWriteState(ctx);

            ctx.SetData(Id, Checked.ToString());
        }

        /// <summary>
        /// Applies a new value into the form element. The inserted value is shifted into underlying data types apropriatly.
        /// </summary>
        /// <typeparam name="T">Compatible .NET datatypes for state expressed in <see cref="StringTypeConverter"/> .</typeparam>
        /// <param name="value"></param>
        /// <remarks>If inserted value type is not supported by <see cref="StatefulFormElement"/> a <see cref="FormElementException"/> will be thrown. 
        /// Furthermore the stated value is converted into element compatible type.</remarks>
        public override void Apply<T>(T value)
        {
            //in some cases (FHIrahmen.prx) a RadioButton is the source to be applied...
            RadioButtonBindingInfo rrbInfo = value as RadioButtonBindingInfo;
            // A RadioButtonBindingInfo is accepted before the supported-type check, so it bypasses
            // that check.
            if (rrbInfo != null)
            {
                this.Checked = rrbInfo.Checked;
            }
            else
            {
                this.ThrowExceptionOnValueNotSupported(value);

                // Conversion uses the invariant culture, so "True" and "False" parse regardless of
                // the UI language.
                this.Checked = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Indicates whether the state must be changed
        /// </summary>
        /// <param name="value">new value</param>
        /// <returns>true if the state must be changed, false otherwise</returns>
        private bool HasToChangeState(bool value)
        {
            return ! (this.Checked == value);
        }

        #endregion
    }
}
