using System;
using Dorrezo.Common.Validation;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator;
using Xunit;

namespace Dorrezo.Evlerio.Tests.HausarztPlus
{
    /// <summary>
    /// The HausarztPlus verifier's age rule: a service allowed only in given years of life (the
    /// completed age plus one, both bounds inclusive), or, with Include false, forbidden there.
    /// </summary>
    public class VerifierRuleTests
    {
        // Born 20 May 2000: on 10 May 2020 the patient is 19, so in the 20th year of life.
        private static readonly DateTime ServiceDate = new DateTime(2020, 5, 10);

        private static NotificationCollection Validate(long min, long max, bool include)
        {
            YearOfLifeIntervalValidator validator = new YearOfLifeIntervalValidator();
            validator.UpdateAttribute("YearOfLifeMin", min.ToString());
            validator.UpdateAttribute("YearOfLifeMax", max.ToString());
            validator.UpdateAttribute("Include", include ? "true" : "false");
            validator.ValidatorIdentity = new ValidatorIdentity { ValidFrom = new DateTime(2020, 1, 1) };
            validator.ErrorProperties = new VerifierErrorProperties("AGE", "Alter passt nicht zur Leistung.",
                VerifierErrorType.Fatal, VerifierErrorIdentity.Leistung, false);

            ValidationContext context = new ValidationContext();
            context.Add(new VerifierPatient { Birthdate = "2000-05-20" });
            return validator.Validate(new VerifierLeistung("01740", ServiceDate, "Vorsorge", 1), context);
        }

        [Fact]
        public void YearOfLifeBoundsAreInclusiveAndCountTheStartedYear()
        {
            Assert.Equal(0, Validate(20, 20, true).CountErrors);
            Assert.Equal(1, Validate(21, 30, true).CountErrors);
            Assert.Equal(1, Validate(10, 19, true).CountErrors);
        }

        [Fact]
        public void WithIncludeFalseTheIntervalIsForbidden()
        {
            NotificationCollection inside = Validate(18, 20, false);
            Assert.Equal(1, inside.CountErrors);
            Assert.Contains("01740", inside.Errors[0].Message);
            Assert.Equal(0, Validate(21, 30, false).CountErrors);
        }
    }
}
