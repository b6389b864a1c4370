/*
 * Generic parser that turns the text of the current node into a value of enum T with Enum.Parse.
 * The constructor throws when T is not an enum, so a wrong type argument fails when the parser is
 * created, not on the first parse. Text that Enum.Parse rejects fails with a message naming the
 * enum type.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class EnumXmlParser<T> : AbstractXmlParser<T>
    {
        #region Constructors

        public EnumXmlParser()
        {
            if (!typeof(T).IsEnum) throw new InvalidOperationException(SR.TypeParameterMustBeAnEnum);
        }

        #endregion

        #region Protected Methods

        protected override ParserResult<T> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<T> result = null;
            bool isInvalidValue = false;

            try
            {
                // Enum.Parse here is case-sensitive. It also accepts numeric text and
                // comma-separated names, so "99" succeeds even when no member has that value.
                // Empty text and unknown names throw ArgumentException, which the catch turns into
                // the failure below.
                object asEnum = Enum.Parse(typeof(T), navigator.Value);
                result = new ParserResult<T>((T)asEnum);
            }
            catch (ArgumentException)
            {
                isInvalidValue = true;
            }
            if (isInvalidValue)
            {
                result = ParserResult<T>.Fail(String.Format(CultureInfo.InvariantCulture,
                    SR.InvalidValueForEnum, typeof(T).Name));
            }

            return result;
        }

        #endregion
    }
}
