/*
 * Modal question dialog with three buttons that records which one closed it. The PDF button stores
 * true, the XML button stores false and Cancel stores null. ExportAsPDF exposes that value after
 * ShowDialog returns, and closing the window any other way leaves the initial null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    sealed class ExportDiagnosesWithAttachment : Form
    {
        private Boolean? _XmlExport = null;

        private IContainer components = null;
        private Label labelInfo;
        private Button btnXML;
        private Button btnPDF;
        private Button btnCancel;
        private PictureBox pictureBox;

        public ExportDiagnosesWithAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The message text and question icon are set on Load, replacing the resource text that
        /// InitializeComponent assigned to the label.
        /// </summary>
        private void ExportDiagnosesWithAttachment_Load(object sender, EventArgs e)
        {
            labelInfo.Text = SR.Prg_Msg_DiagnoseWithAttachment_InfoText;
            pictureBox.Image = SystemIcons.Question.ToBitmap();
        }

        void ButtonXMLClick(object sender, EventArgs e)
        {
            _XmlExport = false;
            Close();
        }

        void ButtonPDFClick(object sender, EventArgs e)
        {
            _XmlExport = true;
            Close();
        }

        void ButtonCancelClick(object sender, EventArgs e)
        {
            _XmlExport = null;
            Close();
        }

        /// <summary>
        /// true, the function PDF is selected
        /// false, the function XML is selected
        /// null, the function Cancel is selected
        /// </summary>
        public Nullable<Boolean> ExportAsPDF
        {
            get
            {
                return _XmlExport;
            }
        }

        /// <summary>
        /// The designer container is disposed only on explicit disposal, that is when disposing is
        /// true.
        /// </summary>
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportDiagnosesWithAttachment));
            this.labelInfo = new Label();
            this.btnXML = new Button();
            this.btnPDF = new Button();
            this.btnCancel = new Button();
            this.pictureBox = new PictureBox();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new Point(68, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(423, 52);
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Text = resources.GetString("labelInfo.Text");
            // 
            // btnXML
            // 
            this.btnXML.Location = new Point(46, 73);
            this.btnXML.Name = "btnXML";
            this.btnXML.Size = new Size(160, 23);
            this.btnXML.TabIndex = 1;
            this.btnXML.Text = "Export ohne Anhang als XML";
            this.btnXML.UseVisualStyleBackColor = true;
            this.btnXML.Click += new EventHandler(this.ButtonXMLClick);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new Point(212, 73);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new Size(160, 23);
            this.btnPDF.TabIndex = 2;
            this.btnPDF.Text = "Export mit Anhang als PDF";
            this.btnPDF.UseVisualStyleBackColor = true;
            this.btnPDF.Click += new EventHandler(this.ButtonPDFClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(378, 73);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(89, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.ButtonCancelClick);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new Point(11, 9);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(49, 52);
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            // 
            // ExportDiagnosesWithAttachment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(508, 108);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPDF);
            this.Controls.Add(this.btnXML);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDiagnosesWithAttachment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Frage";
            this.Load += new EventHandler(this.ExportDiagnosesWithAttachment_Load);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
