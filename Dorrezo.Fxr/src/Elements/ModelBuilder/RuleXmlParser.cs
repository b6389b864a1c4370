/*
 * Builds one IFDVerifier from a Rule element. The target and alias attributes set its Id and
 * Alias, and each child is handed to ValidatorXmlParser; the non-null results are added to the
 * verifier. An element whose name does not start with "Rule" yields an empty verifier.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System;
    using System.Xml.XPath;
    using Dorrezo.Common.Validation;
    using Foundation.ModelBuilder;

    public class RuleXmlParser : AbstractXmlParser<IFDVerifier>
    {
        private const string _TargetPropertyName = "target";
        private const string _AliasPropertyName = "alias";
        private static readonly IXmlParser<FormElementValidatorBase> _ValidatorParser = new ValidatorXmlParser();

        /// <inheritdoc />
        protected override ParserResult<IFDVerifier> OnParseInternal(XPathNavigator navigator)
        {
            IFDVerifier verifier = new FDVerifier();
            // if we have a Rule
            if (navigator.Name.StartsWith("Rule", StringComparison.InvariantCulture))
            {
                ParseTargetName(navigator, verifier);
                ParseTargetAlias(navigator, verifier);

                // MoveToFirstChild can stop on a node that is not an element; its name is passed
                // to the validator parser too. A name the factory does not know yields null, which
                // the check below drops.
                if (navigator.MoveToFirstChild())
                {
                    do
                    {
                        FormElementValidatorBase validator = _ValidatorParser.Parse(navigator.Name, navigator);
                        if(validator != null)
                        {
                            verifier.Add(validator);
                        }
                    }
                    while (navigator.MoveToNext(XPathNodeType.Element));
                    // Returning to the Rule element lets RulesXmlParser continue from it to the
                    // next sibling Rule.
                    navigator.MoveToParent();
                }
            }
            return new ParserResult<IFDVerifier>(verifier);
        }

        private static void ParseTargetName(
            XPathNavigator navigator,
            IFDVerifier verifier)
        {
            if(navigator.MoveToAttribute(_TargetPropertyName, navigator.NamespaceURI))
            {
                verifier.Id = navigator.Value;
                // Moving back to the element lets ParseTargetAlias and the walk over the children
                // start from it.
                navigator.MoveToParent();
            }
        }

        private static void ParseTargetAlias(
            XPathNavigator navigator,
            IFDVerifier verifier)
        {
            if (navigator.MoveToAttribute(_AliasPropertyName, navigator.NamespaceURI))
            {
                verifier.Alias = navigator.Value;
                navigator.MoveToParent();
            }
        }
    }
}
