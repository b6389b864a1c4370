using System.IO;
using System.Text;
using Dorrezo.Evlerio.FormRecognition;
using Xunit;

namespace Dorrezo.Evlerio.Tests.FormRecognition
{
    public class FormParserTests
    {
        /// <summary>
        /// One text run of the recognition output, as the Tokenizer and Parser read it: five tokens,
        /// the bounding box (x1,y1,x2,y2) and the font size first, the text last.
        /// </summary>
        private static string Run(int x1, int y1, int x2, int y2, string text)
        {
            return string.Format("[[{0},{1},{2},{3}]]10[[Arial]][T]{4}\n", x1, y1, x2, y2, text);
        }

        /// <summary>
        /// A statutory prescription printed by Turbomed, scanned at 600 dpi: the cost bearer in the
        /// upper left, a cross in the first box of the left column, the patient block and the date
        /// at the lower right of the main info field, one drug below it.
        /// </summary>
        private static string Prescription(string postcodeAndCity, string insurerNo)
        {
            return "Recognition output\nPage 1:\n"
                + Run(200, 100, 500, 120, "AOK Bayern")
                + Run(88, 133, 98, 143, "X")
                + Run(200, 250, 420, 270, "Mustermann")
                + Run(200, 350, 360, 370, "Erika")
                + Run(1538, 350, 1700, 370, "01.02.60")
                + Run(200, 448, 480, 468, "Hauptstr. 12")
                + Run(200, 548, 520, 568, postcodeAndCity)
                + Run(200, 766, 360, 786, insurerNo)
                + Run(200, 986, 360, 1006, "123456789")
                + Run(1468, 986, 1630, 1006, "13.12.26")
                + Run(300, 1300, 1200, 1320, "Ibuprofen 400 mg 20 St. N1");
        }

        [Fact]
        public void RecognisesATurbomedPrescriptionAndReadsItsFields()
        {
            string layout = Prescription("80331 Muenchen", "108310400");

            using (FormParser parser = new FormParser(new MemoryStream(Encoding.Default.GetBytes(layout)), FormGenerator.Turbomed, new[] { 600.0, 600.0 }))
            {
                parser.Parse();

                Assert.Equal(FormType.GkvRezept, parser.Type);
                GkvRezept rezept = Assert.IsAssignableFrom<GkvRezept>(parser.Data);
                Assert.True(rezept.GebFrei);
                Assert.Equal("Mustermann", rezept.Patient.Surname);
                Assert.Equal(80331, rezept.Patient.Postcode);
                Assert.Equal("13.12.26", rezept.FormDate.Data);
            }
        }

        [Fact]
        public void NumbersTooLongForTheirFieldAreReadAsZeroAndTheFormIsStillRead()
        {
            string layout = Prescription("803310000000 Muenchen", "1083104000000");

            using (FormParser parser = new FormParser(new MemoryStream(Encoding.Default.GetBytes(layout)), FormGenerator.Turbomed, new[] { 600.0, 600.0 }))
            {
                parser.Parse();

                GkvRezept rezept = Assert.IsAssignableFrom<GkvRezept>(parser.Data);
                Assert.Equal(0, rezept.Patient.Postcode);
                Assert.Equal(0, rezept.InsuranceNo.Data);
                Assert.Equal("13.12.26", rezept.FormDate.Data);
            }
        }
    }
}
