using System;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Communication
{
    public class TelematicsMappingTests
    {
        [Theory]
        [InlineData("admdx", DiagnosisType.ADMDX, "ADMDX")]
        [InlineData("DISDX", DiagnosisType.DISDX, "DISDX")]
        [InlineData("frgdx", DiagnosisType.FRGDX, "FRGDX")]
        [InlineData("intdx", DiagnosisType.INTDX, "INTDX")]
        [InlineData("orddx", DiagnosisType.ORDDX, "ORDDX")]
        [InlineData("other", DiagnosisType.Unknown, "")]
        public void SdkDiagnosisTypeCodesMapBothWays(string code, DiagnosisType type, string written)
        {
            Assert.Equal(type, ObjectMapping.MapObjectType(code));
            Assert.Equal(written, ObjectMapping.MapObjectType(type));
        }

        [Fact]
        public void SidesAreReadAsWordsOrLettersAndWrittenAsLetters()
        {
            Assert.Equal(DiagnosisLocalization.Left, ObjectMapping.MapObjectLocalization("left"));
            Assert.Equal(DiagnosisLocalization.Both, ObjectMapping.MapObjectLocalization("B"));
            Assert.Equal(DiagnosisLocalization.Undefined, ObjectMapping.MapObjectLocalization("x"));
            Assert.Equal("R", ObjectMapping.MapObjectLocalization(DiagnosisLocalization.Right));
        }

        [Fact]
        public void AddendaOlderRecordsDoNotKnowAreSentAsUnknownAndUnknownAsSuspected()
        {
            Assert.Equal(DiagnosisAddendum.Suspected, ObjectMapping.MapObjectAddendum("suspected"));
            Assert.Equal(DiagnosisAddendum.Unknown, ObjectMapping.MapObjectAddendum("Suspected"));
            Assert.Equal("unknown", ObjectMapping.MapObjectAddendum(DiagnosisAddendum.Exclusion, 6));
            Assert.Equal("exclusion", ObjectMapping.MapObjectAddendum(DiagnosisAddendum.Exclusion, 7));
            Assert.Equal("suspected", ObjectMapping.MapObjectAddendum(DiagnosisAddendum.Unknown, 7));
        }

        [Fact]
        public void NextQuarterCarriesIntoTheNextYear()
        {
            var next = new Quarter(new DateTime(2026, 12, 15)) + 1;
            Assert.Equal(new DateTime(2027, 3, 31), next.GetEndDate().Date);
            Assert.Equal(new DateTime(2026, 3, 31), KVK.EndOfQuarter(new DateTime(2026, 2, 10)).Date);
        }

        [Fact]
        public void ADocumentOverTheSizeLimitIsRefusedNotSentAsNothing()
        {
            var doc = new Dorrezo.Communication.Data.Document { BinaryData = new byte[32 * 1024 * 1024 + 1] };
            Assert.Throws<Exception>(() => new DorrezoDocumentMapper(null, null).FillDocument(null, doc));
        }
    }
}
