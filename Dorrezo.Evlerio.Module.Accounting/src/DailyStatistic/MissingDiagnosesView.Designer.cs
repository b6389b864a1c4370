using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class MissingDiagnosesView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
     
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MissingDiagnosesView));
            this.SuspendLayout();
            // 
            // $this
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MissingDiagnosesView";
            this.SizeChanged += new System.EventHandler(this.MissingDiagnosesView_SizeChanged);
            this.ResumeLayout(false);

        }       
    }
}
