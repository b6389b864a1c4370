namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
    using Dorrezo.Evlerio.Client.UI;

    using Infragistics.Win.UltraWinEditors;

    public partial class PhotoDocumentationControl 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SortableListView lvPhotos;
        private System.Windows.Forms.ColumnHeader colHeaderDate;
        private System.Windows.Forms.ColumnHeader colHeaderDesc;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnOpenPicture;
        private System.Windows.Forms.Button btnSavePhoto;
        private System.Windows.Forms.PictureBox pbPhoto;
        private System.Windows.Forms.TextBox tbFileDesc;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpPhotoDate;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoDocumentationControl));
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnOpenPicture = new System.Windows.Forms.Button();
            this.btnSavePhoto = new System.Windows.Forms.Button();
            this.pbPhoto = new System.Windows.Forms.PictureBox();
            this.tbFileDesc = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lvPhotos = new Dorrezo.Evlerio.Module.Forms.WoundDocumentation.SortableListView();
            this.colHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.colHeaderDesc = new System.Windows.Forms.ColumnHeader();
            this.dtpPhotoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPhotoDate)).BeginInit();
            this.SuspendLayout();
            // 
            // tbFileName
            // 
            resources.ApplyResources(this.tbFileName, "tbFileName");
            this.tbFileName.Name = "tbFileName";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btnOpenPicture
            // 
            resources.ApplyResources(this.btnOpenPicture, "btnOpenPicture");
            this.btnOpenPicture.Name = "btnOpenPicture";
            this.btnOpenPicture.UseVisualStyleBackColor = true;
            this.btnOpenPicture.Click += new System.EventHandler(this.OnOpenPhoto);
            // 
            // btnSavePhoto
            // 
            resources.ApplyResources(this.btnSavePhoto, "btnSavePhoto");
            this.btnSavePhoto.Name = "btnSavePhoto";
            this.btnSavePhoto.UseVisualStyleBackColor = true;
            this.btnSavePhoto.Click += new System.EventHandler(this.OnPhotoDocumentSave);
            // 
            // pbPhoto
            // 
            this.pbPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pbPhoto, "pbPhoto");
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.TabStop = false;
            // 
            // tbFileDesc
            // 
            resources.ApplyResources(this.tbFileDesc, "tbFileDesc");
            this.tbFileDesc.Name = "tbFileDesc";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // lvPhotos
            // 
            this.lvPhotos.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lvPhotos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderDate,
            this.colHeaderDesc});
            this.lvPhotos.ContextMenuStrip = this.contextMenuStrip;
            this.lvPhotos.FullRowSelect = true;
            this.lvPhotos.GridLines = true;
            resources.ApplyResources(this.lvPhotos, "lvPhotos");
            this.lvPhotos.MultiSelect = false;
            this.lvPhotos.Name = "lvPhotos";
            this.lvPhotos.UseCompatibleStateImageBehavior = false;
            this.lvPhotos.View = System.Windows.Forms.View.Details;
            this.lvPhotos.ShowContextMenu += new System.Windows.Forms.MouseEventHandler(this.OnShowContextMenu);
            this.lvPhotos.SelectedIndexChanged += new System.EventHandler(this.OnPhotoListSelectedIndexChanged);
            // 
            // colHeaderDate
            // 
            resources.ApplyResources(this.colHeaderDate, "colHeaderDate");
            // 
            // colHeaderDesc
            // 
            resources.ApplyResources(this.colHeaderDesc, "colHeaderDesc");
            // 
            // dtpPhotoDate
            // 
            resources.ApplyResources(this.dtpPhotoDate, "dtpPhotoDate");
            this.dtpPhotoDate.Name = "dtpPhotoDate";
            this.dtpPhotoDate.ValueChanged += new System.EventHandler(this.OnDtpValueChanged);
            // 
            // PhotoDocumentationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtpPhotoDate);
            this.Controls.Add(this.lvPhotos);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnOpenPicture);
            this.Controls.Add(this.btnSavePhoto);
            this.Controls.Add(this.pbPhoto);
            this.Controls.Add(this.tbFileDesc);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Name = "PhotoDocumentationControl";
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpPhotoDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
