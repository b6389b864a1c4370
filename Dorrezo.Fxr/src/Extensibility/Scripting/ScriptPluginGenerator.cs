/*
 * Builds one script plugin for each recipient of each script method read from the context's XML,
 * and returns them keyed by recipient. Every plugin shares the same caching code reader, the two
 * facades over the context's component query and one lazily created executor.
 */
using Dorrezo.Fxr.Foundation.ModelBuilder;
using System.Collections.Generic;
using Dorrezo.Fxr.Foundation;
using System.Xml.XPath;
using Dorrezo.Fxr.Extensibility.Dsl;
namespace Dorrezo.Fxr.Extensibility.Scripting
{
	public class ScriptPluginGenerator : IScriptPluginGenerator
	{
		#region IScriptPlugins implementation
		public IDictionary<IScriptPluginReciever, IPlugin> CreatePlugins(IModelBuilderContext<Elements.Document> modelBuilderContext)
		{
			var scriptApi = new CachingCodeReader(modelBuilderContext.FindContextItemByType<IXPathNavigable>());
			var apiFacade = new LocalScriptFacade(modelBuilderContext.FindContextItemByType<IComponentQueryable>());
			var dslFacade = new LocalScriptDslFacade(modelBuilderContext.FindContextItemByType<IComponentQueryable>());
			var scriptExecutor = LazyScript.Create(scriptApi);

			var plugins = new Dictionary<IScriptPluginReciever, IPlugin>();
			foreach (IScriptMethodDefinition methodDefinition in scriptApi.Read())
			{
				foreach (IScriptPluginReciever recipient in methodDefinition.Recipients)
				{
					// Dictionary.Add throws ArgumentException when a recipient equal to one
					// already added appears again, so each recipient can be bound to only one
					// script method.
					plugins.Add(recipient, new ScriptPlugin(methodDefinition.MethodName, apiFacade, dslFacade, scriptExecutor));

				};
			}

			return plugins;
		}
		#endregion

	}
}
