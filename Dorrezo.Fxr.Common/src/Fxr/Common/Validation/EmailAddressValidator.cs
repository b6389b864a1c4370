/*
 * Checks a non-blank value against one of two e-mail regular expressions, chosen by the pattern
 * attribute, which the constructor sets to lenient. Any pattern value other than strict, compared
 * without regard to case, selects the lenient expression. A failed match adds one error with the
 * configured message or a default text naming the value.
 */
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Dorrezo.Fxr.Common.Validation
{
    /// <summary>
    /// Validerar att ett givet värde matchar ett förväntat epostadressmönster (pattern).
    /// <remarks>
    /// 	<para>
    /// Konfigureras med ett attribut benämnt pattern vars värde kan vara antingen 'lenient' eller 'strict'. 
    /// </para>
    /// 	<para>
    /// Värdet 'lenient' ger tillåtelse till ett gott urval av korrekta epostadresser medan 'strict' endast tillåter ett fåtal.
    /// </para>
    /// </remarks>
    /// </summary> 
    public sealed class EmailAddressValidator :
        FormElementValidatorBase
    {
        /// <summary>
        /// The lenient expression has no ^ or $ anchors and needs word characters on both sides of
        /// @ and at least one dot after it; the strict one is anchored at both ends.
        /// </summary>
        private const string _LenientPattern = @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
        /// <summary>
        /// Strict form: a local part made of dot-separated runs without spaces or listed special
        /// characters, or a quoted string, then @ and either a bracketed four-group dotted numeric
        /// address or dotted labels ending in at least two letters.
        /// </summary>
        private const string _StrictPattern = @"^(([^<>()[\]\\.,;:\s@\""]+"
                                              + @"(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@"
                                              + @"((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+"
                                              + @"[a-zA-Z]{2,}))$";

        public const string PatternAttributeName = "pattern";
        public const string LenientPatternIdentifier = "lenient";
        public const string StrictPatternIdentifier = "strict";

        public EmailAddressValidator()
        {
            AddAttribute(new ValidatorAttribute(PatternAttributeName, Priority.Optional));
            // A validator configured without a pattern therefore uses the lenient expression.
            UpdateAttribute(PatternAttributeName, LenientPatternIdentifier);
        }

        protected override NotificationCollection OnValidate(IFDValidatorTarget value, ValidationContext context)
        {
            NotificationCollection notifications = new NotificationCollection();

            if(IsTargetValueAvailable(value))
            {
                if (!ValidatorHelper.MatchPattern(value.Value, 
                    GetPattern()))
                {
                    notifications.AddError(CreateNotificationWhileValidationFails(value,
                        GetMessageInternal(value)));
                }
            }

            return notifications;
        }

        private string GetPattern()
        {
            return GetPatternByName(GetAttributeValue(PatternAttributeName));
        }

        private static string GetPatternByName(string patternName)
        {
            var pattern = _LenientPattern;

            // Example: "STRICT" selects the strict expression, while "lenient", a misspelled name,
            // an empty string or null all keep the lenient one.
            if (string.Compare(patternName, StrictPatternIdentifier, true, CultureInfo.InvariantCulture) == 0)
                pattern = _StrictPattern;

            return pattern;
        }

        protected override string GetMessageInternal(IFDValidatorTarget target, params object[] messageValues)
        {
            var message = Message;

            if (string.IsNullOrEmpty(message))
                message = string.Format(CultureInfo.InvariantCulture,
                          Dorrezo.Fxr.Common.Resources.AppResources.ValidationErrorInvalidEmailAddress, target.Value);

            return message;
        }

        public override object Clone()
        {
            // Attributes with an empty value are skipped, so a source whose pattern was cleared,
            // for example by Reset, yields a clone that has the constructor's lenient default.
            EmailAddressValidator newValidator = new EmailAddressValidator { Id = this.Id, Message = this.Message };

            foreach (ValidatorAttribute attribute in this.Attributes)
            {
                if (!string.IsNullOrEmpty(attribute.Value))
                {
                    newValidator.UpdateAttribute(attribute.Name, attribute.Value);
                }
            }

            return newValidator;
        }
    }  
}
