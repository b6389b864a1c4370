/*
 * Parses an IPage element into a Page whose id is a new GUID string. It moves into the element's
 * children and parses each IPart child with a static PartXmlParser. An element with no child
 * nodes, or with no child named IPart, fails with its own message.
 */
#region Using Directives

using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class PageXmlParser : ComponentXmlParser<Page>
    {
        #region Fields

        private static readonly IXmlParser<Part> _PartParser = new PartXmlParser();

        #endregion

        #region Protected Methods

        protected override ParserResult<Page> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<Page> result;
            Page page = new Page(GeneratePageId());
            // The page is constructed before this check, so a fresh GUID is generated even for an
            // element that fails.
            if (!navigator.MoveToFirstChild())          // Move to child nodes
            {
                result = ParserResult<Page>.Fail(SR.ElementIPageHasNoChildren); 
                return result;
            }

            do
            {
                // Other children, including text nodes, fail this name test and are skipped.
                // MoveToNext(Element) then visits only element siblings.
                bool isIPart = String.Compare(navigator.Name, FormElementNames.Part, StringComparison.InvariantCulture) == 0;
                if (isIPart)
                {
                    Part part = _PartParser.Parse(FormElementNames.Part, navigator);
                    page.Add(part);
                }
            } while (navigator.MoveToNext(XPathNodeType.Element));

            result = page.Count == 0
                ? ParserResult<Page>.Fail(SR.ElementIPageHasNoParts) : new ParserResult<Page>(page);

            return result;
        }

        private static string GeneratePageId()
        {
            // Ids are random, so the same XML parsed twice yields pages with different ids.
            return Guid.NewGuid().ToString();
        }
        #endregion
    }
}
