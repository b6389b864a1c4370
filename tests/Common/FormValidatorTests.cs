using System;
using System.Collections.Generic;
using System.Globalization;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Validation;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class FormValidatorTests
    {
        private static readonly FormElementValidatorFactory Factory = new FormElementValidatorFactory();

        private static IFDValidator<IFDValidatorTarget> Create(string name, params string[] attributes)
        {
            var values = new Dictionary<string, string>();
            for (int i = 0; i < attributes.Length; i += 2)
            {
                values.Add(attributes[i], attributes[i + 1]);
            }
            return Factory.CreateValidator(name, values);
        }

        private static NotificationCollection Check(IFDValidator<IFDValidatorTarget> validator, string value)
        {
            var target = new ValidatorTarget("age") { Alias = "Alter", Value = value };
            return validator.Validate(target, new ValidationContext());
        }

        /// <summary>
        /// The rules a form's XML names (ValidatorXmlParser): each validator made by name through the
        /// factory, configured from attributes, and run by a verifier on a form element's target.
        /// </summary>
        [Fact]
        public void FactoryValidatorsReportValuesOutsideTheirRules()
        {
            var interval = Create("NumericIntervalValidator", "lowerBound", "1", "upperBound", "10");
            Assert.False(Check(interval, "10").ContainsErrors);
            Assert.False(Check(interval, "").ContainsErrors);
            Notification outside = Assert.Single(Check(interval, "11").Errors);
            Assert.Equal("11 is not between 1 and 10.", outside.Message);
            Assert.Equal("age", outside.Key);
            Assert.Equal("5.5 is not between 1 and 10.", Assert.Single(Check(interval, "5.5").Errors).Message);

            var postcode = Create("RegexValidator", "pattern", @"^\d{5}$", "message", "PLZ ungültig");
            Assert.False(Check(postcode, "10115").ContainsErrors);
            Assert.Equal("PLZ ungültig", Assert.Single(Check(postcode, "1011").Errors).Message);

            string today = DateTime.Today.ToString("d", CultureInfo.CurrentCulture);
            var lastWeek = Create("DateValidator", "unit", "day", "min", "-7", "max", "0");
            Assert.False(Check(lastWeek, today).ContainsErrors);
            Assert.True(Check(lastWeek, DateTime.Today.AddDays(1).ToString("d", CultureInfo.CurrentCulture)).ContainsErrors);
            Assert.Throws<ValidatorException>(() => Check(lastWeek, "kein Datum"));

            Assert.True(Check(Create("ValidDateValidator"), "2023-02-29").ContainsErrors);
            Assert.False(Check(Create("EmailAddressValidator"), "praxis@example.de").ContainsErrors);
            Assert.True(Check(Create("EmailAddressValidator"), "praxis.example.de").ContainsErrors);

            var verifier = new FDVerifier { Alias = "Alter" };
            verifier.Add(Create("RequiredFieldValidator"));
            verifier.Add(interval);
            Assert.Equal(1, verifier.Validate(new ValidatorTarget("age") { Alias = "Alter", Value = "" }, new ValidationContext()).CountErrors);
            Assert.Equal(1, verifier.Validate(new ValidatorTarget("age") { Alias = "Alter", Value = "0" }, new ValidationContext()).CountErrors);
        }

        [Fact]
        public void MisconfiguredValidatorsAreRejected()
        {
            Assert.False(Factory.IsValidatorKnown("PhoneValidator"));
            Assert.Throws<NotSupportedException>(() => Create("RegexValidator", "maxLength", "3"));
            Assert.Throws<ValidatorAttributeException>(() => Check(Create("RegexValidator"), "x"));
            Assert.Throws<ValidatorAttributeException>(() =>
                Check(Create("NumericIntervalValidator", "lowerBound", "9", "upperBound", "1"), "5"));
        }
    }
}
