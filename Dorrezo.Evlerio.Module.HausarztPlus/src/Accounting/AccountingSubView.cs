using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// Base of the sub views of the accounting document: the client services they share, each
    /// looked up on first use. A service that is not registered raises an exception.
    /// </summary>
    [ToolboxItem(false)]
    public class AccountingSubView : SubView
    {
        private IUIService _UiService;
        private IUserManagementService _UmService;
        private IHausarztPlusService _HpService;
        private IPrintService _PrintService;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get { return _UiService ?? (_UiService = GetService<IUIService>("ui service not found")); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get { return _UmService ?? (_UmService = GetService<IUserManagementService>("um service not found")); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IHausarztPlusService HpService
        {
            get { return _HpService ?? (_HpService = GetService<IHausarztPlusService>("P4M HZV service not found")); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPrintService PrintService
        {
            get { return _PrintService ?? (_PrintService = GetService<IPrintService>("print service not found")); }
        }

        private static T GetService<T>(string missing) where T : class, IService
        {
            T service = ServiceManager.GetService<T>();
            if (service == null)
            {
                throw new Exception(missing);
            }
            return service;
        }
    }
}
