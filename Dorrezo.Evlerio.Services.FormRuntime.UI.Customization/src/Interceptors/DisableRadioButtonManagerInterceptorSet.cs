using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Interception.Dsl;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Interceptors
{
    /// <summary>
    /// Keeps the radio button manager from synchronizing its groups while a stored recipe is
    /// loaded: the loaded state (including groups with more than one checked button) is restored
    /// as saved, and the recipe plugins' own radio handling decides afterwards.
    /// </summary>
    public class DisableRadioButtonManagerInterceptorSet : InterceptorSet
    {
        /// <summary>The recipe forms that RecipePluginSet handles.</summary>
        private static readonly FormResolutionKey[] _FormKeys = new FormResolutionKey[]
        {
            new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2010, 1, 1)),
            FormularDefinitions.MusterBTMRezept,
            FormularDefinitions.MusterBTMRezept_Rev1,
            new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2010, 1, 1)),
            new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1)),
            FormularDefinitions.MusterPRezept,
            FormularDefinitions.MusterPRezept_Rev1,
            new FormResolutionKey("CO_DE_RezeptPrivat", new DateTime(2012, 10, 1)),
            FormularDefinitions.Rezept_SSB,
            FormularDefinitions.Rezept_SSB_Rev1
        };

        /// <summary>
        /// Caches the FormLoading interceptor of the radio button manager for each recipe form.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            foreach (FormResolutionKey key in _FormKeys)
            {
                formService.CacheInterceptor(key, At.FormLoadingInterceptionPoint()
                    .Manager<RadioButtonManager>()
                    .ComponentsSynchronization()
                    .Intercept());
            }
        }
    }
}
