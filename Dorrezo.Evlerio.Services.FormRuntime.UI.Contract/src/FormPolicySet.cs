/*
 * Gives subclasses one hook, OnInitialize, which receives the form factory service after
 * Initialize has checked that it is not null.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using Dorrezo.Common;

    public class FormPolicySet
    {
        public void Initialize(IFormFactoryService formService)
        {
            Guard.ArgumentNotNull(formService, "formService");
            this.OnInitialize(formService);
        }

        protected virtual void OnInitialize(IFormFactoryService formService)
        {
        }
    }
}
