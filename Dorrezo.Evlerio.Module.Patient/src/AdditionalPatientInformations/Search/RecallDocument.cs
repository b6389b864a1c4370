using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using RootSR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;

namespace Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Search
{
    /// <summary>
    /// The window of the recall list for one cost center (at most one is open, found by its
    /// document id); it holds the <see cref="RecallListView"/>.
    /// </summary>
    public class RecallDocument : Document
    {
        private readonly CostCenterBase _CostCenter;
        private string _SubViewTitle;

        public RecallDocument(CostCenterBase costCenter)
        {
            _CostCenter = costCenter;
        }

        /// <summary>The cost center whose recalls the list shows.</summary>
        public CostCenterBase CostCenter
        {
            get { return _CostCenter; }
        }

        public override string DocumentId
        {
            get { return SR.Recall_RecallDocumentId; }
        }

        public override string Title
        {
            get { return _CostCenter == null ? RootSR.Recall : string.Format(@"{0} {1}", RootSR.Recall, _CostCenter.Name); }
        }

        /// <summary>The title with the shown sub view's title in brackets, where that differs.</summary>
        public override string LongTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(_SubViewTitle) && !_SubViewTitle.Equals(Title))
                    return string.Format(@"{0} ({1})", Title, _SubViewTitle);
                return Title;
            }
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            RecallListView view = new RecallListView();
            childWindow.AddSubView(RecallListView.DefaultSubViewKey, view, SR.RecallListView);
            view.InitializeControls();
        }

        /// <summary>Shows the sub view's title beside the document's (the view sets it as it is shown and hidden).</summary>
        internal void ForceUpdateTitle(string subViewTitle)
        {
            _SubViewTitle = subViewTitle;
            OnTitleChanged(EventArgs.Empty);
        }
    }
}
