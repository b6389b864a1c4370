using SOLVORO.External.Common.Utils;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Common
{
    public class PractitionerNumberTests
    {
        [Fact]
        public void LanrNeedsCheckDigitAndKnownSpecialty()
        {
            Assert.True(LANRValidator.ValidateLanr("123456601"));
            Assert.False(LANRValidator.ValidateLanr("123456701"));
            Assert.False(LANRValidator.ValidateLanr("123456699"));
            Assert.False(LANRValidator.ValidateLanr("999999900"));
        }

        [Fact]
        public void BsnrNeedsKnownRegionAndSuffixFor74()
        {
            Assert.True(BSNRValidator.ValidateBsnr("011234500"));
            Assert.False(BSNRValidator.ValidateBsnr("041234500"));
            Assert.False(BSNRValidator.ValidateBsnr("747112345"));
            Assert.True(BSNRValidator.ValidateBsnr("747112363"));
            Assert.Equal("71", BSNRValidator.GetKVRegionFromBSNR("747112363"));
        }
    }
}
