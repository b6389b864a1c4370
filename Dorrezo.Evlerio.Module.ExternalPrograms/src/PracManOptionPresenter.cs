/*
 * Moves the PracMan address between the workstation property store and the option page. Initialize
 * fills the page's URL and ApplyChanges writes it back and saves it. Both use the same container
 * and do nothing when it is null.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Text;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    public class PracManOptionPresenter
    {
        private PracManOptionPage _View;

        private IPracManService _PracManService;

        public PracManOptionPresenter(PracManOptionPage view)
        {
            _View = view;

            _PracManService = ServiceManager.GetService<IPracManService>();
        }

        internal void Initialize()
        {
            IPropertyContainer propCon = GetPropertyContainer();

            if (propCon != null)
            {
                string sStandardPath = string.Empty;
                
                if(_PracManService != null)
                {
                    sStandardPath = _PracManService.GetStandardURL();
                } 

                string sPath = propCon.GetString(PracManConstants.PropertyName, sStandardPath);

                if (sPath != sStandardPath && string.IsNullOrEmpty(sPath))
                    sPath = sStandardPath;

                _View.URL = sPath;
            }
        }

        internal void ApplyChanges()
        {
            IPropertyContainer propCon = GetPropertyContainer();
            if (propCon != null)
            {
                propCon.SetProperty(PracManConstants.PropertyName, _View.URL);
                AppRuntime.PropertyService.SaveProperties(propCon);
            }
        }

        private IPropertyContainer GetPropertyContainer()
        {
            // This is the container that PracManService.GetURL reads, so a saved address is used
            // the next time PracMan is launched.
            return AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(PracManConstants.PropertyPath), false);
        }
    }
}
