/*
 * Loads demo data XML from an embedded assembly resource, decoding it with the system default
 * encoding. It returns null instead of throwing on any failure, including a missing resource.
 */
namespace SOLVORO.External.Common.Utils
{
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    public class DemoDataUtil
    {
        public static XmlDocument GetDemoData()
        {
            var ressourceName = "SOLVORO.External.Common.Ressources.DemoData.xml";
            try
            {
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                StreamReader demoFile = new StreamReader(currentAssembly.GetManifestResourceStream(ressourceName), Encoding.Default);
                var demoString = demoFile.ReadToEnd();
                demoFile.Close();
                XmlDocument demoDataXmlDocument = new XmlDocument();
                // LoadXml parses the text as a whole, so malformed content also ends in the catch
                // and yields null.
                demoDataXmlDocument.LoadXml(demoString);
                return demoDataXmlDocument;
            }
            catch
            {
                return null;
            }
        }
    }
}
