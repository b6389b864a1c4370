using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Module.Dmp.ContractManagement;

namespace Dorrezo.Evlerio.Module.Dmp
{
    /// <summary>
    /// Legt das Dokument und alle SubViews der DMP Versorgung an.
    /// </summary>
    internal class DmpCareDocument : Document
    {
        #region Fields

        private string _Title = SR.DmpCareDocument_Title;
        /// <summary>
        /// DocumentId and DocumentKey use the same literal; both must change together so the
        /// document's id matches the subview key.
        /// </summary>
        private string _DocumentId = "DmpCareDocument";

        #endregion

        #region Methods

        public DmpCareDocument()
        {
            // empty constructor
        }


        /// <summary>
        /// The cost centre name is appended after a space, so two care documents for different cost
        /// centres get distinct titles.
        /// </summary>
        public DmpCareDocument(string costCenterName)
        {
            _Title = SR.DmpCareDocument_Title + " " + costCenterName;
        }


        /// <summary>Returns the DocumentKey of the DMP Care Document</summary>
        /// <returns>The DocumentKey of the DMP Care Document</returns>
        public static string DocumentKey
        {
            get { return "DmpCareDocument"; }
        }


        public override string DocumentId
        {
            get { return _DocumentId; }
        }


        public override string LongTitle
        {
            get { return _Title; }
        }


        public override string Title
        {
            get { return this._Title; }
        }


        protected override void InitCommands()
        {
            base.InitCommands();
        }


        /// <summary>
        /// Erstellt das Dokument mit allen Subviews
        /// </summary>
        /// <param name="childWindow"></param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // The care view is registered under DocumentKey; code looking up this subview has to
            // use the same key.
            childWindow.AddSubView(DmpCareDocument.DocumentKey, new DmpCareView
            (), SR.DmpCareView_Caption);
        }


        /// <summary>
        /// Replaces the whole title, including any cost centre suffix, and raises the change
        /// notification so the hosting window updates its caption.
        /// </summary>
        public void ChangeTitle(string title)
        {
            this._Title = title;

            OnTitleChanged(new EventArgs());
        }

        #endregion
    }
}
