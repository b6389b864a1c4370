/*
 * Maps the BasicCostCenter record to and from a "mandant" XML element. Its stammdaten section
 * holds the address and contact fields. Its gkv section holds the BSNR, the Versorgungsauftrag as
 * its EBM code, and the Versorgungsbereich code. AppendXmlFragment writes the element under the
 * document root, and ParseFromXmlFragment reads it back, turning the stored EBM code into a
 * FachgruppenCode through Fachgruppenutil. Validate checks one named property and passes the BSNR
 * rules to BSNRValidator.
 */
namespace SOLVORO.External.Common.DataObjects
{
    using System.Xml;
    using System.Collections.Generic;
    using SOLVORO.External.Common.Utils;
    public class BasicCostCenter
    {
        public string Name { get; set; }
        public string Street { get; set; }
        public string Housenumber { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string eMail { get; set; }
        public string Stempel { get; set; }
        public string BSNR { get; set; }
        /// <summary>
        /// Only EBMFachgruppenCode is written. On parse, the object is rebuilt from the first
        /// resource entry with that EBM code, so KTabValue and DefinitionsText come from the
        /// resource and not from the XML.
        /// </summary>
        public FachgruppenCode Versorgungsauftrag { get; set; }
        public string Versorgungsbereich { get; set; }
        /// <summary>
        /// Display text for the code in Versorgungsbereich: "1" to "4" map to fixed labels, for
        /// example "2" gives "Facharzt". Anything else, including null or a value with surrounding
        /// spaces, gives "unbekannt".
        /// </summary>
        public string VersorgungsbereichString
        {
            get
            {
                switch (this.Versorgungsbereich)
                {
                    case "1":
                        return "Hausarzt";
                    case "2":
                        return "Facharzt";
                    case "3":
                        return "Hausarzt / Facharzt";
                    case "4":
                        return "Ermächtigter Arzt";
                    default:
                        return "unbekannt";
                }
            }
        }
        /// <summary>
        /// Requires doc to have a root element. The stammdaten and gkv elements are always written,
        /// each child only when its value is non-empty, and the finished element is appended to the
        /// root last.
        /// </summary>
        public void AppendXmlFragment(XmlDocument doc)
        {
            var docElement = doc.DocumentElement;
            var customDataCostCenter = doc.CreateNode(XmlNodeType.Element, "mandant", null);
            var stammdatenElement = doc.CreateElement("stammdaten");
            if (!string.IsNullOrEmpty(Name))
            {
                XmlElement nameElement = doc.CreateElement("name");
                nameElement.InnerText = Name;
                stammdatenElement.AppendChild(nameElement);
            }
            if (!string.IsNullOrEmpty(Street))
            {
                XmlElement streetElement = doc.CreateElement("street");
                streetElement.InnerText = Street;
                stammdatenElement.AppendChild(streetElement);
            }
            if (!string.IsNullOrEmpty(Housenumber))
            {
                XmlElement housenumberElement = doc.CreateElement("housenumber");
                housenumberElement.InnerText = Housenumber;
                stammdatenElement.AppendChild(housenumberElement);
            }
            if (!string.IsNullOrEmpty(ZipCode))
            {
                XmlElement zipcodeElement = doc.CreateElement("zipcode");
                zipcodeElement.InnerText = ZipCode;
                stammdatenElement.AppendChild(zipcodeElement);
            }
            if (!string.IsNullOrEmpty(City))
            {
                XmlElement cityElement = doc.CreateElement("city");
                cityElement.InnerText = City;
                stammdatenElement.AppendChild(cityElement);
            }
            if (!string.IsNullOrEmpty(Phone))
            {
                XmlElement phoneElement = doc.CreateElement("phone");
                phoneElement.InnerText = Phone;
                stammdatenElement.AppendChild(phoneElement);
            }
            if (!string.IsNullOrEmpty(Fax))
            {
                XmlElement faxElement = doc.CreateElement("fax");
                faxElement.InnerText = Fax;
                stammdatenElement.AppendChild(faxElement);
            }
            if (!string.IsNullOrEmpty(eMail))
            {
                XmlElement emailElement = doc.CreateElement("email");
                emailElement.InnerText = eMail;
                stammdatenElement.AppendChild(emailElement);
            }
            if (!string.IsNullOrEmpty(Stempel))
            {
                XmlElement stempelElement = doc.CreateElement("stempel");
                stempelElement.InnerText = Stempel;
                stammdatenElement.AppendChild(stempelElement);
            }

            customDataCostCenter.AppendChild(stammdatenElement);

            // IMPORTANT: create GKV after stammdaten because VD needs Stammdaten BEFORE lanr and fachgruppe
            XmlElement gkvElement = doc.CreateElement("gkv");
            // BSNR is written as given, without running BSNRValidator.
            if (!string.IsNullOrEmpty(BSNR))
            {
                XmlElement bsnrElement = doc.CreateElement("bsnr");
                bsnrElement.InnerText = BSNR;
                gkvElement.AppendChild(bsnrElement);
            }
            // Skipped when Versorgungsauftrag is null or its EBM code is empty, so a
            // FachgruppenCode without an EBM code leaves no trace in the XML.
            if (Versorgungsauftrag != null && !string.IsNullOrEmpty(Versorgungsauftrag.EBMFachgruppenCode))
            {
                XmlElement versorgungsauftragElement = doc.CreateElement("versorgungsauftrag");
                versorgungsauftragElement.InnerText = Versorgungsauftrag.EBMFachgruppenCode;
                gkvElement.AppendChild(versorgungsauftragElement);
            }
            if (!string.IsNullOrEmpty(Versorgungsbereich))
            {
                XmlElement versorgungsbereichElement = doc.CreateElement("versorgungsbereich");
                versorgungsbereichElement.InnerText = Versorgungsbereich;
                gkvElement.AppendChild(versorgungsbereichElement);
            }
            customDataCostCenter.AppendChild(gkvElement);

            docElement.AppendChild(customDataCostCenter);
        }
        /// <summary>
        /// A null node is ignored, and each property changes only if its element exists. Empty
        /// elements set "" on the string properties.
        /// </summary>
        public void ParseFromXmlFragment(XmlNode CostCenterNode)
        {
            if (CostCenterNode == null)
            {
                return;
            }
            var stammdatenNode = CostCenterNode.SelectSingleNode("stammdaten");
            if (stammdatenNode != null)
            {
                var nameNode = stammdatenNode.SelectSingleNode("name");
                if (nameNode != null)
                {
                    this.Name = nameNode.InnerText;
                }
                var strasseNode = stammdatenNode.SelectSingleNode("street");
                if (strasseNode != null)
                {
                    this.Street = strasseNode.InnerText;
                }
                var hausnummerNode = stammdatenNode.SelectSingleNode("housenumber");
                if (hausnummerNode != null)
                {
                    this.Housenumber = hausnummerNode.InnerText;
                }
                var plzNode = stammdatenNode.SelectSingleNode("zipcode");
                if (plzNode != null)
                {
                    this.ZipCode = plzNode.InnerText;
                }
                var ortNode = stammdatenNode.SelectSingleNode("city");
                if (ortNode != null)
                {
                    this.City = ortNode.InnerText;
                }
                var telefonNode = stammdatenNode.SelectSingleNode("phone");
                if (telefonNode != null)
                {
                    this.Phone = telefonNode.InnerText;
                }
                var faxNode = stammdatenNode.SelectSingleNode("fax");
                if (faxNode != null)
                {
                    this.Fax = faxNode.InnerText;
                }
                var emailNode = stammdatenNode.SelectSingleNode("email");
                if (emailNode != null)
                {
                    this.eMail = emailNode.InnerText;
                }
                var stempelNode = stammdatenNode.SelectSingleNode("stempel");
                if (stempelNode != null)
                {
                    this.Stempel = stempelNode.InnerText;
                }
            }
            var gkvNode = CostCenterNode.SelectSingleNode("gkv");
            if (gkvNode != null)
            {
                var bsnrNode = gkvNode.SelectSingleNode("bsnr");
                if (bsnrNode != null)
                {
                    this.BSNR = bsnrNode.InnerText;
                }
                // The read order differs from the write order, which is harmless because each
                // child is selected by name.
                var versorgungsbereichNode = gkvNode.SelectSingleNode("versorgungsbereich");
                if (versorgungsbereichNode != null)
                {
                    this.Versorgungsbereich = versorgungsbereichNode.InnerText;
                }
                var versorgungsauftragNode = gkvNode.SelectSingleNode("versorgungsauftrag");
                if (versorgungsauftragNode != null)
                {
                    // Several resource entries can share one EBM code, and the first is taken. If
                    // none match, or the resource list is empty, Versorgungsauftrag keeps its
                    // previous value.
                    List<FachgruppenCode> fgs =
                        Fachgruppenutil.GetFachgruppenFromEBMCode(versorgungsauftragNode.InnerText);
                    if (fgs != null && fgs.Count > 0)
                    {
                        this.Versorgungsauftrag = fgs[0];
                    }
                }
            }

        }
        /// <summary>
        /// Checks one property named by string. Fax, eMail and unknown names always pass.
        /// Versorgungsauftrag only needs to be non-null, and the other string fields need to be
        /// non-empty.
        /// </summary>
        public bool Validate(string propertyName)
        {
            switch (propertyName)
            {
                case "Name":
                    return !string.IsNullOrEmpty(this.Name);
                case "Street":
                    return !string.IsNullOrEmpty(this.Street);
                case "Housenumber":
                    return !string.IsNullOrEmpty(this.Housenumber);
                case "ZipCode":
                    return !string.IsNullOrEmpty(this.ZipCode);
                case "City":
                    return !string.IsNullOrEmpty(this.City);
                case "Phone":
                    return !string.IsNullOrEmpty(this.Phone);
                case "Fax":
                    return true;
                case "eMail":
                    return true;
                case "Stempel":
                    return !string.IsNullOrEmpty(this.Stempel);
                case "BSNR":
                    return this.ValidateBSNR();
                case "Versorgungsauftrag":
                    return this.Versorgungsauftrag != null;
                case "Versorgungsbereich":
                    return !string.IsNullOrEmpty(this.Versorgungsbereich);
                default:
                    return true;
            }
        }
        /// <summary>
        /// Passes the check to BSNRValidator, which also rejects null or empty values.
        /// </summary>
        private bool ValidateBSNR()
        {
            return BSNRValidator.ValidateBsnr(this.BSNR);
        }
    }
}
