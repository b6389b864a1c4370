/*
 * Holds the list of CdaComponent objects for the structured body and writes them as a component
 * element with contextConductionInd true, wrapping a structuredBody element. Each component's
 * string fragment is inserted in list order, and CdaDocument_eAB places this output after the
 * header.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Dorrezo.Common.Cda;

namespace Dorrezo.Common.Cda
{
    public class CdaBody_eAB
    {
        private const string CdaTypeIdRoot = "2.16.840.1.113883.1.3";
        private InstanceIdentifier _templateId = new InstanceIdentifier ("", "1.2.276.0.76.10.1020", "templateId");
        private ObjectIdentifier _installatationOid;
        private List<CdaComponent> _Components;

        public CdaBody_eAB()
	    {
            _Components = new List<CdaComponent>();
	    }

        public CdaBody_eAB(ObjectIdentifier InstallatationOid)
            : this ()
        {
            _installatationOid = InstallatationOid;
        }

        public InstanceIdentifier TemplateId 
        {
            get { return _templateId; }
        }
        
        //Container für die CdaComponents
        public List<CdaComponent> Components
        {
            get { return _Components; }
        }

        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("component");
                xw.WriteAttributeString("contextConductionInd", "true");
                xw.WriteStartElement("structuredBody");
                // An empty list still yields an empty structuredBody inside component.
                if (Components != null && Components.Count > 0)
                {
                    foreach (CdaComponent component in Components)
                    {
                        string m = component.GetXmlFragment();
                        // Fragments are inserted unescaped, so each component must return
                        // well-formed XML, or the LoadXml call in CdaDocument_eAB throws.
                        if (!string.IsNullOrEmpty(m))
                            xw.WriteRaw(m);

                    }
                }

                xw.WriteEndElement();
                xw.WriteEndElement();

                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }

        }
        public XmlNode GetXmlFragment (XmlDocument doc)
        {
	        XmlDocumentFragment dfr = doc.CreateDocumentFragment();
	        return dfr;
        }
    }
}
