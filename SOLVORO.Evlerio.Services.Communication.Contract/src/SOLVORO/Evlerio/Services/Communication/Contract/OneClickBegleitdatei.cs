/*
 * Models the XML file that accompanies a billing delivery and converts it in both directions.
 * ToXml writes an einlieferung root in a fixed namespace with one child element per property, each
 * holding its value in a V attribute, and FromXml reads the same element names back into the
 * properties. FromXml changes only what it finds and fills in defaults for version, guid and
 * document type, so it works on a fresh instance or on one that is already filled. Dokumententyp
 * has no setter and changes only through FromXml.
 */
using Dorrezo.Evlerio.Beo.Common;
using System;
using System.Globalization;
using System.Xml;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public class OneClickBegleitdatei
    {
        /// <summary>
        /// FromXml falls back to this same value whenever the file has no usable document type.
        /// </summary>
        private string _dokumententyp = "ABRECHNUNG";
        private bool _isTestabrechnung = false;
        /// <summary>
        /// Defaults to true. FromXml sets it to false for any vollstaendig value other than true,
        /// but leaves it unchanged when the element is absent.
        /// </summary>
        private bool _isVollstaendig = true;

        public string XKMFilename { get; set; }

        public bool IsVollstaendig
        {
            get { return _isVollstaendig; }
            set { _isVollstaendig = value; }
        }

        /// <summary>
        /// ToXml reads Year and QuarterIndex from it, and FromXml replaces it only for a value of
        /// exactly six characters.
        /// </summary>
        public Quarter Quartal { get; set; }

        public DateTime Lieferungszeitpunkt { get; set; }

        public string BSNR { get; set; }

        public string Guid { get; set; }

        public int Version { get; set; }

        public bool IsTestabrechnung
        {
            get { return _isTestabrechnung; }
            set { _isTestabrechnung = value; }
        }

        public string Dokumententyp
        {
            get { return _dokumententyp; }
        }

        public XmlDocument ToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            string xmlns = "http://www.kv-telematik.de/1-Click/Meldung_Einlieferung/2.0.0";
            string xsiSchemaLocation = "http://www.kv-telematik.de/1-Click/Meldung_Einlieferung/2.0.0 ../Schema/KVTA_Einliefung_Abrechnung_2_0_0.xsd";

            // root element <einlieferung>

            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDoc.AppendChild(xmldecl);

            // Every child element is created in this same namespace without a prefix, and the root
            // is appended only at the end, after the declaration, so the declaration stays the
            // document's first node.
            XmlNode root = xmlDoc.CreateNode(XmlNodeType.Element, "einlieferung", xmlns);

            XmlAttribute xmlnsAttrib = xmlDoc.CreateAttribute("xmlns");
            xmlnsAttrib.Value = xmlns;
            root.Attributes.Append(xmlnsAttrib);

            // The third argument of CreateAttribute is the namespace URI, and here it receives the
            // XMLSchema-instance namespace.
            XmlAttribute xsiSchemaLocationAttrib = xmlDoc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            xsiSchemaLocationAttrib.Value = xsiSchemaLocation;
            root.Attributes.Append(xsiSchemaLocationAttrib);

            // Declares the xsi prefix used by the schemaLocation attribute above.
            XmlAttribute xmlnsXsiAttrib = xmlDoc.CreateAttribute("xmlns:xsi");
            xmlnsXsiAttrib.Value = "http://www.w3.org/2001/XMLSchema-instance";
            root.Attributes.Append(xmlnsXsiAttrib);

            // subelement <version V="..."/>

            XmlNode verNode = xmlDoc.CreateNode(XmlNodeType.Element, "version", xmlns);
            XmlAttribute verAttr = xmlDoc.CreateAttribute("V");
            // Written as a plain integer, and FromXml turns a zero or negative value into 1.
            verAttr.Value = Version.ToString();
            verNode.Attributes.Append(verAttr);
            root.AppendChild(verNode);

            // subelement <guid V="..."/>

            XmlNode guidNode = xmlDoc.CreateNode(XmlNodeType.Element, "guid", xmlns);
            XmlAttribute guidAttr = xmlDoc.CreateAttribute("V");
            guidAttr.Value = Guid;
            guidNode.Attributes.Append(guidAttr);
            root.AppendChild(guidNode);

            // subelement <bsnr V="..."/>

            XmlNode bsnrNode = xmlDoc.CreateNode(XmlNodeType.Element, "bsnr", xmlns);
            XmlAttribute bsnrAttr = xmlDoc.CreateAttribute("V");
            bsnrAttr.Value = BSNR;
            bsnrNode.Attributes.Append(bsnrAttr);
            root.AppendChild(bsnrNode);

            // subelement <testdaten V="..."/>

            XmlNode testdatenNode = xmlDoc.CreateNode(XmlNodeType.Element, "testdaten", xmlns);
            XmlAttribute testdatenAttr = xmlDoc.CreateAttribute("V");
            // Booleans are written in lowercase, which matches the case-insensitive comparison
            // FromXml uses to read them back.
            testdatenAttr.Value = this._isTestabrechnung ? "true" : "false";
            testdatenNode.Attributes.Append(testdatenAttr);
            root.AppendChild(testdatenNode);

            // subelement <lieferungs-zeitpunkt V="..."/>

            XmlNode zeitpunktNode = xmlDoc.CreateNode(XmlNodeType.Element, "lieferungs_zeitpunkt", xmlns);
            XmlAttribute zeitpunktAttr = xmlDoc.CreateAttribute("V");
            // Date and time are formatted separately and joined with T, and a literal Z is
            // appended without any conversion, so the value is expected to be UTC already.
            // Example: a time of 09:05:07 is written as yyyy-MM-ddT09:05:07Z, with the date digits
            // filled in.
            zeitpunktAttr.Value = Lieferungszeitpunkt.ToString("yyyy-MM-dd") + "T" + Lieferungszeitpunkt.ToString("HH:mm:ss") + "Z";
            zeitpunktNode.Attributes.Append(zeitpunktAttr);
            root.AppendChild(zeitpunktNode);

            // subelement <dokumenten-typ V="..."/>

            XmlNode dokumentenTypNode = xmlDoc.CreateNode(XmlNodeType.Element, "dokumenten_typ", xmlns);
            XmlAttribute dokumentenTypAttr = xmlDoc.CreateAttribute("V");
            dokumentenTypAttr.Value = this.Dokumententyp;
            dokumentenTypNode.Attributes.Append(dokumentenTypAttr);
            root.AppendChild(dokumentenTypNode);

            // subelement <quartal V="..."/>

            XmlNode quartalNode = xmlDoc.CreateNode(XmlNodeType.Element, "quartal", xmlns);
            XmlAttribute quartalAttr = xmlDoc.CreateAttribute("V");
            // Written as year, hyphen and quarter index, so Year 1234 with index 3 gives 1234-3.
            // Only a four-digit year yields the six characters that FromXml requires.
            quartalAttr.Value = Quartal.Year.ToString() + "-" + ((int)Quartal.QuarterIndex).ToString();
            quartalNode.Attributes.Append(quartalAttr);
            root.AppendChild(quartalNode);

            // subelement <vollstaendig V="..."/>

            XmlNode vollstaendigNode = xmlDoc.CreateNode(XmlNodeType.Element, "vollstaendig", xmlns);
            XmlAttribute vollstaendigAttr = xmlDoc.CreateAttribute("V");
            vollstaendigAttr.Value = this._isVollstaendig ? "true" : "false";
            vollstaendigNode.Attributes.Append(vollstaendigAttr);
            root.AppendChild(vollstaendigNode);

            // subelement <anhang V="..."/>

            XmlNode anhangNode = xmlDoc.CreateNode(XmlNodeType.Element, "anhang", xmlns);
            XmlAttribute anhangAttr = xmlDoc.CreateAttribute("V");
            anhangAttr.Value = this.XKMFilename;
            anhangNode.Attributes.Append(anhangAttr);
            root.AppendChild(anhangNode);

            xmlDoc.AppendChild(root);

            return xmlDoc;
        }

        /// <summary>
        /// Takes the XML text itself, not a path, because the text is assigned to InnerXml. Empty
        /// input or text that fails to parse returns without changing any property.
        /// </summary>
        public void FromXml(string xmlFile)
        {
            if (string.IsNullOrEmpty(xmlFile))
                return;

            XmlDocument doc = new XmlDocument();
            // With no resolver, the document does not fetch external DTDs or entities while it
            // parses.
            doc.XmlResolver = null;
            try
            {
                doc.InnerXml = xmlFile;
            }
            catch (Exception)
            {
                return;
            }

            // read complete BEGLEITDATEI

            // version elements V="..."

            XmlNodeList verList = doc.GetElementsByTagName("version");
            // GetElementsByTagName searches the whole document by name, and only the first match
            // of each element is read.
            if (verList != null && verList.Count > 0)
            {
                XmlNode verNode = verList[0];
                // try int parse of version
                int version = 0;
                // A version element without a V attribute is skipped here, because Attributes["V"]
                // returns null.
                if (verNode.Attributes["V"] != null && Int32.TryParse(verNode.Attributes["V"].Value, out version))
                {
                    this.Version = version;
                }
            }
            // On a fresh instance, a missing or non-numeric V, V=0 and V=-2 all end as version 1.
            // A version already above zero is kept when the element is absent or its value does
            // not parse.
            if (! (Version > 0)) 
                Version = 1;

            // guid elements V="..."

            XmlNodeList guidList = doc.GetElementsByTagName("guid");
            if (guidList != null && guidList.Count > 0)
            {
                XmlNode guidNode = guidList[0];
                Guid = guidNode.Attributes["V"] != null ? guidNode.Attributes["V"].Value : null;
            }

            // A guid element without V sets Guid to null and this check then generates a new GUID.
            // A file with no guid element keeps an existing Guid or gets a new one.
            if (string.IsNullOrEmpty(Guid))
                Guid = System.Guid.NewGuid().ToString();

            //bsnr elements V="..."

            XmlNodeList bsnrList = doc.GetElementsByTagName("bsnr");
            if (bsnrList != null && bsnrList.Count > 0)
            {
                XmlNode bsnrNode = bsnrList[0];
                // A bsnr element without V sets BSNR to null, and no default replaces it.
                this.BSNR = bsnrNode.Attributes["V"] != null ? bsnrNode.Attributes["V"].Value : null;
            }

            // testdaten elements V="..."

            XmlNodeList testdatenList = doc.GetElementsByTagName("testdaten");
            if (testdatenList != null && testdatenList.Count > 0)
            {
                XmlNode testdatenNode = testdatenList[0];
                string isTest = testdatenNode.Attributes["V"] != null ? testdatenNode.Attributes["V"].Value : null;
                
                // The comparison ignores case, so TRUE and True both count as true, while a
                // missing V (null) or any other text gives false.
                this.IsTestabrechnung = string.Compare(isTest, "true", true) == 0;
            }

            // lieferungs-zeitpunkt elements V="..."

            XmlNodeList zeitpunktList = doc.GetElementsByTagName("lieferungs_zeitpunkt");
            if (zeitpunktList != null && zeitpunktList.Count > 0)
            {
                XmlNode zeitpunktNode = zeitpunktList[0];
                string zeitpunkt = zeitpunktNode.Attributes["V"] != null ? zeitpunktNode.Attributes["V"].Value : null;
                
                DateTime lieferungsZeitpunkt;
                // Parsed with the current culture, and the trailing Z keeps the value in UTC.
                if (!string.IsNullOrEmpty(zeitpunkt) && DateTime.TryParse(zeitpunkt, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal, out lieferungsZeitpunkt))
                {
                    // When parsing fails, Lieferungszeitpunkt keeps its old value, which on a
                    // fresh instance is default(DateTime).
                    this.Lieferungszeitpunkt = lieferungsZeitpunkt;
                }
            }

            // dokumenten-typ elements V="..."

            XmlNodeList dokumentenTypList = doc.GetElementsByTagName("dokumenten_typ");
            if (dokumentenTypList != null && dokumentenTypList.Count > 0)
            {
                XmlNode privateElem = dokumentenTypList[0];
                // The only place that changes the document type, because the property has no
                // setter.
                this._dokumententyp = privateElem.Attributes["V"] != null ? privateElem.Attributes["V"].Value : null;
            }

            if (string.IsNullOrEmpty(this._dokumententyp))
                this._dokumententyp = "ABRECHNUNG";

            // quartal elements V="..."

            XmlNodeList quartalList = doc.GetElementsByTagName("quartal");
            if (quartalList != null && quartalList.Count>0)
            {
                XmlNode quartalNode = quartalList[0];
                string quartalString = quartalNode.Attributes["V"] != null ? quartalNode.Attributes["V"].Value : null;
                // The value must be exactly six characters long, in the form ToXml writes, and the
                // character at index 4 is not checked.
                if (!string.IsNullOrEmpty(quartalString) && quartalString.Length==6)
                {
                    string jahrsString = quartalString.Substring(0, 4);
                    string quartalsString = quartalString.Substring(5);

                    // Quarter receives the quarter digit followed by the year, so 1234-3 becomes
                    // 31234.
                    Quartal = new Quarter(quartalsString + jahrsString);
                }
            }

            // vollstaendig elements V="..."

            XmlNodeList vollstaendigList = doc.GetElementsByTagName("vollstaendig");
            if (vollstaendigList != null && vollstaendigList.Count > 0)
            {
                XmlNode vollstaendigNode = vollstaendigList[0];
                string vollstaendigString = vollstaendigNode.Attributes["V"] != null ? vollstaendigNode.Attributes["V"].Value : null;

                this._isVollstaendig = string.Compare(vollstaendigString, "true", true) == 0;
            }

            // anhang elements V="..."

            XmlNodeList anhangList = doc.GetElementsByTagName("anhang");
            if (anhangList != null && anhangList.Count > 0)
            {
                XmlNode anhangNode = anhangList[0];
                // A missing V attribute sets XKMFilename to null.
                this.XKMFilename = anhangNode.Attributes["V"] != null ? anhangNode.Attributes["V"].Value : null;
            }
        }
    }
}
