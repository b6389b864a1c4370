/*
 * Defines a document with a fixed identifier and one title string used as both its short and long
 * title; when its child window's sub-views are set up, the base sub-views come first and then a
 * single IntegratedCareView is added.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    internal class IntegratedCareDocument : Document
    {
        string _Title = SR.IntegratedCareDocument_Title;
        string _DocumentId = "IntegratedCareDocument";
        public IntegratedCareDocument()
        {

        }
        /// <summary>
        /// This returns the same literal as _DocumentId, so changing one without the other makes
        /// the static key and the instance DocumentId disagree.
        /// </summary>
        public static string DocumentKey
        {
            get
            {
                return "IntegratedCareDocument";
            }
        }

        public override string DocumentId
        {
            get
            {
                return _DocumentId;
            }
        }

        public override string LongTitle
        {
            get
            {
                return _Title;
            }
        }

        public override string Title
        {
            get
            {
                return _Title;
            }
        }

        protected override void InitCommands()
        {
            base.InitCommands();
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            
            base.InitSubViews(childWindow);

            // The view is registered under DocumentId, after the base sub-views have been added.
            childWindow.AddSubView(DocumentId, new IntegratedCareView(), SR.IntegratedCareView_Caption);
        }

    }
}
