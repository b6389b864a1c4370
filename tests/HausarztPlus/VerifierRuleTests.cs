using System;
using System.Collections.Generic;
using Dorrezo.Common.Validation;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation;
using Xunit;

namespace Dorrezo.Evlerio.Tests.HausarztPlus
{
    /// <summary>
    /// The HausarztPlus verifier's rules as the verifier gets them: a rule's setup data (its
    /// validator name, parameters, validity and error text) built into a validator by the
    /// validator factory, then run against a service. One test per rule group: the patient's age,
    /// how often a service may be billed, and services that exclude each other.
    /// </summary>
    public class VerifierRuleTests
    {
        private const string Ziffer = "01740";

        /// <summary>The one setup group the factory is given.</summary>
        private sealed class SetupData : IValidatorSetupDataProvider
        {
            private readonly ValidatorSetupData[] _Data;

            public SetupData(params ValidatorSetupData[] data)
            {
                _Data = data;
            }

            public IList<IList<ValidatorSetupData>> GetSetupDataForAllValidators()
            {
                List<IList<ValidatorSetupData>> groups = new List<IList<ValidatorSetupData>>();
                foreach (ValidatorSetupData data in _Data)
                {
                    groups.Add(new List<ValidatorSetupData> { data });
                }
                return groups;
            }
        }

        private static IValidator<VerifierLeistung> Rule(string name, params string[] attributes)
        {
            ValidatorSetupData data = new ValidatorSetupData
            {
                Name = name,
                ValidatorIdentity = new ValidatorIdentity { ValidFrom = new DateTime(2020, 1, 1) },
                ErrorProperties = new VerifierErrorProperties("R1", "Regel verletzt.", VerifierErrorType.Fatal, VerifierErrorIdentity.Leistung, false)
            };
            for (int i = 0; i < attributes.Length; i += 2)
            {
                data.Attributes.Add(new ValidatorSetupAttribute { Name = attributes[i], Value = attributes[i + 1] });
            }
            return new LeistungsValidatorFactory(new SetupData(data)).BuildAllValidators()[0][0];
        }

        private static NotificationCollection Validate(IValidator<VerifierLeistung> rule, VerifierLeistung leistung, params object[] contextData)
        {
            ValidationContext context = new ValidationContext();
            foreach (object item in contextData)
            {
                context.Add(item);
            }
            return rule.Validate(leistung, context);
        }

        private static VerifierHistoricData History(params VerifierLeistung[] leistungen)
        {
            return new VerifierHistoricData { Leistungen = new List<VerifierLeistung>(leistungen) };
        }

        [Fact]
        public void AgeRuleCountsTheStartedYearOfLifeWithInclusiveBoundsAndIncludeFalseForbidsTheRange()
        {
            // Born 20 May 2000: on 10 May 2020 the patient is 19, so in the 20th year of life.
            VerifierPatient patient = new VerifierPatient { Birthdate = "2000-05-20" };
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 10), "1", "Vorsorge", 1);

            Assert.Equal(0, Validate(Rule("YearOfLifeIntervalValidator", "YearOfLifeMin", "20", "YearOfLifeMax", "20", "Include", "true"), leistung, patient).CountErrors);
            Assert.Equal(1, Validate(Rule("YearOfLifeIntervalValidator", "YearOfLifeMin", "21", "YearOfLifeMax", "30", "Include", "true"), leistung, patient).CountErrors);

