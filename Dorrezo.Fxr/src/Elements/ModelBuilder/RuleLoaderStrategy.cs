/*
 * Reads a Rules element from the XML source in the builder context, applies the resulting
 * verifiers to the document, and removes them again at teardown. The source is looked up as an
 * IXPathNavigable context item, and its absence is an error. RulesXmlParser turns the Rules
 * element into a VerifierCollection. Each verifier is then offered to every validateable component
 * and afterwards to every manager, and each accepts it through CanApplyVerifier.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System;
    using System.Globalization;
    using System.Xml;
    using System.Xml.XPath;
    using Common.Extensions;
    using Common.Validation;
    using VerifierCollection = Dorrezo.Fxr.Common.Validation.VerifierCollection;
    using Foundation;
    using Foundation.ModelBuilder;
    using Interaction;

    public sealed class RuleLoaderStrategy : DocumentBuilderStrategy
    {
        private const string RuleNodeIdentifier = "Rules";
        /// <summary>
        /// One static parser is shared by all instances of this strategy.
        /// </summary>
        private static readonly RulesXmlParser RuleParser = new RulesXmlParser();

        /// <inheritdoc />
        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing)
        {
            var iXPathNavigable = context.FindContextItemByType<IXPathNavigable>();
            if (iXPathNavigable == null)
            {
                throw new ModelBuilderException(SR.XmlSourceWasntFound);
            }
            XPathNavigator navigator = iXPathNavigable.CreateNavigator();
            try
            {
                // An empty name means the navigator sits on the document root node rather than on
                // an element. It therefore steps down to the document element, and Rules is looked
                // for as a direct child of that element. A navigator already on an element is used
                // as it is.
                if (String.Compare(navigator.Name, string.Empty, false, CultureInfo.InvariantCulture) == 0)
                {
                    navigator.MoveToFirstChild(); // move into the document
                }
                // A document with no Rules child gets no verifiers and is returned unchanged.
                if (navigator.MoveToChild(RuleNodeIdentifier, navigator.NamespaceURI))
                {
                    VerifierCollection verifiers = RuleParser.Parse(RuleNodeIdentifier, navigator);
                    ApplyVerifiers(existing, verifiers);
                }
            }
            catch (XmlException e)
            {
                // Only XmlException is wrapped; other exceptions from parsing or applying pass
                // through as they are.
                throw new ModelBuilderException(SR.UnrecoverableParserEx, e);
            }
            return existing;
        }

        /// <inheritdoc />
        protected override Document OnTearDown(IModelBuilderContext<Document> context, Document existing)
        {
            RelaseComponentVerifiers(existing);
            RelaseManagerVerifiers(existing);
            return existing;
        }

        private static void ApplyVerifiers(Document document, VerifierCollection verifiers)
        {
            // Components receive the verifiers before managers do.
            ApplyComponentVerifiers(document, verifiers);
            ApplyManagerVerifiers(document, verifiers);
        }

        private static void ApplyComponentVerifiers(Document document, VerifierCollection verifiers)
        {
            var interaction = new Interaction<Component>(document);

            // The outer loop runs over the verifiers and the inner walk over the tree, so the
            // document is walked once per verifier. With 3 verifiers and 10 validateable
            // components, CanApplyVerifier is called 30 times.
            verifiers.ForEach(
                verifier => interaction.ForEachMatch(
                    DirectionKind.Down,
                    Filters.IValidateable,
                    component =>
                        {
                            var validateable = component as IValidateable;
                            if (validateable.CanApplyVerifier(verifier))
                            {
                                validateable.ApplyVerifier(verifier);
                            }
                        }));
        }

        private static void ApplyManagerVerifiers(Document document, VerifierCollection verifiers)
        {
            verifiers.ForEach(
                verifier =>
                    {
                        foreach (IComponentManager manager in document.Managers)
                        {
                            if (manager.CanApplyVerifier(verifier))
                            {
                                manager.ApplyVerifier(verifier);
                            }
                        }
                    });
        }

        private static void RelaseComponentVerifiers(Document document)
        {
            var interaction = new Interaction<Component>(document);
            interaction.ForEachMatch(
                    DirectionKind.Down,
                    Filters.IValidateable,
                    component =>
                        {
                            var validateable = component as IValidateable;
                            // Components release their verifier without a check, whereas managers
                            // are first asked HasVerifier.
                            validateable.ReleaseVerifier();
                        });
        }

        private static void RelaseManagerVerifiers(Document document)
        {
            foreach (IComponentManager manager in document.Managers)
            {
                if (manager.HasVerifier)
                {
                    manager.ReleaseVerifier();
                }
            }
        }
    }
}
