/*
 * Picks the FormInfo for a client form by asking each registered builder, in order, whether it
 * supports the form's name and valid-from key; the first builder that does builds the result.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo {
  public class FormInfoFactory {
    private static readonly IList<FormInfoBuilder> _Builder;

    static FormInfoFactory() {
      _Builder = new List<FormInfoBuilder>();
      // Order matters: OBVINOR is asked before Au, so Muster01Rev3, which both list, goes to
      // OBVINOR, and the catch-all FormInfoBuilder must stay last.
      _Builder.Add(new OBVINORFormInfoBuilder());
      _Builder.Add(new AuFormInfoBuilder());
      _Builder.Add(new RecipeFormInfoBuilder());
      _Builder.Add(new FormInfoBuilder());
    }

    public static Contract.FormInfo CreateFormInfo(IClientForm form) {
      Contract.FormInfo result = null;
      var key = new FormResolutionKey(form.UniqueName, form.ValidFrom);

      foreach(FormInfoBuilder b in _Builder) {
        if(b.SupportsKey(key)) {
          result = b.BuildUp(form);
          break;
        }
      }

      return result;
    }
  }
}
