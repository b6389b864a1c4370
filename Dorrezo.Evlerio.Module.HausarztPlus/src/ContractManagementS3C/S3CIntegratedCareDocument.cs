using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    /// <summary>
    /// The S3C contract management's document: one S3C integrated care view, registered under the
    /// document's key (as the integrated care document does for its view).
    /// </summary>
    internal class S3CIntegratedCareDocument : Document
    {
        public static string DocumentKey
        {
            get { return "S3CIntegratedCareDocument"; }
        }

        public override string DocumentId
        {
            get { return DocumentKey; }
        }

        public override string LongTitle
        {
            get { return SR.S3CIntegratedCareDocument_Title; }
        }

        public override string Title
        {
            get { return SR.S3CIntegratedCareDocument_Title; }
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            childWindow.AddSubView(DocumentId, new S3CIntegratedCareView(), SR.S3CIntegratedCareView_Caption);
        }
    }
}
