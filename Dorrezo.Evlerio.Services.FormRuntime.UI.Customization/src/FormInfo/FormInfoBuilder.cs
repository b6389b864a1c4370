/*
 * Base builder: BuildUp and SupportsKey reject a null argument and defer to the virtual hooks.
 * Unoverridden, it accepts every key and builds a plain FormInfo, which makes it the factory's
 * catch-all.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo
{
  public class FormInfoBuilder {
    public Contract.FormInfo BuildUp(IClientForm form)
    {
      Guard.ArgumentNotNull(form, "form");

      return OnBuildUp(form);
    }

    public bool SupportsKey(FormResolutionKey key) {
      Guard.ArgumentNotNull(key, "key");
      return OnSupportsKey(key);
    }

    protected virtual Contract.FormInfo OnBuildUp(IClientForm form) {
      // Rebuilds the key from the form, so a direct BuildUp call still yields null for an
      // unsupported form.
      if(!SupportsKey(new FormResolutionKey(form.UniqueName, form.ValidFrom))) {
        return null;
      }
      return new Contract.FormInfo(form);
    }

    protected virtual bool OnSupportsKey(FormResolutionKey key) {
      return true;
    }
  }
}
