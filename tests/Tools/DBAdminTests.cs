using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using SOLVORO.DBAdmin;
using SOLVORO.DBAdmin.Tools;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Tools
{
    /// <summary>DBAdmin's main window: its ribbon shows the tools as its designer code sets them.</summary>
    public class DBAdminTests
    {
        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void TheRibbonShowsTheCaptionsTheCodeSetsAndHidesTheHiddenTool()
        {
            using (frmMain window = new frmMain(false, null, null, false, null))
            {
                List<string> buttons = All(window).OfType<ButtonBase>().Select(b => b.Text).ToList();
                Assert.Contains("Status", buttons);
                Assert.Contains("P4M Datenbank", buttons);
                Assert.Contains("Mit Datensicherung", buttons);
                Assert.DoesNotContain("status", buttons);
                Assert.DoesNotContain("GALRAVIO Datenbank", buttons);
                Assert.DoesNotContain("galravio", buttons);
            }
        }

        [Fact]
        public void UnzipFileCreatesTheFoldersOfItsEntries()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(Path.Combine(dir, "in", "Online"));
                Directory.CreateDirectory(Path.Combine(dir, "out"));
                File.WriteAllText(Path.Combine(dir, "in", "Online", "Schritt1.xml"), "<a/>");
                string zip = Path.Combine(dir, "xmldata.zip");
                new FastZip().CreateZip(zip, Path.Combine(dir, "in"), true, null);

                Assert.True(new ZipTools().UnzipFile(zip, Path.Combine(dir, "out")));
                Assert.Equal("<a/>", File.ReadAllText(Path.Combine(dir, "out", "Online", "Schritt1.xml")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UnZipXmlDataUnpacksTheDefaultZipThatLiesInTheXmldataFolderAndDropsStaleFiles()
        {
            DirectoryInfo xmldata = PathUtil.GetDefinitionFileDir();
            string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(Path.Combine(source, "Online"));
                File.WriteAllText(Path.Combine(source, "Online", "Schritt1.xml"), "<a/>");
                Directory.CreateDirectory(Path.Combine(xmldata.FullName, "Alt"));
                File.WriteAllText(Path.Combine(xmldata.FullName, "Alt", "Schritt0.xml"), "<alt/>");
                new FastZip().CreateZip(PathUtil.GetXmlDataZipFileLocation(""), source, true, null);

                Assert.True(new ZipTools().UnZipXmlData(""));
                Assert.Equal("<a/>", File.ReadAllText(Path.Combine(xmldata.FullName, "Online", "Schritt1.xml")));
                Assert.False(Directory.Exists(Path.Combine(xmldata.FullName, "Alt")));
            }
            finally
            {
                Directory.Delete(source, true);
                Directory.Delete(xmldata.FullName, true);
            }
        }
    }
}
