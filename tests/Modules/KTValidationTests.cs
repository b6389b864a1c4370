using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.KT;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    public class KTValidationTests
    {
        /// <summary>The KT service as the module registers it when the client loads it.</summary>
        private static IKTService Service()
        {
            new ModuleInitialization().InitializeModule();
            return Dorrezo.Common.Services.ServiceManager.GetService<IKTService>();
        }

        private static KTValidationResult Result(DateRangeValidationResult payer, DateRangeValidationResult ik, bool kvAllowed, DateRangeValidationResult billingArea)
        {
            KTValidationResult result = new KTValidationResult
            {
                KTKostentraegerValidationResult = new KTKostentraegerValidationResult { GueltigkeitszeitraumValidationResult = payer },
                KTIkValidationResult = new KTIkValidationResult { GueltigkeitszeitraumValidationResult = ik },
                KTKvGeltungsbereichValidationResult = new KTKvGeltungsbereichValidationResult { ValidationResult = kvAllowed },
                KTAbrechnungsbereichValidationResult = new KTAbrechnungsbereichValidationResult { GueltigkeitszeitraumValidationResult = billingArea }
            };
            return result;
        }

        [Fact]
        public void AValidInsurerWhoseBillingAreaWasNotTransferredIsAccepted()
        {
            ValidationResultSet set = new ValidationResultSet();

            Assert.True(Service().EvaluateValidationResult(
                Result(DateRangeValidationResult.Dissolving, DateRangeValidationResult.Valid, true, DateRangeValidationResult.NoTransfer), set));
            Assert.Empty(set);
        }

        [Fact]
        public void ADummyInsurerIsRejectedWithItsMessage()
        {
            ValidationResultSet set = new ValidationResultSet();

            Assert.False(Service().EvaluateValidationResult(
                Result(DateRangeValidationResult.Valid, DateRangeValidationResult.DummyKT, true, DateRangeValidationResult.Valid), set));
            Assert.False(set.IsValid);
            Assert.Contains("Dummy", set[0].Message);
        }

        [Fact]
        public void AnInsurerOutsideThePracticesKvAndWithADissolvedBillingAreaGetsBothErrors()
        {
            ValidationResultSet set = new ValidationResultSet();

            Assert.False(Service().EvaluateValidationResult(
                Result(DateRangeValidationResult.Valid, DateRangeValidationResult.Valid, false, DateRangeValidationResult.Dissolved), set));
            Assert.Equal(2, set.Count);
        }
    }
}
