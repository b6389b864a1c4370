#region

using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;

#endregion

namespace Dorrezo.Evlerio.Module.General
{
    partial class AboutDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lblWebSite;
        private System.Windows.Forms.Label lblAppTitle;
        private System.Windows.Forms.LinkLabel lnkWebsite;
        private System.Windows.Forms.Label lblHotline;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.LinkLabel lnkSupport;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblVersionLabel;
        private System.Windows.Forms.Label lblLicenseLabel;
        private System.Windows.Forms.Label _ZulassungLbl;
        private System.Windows.Forms.Label lblStar;
        private System.Windows.Forms.Label lblHPlus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label _ADT;
        private System.Windows.Forms.Label _ADTno;

        private System.Windows.Forms.Label _AVWGno;
        private System.Windows.Forms.Label _AVWG;
        private System.Windows.Forms.Label _DMPnoKHK;
        private System.Windows.Forms.Label _DMPnoDM2;
        private System.Windows.Forms.Label _DMPnoCOPD;

        private System.Windows.Forms.Label _DMPnoAsthma;
        private System.Windows.Forms.Label _DMP;

        private System.Windows.Forms.Label lblCopyRight2;
        private System.Windows.Forms.Label _BFBNo;
        private System.Windows.Forms.Label _BFB;
        private System.Windows.Forms.Label _DMPnoHKS;
        private System.Windows.Forms.Label _KVABNo;
        private System.Windows.Forms.Label _KVAB;
        private System.Windows.Forms.Label _LDTNoLG;
        private System.Windows.Forms.Label _LDT;
        private System.Windows.Forms.Label _LDTNoLF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label _HMVNo;
        private System.Windows.Forms.Label _HMV;
        private System.Windows.Forms.Label _eArztBriefNo;
        private System.Windows.Forms.Label _eArztBrief;
        private System.Windows.Forms.Label _KRWNo;
        private System.Windows.Forms.Label _KRW;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.lblAppTitle = new System.Windows.Forms.Label();
            this.lblWebSite = new System.Windows.Forms.LinkLabel();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.lblHotline = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lnkSupport = new System.Windows.Forms.LinkLabel();
            this.logo = new System.Windows.Forms.PictureBox();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.lblVersionLabel = new System.Windows.Forms.Label();
            this.lblLicenseLabel = new System.Windows.Forms.Label();
            this._ZulassungLbl = new System.Windows.Forms.Label();
            this.lblStar = new System.Windows.Forms.Label();
            this.lblHPlus = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this._KRWNo = new System.Windows.Forms.Label();
            this._KRW = new System.Windows.Forms.Label();
            this._eArztBriefNo = new System.Windows.Forms.Label();
            this._eArztBrief = new System.Windows.Forms.Label();
            this._HMVNo = new System.Windows.Forms.Label();
            this._HMV = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._LDTNoLG = new System.Windows.Forms.Label();
            this._LDT = new System.Windows.Forms.Label();
            this._LDTNoLF = new System.Windows.Forms.Label();
            this._KVABNo = new System.Windows.Forms.Label();
            this._KVAB = new System.Windows.Forms.Label();
            this._DMPnoHKS = new System.Windows.Forms.Label();
            this._BFBNo = new System.Windows.Forms.Label();
            this._BFB = new System.Windows.Forms.Label();
            this._DMPnoKHK = new System.Windows.Forms.Label();
            this._DMPnoDM2 = new System.Windows.Forms.Label();
            this._DMPnoCOPD = new System.Windows.Forms.Label();
            this._DMPnoAsthma = new System.Windows.Forms.Label();
            this._DMP = new System.Windows.Forms.Label();
            this._AVWGno = new System.Windows.Forms.Label();
            this._AVWG = new System.Windows.Forms.Label();
            this._ADTno = new System.Windows.Forms.Label();
            this._ADT = new System.Windows.Forms.Label();
            this.lblCopyRight2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAppTitle
            // 
            this.lblAppTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAppTitle, "lblAppTitle");
            this.lblAppTitle.ForeColor = System.Drawing.Color.White;
            this.lblAppTitle.Name = "lblAppTitle";
            // 
            // lblWebSite
            // 
            this.lblWebSite.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.lblWebSite, "lblWebSite");
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.TabStop = true;
            this.lblWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lnkWebsite
            // 
            resources.ApplyResources(this.lnkWebsite, "lnkWebsite");
            this.lnkWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lnkWebsite.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // lblHotline
            // 
            this.lblHotline.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHotline, "lblHotline");
            this.lblHotline.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHotline.Name = "lblHotline";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // lblLicense
            // 
            resources.ApplyResources(this.lblLicense, "lblLicense");
            this.lblLicense.BackColor = System.Drawing.Color.Transparent;
            this.lblLicense.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.lblLicense.Name = "lblLicense";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lnkSupport
            // 
            resources.ApplyResources(this.lnkSupport, "lnkSupport");
            this.lnkSupport.BackColor = System.Drawing.Color.Transparent;
            this.lnkSupport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lnkSupport.Name = "lnkSupport";
            this.lnkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_LinkClicked);
            // 
            // logo
            // 
            resources.ApplyResources(this.logo, "logo");
            this.logo.Image = SR.logo;
            this.logo.Name = "logo";
            this.logo.TabStop = false;
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCopyRight, "lblCopyRight");
            this.lblCopyRight.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblCopyRight.Name = "lblCopyRight";
            // 
            // lblVersionLabel
            // 
            resources.ApplyResources(this.lblVersionLabel, "lblVersionLabel");
            this.lblVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.lblVersionLabel.Name = "lblVersionLabel";
            // 
            // lblLicenseLabel
            // 
            resources.ApplyResources(this.lblLicenseLabel, "lblLicenseLabel");
            this.lblLicenseLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLicenseLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.lblLicenseLabel.Name = "lblLicenseLabel";
            // 
            // _ZulassungLbl
            // 
            resources.ApplyResources(this._ZulassungLbl, "_ZulassungLbl");
            this._ZulassungLbl.BackColor = System.Drawing.Color.Transparent;
            this._ZulassungLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._ZulassungLbl.Name = "_ZulassungLbl";
            // 
            // lblStar
            // 
            this.lblStar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblStar, "lblStar");
            this.lblStar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStar.Name = "lblStar";
            // 
            // lblHPlus
            // 
            this.lblHPlus.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHPlus, "lblHPlus");
            this.lblHPlus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHPlus.Name = "lblHPlus";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this._KRWNo);
            this.panel1.Controls.Add(this._KRW);
            this.panel1.Controls.Add(this._eArztBriefNo);
            this.panel1.Controls.Add(this._eArztBrief);
            this.panel1.Controls.Add(this._HMVNo);
            this.panel1.Controls.Add(this._HMV);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._LDTNoLG);
            this.panel1.Controls.Add(this._LDT);
            this.panel1.Controls.Add(this._LDTNoLF);
            this.panel1.Controls.Add(this._KVABNo);
            this.panel1.Controls.Add(this._KVAB);
            this.panel1.Controls.Add(this._DMPnoHKS);
            this.panel1.Controls.Add(this._BFBNo);
            this.panel1.Controls.Add(this._BFB);
            this.panel1.Controls.Add(this._DMPnoKHK);
            this.panel1.Controls.Add(this._DMPnoDM2);
            this.panel1.Controls.Add(this._DMPnoCOPD);
            this.panel1.Controls.Add(this._DMPnoAsthma);
            this.panel1.Controls.Add(this._DMP);
            this.panel1.Controls.Add(this._AVWGno);
            this.panel1.Controls.Add(this._AVWG);
            this.panel1.Controls.Add(this._ADTno);
            this.panel1.Controls.Add(this._ADT);
            this.panel1.Controls.Add(this.lblVersionLabel);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.lblLicense);
            this.panel1.Controls.Add(this.lblLicenseLabel);
            this.panel1.Controls.Add(this._ZulassungLbl);
            this.panel1.Name = "panel1";
            // 
            // _KRWNo
            // 
            resources.ApplyResources(this._KRWNo, "_KRWNo");
            this._KRWNo.BackColor = System.Drawing.Color.Transparent;
            this._KRWNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._KRWNo.Name = "_KRWNo";
            // 
            // _KRW
            // 
            resources.ApplyResources(this._KRW, "_KRW");
            this._KRW.BackColor = System.Drawing.Color.Transparent;
            this._KRW.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._KRW.Name = "_KRW";
            // 
            // _eArztBriefNo
            // 
            resources.ApplyResources(this._eArztBriefNo, "_eArztBriefNo");
            this._eArztBriefNo.BackColor = System.Drawing.Color.Transparent;
            this._eArztBriefNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._eArztBriefNo.Name = "_eArztBriefNo";
            // 
            // _eArztBrief
            // 
            resources.ApplyResources(this._eArztBrief, "_eArztBrief");
            this._eArztBrief.BackColor = System.Drawing.Color.Transparent;
            this._eArztBrief.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._eArztBrief.Name = "_eArztBrief";
            // 
            // _HMVNo
            // 
            resources.ApplyResources(this._HMVNo, "_HMVNo");
            this._HMVNo.BackColor = System.Drawing.Color.Transparent;
            this._HMVNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._HMVNo.Name = "_HMVNo";
            // 
            // _HMV
            // 
            resources.ApplyResources(this._HMV, "_HMV");
            this._HMV.BackColor = System.Drawing.Color.Transparent;
            this._HMV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._HMV.Name = "_HMV";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this.label1.Name = "label1";
            // 
            // _LDTNoLG
            // 
            this._LDTNoLG.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._LDTNoLG, "_LDTNoLG");
            this._LDTNoLG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._LDTNoLG.Name = "_LDTNoLG";
            // 
            // _LDT
            // 
            resources.ApplyResources(this._LDT, "_LDT");
            this._LDT.BackColor = System.Drawing.Color.Transparent;
            this._LDT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._LDT.Name = "_LDT";
            // 
            // _LDTNoLF
            // 
            this._LDTNoLF.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._LDTNoLF, "_LDTNoLF");
            this._LDTNoLF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._LDTNoLF.Name = "_LDTNoLF";
            // 
            // _KVABNo
            // 
            resources.ApplyResources(this._KVABNo, "_KVABNo");
            this._KVABNo.BackColor = System.Drawing.Color.Transparent;
            this._KVABNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._KVABNo.Name = "_KVABNo";
            // 
            // _KVAB
            // 
            resources.ApplyResources(this._KVAB, "_KVAB");
            this._KVAB.BackColor = System.Drawing.Color.Transparent;
            this._KVAB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._KVAB.Name = "_KVAB";
            // 
            // _DMPnoHKS
            // 
            resources.ApplyResources(this._DMPnoHKS, "_DMPnoHKS");
            this._DMPnoHKS.BackColor = System.Drawing.Color.Transparent;
            this._DMPnoHKS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._DMPnoHKS.Name = "_DMPnoHKS";
            // 
            // _BFBNo
            // 
            resources.ApplyResources(this._BFBNo, "_BFBNo");
            this._BFBNo.BackColor = System.Drawing.Color.Transparent;
            this._BFBNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._BFBNo.Name = "_BFBNo";
            // 
            // _BFB
            // 
            resources.ApplyResources(this._BFB, "_BFB");
            this._BFB.BackColor = System.Drawing.Color.Transparent;
            this._BFB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._BFB.Name = "_BFB";
            // 
            // _DMPnoKHK
            // 
            resources.ApplyResources(this._DMPnoKHK, "_DMPnoKHK");
            this._DMPnoKHK.BackColor = System.Drawing.Color.Transparent;
            this._DMPnoKHK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._DMPnoKHK.Name = "_DMPnoKHK";
            // 
            // _DMPnoDM2
            // 
            resources.ApplyResources(this._DMPnoDM2, "_DMPnoDM2");
            this._DMPnoDM2.BackColor = System.Drawing.Color.Transparent;
            this._DMPnoDM2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._DMPnoDM2.Name = "_DMPnoDM2";
            // 
            // _DMPnoCOPD
            // 
            resources.ApplyResources(this._DMPnoCOPD, "_DMPnoCOPD");
            this._DMPnoCOPD.BackColor = System.Drawing.Color.Transparent;
            this._DMPnoCOPD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._DMPnoCOPD.Name = "_DMPnoCOPD";
            // 
            // _DMPnoAsthma
            // 
            resources.ApplyResources(this._DMPnoAsthma, "_DMPnoAsthma");
            this._DMPnoAsthma.BackColor = System.Drawing.Color.Transparent;
            this._DMPnoAsthma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._DMPnoAsthma.Name = "_DMPnoAsthma";
            // 
            // _DMP
            // 
            resources.ApplyResources(this._DMP, "_DMP");
            this._DMP.BackColor = System.Drawing.Color.Transparent;
            this._DMP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._DMP.Name = "_DMP";
            // 
            // _AVWGno
            // 
            resources.ApplyResources(this._AVWGno, "_AVWGno");
            this._AVWGno.BackColor = System.Drawing.Color.Transparent;
            this._AVWGno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._AVWGno.Name = "_AVWGno";
            // 
            // _AVWG
            // 
            resources.ApplyResources(this._AVWG, "_AVWG");
            this._AVWG.BackColor = System.Drawing.Color.Transparent;
            this._AVWG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._AVWG.Name = "_AVWG";
            // 
            // _ADTno
            // 
            resources.ApplyResources(this._ADTno, "_ADTno");
            this._ADTno.BackColor = System.Drawing.Color.Transparent;
            this._ADTno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._ADTno.Name = "_ADTno";
            // 
            // _ADT
            // 
            resources.ApplyResources(this._ADT, "_ADT");
            this._ADT.BackColor = System.Drawing.Color.Transparent;
            this._ADT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(139)))), ((int)(((byte)(139)))));
            this._ADT.Name = "_ADT";
            // 
            // lblCopyRight2
            // 
            this.lblCopyRight2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCopyRight2, "lblCopyRight2");
            this.lblCopyRight2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblCopyRight2.Name = "lblCopyRight2";
            // 
            // AboutDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblCopyRight2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblHPlus);
            this.Controls.Add(this.lblStar);
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.lnkSupport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblHotline);
            this.Controls.Add(this.lnkWebsite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AboutDialog";
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
