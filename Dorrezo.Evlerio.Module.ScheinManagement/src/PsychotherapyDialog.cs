using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Edits the approvals of a psychotherapy (FK 4235 and the fields under it) of a Schein. The
    /// list is bound two-way through Fk4235ValueList; Quarter is the Schein's quarter (FK4101).
    /// </summary>
    public class PsychotherapyDialog : DialogBase
    {
        private IContainer components;
        private Fk4235InputControl fk4235Input;

        public PsychotherapyDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The quarter of the Schein (FK4101, e.g. 12008).
        /// </summary>
        public int Quarter { get; set; }

        [Bindable(BindableSupport.Yes, BindingDirection.TwoWay)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<FK4235> Fk4235ValueList
        {
            get { return fk4235Input.Fk4235ValueList; }
            set { fk4235Input.Fk4235ValueList = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fk4235Input = new Fk4235InputControl();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.fk4235Input);
            this.ContentPanel.Size = new System.Drawing.Size(300, 180);
            // 
            // fk4235Input
            // 
            this.fk4235Input.Dock = DockStyle.Fill;
            this.fk4235Input.Name = "fk4235Input";
            this.fk4235Input.TabIndex = 0;
            // 
            // PsychotherapyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 234);
            this.Name = "PsychotherapyDialog";
            this.Text = SR.PsychotherapyDialog_FK4299;
            this.ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
