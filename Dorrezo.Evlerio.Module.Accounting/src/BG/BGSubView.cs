using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Accounting.BG
{
    /// <summary>
    /// Base of the BG accounting views: the services they use, looked up on first access, and the
    /// initialize and paging hooks the views override.
    /// </summary>
    [ToolboxItem(false)]
    public class BGSubView : SubView
    {
        private IPatientManagementService _PmService;
        private IPdfHandlingService _PdfService;
        private IUIService _UiService;
        private IUserManagementService _UmService;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientManagementService PmService
        {
            get { return _PmService ?? (_PmService = GetRequiredService<IPatientManagementService>()); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            get { return _PdfService ?? (_PdfService = GetRequiredService<IPdfHandlingService>()); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get { return _UiService ?? (_UiService = GetRequiredService<IUIService>()); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get { return _UmService ?? (_UmService = GetRequiredService<IUserManagementService>()); }
        }

        private static T GetRequiredService<T>() where T : class, IService
        {
            T service = ServiceManager.GetService<T>();
            if (service == null)
            {
                throw new Exception(typeof(T).Name + " not found");
            }
            return service;
        }

        /// <summary>Initializes the view; called by the document after the view is added.</summary>
        public virtual void InitializeControls()
        {
        }

        /// <summary>Derived views update their paging controls; the base does nothing with the count.</summary>
        public virtual void SetPagingTotalRowCount(int totalRowCount)
        {
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            // a reopened view looks its services up again
            _PmService = null;
            _PdfService = null;
            _UiService = null;
            _UmService = null;
            base.OnClosed(e);
        }
    }
}
