/*
 * Sets up the document build pipeline by registering one strategy per build stage. Persisted XML
 * is loaded first, then binding, auto-complete, managers and rules, interceptors, data contexts
 * and plugins follow, and the end-of-initialisation strategy comes last. Every strategy is created
 * by the strategy list through AddNew.
 */
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a ModelBuilder for Document models.
    /// </summary>
    public class DocumentModelBuilder : ModelBuilderBase<Document, DocumentBuildStage>
    {
        /// <summary>
        /// Initialises a new instance of a documentmodel builder.
        /// </summary>
        public DocumentModelBuilder() {

            // XmlLoaderStrategy reads the document from an IXPathNavigable found in the build
            // context.
            Strategies.AddNew<XmlLoaderStrategy>(DocumentBuildStage.LoadFromPersistence);
            Strategies.AddNew<BindingStrategy>(DocumentBuildStage.Databinding);
            Strategies.AddNew<AutoCompleteEntriesInsertionStrategy>(DocumentBuildStage.InsertAutoCompleteService);
            Strategies.AddNew<ManagerInsertionStrategy>(DocumentBuildStage.InsertManagers);
            // RuleLoaderStrategy shares the InsertManagers stage with ManagerInsertionStrategy and
            // is registered after it.
            Strategies.AddNew<RuleLoaderStrategy>(DocumentBuildStage.InsertManagers);
            Strategies.AddNew<InterceptorInsertionStrategy>(DocumentBuildStage.ApplyInterceptors);
            Strategies.AddNew<DataShareContextInsertionStrategy>(DocumentBuildStage.AttachDataShareDataContext);
            Strategies.AddNew<DataContextStrategy>(DocumentBuildStage.AttachDataContext);
            Strategies.AddNew<PluginInsertionStrategy>(DocumentBuildStage.ApplyNonTransientPlugins);
            Strategies.AddNew<Extensibility.Scripting.ScriptPluginInsertionStrategy>(DocumentBuildStage.GenerateAndAttachScriptPlugins);
            Strategies.AddNew<EndInitStrategy>(DocumentBuildStage.PostBuildUp);
        }
    }
}
