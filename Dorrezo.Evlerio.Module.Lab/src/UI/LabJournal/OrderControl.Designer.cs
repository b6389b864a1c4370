using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab.UI.LabJournal
{
    partial class OrderControl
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

        private System.Windows.Forms.TableLayoutPanel _tlpContent;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _tlpContent
            // 
            this._tlpContent.ColumnCount = 1;
            this._tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpContent.Location = new System.Drawing.Point(0, 0);
            this._tlpContent.Name = "_tlpContent";
            this._tlpContent.RowCount = 3;
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpContent.Size = new System.Drawing.Size(150, 150);
            this._tlpContent.TabIndex = 0;
            // 
            // OrderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tlpContent);
            this.Name = "OrderControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
