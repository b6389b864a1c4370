using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class IvDailyStatisticView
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
            this.ContentPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.ColumnCount = 1;
            this.ContentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.RowCount = 5;
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.Size = new System.Drawing.Size(150, 150);
            this.ContentPanel.TabIndex = 0;
            // 
            // IvDailyStatisticView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ContentPanel);
            this.Name = "IvDailyStatisticView";
            this.ClientSizeChanged += new System.EventHandler(this.IvDailyStatisticView_ClientSizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
        #region fields

        private TableLayoutPanel ContentPanel;

        #endregion
    }
}
