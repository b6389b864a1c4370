/*
 * Maps prescription form keys to RecipeFormInfo. The factory asks this builder after the OBVINOR
 * and Au builders and before the catch-all. A key also listed by an earlier builder never reaches
 * this one, and a key missing here still gets a plain FormInfo rather than none.
 */
using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo {
  /// <summary>
  /// Internal, so only code in this assembly, such as FormInfoFactory, can create it.
  /// </summary>
  internal class RecipeFormInfoBuilder : FormInfoBuilder {
    /// <summary>
    /// Every listed form name and valid-from date pair resolves to RecipeFormInfo. A new form
    /// revision gets a RecipeFormInfo only if its exact key is added here; otherwise it falls
    /// through to the generic builder. Legacy keys are built from name and date, newer ones come
    /// from FormularDefinitions. Both the DORREZO_ and the CO_ private prescription names are
    /// accepted.
    /// </summary>
    private readonly FormResolutionKey[] _Keys = {
                                                    new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2010, 1, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2013, 10, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2020, 10, 1)),
                                                    FormularDefinitions.MusterBTMRezept,
                                                    FormularDefinitions.MusterBTMRezept_Rev1,
                                                    
                                                    new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2010, 1, 1)),
                                                    
                                                    new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2006, 1, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 1, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 10, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2013, 10, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2020, 4, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2020, 10, 1)),
                                                    FormularDefinitions.MusterKVRezept,
                                                    FormularDefinitions.MusterKVRezept_Rev1,
                                                    FormularDefinitions.MusterKVRezept_Rev2,

                                                    new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1)),
                                                    new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2020, 10, 1)),
                                                    FormularDefinitions.MusterPRezept,
                                                    FormularDefinitions.MusterPRezept_Rev1,

                                                    new FormResolutionKey("CO_DE_RezeptPrivat", new DateTime(2012, 10, 1)),

                                                    FormularDefinitions.AOKBYAMTHO,
                                                    FormularDefinitions.Rezept_SSB,
                                                    FormularDefinitions.Rezept_SSB_Rev1,
                                                    FormularDefinitions.Muster_eRezept
    };

    /// <summary>
    /// Scans the key list linearly with FormResolutionKey.Equals and returns true on the first
    /// equal entry, false when none matches. A duplicated entry changes nothing because the scan
    /// stops at the first hit.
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
    /// Unlike the base OnBuildUp, this does not check the key, so BuildUp on this builder returns a
    /// RecipeFormInfo for any non-null form. The factory avoids that by calling SupportsKey first;
    /// keep that order if the builder is used directly.
    /// </summary>
    protected override Contract.FormInfo OnBuildUp(IClientForm form) {
      return new RecipeFormInfo(form);
    }
  }
}
