using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class StatisticResultCountControl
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
            if (pagingControl != null)
            {
                pagingControl.PagingChanged -= PagingControl_PagingChanged;
            }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticResultCountControl));
            this.btn_ShowDetails = new System.Windows.Forms.Button();
            this.l_ShowDetails = new System.Windows.Forms.Label();
            this.l_ResultCount = new System.Windows.Forms.Label();
            this.l_View = new System.Windows.Forms.Label();
            this.pagingControl = new Dorrezo.Evlerio.Win.PagingControl();
            this.SuspendLayout();
            // 
            // btn_ShowDetails
            // 
            resources.ApplyResources(this.btn_ShowDetails, "btn_ShowDetails");
            this.btn_ShowDetails.Name = "btn_ShowDetails";
            this.btn_ShowDetails.UseVisualStyleBackColor = true;
            this.btn_ShowDetails.Click += new System.EventHandler(this.Btn_ShowDetails_Click);
            // 
            // l_ShowDetails
            // 
            resources.ApplyResources(this.l_ShowDetails, "l_ShowDetails");
            this.l_ShowDetails.Name = "l_ShowDetails";
            // 
            // l_ResultCount
            // 
            resources.ApplyResources(this.l_ResultCount, "l_ResultCount");
            this.l_ResultCount.ForeColor = System.Drawing.Color.Maroon;
            this.l_ResultCount.Name = "l_ResultCount";
            // 
            // l_View
            // 
            resources.ApplyResources(this.l_View, "l_View");
            this.l_View.Name = "l_View";
            // 
            // pagingControl
            // 
            resources.ApplyResources(this.pagingControl, "pagingControl");
            this.pagingControl.Name = "pagingControl";
            // 
            // StatisticResultCountControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pagingControl);
            this.Controls.Add(this.l_View);
            this.Controls.Add(this.l_ResultCount);
            this.Controls.Add(this.l_ShowDetails);
            this.Controls.Add(this.btn_ShowDetails);
            this.Name = "StatisticResultCountControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button btn_ShowDetails;
        private System.Windows.Forms.Label l_ShowDetails;
        private System.Windows.Forms.Label l_ResultCount;
        private System.Windows.Forms.Label l_View;
        private Dorrezo.Evlerio.Win.PagingControl pagingControl;
    }
}
