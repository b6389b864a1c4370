using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo {
  /// <summary>
  /// This builder covers the Muster01 revisions. Rev3 is listed too, but the factory sends it to
  /// the OBVINOR builder first.
  /// </summary>
  internal class AuFormInfoBuilder : FormInfoBuilder {
    private readonly FormResolutionKey[] _Keys = {
                                                    FormularDefinitions.Muster01,
                                                    FormularDefinitions.Muster01Rev1,
                                                    FormularDefinitions.Muster01Rev2,
                                                    FormularDefinitions.Muster01Rev3
                                                 };

    /// <summary>
    /// Keys match by equality of form name and valid-from date.
    /// </summary>
    protected override bool OnSupportsKey(FormResolutionKey key) {
      foreach(FormResolutionKey fk in _Keys) {
        if(fk.Equals(key)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// OnBuildUp is overridden without the base key check, so BuildUp must be reached only via
    /// SupportsKey.
    /// </summary>
    protected override Contract.FormInfo OnBuildUp(IClientForm form) {
      return new AuFormInfo(form);
    }
  }
}