            NotificationCollection forbidden = Validate(Rule("YearOfLifeIntervalValidator", "YearOfLifeMin", "18", "YearOfLifeMax", "20", "Include", "false"), leistung, patient);
            Assert.Equal(1, forbidden.CountErrors);
            Assert.Contains("Leistung: " + Ziffer + " - Vorsorge", forbidden.Errors[0].Message);
            Assert.Equal(0, Validate(Rule("YearOfLifeIntervalValidator", "YearOfLifeMin", "21", "YearOfLifeMax", "30", "Include", "false"), leistung, patient).CountErrors);
        }

        [Fact]
        public void QuarterlyOccurrenceCountsTheQuartersBillingsOfTheCodeAndItsSumCodesButNotTheServiceItself()
        {
            IValidator<VerifierLeistung> rule = Rule("QuarterlyOccurrenceValidator", "MaxQuarterlyOccurrence", "3", "InSumWithOtherCyphers", "01741;");
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 10), "10", "Vorsorge", 1);

            // Two earlier billings in the quarter (one under a sum code), the service itself, one
            // in the quarter before and another code: the third billing is still allowed.
            List<VerifierLeistung> history = new List<VerifierLeistung>
            {
                new VerifierLeistung(Ziffer, new DateTime(2020, 4, 2), "7", "Vorsorge", 1),
                new VerifierLeistung("01741", new DateTime(2020, 6, 30), "8", "Vorsorge 2", 1),
                new VerifierLeistung(Ziffer, new DateTime(2020, 5, 10), "10", "Vorsorge", 1),
                new VerifierLeistung(Ziffer, new DateTime(2020, 3, 31), "5", "Vorsorge", 1),
                new VerifierLeistung("03000", new DateTime(2020, 5, 1), "6", "Pauschale", 1)
            };
            Assert.Equal(0, Validate(rule, leistung, History(history.ToArray())).CountErrors);

            // A third earlier billing in the quarter makes this the fourth.
            history.Add(new VerifierLeistung(Ziffer, new DateTime(2020, 5, 2), "9", "Vorsorge", 1));
            rule = Rule("QuarterlyOccurrenceValidator", "MaxQuarterlyOccurrence", "3", "InSumWithOtherCyphers", "01741;");
            Assert.Equal(1, Validate(rule, leistung, History(history.ToArray())).CountErrors);
        }

        [Fact]
        public void ExclusionOnTheSameDayNamesTheExcludingServiceAndWithWeekdayIgnoresOneOnASunday()
        {
            // 10 May 2020 is a Sunday.
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 10, 9, 0, 0), "10", "Vorsorge", 1);
            VerifierHistoricData history = History(
                new VerifierLeistung(Ziffer, new DateTime(2020, 5, 10, 9, 0, 0), "10", "Vorsorge", 1),
                new VerifierLeistung("03230", new DateTime(2020, 5, 10, 17, 30, 0), "11", "Gespraech", 1));

            NotificationCollection excluded = Validate(Rule("ExcludeOtherLeistungOnTheSameDayValidator", "LeistungsZifferToExclude", "03230"), leistung, history);
            Assert.Equal(1, excluded.CountErrors);
            Assert.Contains("Ausschlußleistung: 03230 - Gespraech", excluded.Errors[0].Message);

            Assert.Equal(0, Validate(Rule("ExcludeOtherLeistungOnTheSameDayValidator", "LeistungsZifferToExclude", "03230", "Weekday", "true"), leistung, history).CountErrors);
        }
        [Fact]
        public void MonthlyOccurrenceCountsOnlyBillingsOfTheSameMonthInTheSameYear()
        {
            IValidator<VerifierLeistung> rule = Rule("MonthlyOccurrenceValidator", "MaxMonthlyOccurrences", "1");
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 11), "10", "Vorsorge", 1);

            // A billing in May of the year before does not use up this May's one billing.
            Assert.Equal(0, Validate(rule, leistung, History(new VerifierLeistung(Ziffer, new DateTime(2019, 5, 11), "7", "Vorsorge", 1))).CountErrors);
            rule = Rule("MonthlyOccurrenceValidator", "MaxMonthlyOccurrences", "1");
            Assert.Equal(1, Validate(rule, leistung, History(new VerifierLeistung(Ziffer, new DateTime(2020, 5, 2), "7", "Vorsorge", 1))).CountErrors);
        }

        [Fact]
        public void DaysWindowWithWeekdayOneSkipsWeekendMatchesAndKeepsSearchingForAWeekdayOne()
        {
            // 11 May 2020 is a Monday, 9 May a Saturday, 8 May a Friday.
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 11), "10", "Vorsorge", 1);
            VerifierLeistung saturday = new VerifierLeistung("03230", new DateTime(2020, 5, 9), "7", "Gespraech", 1);
            VerifierLeistung friday = new VerifierLeistung("03230", new DateTime(2020, 5, 8), "8", "Gespraech", 1);

            // Weekday "1" as the attribute note prescribes: the Saturday billing alone does not count.
            Assert.Equal(1, Validate(Rule("OtherLeistungWithInxDaysValidator", "LeistungsZiffer", "03230", "Include", "1", "DaysBefore", "3", "Weekday", "1"), leistung, History(saturday)).CountErrors);

            // A Friday billing after the Saturday one in the history still counts.
            Assert.Equal(0, Validate(Rule("OtherLeistungWithInxDaysValidator", "LeistungsZiffer", "03230", "Include", "1", "DaysBefore", "3", "Weekday", "true"), leistung, History(saturday, friday)).CountErrors);
        }

        [Fact]
        public void KVRegionKeepsEachRegionsOwnValidityWindowWhenARegionIsListedTwice()
        {
            // Region 17 has an expired window and an open one; region 38 ended in 2019.
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 11), "10", "Vorsorge", 1);
            string[] attributes = { "KVRegions", "17;17;38", "ValidFroms", ";;", "ValidUntils", "2019-12-31;;2019-12-31" };

            Assert.Equal(0, Validate(Rule("KVRegionValidator", attributes), leistung, new VerifierCostCenter { KVRegion = 17 }).CountErrors);
            Assert.Equal(1, Validate(Rule("KVRegionValidator", attributes), leistung, new VerifierCostCenter { KVRegion = 38 }).CountErrors);
        }

        [Fact]
        public void VerifierFactoryMergesRulesOfOneCodeWithoutFeeAnnexAndFindsTheLaterPeriodsRule()
        {
            // Two rule groups of one code, no fee annex, the first valid in 2019 only, the second
            // from 2020 on.
            ValidatorSetupData[] groups = new ValidatorSetupData[2];
            for (int i = 0; i < groups.Length; i++)
            {
                groups[i] = new ValidatorSetupData
                {
                    Name = "MonthlyOccurrenceValidator",
                    ValidatorIdentity = new ValidatorIdentity { ContractIdentifier = "HZV", LeistungsZiffer = Ziffer, ValidationCategory = ValidationCategory.HACore, ValidFrom = new DateTime(2019 + i, 1, 1), ValidUntil = i == 0 ? new DateTime(2019, 12, 31) : DateTime.MinValue },
                    ErrorProperties = new VerifierErrorProperties("R" + i, "Regel verletzt.", VerifierErrorType.Fatal, VerifierErrorIdentity.Leistung, false)
                };
                groups[i].Attributes.Add(new ValidatorSetupAttribute { Name = "MaxMonthlyOccurrences", Value = "1" });
            }

            LeistungsVerifierFactory factory = new LeistungsVerifierFactory(new LeistungsValidatorFactory(new SetupData(groups)));
            VerifierLeistung leistung = new VerifierLeistung(Ziffer, new DateTime(2020, 5, 11), "10", "Vorsorge", 1);

            Assert.Single(factory.GetVerifierFor("HZV", null, false, new[] { leistung }, ValidationCategory.HACore));
        }

        [Fact]
        public void AddingWorkdaysStepsOverTheWeekendFromAFridayAndFromASaturday()
        {
            // 8 May 2020 is a Friday, 11 May the Monday after.
            GeneralVerifier verifier = new GeneralVerifier();
            Assert.Equal(new DateTime(2020, 5, 11), verifier.AddWorkdays(new DateTime(2020, 5, 8), 1));
            Assert.Equal(new DateTime(2020, 5, 11), verifier.AddWorkdays(new DateTime(2020, 5, 9), 1));
        }
    }
}
