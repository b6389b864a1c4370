/*
 * Builds a VerifierCollection with one verifier, parsed by RuleXmlParser, for each child of a
 * Rules element whose name starts with "Rule". Other children are ignored, and a Rules element
 * without children gives an empty collection.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System;
    using System.Xml.XPath;
    using Common.Validation;
    using VerifierCollection = Dorrezo.Fxr.Common.Validation.VerifierCollection;
    using Dorrezo.Common.Validation;
    using Foundation.ModelBuilder;

    public class RulesXmlParser : AbstractXmlParser<VerifierCollection>
    {
        private static readonly IXmlParser<IFDVerifier> _RuleParser = new RuleXmlParser();

        /// <inheritdoc />
        protected override ParserResult<VerifierCollection> OnParseInternal(XPathNavigator navigator)
        {
            var verifierCollection = new VerifierCollection();

            if(navigator.MoveToFirstChild())
            {
                do
                {
                    if (navigator.Name.StartsWith("Rule", StringComparison.InvariantCulture))
                    {
                        // RuleXmlParser returns the navigator to the Rule element, which keeps
                        // MoveToNext walking the sibling Rule elements.
                        verifierCollection.Add(_RuleParser.Parse(navigator.Name, navigator));
                    }
                }
                while (navigator.MoveToNext(XPathNodeType.Element));
            }
            return new ParserResult<VerifierCollection>(verifierCollection);
        }
    }
}
