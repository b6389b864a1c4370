/*
 * Accepts XML when selecting with the compiled script-method query yields a result. Equality holds
 * only for the same instance.
 */
using Dorrezo.Fxr.Common.Util;
using System.Xml.XPath;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
	internal class XmlWithValidScriptSpecification : ISpecification<IXPathNavigable>
	{
		public bool IsSatisfiedBy(IXPathNavigable candidate)
		{
			return candidate.CreateNavigator().Select(_ScriptNodeSelector).YieldsResult();
		}

		public bool Equals(ISpecification<IXPathNavigable> other)
		{
			return ReferenceEquals(this, other);
		}

		/// <summary>
		/// Compiled once for the type and shared by all instances.
		/// </summary>
		static readonly XPathExpression _ScriptNodeSelector = XPathExpression.Compile(ScriptingResources.ScriptMethodAbsoluteXPathQuery);
	}
}
