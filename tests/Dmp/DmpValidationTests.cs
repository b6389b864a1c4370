using Dorrezo.Evlerio.Module.Dmp;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Dmp
{
    /// <summary>073: the field checks of a diabetes documentation.</summary>
    public class DmpValidationTests
    {
        [Fact]
        public void ANewDiabetesDocumentationWithoutAReferralIsReportedAsNotSet()
        {
            DmpValidatorDiabetes validator = new DmpValidatorDiabetes(new DmpDocumentationDiabetes { DiabetesType = DmpDiabetesType.Type2 }, 40);

            Assert.Equal(SR.ValMsg_NotSet, validator.ValidateField("DiabeticReferal"));
        }
    }
}
