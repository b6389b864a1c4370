/*
 * Turns an Entry element into an IDataShareInfo by copying four attributes onto a new
 * DataShareInfo: id, maxChars, replacementValue and alternativeValue. Each attribute reader moves
 * the navigator onto its attribute and, when it finds it, back to the element, so the next reader
 * starts from the element again. All values are kept as strings, and maxChars is not converted to
 * a number here.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System;
    using System.Xml.XPath;
    using Foundation.DataShare;
    using Foundation.ModelBuilder;

    public class DataShareInfoXmlParser : AbstractXmlParser<IDataShareInfo>
    {
        private const string EntryNodeIdentifier = "Entry";
        private const string IdAttributeIdentifier = "id";
        private const string MaxCharsAttributeIdentifier = "maxChars";
        private const string ReplacementValueAttributeIdentifier = "replacementValue";
        private const string AlternativeValueAttributeIdentifier = "alternativeValue";

        /// <inheritdoc />
        protected override ParserResult<IDataShareInfo> OnParseInternal(XPathNavigator navigator)
        {
            IDataShareInfo info = new DataShareInfo();
            // This is a prefix match, so elements named "Entry" or "EntryItem" are both read; any
            // other name returns a DataShareInfo with no values set.
            if (navigator.Name.StartsWith(EntryNodeIdentifier, StringComparison.InvariantCulture))
            {
                ParseId(navigator, info);
                ParseMaxChars(navigator, info);
                ParseReplacementValue(navigator, info);
                ParseAlternativeValue(navigator, info);
            }
            return new ParserResult<IDataShareInfo>(info);
        }

        private static void ParseId(XPathNavigator navigator, IDataShareInfo info)
        {
            // MoveToAttribute leaves the navigator where it was when the attribute is missing, so
            // MoveToParent is needed only on success. Calling it after a miss would move the
            // navigator from the element up to the element's parent.
            if (navigator.MoveToAttribute(IdAttributeIdentifier, navigator.NamespaceURI))
            {
                info.Id = navigator.Value;
                navigator.MoveToParent();
            }
        }

        private static void ParseMaxChars(XPathNavigator navigator, IDataShareInfo info)
        {
            if (navigator.MoveToAttribute(MaxCharsAttributeIdentifier, navigator.NamespaceURI))
            {
                info.MaxChars = navigator.Value;
                navigator.MoveToParent();
            }
        }

        private static void ParseReplacementValue(XPathNavigator navigator, IDataShareInfo info)
        {
            if (navigator.MoveToAttribute(ReplacementValueAttributeIdentifier, navigator.NamespaceURI))
            {
                info.ReplacementValue = navigator.Value;
                navigator.MoveToParent();
            }
        }

        private static void ParseAlternativeValue(XPathNavigator navigator, IDataShareInfo info)
        {
            if (navigator.MoveToAttribute(AlternativeValueAttributeIdentifier, navigator.NamespaceURI))
            {
                info.AlternativeValue = navigator.Value;
                navigator.MoveToParent();
            }
        }
    }
}
