/*
 * Shows one PreventLevel as a row with a checkbox, its code and its name, and keeps the object's
 * Selected flag in step with the checkbox. Assigning Value copies the object into the controls and
 * clears DataChanged. Reading Value first writes the checkbox state back into that same object and
 * then returns it. Toggling the checkbox sets DataChanged and raises Changed, and hovering over
 * the name shows the description in a tooltip.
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
    /// Summary description for PreventLevelControl.
    /// </summary>
    internal class PreventLevelControl : System.Windows.Forms.UserControl
    {
        #region Events

        /// <summary>
        /// Backing delegate for the public Changed event; it stays null until the first handler is
        /// added, which is why OnChanged tests it.
        /// </summary>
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
        /// The bound object is edited in place, so any caller holding the same reference sees
        /// Selected change whenever Value is read.
        /// </summary>
        private PreventLevel _Value;

        /// <summary>
        /// Liefert oder liefert das Value-Assessment.
        /// </summary>
        public PreventLevel Value
        {
            get
            {
                // Copies the checkbox into the object before handing it out, so the result
                // reflects the user's latest click.
                this.GetValues();
                return _Value;
            }
            set
            {
                _Value = value;
                // With null, SetValues does nothing, and the labels and checkbox keep whatever the
                // previous object put there.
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
                // Read straight from the field without GetValues, because the code label is not
                // editable; returns an empty string when nothing is bound.
                return _Value != null ? _Value.Code : string.Empty;
            }
        }

        #endregion
        #region Initializing and Shutdown

        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox cbSelected;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Constructor.
        /// </summary>
        public PreventLevelControl()
        {
            InitializeComponent();
        }

        private void GetValues()
        {
            if (_Value != null)
            {
                _Value.Selected = cbSelected.Checked;
            }
        }

        private void SetValues()
        {
            if (_Value != null)
            {
                this.lblShort.Text = _Value.Code;
                this.lblName.Text = _Value.Name;
                // Setting Checked raises CheckedChanged when the state differs, which sets
                // DataChanged and fires Changed. The reset on the next line must come after it so
                // that a freshly loaded value does not count as edited.
                this.cbSelected.Checked = _Value.Selected;
                this.DataChanged = false;
            }
        }

        private void cbSelected_CheckedChanged(object sender, EventArgs e)
        {
            this.DataChanged = true;
            OnChanged(e);
        }

        private void lblName_MouseHover(object sender, EventArgs e)
        {
            toolTip1.ToolTipTitle = lblName.Text;
            // Going through this.Value rather than _Value runs GetValues, so merely hovering also
            // copies the checkbox state into the bound object.
            toolTip1.SetToolTip(lblName, _Value != null ? this.Value.Description : string.Empty);             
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
            this.components = new System.ComponentModel.Container();
            this.lblShort = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.cbSelected = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
           
            this.SuspendLayout();
            // 
            // lblShort
            // 
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(44, 5);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(57, 13);
            this.lblShort.TabIndex = 0;
            this.lblShort.Text = "Code";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(107, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(622, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.lblName.MouseHover += new System.EventHandler(this.lblName_MouseHover);
            // 
            // cbSelected
            // 
            this.cbSelected.AutoSize = true;
             this.cbSelected.Location = new System.Drawing.Point(4, 4);
            this.cbSelected.Name = "cbSelected";
            this.cbSelected.Size = new System.Drawing.Size(29, 17);
            this.cbSelected.TabIndex = 8;
            this.cbSelected.Tag = "NoData";
            this.cbSelected.Text = " ";
            this.cbSelected.UseVisualStyleBackColor = true;
            this.cbSelected.CheckedChanged += new EventHandler(this.cbSelected_CheckedChanged);           
            //
            // PreventLevelControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbSelected);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblShort);
            this.Name = "PreventLevelControl";
            this.Size = new System.Drawing.Size(732, 25);
            this.Tag = "PreventLevel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
      
    }
}
