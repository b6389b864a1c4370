using System.IO;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Tools
{
    public class BellanixTests
    {
        private static readonly System.Reflection.Assembly Program = typeof(Bellanix.URRMap.PDFGenerator).Assembly;

        private const string Cda =
            "<ClinicalDocument xmlns='urn:hl7-org:v3'><recordTarget><patientRole><patient>"
            + "<name><given>Erika</given><family>Mustermann</family></name>"
            + "<birthTime value='19850412'/></patient></patientRole></recordTarget></ClinicalDocument>";

        // Two books of one page each; the patient's name goes on page 1, the birth date on page 2,
        // and field 202 on page 2 has no mapping.
        private const string Form =
            "<utermap><name>mp</name><version>1.0</version><culture>de-DE</culture>"
            + "<context xpath='ClinicalDocument/recordTarget/patientRole/patient'>"
            + "<entry id='101' xpath='name/family' decoder='text'/>"
            + "<entry id='201' xpath='birthTime/@value' decoder='shortdate'/>"
            + "</context>"
            + "<books><layout size='A4' orientation='PORTRAIT'/>"
            + "<book id='1' name='Stammdaten'><page id='1'/></book>"
            + "<book id='2' name='Befunde'><page id='2'/></book></books>"
            + "<templates><page id='1' name='Stammdaten'>stamm.pdf</page><page id='2' name='Befunde'/></templates>"
            + "</utermap>";

        private static string MakeFormFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "cda.xml"), Cda);
            File.WriteAllText(Path.Combine(dir, "mp.xml"), Form);
            WriteTemplate(Path.Combine(dir, "stamm.pdf"), "101");
            WriteTemplate(Path.Combine(dir, "2.pdf"), "201", "202");
            return dir;
        }

        private static void WriteTemplate(string file, params string[] fields)
        {
            var document = new Document(PageSize.A4);
            using (var stream = new FileStream(file, FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                document.Open();
                document.Add(new Paragraph("Template"));
                for (int i = 0; i < fields.Length; i++)
                {
                    var field = new TextField(writer, new Rectangle(100, 700 - 40 * i, 400, 725 - 40 * i), fields[i]);
                    writer.AddAnnotation(field.GetTextField());
                }
                document.Close();
            }
        }

        /// <summary>The content of a page with every form it draws, where flattened fields end up.</summary>
        private static string PageContent(PdfReader reader, int page)
        {
            var text = new StringBuilder(Encoding.GetEncoding(1252).GetString(reader.GetPageContent(page)));
            AppendForms(reader.GetPageN(page).GetAsDict(PdfName.Resources), text);
            return text.ToString();
        }

        private static void AppendForms(PdfDictionary resources, StringBuilder text)
        {
            PdfDictionary forms = resources == null ? null : resources.GetAsDict(PdfName.Xobject);
            if (forms == null) return;
            foreach (PdfName name in forms.Keys)
            {
                var form = PdfReader.GetPdfObject(forms.Get(name)) as PrStream;
                if (form == null) continue;
                text.Append(Encoding.GetEncoding(1252).GetString(PdfReader.GetStreamBytes(form)));
                AppendForms(form.GetAsDict(PdfName.Resources), text);
            }
        }

        [Fact]
        public void RendersTwoPageFormFromCda()
        {
            string dir = MakeFormFolder();
            string pdf = Path.Combine(dir, "out.pdf");

            int code = ProgramRunner.Run(Program, "-out=" + pdf, "-form=" + Path.Combine(dir, "mp"), "-mode=NORMAL", Path.Combine(dir, "cda.xml"));

            Assert.Equal(0, code);
            var reader = new PdfReader(pdf);
            Assert.Equal(2, reader.NumberOfPages);
            Assert.Contains("(Mustermann)", PageContent(reader, 1));
            string second = PageContent(reader, 2);
            Assert.Contains("(12.04.85)", second);
            Assert.Contains("([?MAPPING?])", second);
            Assert.DoesNotContain("Mustermann", second);
        }

        [Fact]
        public void PageOptionRendersOnlyThatPageAndUnknownNameGivesCode2()
        {
            string dir = MakeFormFolder();
            string pdf = Path.Combine(dir, "befunde.pdf");

            Assert.Equal(0, ProgramRunner.Run(Program, "-out=" + pdf, "-form=" + Path.Combine(dir, "mp"), "-page=Befunde", Path.Combine(dir, "cda.xml")));
            var reader = new PdfReader(pdf);
            Assert.Equal(1, reader.NumberOfPages);
            Assert.Contains("(12.04.85)", PageContent(reader, 1));

            Assert.Equal(2, ProgramRunner.Run(Program, "-form=" + Path.Combine(dir, "mp"), "-page=Labor", Path.Combine(dir, "cda.xml")));
        }

        [Fact]
        public void AnAngleInRadiansIsShownInDegrees()
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal("180", new Bellanix.URRMap.CDAPhysicalQuantity("3.14159265358979", "rad").Value);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CompiledPathsFindNodesFromRootedRelativeAndPrefixedPaths()
        {
            var cda = new System.Xml.XmlDocument();
            cda.LoadXml(Cda);

            Assert.Equal("patientRole", cda.SelectSingleNode(Bellanix.URRMap.XPathCompiler.Compile("/ClinicalDocument/recordTarget/patientRole")).LocalName);
            Assert.Equal("Mustermann", cda.SelectSingleNode(Bellanix.URRMap.XPathCompiler.Compile("name/family")).InnerText);
            // The prefix names the CDA namespace, which the document declares as its default.
            Assert.Equal("Erika", cda.SelectSingleNode(Bellanix.URRMap.XPathCompiler.Compile("cda:name/cda:given")).InnerText);
        }

        [Fact]
        public void BadCommandLineGivesCode1()
        {
            Assert.Equal(1, ProgramRunner.Run(Program));
            Assert.Equal(1, ProgramRunner.Run(Program, "-colour=red", "cda.xml"));
            Assert.Equal(1, ProgramRunner.Run(Program, "-out=a.pdf", "-out=b.pdf", "cda.xml"));
        }
    }
}
