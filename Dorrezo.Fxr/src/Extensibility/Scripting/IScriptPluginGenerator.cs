using System.Collections.Generic;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// This class should be used to construct plugin objects from plugin information.
    /// </summary>
    public interface IScriptPluginGenerator
    {
        /// <summary>
        /// Creates the plugins.
        /// </summary>
        /// <param name="modelBuilderContext">The model builder context.</param>
        /// <returns></returns>
        IDictionary<IScriptPluginReciever, IPlugin> CreatePlugins(IModelBuilderContext<Document> modelBuilderContext);
    }
}
