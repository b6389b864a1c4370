/*
 * Edits the free-text comment held in a print item's properties. The constructor keeps a reference
 * to the item and shows its current comment, or empty text when the item has no properties. On OK
 * the text is written into the item's properties, and a properties object is created if none
 * exists. ResultObject returns the same reference that was passed in.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint.Dialogs
{
    /// <summary>
    /// Dialog zum Bearbeiten des Kommentars des Druckjobs in der zentralen Druckablage
    /// </summary>
    public class CentralPrintCommentarForm : DialogBase
    {
        /// <summary>
        /// Item given to the constructor; stays null when the parameterless constructor is used.
        /// </summary>
        CentralPrintItem _CentralPrintObj;
        public CentralPrintCommentarForm()
        {
            InitializeComponent();
        }

        public CentralPrintCommentarForm(IWin32Window owner, CentralPrintItem centralPrintObject)
            : base(owner)
        {
            _CentralPrintObj = centralPrintObject;
            InitializeComponent();
            // Must follow InitializeComponent, which puts a resource string into _txtComment, so
            // that the item's comment replaces it.
            _txtComment.Text = _CentralPrintObj.PrintProperties != null ? _CentralPrintObj.PrintProperties.Comment : string.Empty;
        }

        /// <summary>
        /// ok-Button wird gedrückt, wert übernehmen
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
            CentralPrintProperties p = _CentralPrintObj.PrintProperties;
            
            // An item without properties gets a new properties object that holds only the comment.
            if (p == null)
            {
                p = new CentralPrintProperties();
            }
            p.Comment = _txtComment.Text;
            // Assigning back attaches a newly created object to the item; for an existing object
            // it is the same reference.
            _CentralPrintObj.PrintProperties = p;
        }

        /// <summary>
        ///  Gibt den übergebenen Druckjob zurück
        /// </summary>
        /// <returns></returns>
        internal CentralPrintItem ResultObject()
        {
            return _CentralPrintObj;
        }

        #region nicht bearbeiten 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CentralPrintCommentarForm));
            this._txtComment = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this._lblComment = new Infragistics.Win.Misc.UltraLabel();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._lblComment);
            this.ContentPanel.Controls.Add(this._txtComment);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _txtComment
            // 
            resources.ApplyResources(this._txtComment, "_txtComment");
            this._txtComment.Name = "_txtComment";
            this._txtComment.Value = Dorrezo.Evlerio.Module.General.SR.About_Zulassung;
            // 
            // _lblComment
            // 
            resources.ApplyResources(this._lblComment, "_lblComment");
            this._lblComment.Name = "_lblComment";
            // 
            // CentralPrintCommentarForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CentralPrintCommentarForm";
            this.ContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor _txtComment;
        private Infragistics.Win.Misc.UltraLabel _lblComment;
        #endregion
    }
}
