#region Namespaces
using System;
using System.Linq;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.DataShare;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Data share infos xml parser.
    /// </summary>
    public class DataShareInfosXmlParser : AbstractXmlParser<DataShareInfos>
    {
        private readonly DataShareInfoXmlParser _EntryParser = new DataShareInfoXmlParser();
        private const string EntryNodeIdentifier = "Entry";

        /// <summary>
        /// Hook for derived classes, which is where the parsing takes place.
        /// Do not raise the Parsed event from here unless fail.
        /// </summary>
        /// <param name="navigator">XPath navigator.</param>
        /// <returns></returns>
        protected override ParserResult<DataShareInfos> OnParseInternal(XPathNavigator navigator)
        {
            // An empty DataShareInfos is returned when the node has no children.
            var dataShareInfoList = new DataShareInfos();

            if(navigator.MoveToFirstChild())
            {
                do
                {
                    // Only children whose names start with "Entry" (for example Entry1, Entry2)
                    // are read; other siblings are skipped.
                    if(navigator.Name.StartsWith(EntryNodeIdentifier, StringComparison.InvariantCulture))
                    {
                        // The child's own name is passed so the entry parser selects that exact
                        // node.
                        dataShareInfoList.Add(_EntryParser.Parse(navigator.Name, navigator));
                    }
                }
                while(navigator.MoveToNext(XPathNodeType.Element));
            }

            return new ParserResult<DataShareInfos>(dataShareInfoList);
        }
    }
}
