using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Communication.General.Dialogs
{
	partial class DocumentExportDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelContent;
		private System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelNote;
		private System.Windows.Forms.TextBox textBoxNote;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpCreationDate;
		private System.Windows.Forms.Button buttonShowPDF;


		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentExportDialog));
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelContent = new System.Windows.Forms.Label();
            this.dtpCreationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.buttonShowPDF = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCreationDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.buttonShowPDF);
            this.ContentPanel.Controls.Add(this.dtpCreationDate);
            this.ContentPanel.Controls.Add(this.labelContent);
            this.ContentPanel.Controls.Add(this.labelDate);
            this.ContentPanel.Controls.Add(this.textBoxDescription);
            this.ContentPanel.Controls.Add(this.labelDescription);
            this.ContentPanel.Controls.Add(this.labelNote);
            this.ContentPanel.Controls.Add(this.textBoxNote);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // labelNote
            // 
            resources.ApplyResources(this.labelNote, "labelNote");
            this.labelNote.Name = "labelNote";
            // 
            // textBoxNote
            // 
            resources.ApplyResources(this.textBoxNote, "textBoxNote");
            this.textBoxNote.Name = "textBoxNote";
            // 
            // labelDate
            // 
            resources.ApplyResources(this.labelDate, "labelDate");
            this.labelDate.Name = "labelDate";
            // 
            // labelContent
            // 
            resources.ApplyResources(this.labelContent, "labelContent");
            this.labelContent.Name = "labelContent";
            // 
            // dtpCreationDate
            // 
            resources.ApplyResources(this.dtpCreationDate, "dtpCreationDate");
            this.dtpCreationDate.Name = "dtpCreationDate";
            this.dtpCreationDate.Value = null;
            // 
            // buttonShowPDF
            // 
            resources.ApplyResources(this.buttonShowPDF, "buttonShowPDF");
            this.buttonShowPDF.Name = "buttonShowPDF";
            this.buttonShowPDF.UseVisualStyleBackColor = true;
            this.buttonShowPDF.Click += new System.EventHandler(this.ButtonShowPDFClick);
            // 
            // DocumentExportDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DocumentExportDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpCreationDate)).EndInit();
            this.ResumeLayout(false);
		}

		#endregion
	}
}
