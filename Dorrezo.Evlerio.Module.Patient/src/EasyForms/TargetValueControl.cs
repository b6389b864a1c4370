/*
 * Shows one TargetValue as a row with its code, its name and two text boxes for a nominal and a
 * real number, and copies data between the object and the boxes. Assigning Value fills the boxes
 * and clears DataChanged. Reading Value parses both boxes back into the object, storing null for
 * empty or unparsable text. Edits set DataChanged and raise Changed. When focus leaves a non-empty
 * box, the number is checked against the object's decimal and range rules, and on failure focus
 * stays in the box and a message is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    /// <summary>
    /// Summary description for TargetValueControl.
    /// </summary>
    internal class TargetValueControl : System.Windows.Forms.UserControl
    {
        #region Events

        private event EventHandler _Changed;

        public event EventHandler Changed
        {
            add
            {
                _Changed += value;
            }
            remove
            {
                _Changed -= value;
            }
        }

        protected virtual void OnChanged(EventArgs e)
        {
            if (_Changed != null)
            {
                _Changed(this, e);
            }
        }


        #endregion
        #region Properties

        /// <summary>
        /// Bound object, edited in place whenever Value is read.
        /// </summary>
        private TargetValue _Value;

        /// <summary>
        /// Liefert oder liefert das Value-Assessment.
        /// </summary>
        public TargetValue Value
        {
            get
            {
                this.GetValues();
                return _Value;
            }
            set
            {
                _Value = value;
                this.SetValues();
            }
        }

        ///<summary>
        /// Gibt an ob die Daten verändert wurden.
        /// </summary>		
        public bool DataChanged{ get; set; }

        public string Code
        {                        
            get
            {
                return _Value != null ? _Value.Code : string.Empty;
            }
        }

        #endregion
        #region Initializing and Shutdown

        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.TextBox tbNominalValue;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbRealValue;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Constructor.
        /// </summary>
        public TargetValueControl()
        {
            InitializeComponent();
        }

        private void GetValues()
        {
            if (_Value != null)
            {
                double v = 0;

                // Empty text becomes null, and text that does not parse as a double in the current
                // culture also becomes null instead of raising an error, so "abc" gives null.
                if (!string.IsNullOrEmpty(tbNominalValue.Text) && double.TryParse(tbNominalValue.Text, out v)) _Value.NominalValue = v;
                else _Value.NominalValue = null;

                if (!string.IsNullOrEmpty(tbRealValue.Text) && double.TryParse(tbRealValue.Text, out v)) _Value.RealValue = v;
                else _Value.RealValue = null;
            }
        }

        private void SetValues()
        {
            if (_Value != null)
            {
                this.lblShort.Text = _Value.Code;
                this.lblName.Text = _Value.Name;

                // ToString on the nullable double formats with the current culture, the same
                // culture TryParse in GetValues reads with.
                if (_Value.NominalValue.HasValue) this.tbNominalValue.Text = _Value.NominalValue.ToString();
                else this.tbNominalValue.Text = string.Empty;      
          
                if (_Value.RealValue.HasValue) this.tbRealValue.Text = _Value.RealValue.ToString();
                else this.tbRealValue.Text = string.Empty;

                // Filling the boxes above raises TextChanged, which sets DataChanged and fires
                // Changed. Resetting the flag afterwards keeps a freshly loaded value from
                // counting as an edit.
                this.DataChanged = false;
            }
        }

        private void tbNominalValue_TextChanged(object sender, EventArgs e)
        {
            this.DataChanged = true;
            OnChanged(e);
        }

        private void tbRealValue_TextChanged(object sender, EventArgs e)
        {
            this.DataChanged = true;
            OnChanged(e);
        }


        private void tbNominalValue_Validating(object sender, CancelEventArgs e)
        {            
            // Empty text is not checked, so a box may be left blank and is then saved as null.
            // Setting Cancel to true keeps focus in the box until the entry is corrected.
            if (!string.IsNullOrEmpty(tbNominalValue.Text))
                e.Cancel = !CheckEnteredValue(this.tbNominalValue.Text);
        }

        private void tbRealValue_Validating(object sender, CancelEventArgs e)
        {            
            if (!string.IsNullOrEmpty(tbRealValue.Text))
                e.Cancel = !CheckEnteredValue(this.tbRealValue.Text);
        }

        /// <summary>
        /// Returns true only when the text parses, has no fractional part unless HasDecimalPlaces
        /// allows one, is at least MinValue and, when MaxValue is above zero, is at most MaxValue.
        /// A MaxValue of zero or less means there is no upper limit. On failure it shows an
        /// information message naming the allowed range and, if decimals are not allowed, that rule
        /// as well. Example with MinValue 0, MaxValue 10 and no decimals: "7" passes, "7.5" fails
        /// because (int)7.5 is 7, and "12" fails on the maximum.
        /// </summary>
        private bool CheckEnteredValue(string text)
        {                       
            bool valid = false;           

            double enteredValue = 0;
                      
            if (double.TryParse(text, out enteredValue))
            {
                if (_Value.HasDecimalPlaces || (int)enteredValue == enteredValue)
                    if (enteredValue >= _Value.MinValue && (_Value.MaxValue <= 0 || enteredValue <= _Value.MaxValue))
                    {
                        valid = true;
                    }
            }
            

            if (!valid)
            {
                string strMinMax = string.Empty;
                // The message names a range only when there is an upper bound; otherwise it gives
                // only the minimum.
                if (_Value.MaxValue > 0)
                    strMinMax = string.Format(SR.TargetValue_Between, _Value.MinValue.ToString(), _Value.MaxValue.ToString());
                else
                    strMinMax = string.Format(SR.TargetValue_Bigger, _Value.MinValue.ToString());

                MessageDialog.ShowInformation(string.Format(SR.TargetValue_EnterCorrectValue, (!_Value.HasDecimalPlaces ? SR.TargetValue_NoDecimalPlaces : string.Empty), strMinMax));
            }

            return valid;
        }

        #endregion
        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden!
        /// </summary>
        private void InitializeComponent()
        {
            this.lblShort = new System.Windows.Forms.Label();
            this.tbNominalValue = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbRealValue = new System.Windows.Forms.TextBox();            
            this.SuspendLayout();
            // 
            // lblShort
            // 
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(3, 7);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(76, 13);
            this.lblShort.TabIndex = 0;
            this.lblShort.Text = "Code";
            // 
            // tbNominalValue
            // 
            this.tbNominalValue.BackColor = System.Drawing.SystemColors.Window;
            this.tbNominalValue.Location = new System.Drawing.Point(85, 23);
            this.tbNominalValue.Name = "tbNominalValue";
            this.tbNominalValue.Size = new System.Drawing.Size(98, 20);
            this.tbNominalValue.TabIndex = 5;
            this.tbNominalValue.Tag = "NoData";
            this.tbNominalValue.TextChanged += new System.EventHandler(this.tbNominalValue_TextChanged);
            this.tbNominalValue.Validating += new System.ComponentModel.CancelEventHandler(this.tbNominalValue_Validating);           
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(85, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(436, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Zielwert";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Ist-Wert";
            // 
            // tbRealValue
            // 
            this.tbRealValue.Location = new System.Drawing.Point(254, 23);
            this.tbRealValue.Name = "tbRealValue";
            this.tbRealValue.Size = new System.Drawing.Size(98, 20);
            this.tbRealValue.TabIndex = 7;
            this.tbRealValue.Tag = "NoData";
            this.tbRealValue.TextChanged += new System.EventHandler(this.tbRealValue_TextChanged);
            this.tbRealValue.Validating += new System.ComponentModel.CancelEventHandler(this.tbRealValue_Validating);
            
            //
            // TargetValueControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbRealValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbNominalValue);
            this.Controls.Add(this.lblShort);
            this.Name = "TargetValueControl";
            this.Size = new System.Drawing.Size(524, 51);
            this.Tag = "TargetValue";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
