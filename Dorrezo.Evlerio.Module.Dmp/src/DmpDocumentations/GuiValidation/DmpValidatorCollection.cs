/*
 * Holds one IDmpValidator per DMP documentation kind as settable properties, so callers can keep
 * and pass the field validators together. It does no validation itself, and each property stays
 * null until assigned.
 */
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    public class DmpValidatorCollection
    {
        #region Properties
        public IDmpValidator ValidatorAsthma { get; set; }
        public IDmpValidator ValidatorCopd { get; set; }
        public IDmpValidator ValidatorDiabetes { get; set; }
        public IDmpValidator ValidatorGeneral { get; set; }
        public IDmpValidator ValidatorKhk { get; set; }
        public IDmpValidator ValidatorBrk { get; set; }
        public IDmpValidator ValidatorOst { get; set; }
        public IDmpValidator ValidatorHksD { get; set; }
        public IDmpValidator ValidatorHksND { get; set; }
        #endregion
    }
}
