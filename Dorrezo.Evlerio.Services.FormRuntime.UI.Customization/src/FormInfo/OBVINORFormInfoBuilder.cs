/*
 * Claims only Muster01Rev3 and builds an OBVINORFormInfo for it; the factory asks this builder
 * first, so it wins over the Au builder that lists the same key.
 */
using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo {
  internal class OBVINORFormInfoBuilder : FormInfoBuilder {
    private readonly FormResolutionKey[] _Keys = {
                                                    FormularDefinitions.Muster01Rev3
    };

    protected override bool OnSupportsKey(FormResolutionKey key) {
      foreach(FormResolutionKey fk in _Keys) {
        if(fk.Equals(key)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Builds without checking the key and relies on SupportsKey having been asked first.
    /// </summary>
    protected override Contract.FormInfo OnBuildUp(IClientForm form) {
      return new OBVINORFormInfo(form);
    }
  }
}
