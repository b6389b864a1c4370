/*
 * Initialize rejects a null form service, then hands it to OnInitialize, an overridable hook that
 * does nothing by default.
 */
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    public abstract class InterceptorSet
    {
        public void Initialize(IFormFactoryService formService)
        {
            Guard.ArgumentNotNull(formService, "formService");

            OnInitialize(formService);
        }

        protected virtual void OnInitialize(IFormFactoryService formService)
        {
        }
    }
}
