using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common; //FK4209

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Control zur Eingabe von mehrzeiligem Text.
    /// In diesem Fall ist das der FK4209 (Anweisungen).
    /// </summary>
    [ToolboxItem(false)]
    public class Fk4209InputControl : TextBox
    {
        #region members

        private FK4209 _Fk4209Value = null;
        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FK4209 Fk4209Value {
            get { 
                if(_Fk4209Value == null)
                {
                    _Fk4209Value = new FK4209();
                }
                // Every read rebuilds the value from Text and keeps empty lines, e.g. "a\r\n\r\nb"
                // gives "a", "", "b". Empty text gives one empty entry.
                var lines = Text.Split(new [] { Environment.NewLine }, int.MaxValue, StringSplitOptions.None);
                // The same instance is refilled, so a reference taken earlier changes on the next
                // read.
                _Fk4209Value.Clear();
                _Fk4209Value.AddRange(lines);
                return _Fk4209Value;
            }
            set
            {
                _Fk4209Value = value ?? new FK4209();
                Text = _Fk4209Value.ToString();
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
        public event EventHandler Fk4209ValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Fk4209ValueChanged?.Invoke(this, e);
        }

        #endregion

        public Fk4209InputControl()
        {
            // Enter inserts a line break instead of triggering the form's default button.
            AcceptsReturn = true;
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
