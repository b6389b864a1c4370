/*
 * Shows the details of one document row in read-only fields and, when the file name link is
 * clicked, fetches the document bytes from the telematics service and opens them. SetDataSource
 * copies the selected row's columns into the field adapters and keeps the entry id, and
 * EmptyDetail clears them. FileName_Click uses that id and the displayed file name to load the
 * data, hands it to DocumentOpener and reports any failure in a dialog. The constructor must run
 * InitializeComponent first, because every label and adapter refers to the controls it creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Document
{
    internal class DocumentDetailControl : DetailControl
    {
        /// <summary>
        /// Telematics container passed unchanged to LoadDocumentBinaryData whenever a file is
        /// opened.
        /// </summary>
        private readonly TelematicsContainer _Telematics;
        /// <summary>
        /// Id of the row last given to SetDataSource; it is null after EmptyDetail and is used to
        /// request the document's bytes.
        /// </summary>
        private string _EntryId;
        private System.ComponentModel.IContainer components;
        private Pictogram _SourceImage;
        private System.Windows.Forms.Label _CreationDateLabel;
        private System.Windows.Forms.Label _DocumentTypeLabel;
        private System.Windows.Forms.TextBox _DocumentType;
        private System.Windows.Forms.Label _FileNameLabel;
        private System.Windows.Forms.TextBox _Source;
        private System.Windows.Forms.Label _SourceLabel;
        private System.Windows.Forms.TextBox _CreationDate;
        private System.Windows.Forms.TextBox _Description;
        private System.Windows.Forms.Label _DescriptionLabel;
        private System.Windows.Forms.TextBox _Note;
        private System.Windows.Forms.Label _NoteLabel;
        private System.Windows.Forms.LinkLabel _FileName;

        public DocumentDetailControl(TelematicsContainer telematics)
        {
            InitializeComponent();
            _Telematics = telematics;
            _CreationDateLabel.Text = SR.CreationDate + ":";
            _FileNameLabel.Text = SR.FileName + ":";
            _DocumentTypeLabel.Text = SR.DocumentType + ":";
            _DescriptionLabel.Text = SR.Description + ":";
            _NoteLabel.Text = SR.Notes + ":";
            _SourceLabel.Text = SR.Author + ":";
            _FileName.Click += FileName_Click;

            // Each control is wrapped in an adapter, so the rest of the class writes through the
            // IViewElement and IPictureElement properties rather than touching the controls
            // directly.
            CreationDate = new GenericAdapter<TextBox>(_CreationDate);
            FileName = new GenericAdapter<LinkLabel>(_FileName);
            DocumentType = new GenericAdapter<TextBox>(_DocumentType);
            Description = new GenericAdapter<TextBox>(_Description);
            Note = new GenericAdapter<TextBox>(_Note);
            SourceImage = new PictureAdapter(_SourceImage);
            Source = new GenericAdapter<TextBox>(_Source);
        }

        public IViewElement CreationDate { get; set; }
        public IViewElement FileName { get; set; }
        public IViewElement DocumentType { get; set; }
        public IViewElement Description { get; set; }
        public IViewElement Note { get; set; }
        public IPictureElement SourceImage { get; set; }
        public IViewElement Source { get; set; }

        public override void SetDataSource(System.Data.DataRowView row)
        {
            // The as cast yields null when the cell holds DBNull or any non-string value.
            _EntryId = row[SR.EntryId] as string;
            // The cell is converted to DateTime before formatting, so it must hold a value that
            // Convert.ToDateTime accepts.
            CreationDate.Text = Utils.GetShortDateTimeString(Convert.ToDateTime(row[SR.CreationDate]));
            FileName.Text = row[SR.FileName] as string;
            DocumentType.Text = row[SR.DocumentType] as string;
            Description.Text = Utils.GetMultilineText(row[SR.Description]);
            Note.Text = Utils.GetMultilineText(row[SR.Notes]);

            var source = row[SR.Source];
            // A Source cell that is not an Image leaves the pictogram empty, while the tooltip is
            // still derived from that same value.
            SourceImage.Image = source as System.Drawing.Image;
            SourceImage.ToolTip = Utils.WhoCreatedThisEntry(source);

            Source.Text = row[SR.Author] as string;
        }

        public override void EmptyDetail()
        {
            // Clearing the id as well keeps a later click from requesting the previously shown
            // document.
            _EntryId = null;
            CreationDate.Text = null;
            FileName.Text = null;
            DocumentType.Text = null;
            Description.Text = null;
            Note.Text = null;
            SourceImage.Image = null;
            SourceImage.ToolTip = null;
            Source.Text = null;
        }

        private void FileName_Click(object sender, EventArgs e)
        {
            // Both values are written inside the lambda and read after it, so they are declared
            // out here; an errorDetail left null means no dialog appears.
            var errorMessage = default(string);
            var errorDetail = default(string);

            try
            {
                LengthyOperation.Perform(this, SR.FileIsLoadingFromLifeSensor, () =>
                {
                    var documentBinaryData = (byte[])null;
                    using (var telematicsService = ServiceManager.GetService<ITelematicsService>())
                    {
                        var containerWithBinaryData = telematicsService.LoadDocumentBinaryData(_Telematics, _EntryId);
                        // A service-side error ends the lambda early, with the service message as
                        // detail; in that case the file is never written or opened.
                        if (containerWithBinaryData.ErrorContainer != null)
                        {
                            errorMessage = SR.FileCouldntBeLoadedFromLifeSensor;
                            errorDetail = containerWithBinaryData.ErrorContainer.Message;
                            return;
                        }
                        documentBinaryData = containerWithBinaryData.BinaryData;
                    }

                    // DocumentOpener writes and shows the file in its constructor. Its failure
                    // reason is "" on success, so the message set next is displayed only when a
                    // reason exists.
                    var documentOpener = new DocumentOpener(this, documentBinaryData, FileName.Text);
                    errorMessage = SR.FileCouldntBeOpened;
                    errorDetail = documentOpener.GetKnownFailureReason();
                });
            }
            catch (Exception exception)
            {
                // Any exception reaching here, such as the ArgumentException DocumentOpener throws
                // for a file name resolving outside its temp folder, is reported with its message
                // as detail.
                errorMessage = SR.ErrorOcurredTryingToOpenTheFile;
                errorDetail = exception.Message;
            }

            ShowErrorsIfOccurred(errorMessage, errorDetail);
        }

        private static void ShowErrorsIfOccurred(string errorMessage, string errorDetail)
        {
            // Only the detail decides whether anything is shown, so an error whose detail is null
            // or empty, such as a service error with an empty message, produces no dialog.
            if (!string.IsNullOrEmpty(errorDetail))
            {
                MessageDialogWithDetail.ShowInfoWithDetailOpened(errorMessage, errorDetail);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the placeholder Text values set here for the labels and the link are
        /// overwritten by the constructor and by SetDataSource.
        /// </summary>
        private void InitializeComponent()
        {
            this._SourceLabel = new System.Windows.Forms.Label();
            this._Source = new System.Windows.Forms.TextBox();
            this._SourceImage = new Dorrezo.Evlerio.Services.Communication.TelematicsModule.Pictogram();
            this._CreationDateLabel = new System.Windows.Forms.Label();
            this._DocumentTypeLabel = new System.Windows.Forms.Label();
            this._DocumentType = new System.Windows.Forms.TextBox();
            this._FileNameLabel = new System.Windows.Forms.Label();
            this._CreationDate = new System.Windows.Forms.TextBox();
            this._Description = new System.Windows.Forms.TextBox();
            this._DescriptionLabel = new System.Windows.Forms.Label();
            this._Note = new System.Windows.Forms.TextBox();
            this._NoteLabel = new System.Windows.Forms.Label();
            this._FileName = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _SourceLabel
            // 
            this._SourceLabel.AutoSize = true;
            this._SourceLabel.Location = new System.Drawing.Point(318, 146);
            this._SourceLabel.Name = "_SourceLabel";
            this._SourceLabel.Size = new System.Drawing.Size(67, 13);
            this._SourceLabel.TabIndex = 53;
            this._SourceLabel.Text = "SourceLabel";
            // 
            // _Source
            // 
            this._Source.Location = new System.Drawing.Point(413, 143);
            this._Source.Multiline = true;
            this._Source.Name = "_Source";
            this._Source.ReadOnly = true;
            this._Source.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._Source.Size = new System.Drawing.Size(177, 86);
            this._Source.TabIndex = 5;
            // 
            // _SourceImage
            // 
            this._SourceImage.Location = new System.Drawing.Point(321, 162);
            this._SourceImage.Name = "_SourceImage";
            this._SourceImage.Size = new System.Drawing.Size(16, 22);
            this._SourceImage.TabIndex = 6;
            this._SourceImage.TabStop = false;
            this._SourceImage.ToolTip = "";
            // 
            // _CreationDateLabel
            // 
            this._CreationDateLabel.AutoSize = true;
            this._CreationDateLabel.Location = new System.Drawing.Point(4, 23);
            this._CreationDateLabel.Name = "_CreationDateLabel";
            this._CreationDateLabel.Size = new System.Drawing.Size(95, 13);
            this._CreationDateLabel.TabIndex = 5;
            this._CreationDateLabel.Text = "CreationDateLabel";
            // 
            // _DocumentTypeLabel
            // 
            this._DocumentTypeLabel.AutoSize = true;
            this._DocumentTypeLabel.Location = new System.Drawing.Point(4, 49);
            this._DocumentTypeLabel.Name = "_DocumentTypeLabel";
            this._DocumentTypeLabel.Size = new System.Drawing.Size(106, 13);
            this._DocumentTypeLabel.TabIndex = 4;
            this._DocumentTypeLabel.Text = "DocumentTypeLabel";
            // 
            // _DocumentType
            // 
            this._DocumentType.Location = new System.Drawing.Point(106, 46);
            this._DocumentType.Name = "_DocumentType";
            this._DocumentType.ReadOnly = true;
            this._DocumentType.ScrollBars = ScrollBars.Vertical;
            this._DocumentType.Size = new System.Drawing.Size(205, 20);
            this._DocumentType.TabIndex = 2;
            // 
            // _FileNameLabel
            // 
            this._FileNameLabel.AutoSize = true;
            this._FileNameLabel.Location = new System.Drawing.Point(4, 1);
            this._FileNameLabel.Name = "_FileNameLabel";
            this._FileNameLabel.Size = new System.Drawing.Size(77, 13);
            this._FileNameLabel.TabIndex = 1;
            this._FileNameLabel.Text = "FileNameLabel";
            // 
            // _CreationDate
            // 
            this._CreationDate.Location = new System.Drawing.Point(106, 20);
            this._CreationDate.Name = "_CreationDate";
            this._CreationDate.ReadOnly = true;
            this._CreationDate.Size = new System.Drawing.Size(205, 20);
            this._CreationDate.TabIndex = 1;
            // 
            // _Description
            // 
            this._Description.Location = new System.Drawing.Point(106, 72);
            this._Description.Multiline = true;
            this._Description.Name = "_Description";
            this._Description.ReadOnly = true;
            this._Description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._Description.Size = new System.Drawing.Size(205, 65);
            this._Description.TabIndex = 3;
            // 
            // _DescriptionLabel
            // 
            this._DescriptionLabel.AutoSize = true;
            this._DescriptionLabel.Location = new System.Drawing.Point(4, 75);
            this._DescriptionLabel.Name = "_DescriptionLabel";
            this._DescriptionLabel.Size = new System.Drawing.Size(86, 13);
            this._DescriptionLabel.TabIndex = 55;
            this._DescriptionLabel.Text = "DescriptionLabel";
            // 
            // _Note
            // 
            this._Note.Location = new System.Drawing.Point(413, 20);
            this._Note.Multiline = true;
            this._Note.Name = "_Note";
            this._Note.ReadOnly = true;
            this._Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._Note.Size = new System.Drawing.Size(177, 117);
            this._Note.TabIndex = 4;
            // 
            // _NoteLabel
            // 
            this._NoteLabel.AutoSize = true;
            this._NoteLabel.Location = new System.Drawing.Point(318, 23);
            this._NoteLabel.Name = "_NoteLabel";
            this._NoteLabel.Size = new System.Drawing.Size(56, 13);
            this._NoteLabel.TabIndex = 57;
            this._NoteLabel.Text = "NoteLabel";
            // 
            // _FileName
            // 
            this._FileName.AutoSize = true;
            this._FileName.Location = new System.Drawing.Point(106, 1);
            this._FileName.Name = "_FileName";
            this._FileName.Size = new System.Drawing.Size(51, 13);
            this._FileName.TabIndex = 0;
            this._FileName.TabStop = true;
            this._FileName.Text = "FileName";
            // 
            // DocumentDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._FileName);
            this.Controls.Add(this._Note);
            this.Controls.Add(this._NoteLabel);
            this.Controls.Add(this._Description);
            this.Controls.Add(this._DescriptionLabel);
            this.Controls.Add(this._CreationDate);
            this.Controls.Add(this._SourceLabel);
            this.Controls.Add(this._Source);
            this.Controls.Add(this._FileNameLabel);
            this.Controls.Add(this._DocumentType);
            this.Controls.Add(this._DocumentTypeLabel);
            this.Controls.Add(this._CreationDateLabel);
            this.Controls.Add(this._SourceImage);
            this.Name = "DocumentDetailControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(591, 231);
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
