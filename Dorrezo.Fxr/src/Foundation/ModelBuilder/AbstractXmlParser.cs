using System;
using System.Xml;
using System.Xml.XPath;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation.ModelBuilder
{
	/// <summary>
	/// Base class for parsing element based on the an <see cref="XPathNavigator"/>, sub-classes may use the protected Create* methods.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public abstract class AbstractXmlParser<T> : IXmlParser<T>
	{
		/// <summary>
		/// Parses the input defined by <paramref name="navigator"/> and in case of problems throws XmlException.
		/// </summary>
		/// <param name="expectedKey">The key/name/id of root node, which <paramref name="navigator"/> must point to (Sub-classes rely on this)</param>
		/// <param name="navigator">The actually navigator</param>
		/// <returns>Build T, otherwise and exception is thrown.</returns>
		/// <exception cref="XmlException">If there is a problem parsing the navigator</exception>
		public T Parse(string expectedKey, XPathNavigator navigator)
		{
			Guard.ArgumentNotNullOrEmptyString(expectedKey, "expectedKey");
			Guard.ArgumentNotNull(navigator, "navigator");

			ParserResult<T> result = ParseInternal(expectedKey, navigator);

			// A failed result becomes an XmlException that carries the parser's error message.
			if(!result.Successful)
				throw new XmlException(result.ErrorMessage);

			return result.Result;
		}

		/// <summary>
		/// Parses the input defined by <paramref name="navigator"/> and in case of problems returns the defined <paramref name="defaultValue"/>.
		/// </summary>
		/// <param name="expectedKey">The key/name/id of root node, which <paramref name="navigator"/> must point to (Sub-classes rely on this)</param>
		/// <param name="navigator">The actually navigator</param>
		/// <param name="defaultValue">The value returned if there are problems parsing the input <paramref name="navigator"/>.</param>
		/// <returns>Build T, otherwise the defined <paramref name="defaultValue"/>.</returns>
		public T Parse(string expectedKey, XPathNavigator navigator, T defaultValue)
		{
			Guard.ArgumentNotNullOrEmptyString(expectedKey, "expectedKey");
			Guard.ArgumentNotNull(navigator, "reader");

			// Both failure paths return defaultValue. An XmlException thrown by OnParseInternal is
			// swallowed, but other exceptions propagate.
			T result = defaultValue;
			try
			{
				ParserResult<T> innerResult = ParseInternal(expectedKey, navigator);
				if(innerResult.Successful)
					result = innerResult.Result;
			}
			catch(XmlException)
			{
				result = defaultValue;
			}

			return result;
		}

		private ParserResult<T> ParseInternal(string expectedKey, XPathNavigator navigator)
		{
			XPathNavigator subtree = null;
			ParserResult<T> result = null;

			// If the subtree root cannot be found, the parser fails without OnParseInternal being
			// called.
			if(!CreateNavigatorForSubtree(expectedKey, navigator, out subtree))
				result = ParserResult<T>.Fail(SR.UnableToIdentifySubtree);
			else
				result = OnParseInternal(subtree);

			return result;
		}

		private static bool CreateNavigatorForSubtree(string nameOfSubtreeRootNode, XPathNavigator navigator, out XPathNavigator subtreeNavigator)
		{
			// A clone is moved so that the caller's navigator position never changes.
			subtreeNavigator = navigator.Clone();

			// Make sure we're in the right subtree.
			bool isRightSubtree = true;
			// If the navigator already sits on the expected node it is used as is. Otherwise only
			// a direct child with that name, in the current namespace, is accepted.
			if(string.Compare(nameOfSubtreeRootNode, navigator.Name, StringComparison.InvariantCulture) != 0)
			{
				if(!subtreeNavigator.MoveToChild(nameOfSubtreeRootNode, navigator.NamespaceURI))
					isRightSubtree = false;
			}

			return isRightSubtree;
		}

		/// <summary>
		/// Sub-classes implement the actual parsing of the subtree.
		/// </summary>
		/// <param name="navigator">A navigator that points to a subtree that contains the nodes required to do the translation. Sub-classes are encourage to use the build in methods for extracting data.</param>
		/// <returns>The parser result instance.</returns>
		protected abstract ParserResult<T> OnParseInternal(XPathNavigator navigator);
	}
}
