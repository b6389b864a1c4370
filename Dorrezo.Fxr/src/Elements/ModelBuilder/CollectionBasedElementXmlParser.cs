namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    /// <summary>
    /// Base class for parsers of elements that hold string items. It adds item reading to the
    /// form-element parsing.
    /// </summary>
    public abstract class CollectionBasedElementXmlParser<T>
        : FormElementXmlParser<T>
        where T : CollectionBasedFormElement<string>
    {
        private const string _ItemPropertyName = "Item";
        private const string _ItemsPropertyName = "Items";

        /// <inheritdoc />
        protected CollectionBasedElementXmlParser(string mapping)
            : base(mapping) { }

        /// <summary>
        /// Reads and parses the elements under Items element, then add
        /// them to the given short list.
        /// </summary>
        /// <param name="navigator">
        /// An <see cref="XPathNavigator"/> object to the provide the
        /// element to be parsed.
        /// </param>
        /// <param name="shortList">
        /// The element of type <typeparamref name="T"/> that receives the parsed items.
        /// </param>
        protected void ReadItemElements(XPathNavigator navigator, T shortList)
        {
            // Every "Items" descendant is read, not just a direct child, so all matching groups
            // feed the same list.
            XPathNodeIterator iterator = navigator.SelectDescendants(
                _ItemsPropertyName, 
                navigator.NamespaceURI,
                false); 
            while (iterator.MoveNext())
            {
                // Reassigning the parameter leaves the caller's navigator variable untouched.
                navigator = iterator.Current.Clone();
                if (!navigator.MoveToChild(XPathNodeType.Element))
                {
                    continue;
                }
                do
                {
                    // Each element child becomes one item, with a single space passed as the
                    // fallback value.
                    string item = StringParser.Parse(_ItemPropertyName, navigator, " ");
                    shortList.AddItem(item);
                }
                while(navigator.MoveToNext(XPathNodeType.Element));    
            }
        }
    }
}
