/*
 * Turns one validator element into a FormElementValidatorBase by passing its name and all of its
 * attributes to FormElementValidatorFactory. A name the factory does not know gives a null result.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Collections.Generic;
    using System.Xml.XPath;
    using Dorrezo.Common.Validation;
    using Foundation.ModelBuilder;

    public class ValidatorXmlParser : AbstractXmlParser<FormElementValidatorBase>
    {
        /// <inheritdoc />
        protected override ParserResult<FormElementValidatorBase> OnParseInternal(XPathNavigator navigator)
        {
            var validatorFactory = new FormElementValidatorFactory();
            FormElementValidatorBase validator = null;
            if(validatorFactory.IsValidatorKnown(navigator.Name))
            {
                // The as-cast also yields null when the factory's product is not a
                // FormElementValidatorBase.
                validator = validatorFactory.CreateValidator(navigator.Name, ParseAttributes(navigator)) as FormElementValidatorBase;
            }
            return new ParserResult<FormElementValidatorBase>(validator);
        }

        private static IDictionary<string, string> ParseAttributes (XPathNavigator navigator)
        {
            var attributes = new Dictionary<string, string>();
            if(navigator.MoveToFirstAttribute())
            {
                do
                {
                    // Name is the qualified attribute name, which well-formed XML keeps unique
                    // within an element, so Add never meets a duplicate key.
                    attributes.Add(navigator.Name, navigator.Value);
                }
                while (navigator.MoveToNextAttribute());
                // Returning to the element leaves the navigator where it started once the
                // attributes have been read.
                navigator.MoveToParent();
            }
            return attributes;
        }
    }
}
