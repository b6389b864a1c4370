using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    public class DataExportDocument : Dorrezo.Evlerio.Client.DocumentView.Document
    {
        /// <summary>
        /// Returns the title for the different export types
        /// </summary>
        private string _Title
        {
            get
            {
                // Only HKS gets its own title; every other export type, including the default
                // DataMigration, falls through to the Dmp title.
                if (ExportType == eMDExportType.HKS)
                {
                    return SR.DataExportDocument_HksTitle;
                }

                return SR.DataExportDocument_DmpTitle;
            }
        }

        /// <summary>
        /// Returns the document id for the different export types
        /// </summary>
        private string _DocumentId
        {
            get
            {
                // These literals must stay equal to DocumentKeyHks and DocumentKeyDmp, since
                // callers outside this class look the document up by those keys.
                if (ExportType == eMDExportType.HKS)
                {
                    return "HksDocumentationDocument";
                }

                return "DmpDocumentationDocument";
            }
        }

        /// <summary>
        /// Defaults to DataMigration, so a document whose type is never set reports the Dmp id and
        /// title.
        /// </summary>
        private eMDExportType _ExportType = eMDExportType.DMP;
        /// <summary>
        /// The export type that this DataExportDocument should use
        /// </summary>
        public eMDExportType ExportType 
        { 
            get
            {
                return _ExportType;
            }

            set
            {
                _ExportType = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataExportDocument()
            : base()
        {

        }

        #region Resource keys
        /// <summary>
        /// Public accessor for the Dmp DocumentId
        /// </summary>
        public static string DocumentKeyDmp
        {
            get { return "DmpDocumentationDocument"; }
        }
        /// <summary>
        /// Public accessor for the Hks DocumentId
        /// </summary>
        public static string DocumentKeyHks
        {
            get { return "HksDocumentationDocument"; }
        }
        #endregion
        #region Document overloads

        /// <summary>
        /// Returns the document Id based off of the current export type.
        /// </summary>
        public override string DocumentId
        {
            get
            {
                // Because the id follows ExportType, changing the type on an open document changes
                // the id it reports.
                return _DocumentId;
            }
        }

        /// <summary>
        /// Returns the long title for this document based off of the current export type.
        /// </summary>
        public override string LongTitle
        {
            get
            {
                return _Title;
            }
        }

        /// <summary>
        /// Returns the title for this document based off 
        /// of the current export type.
        /// </summary>
        public override string Title
        {
            get
            {
                return _Title;
            }
        }

        /// <summary>
        /// Initialises the commands for the document
        /// </summary>
        protected override void InitCommands()
        {
            base.InitCommands();
        }

        /// <summary>
        /// Initialises the views for the document
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // Each view is built with the current ExportType, so ExportType must be set before the
            // sub views are initialised; changing it afterwards leaves the views on the old type.
            DmpDocExportView dmpDocExportView = new DmpDocExportView(ExportType);
            DmpDocExportHistoryView dmpDocExportHistory = new DmpDocExportHistoryView(ExportType);
            DmpDocExpectedView dmpDocExpected = new DmpDocExpectedView(ExportType);
            // The three views are cross-linked in both directions, so every view must exist before
            // any reference is assigned, and all six assignments must stay together.
            dmpDocExportView.ExportHistoryView = dmpDocExportHistory;
            dmpDocExportView.ExpectedView = dmpDocExpected;
            dmpDocExportHistory.ExportView = dmpDocExportView;
            dmpDocExportHistory.ExpectedView = dmpDocExpected;
            dmpDocExpected.ExportView = dmpDocExportView;
            dmpDocExpected.ExportHistoryView = dmpDocExportHistory;
            // Registered in this order: export, history, expected.
            childWindow.AddSubView(DmpDocExportView.DefaultSubViewKey, dmpDocExportView, DmpDocExportView.DefaultSubViewCaption);
            childWindow.AddSubView(DmpDocExportHistoryView.DefaultSubViewKey, dmpDocExportHistory, DmpDocExportHistoryView.DefaultSubViewCaption);
            childWindow.AddSubView(DmpDocExpectedView.DefaultSubViewKey, dmpDocExpected, DmpDocExpectedView.DefaultSubViewCaption);
        }

        #endregion

        #region Document commands

        /// <summary>
        /// Close the current instance of the document.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void CloseDocument(object sender, CommandEventArgs e)
        {
            // Closes whichever child window is active at the moment of the call, not one tied to
            // this instance.
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }

        #endregion
    }
}
