namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik
{
    partial class SignDocumentPreview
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignDocumentPreview));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lblKontextInUse = new System.Windows.Forms.Label();
            this.lblDocumentName = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblDocCounter = new System.Windows.Forms.Label();
            this.cboStylesheets = new System.Windows.Forms.ComboBox();
            this.lblStylesheets = new System.Windows.Forms.Label();
            this.btnRefreshLECards = new System.Windows.Forms.Button();
            this.cboLECards = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblJobnumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbSendOrCancel = new System.Windows.Forms.GroupBox();
            this.cbHideSignaturePreview = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSign = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pdfViewer = new TallComponents.PDF.ReaderControls.PagesViewer();
            this.mvwPreview = new Dorrezo.Evlerio.Win.ModernWebView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbSettings.SuspendLayout();
            this.gbSendOrCancel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.lblKontextInUse);
            this.gbSettings.Controls.Add(this.lblDocumentName);
            this.gbSettings.Controls.Add(this.btnPrevious);
            this.gbSettings.Controls.Add(this.btnNext);
            this.gbSettings.Controls.Add(this.lblDocCounter);
            this.gbSettings.Controls.Add(this.cboStylesheets);
            this.gbSettings.Controls.Add(this.lblStylesheets);
            this.gbSettings.Controls.Add(this.btnRefreshLECards);
            this.gbSettings.Controls.Add(this.cboLECards);
            this.gbSettings.Controls.Add(this.label3);
            this.gbSettings.Controls.Add(this.lblJobnumber);
            this.gbSettings.Controls.Add(this.label2);
            this.gbSettings.Controls.Add(this.label1);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSettings.Location = new System.Drawing.Point(0, 0);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(890, 149);
            this.gbSettings.TabIndex = 0;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Einstellungen";
            // 
            // lblKontextInUse
            // 
            this.lblKontextInUse.AutoSize = true;
            this.lblKontextInUse.Location = new System.Drawing.Point(12, 70);
            this.lblKontextInUse.Name = "lblKontextInUse";
            this.lblKontextInUse.Size = new System.Drawing.Size(109, 13);
            this.lblKontextInUse.TabIndex = 12;
            this.lblKontextInUse.Text = "Verwendeter Kontext:";
            // 
            // lblDocumentName
            // 
            this.lblDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocumentName.AutoEllipsis = true;
            this.lblDocumentName.Location = new System.Drawing.Point(408, 48);
            this.lblDocumentName.Name = "lblDocumentName";
            this.lblDocumentName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblDocumentName.Size = new System.Drawing.Size(470, 13);
            this.lblDocumentName.TabIndex = 11;
            this.lblDocumentName.Text = "Dokument: Keines ausgewählt";
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Image = global::Dorrezo.Evlerio.Module.Patient.IR.Back_16;
            this.btnPrevious.Location = new System.Drawing.Point(729, 23);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(20, 21);
            this.btnPrevious.TabIndex = 10;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Enabled = false;
            this.btnNext.Image = global::Dorrezo.Evlerio.Module.Patient.IR.Forward_16;
            this.btnNext.Location = new System.Drawing.Point(858, 23);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(20, 21);
            this.btnNext.TabIndex = 9;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblDocCounter
            // 
            this.lblDocCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDocCounter.AutoSize = true;
            this.lblDocCounter.Location = new System.Drawing.Point(755, 27);
            this.lblDocCounter.Name = "lblDocCounter";
            this.lblDocCounter.Size = new System.Drawing.Size(76, 13);
            this.lblDocCounter.TabIndex = 8;
            this.lblDocCounter.Text = "Dokument 1/1";
            // 
            // cboStylesheets
            // 
            this.cboStylesheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStylesheets.FormattingEnabled = true;
            this.cboStylesheets.Location = new System.Drawing.Point(102, 115);
            this.cboStylesheets.Name = "cboStylesheets";
            this.cboStylesheets.Size = new System.Drawing.Size(336, 21);
            this.cboStylesheets.TabIndex = 7;
            this.cboStylesheets.SelectedIndexChanged += new System.EventHandler(this.cboStylesheets_SelectedIndexChanged);
            // 
            // lblStylesheets
            // 
            this.lblStylesheets.AutoSize = true;
            this.lblStylesheets.Location = new System.Drawing.Point(12, 119);
            this.lblStylesheets.Name = "lblStylesheets";
            this.lblStylesheets.Size = new System.Drawing.Size(78, 13);
            this.lblStylesheets.TabIndex = 6;
            this.lblStylesheets.Text = "Darstellung für:";
            this.lblStylesheets.Click += new System.EventHandler(this.lblStylesheets_Click);
            // 
            // btnRefreshLECards
            // 
            this.btnRefreshLECards.Image = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.Refresh_16;
            this.btnRefreshLECards.Location = new System.Drawing.Point(854, 87);
            this.btnRefreshLECards.Name = "btnRefreshLECards";
            this.btnRefreshLECards.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshLECards.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnRefreshLECards, "Gesteckte Karten aktualisieren");
            this.btnRefreshLECards.UseVisualStyleBackColor = true;
            this.btnRefreshLECards.Click += new System.EventHandler(this.btnRefreshLECards_Click);
            // 
            // cboLECards
            // 
            this.cboLECards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLECards.FormattingEnabled = true;
            this.cboLECards.Location = new System.Drawing.Point(102, 89);
            this.cboLECards.Name = "cboLECards";
            this.cboLECards.Size = new System.Drawing.Size(746, 21);
            this.cboLECards.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cboLECards, "Wählen Sie hier bitte einen HBA (für eine qualifizierte elektronische Signatur -Q" +
        "ES)\r\noder eine SMC-B (für eine nicht-qualifizierte elektronische Signatur - non" +
        "QES) aus.");
            this.cboLECards.SelectedIndexChanged += new System.EventHandler(this.cboLECards_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "HBA/SMC-B:";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // lblJobnumber
            // 
            this.lblJobnumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobnumber.Location = new System.Drawing.Point(89, 27);
            this.lblJobnumber.Name = "lblJobnumber";
            this.lblJobnumber.Size = new System.Drawing.Size(253, 13);
            this.lblJobnumber.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            this.label2.Location = new System.Drawing.Point(25, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(354, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "* Bitte gleichen Sie diese Nummer mit der Anzeige bei der PIN-Eingabe ab.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Jobnummer *:";
            // 
            // gbSendOrCancel
            // 
            this.gbSendOrCancel.Controls.Add(this.cbHideSignaturePreview);
            this.gbSendOrCancel.Controls.Add(this.btnCancel);
            this.gbSendOrCancel.Controls.Add(this.btnSign);
            this.gbSendOrCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbSendOrCancel.Location = new System.Drawing.Point(0, 512);
            this.gbSendOrCancel.Name = "gbSendOrCancel";
            this.gbSendOrCancel.Size = new System.Drawing.Size(890, 60);
            this.gbSendOrCancel.TabIndex = 1;
            this.gbSendOrCancel.TabStop = false;
            this.gbSendOrCancel.Text = "Signierung: bitte bestätigen oder abbrechen";
            // 
            // cbHideSignaturePreview
            // 
            this.cbHideSignaturePreview.Location = new System.Drawing.Point(12, 19);
            this.cbHideSignaturePreview.Name = "cbHideSignaturePreview";
            this.cbHideSignaturePreview.Size = new System.Drawing.Size(405, 30);
            this.cbHideSignaturePreview.TabIndex = 2;
            this.cbHideSignaturePreview.Text = "Diese Vorschau beim Signieren NICHT anzeigen (sofern möglich => erfordert mindest" +
    "ens eine passende Zuordnung)";
            this.cbHideSignaturePreview.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Cancel_24;
            this.btnCancel.Location = new System.Drawing.Point(464, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(204, 33);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "   &Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSign
            // 
            this.btnSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSign.Image = global::Dorrezo.Evlerio.Module.Patient.Properties.Resources.Ok_24;
            this.btnSign.Location = new System.Drawing.Point(674, 15);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(204, 33);
            this.btnSign.TabIndex = 0;
            this.btnSign.Text = "   Dokument(e) &signieren";
            this.btnSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnSign, "Dokument(e) wie angezeigt signieren");
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pdfViewer);
            this.panel1.Controls.Add(this.mvwPreview);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 149);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(890, 363);
            this.panel1.TabIndex = 2;
            // 
            // pdfViewer
            // 
            this.pdfViewer.BottomMargin = 10;
            this.pdfViewer.CurrentPage = 0;
            this.pdfViewer.CursorMode = TallComponents.PDF.ReaderControls.CursorMode.Selection;
            this.pdfViewer.DisplayMode = TallComponents.PDF.ReaderControls.DisplayMode.ContinuousTwoColumns;
            this.pdfViewer.Document = null;
            this.pdfViewer.HideHorizontalScrollbar = false;
            this.pdfViewer.HideVerticalScrollbar = false;
            this.pdfViewer.HorizontalAlignment = TallComponents.PDF.ReaderControls.HorizontalAlignment.Left;
            this.pdfViewer.LeftMargin = 10;
            this.pdfViewer.Location = new System.Drawing.Point(384, 69);
            this.pdfViewer.MaxZoom = 64F;
            this.pdfViewer.MinZoom = 0.125F;
            this.pdfViewer.Name = "pdfViewer";
            this.pdfViewer.PageBackColor = System.Drawing.Color.White;
            this.pdfViewer.PageLayout = TallComponents.PDF.ReaderControls.PageLayout.SinglePage;
            this.pdfViewer.RightMargin = 10;
            this.pdfViewer.ShowOverflowMarker = true;
            this.pdfViewer.Size = new System.Drawing.Size(447, 230);
            this.pdfViewer.TabIndex = 3;
            this.pdfViewer.Text = "Vorschau";
            this.pdfViewer.TextSelectMode = TallComponents.PDF.ReaderControls.TextSelectMode.BlockColumn;
            this.toolTip1.SetToolTip(this.pdfViewer, "Zeigt die Vorschau des Dokumentes an");
            this.pdfViewer.TopMargin = 10;
            this.pdfViewer.VerticalAlignment = TallComponents.PDF.ReaderControls.VerticalAlignment.Top;
            this.pdfViewer.VerticalSpacing = 10;
            this.pdfViewer.Visible = false;
            this.pdfViewer.VisibleLeft = 0;
            this.pdfViewer.VisibleTop = 0;
            this.pdfViewer.ZoomFactor = 1F;
            // 
            // mvwPreview
            // 
            this.mvwPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mvwPreview.Location = new System.Drawing.Point(0, 0);
            this.mvwPreview.Name = "mvwPreview";
            this.mvwPreview.Size = new System.Drawing.Size(890, 363);
            this.mvwPreview.TabIndex = 4;
            // 
            // SignDocumentPreview
            // 
            this.AcceptButton = this.btnSign;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(890, 572);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbSendOrCancel);
            this.Controls.Add(this.gbSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SignDocumentPreview";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Vorschau (Signierung)";
            this.Load += new System.EventHandler(this.SignDocumentPreview_Load);
            this.Shown += new System.EventHandler(this.SignDocumentPreview_Shown);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.gbSendOrCancel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Label lblJobnumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbSendOrCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Button btnRefreshLECards;
        private System.Windows.Forms.ComboBox cboLECards;
        private System.Windows.Forms.Label lblStylesheets;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboStylesheets;
        private System.Windows.Forms.Label lblDocCounter;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblDocumentName;
        private TallComponents.PDF.ReaderControls.PagesViewer pdfViewer;
        private System.Windows.Forms.Label lblKontextInUse;
        private System.Windows.Forms.CheckBox cbHideSignaturePreview;
        private Win.ModernWebView mvwPreview;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
