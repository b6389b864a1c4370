using Dorrezo.Evlerio.Module.Dmp;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Dmp
{
    /// <summary>073: the field checks of a diabetes and a breast cancer documentation.</summary>
    public class DmpValidationTests
    {
        [Fact]
        public void ANewDiabetesDocumentationWithoutAReferralIsReportedAsNotSet()
        {
            DmpValidatorDiabetes validator = new DmpValidatorDiabetes(new DmpDocumentationDiabetes { DiabetesType = DmpDiabetesType.Type2 }, 40);

            Assert.Equal(SR.ValMsg_NotSet, validator.ValidateField("DiabeticReferal"));
        }

        [Fact]
        public void WithSurgeryOnlyPlannedABreastCancerDocumentationTakesOnlyTheClinicalTnmClassification()
        {
            var documentation = new DmpDocumentationBrustkrebs { IsPnp = false, Ana_ArtOperativeTherapie = new DmpBK_Ana_ArtOperativeTherapie { OPGeplant = true } };
            var validator = new DmpValidatorBrustkrebs(documentation);

            documentation.BSP_TNMClassification = DmpBK_BSP_TNMCLassification.Klinisch;
            Assert.Equal(string.Empty, validator.ValidateField("BSP_TNMClassification"));
            documentation.BSP_TNMClassification = DmpBK_BSP_TNMCLassification.PathologischPostOp;
            Assert.Equal(SR.ValMsg_Brk_TNM_ValueNotAllowed_C, validator.ValidateField("BSP_TNMClassification"));
        }
    }
}
