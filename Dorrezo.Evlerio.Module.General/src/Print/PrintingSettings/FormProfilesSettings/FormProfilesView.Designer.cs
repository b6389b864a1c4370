using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings
{
    partial class FormProfilesView : IFormProfilesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private FormProfilesSelectionList _FormProfilesSelectionList;
        private FormProfileDetailsArea _FormProfileDetailsArea;
        private FormProfilesTable _FormProfilesTable;
        private SplitContainer splitContainer1;
        private UltraGroupBox ultraGroupBox1;
        private UltraGroupBox ultraGroupBox2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.splitContainer1 = new SplitContainer();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.ultraGroupBox1 = new UltraGroupBox();
            _FormProfilesSelectionList = new FormProfilesSelectionList();
            _FormProfilesTable = new FormProfilesTable();
            _FormProfileDetailsArea = new FormProfileDetailsArea();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(3, 16);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(this.ultraGroupBox2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(_FormProfilesTable);
            splitContainer1.Size = new System.Drawing.Size(911, 426);
            splitContainer1.SplitterDistance = 303;
            splitContainer1.TabIndex = 3;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(_FormProfilesSelectionList);
            this.ultraGroupBox2.Dock = DockStyle.Fill;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(303, 426);
            this.ultraGroupBox2.TabIndex = 0;
            this.ultraGroupBox2.Text = "Formulare ohne spezielle Zuordnungen";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(splitContainer1);
            this.ultraGroupBox1.Dock = DockStyle.Fill;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(917, 445);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Übersicht der Zuordnungen für ({0})";
            // 
            // _FormProfilesSelectionList
            // 
            _FormProfilesSelectionList.AutoScroll = true;
            _FormProfilesSelectionList.Cursor = Cursors.Default;
            _FormProfilesSelectionList.Dock = DockStyle.Fill;
            _FormProfilesSelectionList.Location = new System.Drawing.Point(3, 16);
            _FormProfilesSelectionList.Name = "_FormProfilesSelectionList";
            _FormProfilesSelectionList.Size = new System.Drawing.Size(297, 407);
            _FormProfilesSelectionList.TabIndex = 0;
            // 
            // _FormProfilesTable
            // 
            _FormProfilesTable.AutoScroll = true;
            _FormProfilesTable.AutoScrollMinSize = new System.Drawing.Size(421, 0);
            _FormProfilesTable.Dock = DockStyle.Fill;
            _FormProfilesTable.Location = new System.Drawing.Point(0, 0);
            _FormProfilesTable.Name = "_FormProfilesTable";
            _FormProfilesTable.Size = new System.Drawing.Size(604, 426);
            _FormProfilesTable.TabIndex = 0;
            // 
            // _FormProfileDetailsArea
            // 
            _FormProfileDetailsArea.Dock = DockStyle.Bottom;
            _FormProfileDetailsArea.Location = new System.Drawing.Point(0, 445);
            _FormProfileDetailsArea.Name = "_FormProfileDetailsArea";
            // Its height stays the area's own, scaled with its font as its group box is: Mono does
            // not scale a height set here, and the box, docked to fill the area, was cut at its foot.
            _FormProfileDetailsArea.TabIndex = 1;
            // 
            // FormProfilesView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ultraGroupBox1);
            Controls.Add(_FormProfileDetailsArea);
            Name = "FormProfilesView";
            Size = new System.Drawing.Size(917, 585);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
