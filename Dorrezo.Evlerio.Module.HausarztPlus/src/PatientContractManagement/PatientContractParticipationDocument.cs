using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Module.HausarztPlus.PTV;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Das PatientContractParticipationDocument bietet den Zugriff auf die Funktionalität, die mit der Einschreibung 
    /// eines Patienten in die KV verknüpft ist.
    /// </summary>
    internal class PatientContractParticipationDocument : Document
    {
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public PatientContractParticipationDocument()
            :base()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Schlüssel für diesen Dokumenttyp. Wird auch als ID zur Verwaltung des geöffneten Dokuments verwendet
        /// </summary>
        public static string DocumentKey
        {
            get
            {
                // Same text as _DocumentId and the first subview key. Per its summary, this key
                // also identifies the open document.
                return "PatientContractParticipationDocument";
            }
        }

        /// <summary>
        /// <b>Read Only. </b>Gets the document Id.
        /// </summary>
        /// <value>The document Id.</value>
        public override string DocumentId
        {
            get
            {
                return this._DocumentId;
            }
        }

        /// <summary>
        /// <b>Read Only. </b>Gets the document's long display title .
        /// </summary>
        /// <value>The long title.</value>
        public override string LongTitle
        {
            get
            {
                // Long and short title are the same resource text.
                return this._Title;
            }
        }

        /// <summary>
        /// Gets the document's Short title.
        /// </summary>
        /// <value>The title.</value>
        public override string Title
        {
            get
            {
                return this._Title;
            }
        }
        #endregion

        #region Document Member

        /// <summary>
        /// InitCommands
        /// </summary>
        protected override void InitCommands()
        {
            base.InitCommands();
        }

        /// <summary>
        /// Initialisiert die Subviews
        /// </summary>
        /// <param name="childWindow">Child Window oder Toolwindow, auf dem das Dokument angezeigt wird</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            // The base subviews are added before the four views below, which are added in this
            // order.
            base.InitSubViews(childWindow);
            childWindow.AddSubView("PatientContractParticipationDocument", 
                new PatientContractParticipationView(),
                SR.PatientContractParticipationView_Caption);

            childWindow.AddSubView("PatientParticipationSendInfoView",
                new PatientParticipationSendInfoView(),
                SR.PatientParticipationSendInfoView_Caption);

            this.ChildWindow.AddSubView("ProvidedPatientParticipantView",
                new ProvidedPatientParticipantView(),
                SR.ProvidedPatientParticipantView_Caption);

            this.ChildWindow.AddSubView("PTVHistoryView",
                new PTVHistoryView(),
                SR.PTVHistoryView_Caption);
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Read from resources when the document is constructed.
        /// </summary>
        private string _Title = SR.PatientContractParticipationDocument_Title;
        private string _DocumentId = "PatientContractParticipationDocument" ;
        #endregion
    }
}
