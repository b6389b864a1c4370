using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General
{
    partial class AppearanceOptionPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppearanceOptionPage));
            this.chkOnCloseMinimizeToSysTray = new CheckBox();
            this.groupBoxStartSite = new GroupBox();
            this.btnURLAccept = new Button();
            this.labelInfo = new Label();
            this.tbURL = new TextBox();
            this.labelURL = new Label();
            this.groupBox1 = new GroupBox();
            this.chkIgnorePreLoad = new CheckBox();
            this.chkAskOnClose = new CheckBox();
            this.grpSystemMessages = new System.Windows.Forms.GroupBox();
            this.chkShowSystemMessages = new System.Windows.Forms.CheckBox();
            this.groupBoxStartSite.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSystemMessages.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkOnCloseMinimizeToSysTray
            // 
            resources.ApplyResources(this.chkOnCloseMinimizeToSysTray, "chkOnCloseMinimizeToSysTray");
            this.chkOnCloseMinimizeToSysTray.Name = "chkOnCloseMinimizeToSysTray";
            this.chkOnCloseMinimizeToSysTray.UseVisualStyleBackColor = true;
            // 
            // groupBoxStartSite
            // 
            this.groupBoxStartSite.Controls.Add(this.btnURLAccept);
            this.groupBoxStartSite.Controls.Add(this.labelInfo);
            this.groupBoxStartSite.Controls.Add(this.tbURL);
            this.groupBoxStartSite.Controls.Add(this.labelURL);
            resources.ApplyResources(this.groupBoxStartSite, "groupBoxStartSite");
            this.groupBoxStartSite.Name = "groupBoxStartSite";
            this.groupBoxStartSite.TabStop = false;
            // 
            // btnURLAccept
            // 
            this.btnURLAccept.Image = global::Dorrezo.Evlerio.Module.General.SR.uebernehmen_16;
            resources.ApplyResources(this.btnURLAccept, "btnURLAccept");
            this.btnURLAccept.Name = "btnURLAccept";
            this.btnURLAccept.UseVisualStyleBackColor = true;
            this.btnURLAccept.Click += new System.EventHandler(this.btnURLAccept_Click);
            // 
            // labelInfo
            // 
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Name = "labelInfo";
            // 
            // tbURL
            // 
            resources.ApplyResources(this.tbURL, "tbURL");
            this.tbURL.Name = "tbURL";
            this.tbURL.TextChanged += new System.EventHandler(this.tbURL_TextChanged);
            // 
            // labelURL
            // 
            resources.ApplyResources(this.labelURL, "labelURL");
            this.labelURL.Name = "labelURL";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIgnorePreLoad);
            this.groupBox1.Controls.Add(this.chkAskOnClose);
            this.groupBox1.Controls.Add(this.chkOnCloseMinimizeToSysTray);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkIgnorePreLoad
            // 
            resources.ApplyResources(this.chkIgnorePreLoad, "chkIgnorePreLoad");
            this.chkIgnorePreLoad.Name = "chkIgnorePreLoad";
            this.chkIgnorePreLoad.UseVisualStyleBackColor = true;
            // 
            // chkAskOnClose
            // 
            resources.ApplyResources(this.chkAskOnClose, "chkAskOnClose");
            this.chkAskOnClose.Name = "chkAskOnClose";
            this.chkAskOnClose.UseVisualStyleBackColor = true;
            // 
            // grpSystemMessages
            // 
            this.grpSystemMessages.Controls.Add(this.chkShowSystemMessages);
            resources.ApplyResources(this.grpSystemMessages, "grpSystemMessages");
            this.grpSystemMessages.Name = "grpSystemMessages";
            this.grpSystemMessages.TabStop = false;
            // 
            // chkShowSystemMessages
            // 
            resources.ApplyResources(this.chkShowSystemMessages, "chkShowSystemMessages");
            this.chkShowSystemMessages.Name = "chkShowSystemMessages";
            this.chkShowSystemMessages.UseVisualStyleBackColor = true;
            // 
            // AppearanceOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxStartSite);
            this.Controls.Add(this.grpSystemMessages);
            this.Controls.Add(this.groupBox1);
            this.Name = "AppearanceOptionPage";
            this.groupBoxStartSite.ResumeLayout(false);
            this.groupBoxStartSite.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSystemMessages.ResumeLayout(false);
            this.grpSystemMessages.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CheckBox chkOnCloseMinimizeToSysTray;
        private GroupBox groupBoxStartSite;
        private Label labelInfo;
        private TextBox tbURL;
        private Label labelURL;
        private GroupBox groupBox1;
        private Button btnURLAccept;
        private System.Windows.Forms.CheckBox chkAskOnClose;
        private System.Windows.Forms.GroupBox grpSystemMessages;
        private System.Windows.Forms.CheckBox chkShowSystemMessages;
        private CheckBox chkIgnorePreLoad;
    }
}
