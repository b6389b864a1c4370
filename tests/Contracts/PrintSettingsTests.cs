using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Contracts
{
    public class PrintSettingsTests
    {
        [Fact]
        public void PrinterProfileCloneGoesThroughXmlAndKeepsTheSettings()
        {
            var profile = new PrinterProfile
            {
                ID = 12,
                PrinterName = "Empfang",
                PaperBin = "Schacht 2",
                PaperBinNumber = 2,
                LeftFormularMargin = -3,
                TopFormularMargin = 5,
                PrinterType = PrinterType.HIFPrePrintPrinter,
                PageSize = PageSize.A6,
                Orientation = Orientation.Landscape,
                Deactivated = true
            };

            var copy = (PrinterProfile)profile.Clone();

            Assert.NotSame(profile, copy);
            Assert.Equal("Empfang-Schacht 2", copy.ToString());
            Assert.Equal(new object[] { 12L, (short)2, -3, 5, PrinterType.HIFPrePrintPrinter, PageSize.A6, Orientation.Landscape, true },
                new object[] { copy.ID, copy.PaperBinNumber, copy.LeftFormularMargin, copy.TopFormularMargin, copy.PrinterType, copy.PageSize, copy.Orientation, copy.Deactivated });
            Assert.Equal(PageSize.A6, copy.GetPageSize(PrinterProfile.PageSizeText(copy.PageSize)));
        }
    }
}
