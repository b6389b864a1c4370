/*
 * Supplies the Datenannahmestelle management document to the client shell. It returns fixed title
 * and id strings, and when the shell sets up the child window it places one DAManagementView in
 * it, keyed by the document id.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    public class DAManagementDocument : Document
    {
        private string _Title = SR.DMP_DA_Management_Title;
        private string _DocumentId = "DmpDatenannahmestellenManagement";

        public DAManagementDocument() { }

        public override string LongTitle
        {
            get { return _Title; }
        }

        public override string Title
        {
            get { return _Title; }
        }

        public override string DocumentId
        {
            get { return _DocumentId; }
        }

        /// <summary>
        /// Static copy of the id string, readable without an instance; it has to match _DocumentId.
        /// </summary>
        public static string DocumentKey
        {
            get { return "DmpDatenannahmestellenManagement"; }
        }

        public void CloseDocument(object sender, CommandEventArgs e)
        {

            // Closes whichever child window is currently active in the layout manager.
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            DAManagementView view = new DAManagementView();
            childWindow.AddSubView(_DocumentId, view, SR.DMP_DA_Management_Title);

        }
    }
}
