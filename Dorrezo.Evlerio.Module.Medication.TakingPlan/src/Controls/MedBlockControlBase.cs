/*
 * A bordered UserControl that serves as the shell for medication-plan blocks: a left strip with up
 * and down arrows, a right strip with delete and print-toggle icons, and a contentPanel in the
 * middle that subclasses fill. Clicking an arrow or the delete icon only raises RequestMovementUp,
 * RequestMovementDown or RequestDeletion with the block as sender, and the listener does the
 * reordering or removal. Subclasses override IsEmpty, IsValid and HasFocus. The default versions
 * here look only at contentPanel's child count and at this control's direct children.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;


namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    public class MedBlockControlBase : UserControl
    {
        /// <summary>
        /// Set in the constructor. UniqueId generates a new GUID only if this value is ever empty.
        /// </summary>
        private string _uniqueID;
        private System.ComponentModel.IContainer components;

        public event EventHandler RequestMovementUp;

        public event EventHandler RequestMovementDown;

        public event EventHandler RequestDeletion;

        /// <summary>
        /// The setter and the label click both change the same field, and both refresh the icon
        /// through RefreshPrintLabel.
        /// </summary>
        public bool Print
        {
            get { return _print; }
            set 
            { 
                _print = value; 
                RefreshPrintLabel();
            }
        }
        private bool _print = true;

        public MedBlockControlBase()
        {
            InitializeComponent();
            _uniqueID = System.Guid.NewGuid().ToString();
        }

        private void lblUp_Click(object sender, EventArgs e)
        {
            if (RequestMovementUp != null)
            {
                RequestMovementUp(this, e);
            }
        }

        private void lblDown_Click(object sender, EventArgs e)
        {
            if (RequestMovementDown != null)
            {
                RequestMovementDown(this, e);
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            if (RequestDeletion != null)
            {
                RequestDeletion(this, e);
            }
        }

        public void EnableCloseButton()
        {
            lblClose.Enabled = true;
        }

        public void DisableCloseButton()
        {
            lblClose.Enabled = false;
        }

        /// <summary>
        /// Checks only direct children, which are the two side strips and contentPanel, and not the
        /// controls nested inside them.
        /// </summary>
        public virtual bool HasFocus
        {
            get
            {
                bool result = false;
                foreach (Control ctrl in Controls)
                {
                    if (ctrl.Focused)
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        public string UniqueId
        {
            get
            {
                if (String.IsNullOrEmpty(_uniqueID))
                {
                    _uniqueID = System.Guid.NewGuid().ToString();
                }
                return _uniqueID;
            }
        }

        private void lblPrintDontPrint_Click(object sender, EventArgs e)
        {
            _print = !_print;
            RefreshPrintLabel();
        }

        private void RefreshPrintLabel()
        {
            // The icon is the only visible sign of the print state, so every change to _print has
            // to be followed by this call.
            lblPrintDontPrint.Image = _print ? SR.Print_18 : SR.DontPrint_18;
        }

        /// <summary>
        /// By default a block counts as empty when nothing was added to contentPanel, and the
        /// default IsValid is simply the negation of this.
        /// </summary>
        public virtual bool IsEmpty()
        {
            return contentPanel.Controls.Count == 0;
        }

        public virtual bool IsValid(bool visualizeInvalidMandatoryFields)
        {
            return !IsEmpty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedBlockControlBase));
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.pnlClose = new System.Windows.Forms.Panel();
            this.lblPrintDontPrint = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.pnlTools.SuspendLayout();
            this.pnlClose.SuspendLayout();
            this.SuspendLayout();            // 
            // lblDown
            // 
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDown.Image = global::Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.down;
            this.lblDown.Location = new System.Drawing.Point(0, 12);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(26, 26);
            this.lblDown.TabIndex = 2;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);            // 
            // lblUp
            // 
            this.lblUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUp.Image = global::Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.up;
            this.lblUp.Location = new System.Drawing.Point(0, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(26, 26);
            this.lblUp.TabIndex = 3;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.lblUp);
            this.pnlTools.Controls.Add(this.lblDown);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(26, 38);
            this.pnlTools.TabIndex = 4;            // 
            // contentPanel
            // 
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(26, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(354, 38);
            this.contentPanel.TabIndex = 5;            // 
            // pnlClose
            // 
            this.pnlClose.Controls.Add(this.lblPrintDontPrint);
            this.pnlClose.Controls.Add(this.lblClose);
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlClose.Location = new System.Drawing.Point(380, 0);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(18, 38);
            this.pnlClose.TabIndex = 6;            // 
            // lblPrintDontPrint
            // 
            this.lblPrintDontPrint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPrintDontPrint.Image = global::Dorrezo.Evlerio.Module.Medication.TakingPlan.SR.Print_18;
            this.lblPrintDontPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPrintDontPrint.Location = new System.Drawing.Point(0, 18);
            this.lblPrintDontPrint.Name = "lblPrintDontPrint";
            this.lblPrintDontPrint.Size = new System.Drawing.Size(18, 20);
            this.lblPrintDontPrint.TabIndex = 1;
            this.lblPrintDontPrint.Click += new System.EventHandler(this.lblPrintDontPrint_Click);            // 
            // lblClose
            // 
            this.lblClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblClose.Image = ((System.Drawing.Image)(resources.GetObject("lblClose.Image")));
            this.lblClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblClose.Location = new System.Drawing.Point(0, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(18, 20);
            this.lblClose.TabIndex = 0;
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);            // 
            // MedBlockControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.pnlClose);
            this.Controls.Add(this.pnlTools);
            this.MinimumSize = new System.Drawing.Size(400, 40);
            this.Name = "MedBlockControlBase";
            this.Size = new System.Drawing.Size(398, 38);
            this.pnlTools.ResumeLayout(false);
            this.pnlClose.ResumeLayout(false);
            this.ResumeLayout(false);            }

        #endregion

        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Panel pnlTools;
        /// <summary>
        /// Declared protected internal so subclasses can add their input controls to it from their
        /// own InitializeComponent.
        /// </summary>
        protected internal System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel pnlClose;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblPrintDontPrint;
    }
}
