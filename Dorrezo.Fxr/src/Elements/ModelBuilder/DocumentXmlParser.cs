/*
 * Parses the root form document. Parse steps the navigator onto the first child of its starting
 * node and hands it to the base parse under the document element name. OnParseInternal then reads
 * the document metadata and parses each IPage child with a static PageXmlParser, skipping children
 * with other names. A document that ends with no pages fails with the no-pages message.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.XPath;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class DocumentXmlParser : ComponentXmlParser<Document>
    {
        #region Default Values

        /// <summary>
        /// Static, so one PageXmlParser instance serves every DocumentXmlParser instance.
        /// </summary>
        private static readonly IXmlParser<Page> _PageParser = new PageXmlParser();

        #endregion

        #region Element Names
        
        private const string _ValidFromPropertyName = "ValidFrom";
        private const string _ValidToPropertyName = "ValidTo";
        private const string _DisplayNamePropertyName = "DisplayName";
        private const string _AlternativeDisplayNamePropertyName = "AlternativeDisplayName";
        private const string _DescriptionPropertyName = "Description";
        private const string _AuthorPropertyName = "Author";
        private const string _ShortcutPropertyName = "Shortcut";
        private const string _CompletionStatePropertyName = "CompletionState";
        private const string _PublicationStatePropertyName = "PublicationState";
        private const string _VersionPropertyName = "Version";
        private const string _ClientVersionPropertyName = "ClientVersion";

        #endregion

        #region Protected Methods

        protected override ParserResult<Document> OnParseInternal(XPathNavigator navigator)
        {
            // Name, ValidFrom, ValidTo, DisplayName and Description are read with the two-argument
            // Parse, which takes no third argument, unlike the other properties here.
            Document document = new Document(StringParser.Parse("Name", navigator));
            document.ValidFrom = DateParser.Parse(_ValidFromPropertyName, navigator);
            document.DisplayName = StringParser.Parse(_DisplayNamePropertyName, navigator);
            document.AlternativeDisplayName = StringParser.Parse(_AlternativeDisplayNamePropertyName, navigator, string.Empty);
            document.Description = StringParser.Parse(_DescriptionPropertyName, navigator);
            document.ValidTo = DateParser.Parse(_ValidToPropertyName, navigator);
            document.Author = StringParser.Parse(_AuthorPropertyName, navigator, String.Empty);
            // Version gets 0.1 as its third argument.
            document.Version = VersionParser.Parse(_VersionPropertyName, navigator, new Version(0, 1));
            document.ClientVersion = StringParser.Parse(_ClientVersionPropertyName, navigator, String.Empty);
            document.Shortcut = StringParser.Parse(_ShortcutPropertyName, navigator, String.Empty);
            document.CompletionState = StringParser.Parse(_CompletionStatePropertyName, navigator, String.Empty); 
            document.PublicationState = StringParser.Parse(_PublicationStatePropertyName, navigator, String.Empty);
            
            // MoveToFirstChild lands on the first child node of any type, and a non-element child
            // simply fails the name check. MoveToNext(Element) then steps over to following
            // element siblings only, leaving this navigator on the last child visited.
            if (navigator.MoveToFirstChild())           // Move to child nodes
            {
                do
                {
                    bool isIPage = String.Compare(navigator.Name, FormElementNames.Page, StringComparison.InvariantCulture) == 0;
                    if (isIPage)
                    {
                        // _PageParser receives the navigator while it is positioned on the IPage
                        // element itself.
                        Page page = _PageParser.Parse(FormElementNames.Page, navigator);
                        document.Add(page);
                    }
                } while (navigator.MoveToNext(XPathNodeType.Element));
            }
            
            // Count covers only pages added by the loop. For example, a document whose only
            // children are non-IPage elements gets Count 0 and the failure.
            ParserResult<Document> result = document.Count == 0 
                ? ParserResult<Document>.Fail(SR.DocumentHasNoPages) : new ParserResult<Document>(document);
            
            return result;
        }

        /// <summary>
        /// Public entry point. The navigator is moved to its first child before the base parse. The
        /// result of that move is not checked, so a node with no children is passed on where it
        /// was.
        /// </summary>
        public Document Parse(XPathNavigator navigator)
        {
            Guard.ArgumentNotNull(navigator, "navigator");
            navigator.MoveToFirstChild();
            return base.Parse(FormElementNames.Document, navigator);
        }

        #endregion
    }
}
