/*
 * Inserts script plugins while a document is built up. When the context's XML meets the
 * specification, plugins are generated from the context and handed to the distributor together
 * with the context's Component and the document being built. The same document instance is always
 * returned, so the strategy works only through what the generator and distributor do.
 */
using Dorrezo.Fxr.Foundation.ModelBuilder;
using Dorrezo.Fxr.Elements;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Elements.ModelBuilder;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
	public sealed class ScriptPluginInsertionStrategy : DocumentBuilderStrategy
	{
		readonly ISpecification<IXPathNavigable> _Specification;
		readonly IScriptPluginGenerator _ScriptPluginGenerator;
		readonly IScriptPluginDistributor _ScriptPluginDistributor;

		public ScriptPluginInsertionStrategy(ISpecification<IXPathNavigable> specification, IScriptPluginGenerator scriptPluginGenerator, IScriptPluginDistributor scriptPluginDistributor)
		{
			_Specification = specification;
			_ScriptPluginGenerator = scriptPluginGenerator;
			_ScriptPluginDistributor = scriptPluginDistributor;
		}

		/// <summary>
		/// The default constructor wires in the script-node check, the generator and the
		/// distributor that are used when nothing is injected.
		/// </summary>
		public ScriptPluginInsertionStrategy() : this(new XmlWithValidScriptSpecification(), new ScriptPluginGenerator(), new ScriptPluginDistributor())
		{

		}

		protected override Elements.Document OnBuildUp(IModelBuilderContext<Elements.Document> context, Elements.Document existing)
		{
			IXPathNavigable xml = context.FindContextItemByType<IXPathNavigable>();
			if (_Specification.IsSatisfiedBy(xml))
			{
				var plugins =_ScriptPluginGenerator.CreatePlugins(context);
				_ScriptPluginDistributor.DispatchPlugins(plugins, new Dorrezo.Fxr.Foundation.Component[] { context.FindContextItemByType<Dorrezo.Fxr.Foundation.Component>(), existing });
			}
			return existing;
		}
	}
}
