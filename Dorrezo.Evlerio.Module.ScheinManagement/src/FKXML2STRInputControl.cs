using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement; //FKXML2STR

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Control zur Eingabe von mehrzeiligem Text.
    /// In diesem Fall ist das der FK4243 via XML2STR.
    /// </summary>
    [ToolboxItem(false)]
    public class FKXML2STRInputControl : TextBox
    {
        #region members

        private FKXML2STR _FkXml2StrValue = null;
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FKXML2STR FkXml2StrValue {
            get { 
                if(_FkXml2StrValue == null)
                {
                    _FkXml2StrValue = new FKXML2STR();
                }
                // Every read rebuilds the value from Text and keeps empty lines, e.g. "a\r\n\r\nb"
                // gives "a", "", "b". Empty text gives one empty entry.
                var fk4243 = Text.Split(new [] { Environment.NewLine }, int.MaxValue, StringSplitOptions.None);
                // The same instance is refilled, so a reference taken earlier changes on the next
                // read.
                _FkXml2StrValue.Clear();
                _FkXml2StrValue.AddRange(fk4243);
                return _FkXml2StrValue;
            }
            set
            {
                _FkXml2StrValue = value ?? new FKXML2STR();
                Text = _FkXml2StrValue.ToString();
            }
        }

        /// <summary>
        /// Kept out of designer serialization so only bound data fills the box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get {   return base.Text;   }
            set {   base.Text = value;    }
        }

        /// <summary>
        /// Raised with each change of the text, so that a binding updating on property change
        /// writes the value back to its source.
        /// </summary>
        public event EventHandler FkXml2StrValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FkXml2StrValueChanged?.Invoke(this, e);
        }

        #endregion

        public FKXML2STRInputControl()
        {
            // Enter inserts a line break instead of triggering the form's default button.
            AcceptsReturn = true;
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
