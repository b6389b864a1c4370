using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Module.Forms;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Modules
{
    /// <summary>
    /// The forms module (067): the prescription kind a form stands for follows its template name,
    /// compared without case; green and other forms are no prescription kind.
    /// </summary>
    public class FormularServiceTests
    {
        [Theory]
        [InlineData("KvPrescription", PrescriptionType.KV)]
        [InlineData("BtmPrescription", PrescriptionType.BTM)]
        [InlineData("PrivatePrescription", PrescriptionType.Private)]
        [InlineData("GreenPrescription", PrescriptionType.None)]
        public void ThePrescriptionTypeFollowsTheTemplateName(string template, PrescriptionType expected)
        {
            string name = (string) typeof(FormularTemplateName).GetProperty(template).GetValue(null);
            FormularContainer form = new FormularContainer { FormularTemplateName = name.ToUpperInvariant() };

            Assert.Equal(expected, new FormularService().GetPrescriptionTypeFromFormular(form));
        }
    }
}
