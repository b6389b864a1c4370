namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolTip;

    /// <summary>
    /// Implements the ErrorList view.
    /// </summary>
    public partial class ErrorLogControl : UserControl
    {
        /// <summary>
        /// Control component container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// groupbox
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// label
        /// </summary>
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// label
        /// </summary>
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// labelAuditorMemberID
        /// </summary>
        private System.Windows.Forms.Label labelAuditorMemberID;

        /// <summary>
        /// labelAuditedFor
        /// </summary>
        private System.Windows.Forms.Label labelAuditedFor;

        /// <summary>
        /// label
        /// </summary>
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// label
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// labelAuditTime
        /// </summary>
        private System.Windows.Forms.Label labelAuditTime;

        /// <summary>
        /// labelAuditDate
        /// </summary>
        private System.Windows.Forms.Label labelAuditDate;

        /// <summary>
        /// ultraGridLeistungen
        /// </summary>
        private UltraGrid ultraGridLeistungen;

        /// <summary>
        /// labelAuditTimePostfix
        /// </summary>
        private System.Windows.Forms.Label labelAuditTimePostfix;

        /// <summary>
        /// labelAuditorName
        /// </summary>
        private System.Windows.Forms.Label labelAuditorName;

        /// <summary>
        /// label
        /// </summary>
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// uttmErrorProkoll
        /// </summary>
        private UltraToolTipManager uttmErrorProtocoll;

        #region Public methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorLogControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAuditorName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelAuditTimePostfix = new System.Windows.Forms.Label();
            this.labelAuditTime = new System.Windows.Forms.Label();
            this.labelAuditDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAuditorMemberID = new System.Windows.Forms.Label();
            this.labelAuditedFor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraGridLeistungen = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uttmErrorProtocoll = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridLeistungen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelAuditorName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labelAuditTimePostfix);
            this.groupBox1.Controls.Add(this.labelAuditTime);
            this.groupBox1.Controls.Add(this.labelAuditDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labelAuditorMemberID);
            this.groupBox1.Controls.Add(this.labelAuditedFor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelAuditorName
            // 
            resources.ApplyResources(this.labelAuditorName, "labelAuditorName");
            this.labelAuditorName.Name = "labelAuditorName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelAuditTimePostfix
            // 
            resources.ApplyResources(this.labelAuditTimePostfix, "labelAuditTimePostfix");
            this.labelAuditTimePostfix.Name = "labelAuditTimePostfix";
            // 
            // labelAuditTime
            // 
            resources.ApplyResources(this.labelAuditTime, "labelAuditTime");
            this.labelAuditTime.Name = "labelAuditTime";
            // 
            // labelAuditDate
            // 
            resources.ApplyResources(this.labelAuditDate, "labelAuditDate");
            this.labelAuditDate.Name = "labelAuditDate";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelAuditorMemberID
            // 
            resources.ApplyResources(this.labelAuditorMemberID, "labelAuditorMemberID");
            this.labelAuditorMemberID.Name = "labelAuditorMemberID";
            // 
            // labelAuditedFor
            // 
            resources.ApplyResources(this.labelAuditedFor, "labelAuditedFor");
            this.labelAuditedFor.Name = "labelAuditedFor";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ultraGridLeistungen
            // 
            resources.ApplyResources(this.ultraGridLeistungen, "ultraGridLeistungen");
            this.ultraGridLeistungen.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridLeistungen.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridLeistungen.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.ultraGridLeistungen.Name = "ultraGridLeistungen";
            this.ultraGridLeistungen.AfterCellActivate += new System.EventHandler(this.LeistungenGridAfterCellActivate);
            this.ultraGridLeistungen.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ErrorsGridInitializeLayout);
            this.ultraGridLeistungen.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridLeistungen_MouseEnterElement);
            this.ultraGridLeistungen.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraGridLeistungen_MouseLeaveElement);
            this.ultraGridLeistungen.Resize += new System.EventHandler(this.LeistungenGridResize);
            // 
            // uttmErrorProtocoll
            // 
            this.uttmErrorProtocoll.ContainingControl = this;
            // 
            // ErrorLogControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridLeistungen);
            this.Controls.Add(this.groupBox1);
            this.Name = "ErrorLogControl";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridLeistungen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
