/*
 * Hosts a LabManagementUC for the lab management document and forwards enabling, closing,
 * refreshing and resizing to it. The inner control is created in MoreInitialization, not in the
 * constructor. The forwarding methods therefore need that call to have run first, and only the
 * resize handler checks whether the inner control exists yet.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.Common;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.DataExchange;

namespace Dorrezo.Evlerio.Module.Lab
{
    #region PartialClassRegion
    [ToolboxItem(false)]
    public class LabControl : BaseLabControl
    #endregion
    {
        #region Constructors
        public LabControl()
        {
            InitializeComponent();
        }
        #endregion

        #region MemberVariables
        private LabManagementUC _MainUC;
        private LabManagementDocument _Document;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Methods
        internal override void MoreInitialization()
        {
            // Base initialization runs first so that Document is set before it is handed to the
            // inner control.
            base.MoreInitialization();
            _Document = Document as LabManagementDocument;

            IsZoomable = true;
            this._MainUC = new Dorrezo.Evlerio.Module.Lab.LabManagementUC();
            // The inner control receives this control as parent and the shared document before its
            // own MoreInitialization runs; the order matters.
            this._MainUC.BaseInit4UC(this, Document);
            this._MainUC.MoreInitialization();

            Controls.Add((Control)this._MainUC);
        }

        public void EnableDisableControls()
        {
            _MainUC.EnableDisableControls();
        }

        public void Close()
        {
            // Removes this control's event subscriptions and then the inner control's. Nothing is
            // disposed here.
            this.DeRegisterEvents();
            _MainUC.DeRegisterEvents();
        }

        public override void Refresh()
        {
            base.Refresh();
            ((Control)_MainUC).Refresh();
        }
        #endregion

        #region Event-Handler 
        private void LabControl_Resize(object sender, EventArgs e)
        {
            // Skips resizes that arrive before MoreInitialization has created the inner control.
            if (this._MainUC != null)
            {
                this._MainUC.ResizeToParent();
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LabControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.Resize += new System.EventHandler(this.LabControl_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
