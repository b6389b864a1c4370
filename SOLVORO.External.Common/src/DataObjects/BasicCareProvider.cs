/*
 * Maps a care provider record to and from a "behandler" XML element with three sections:
 * stammdaten holds the name fields, gkv holds the LANRs and Fachgruppen codes, and weldelor holds
 * two IDs. AppendXmlFragment writes the element under the document's root, and
 * ParseFromXmlFragment reads one back. Parsing resolves each Fachgruppen code through the list
 * that Fachgruppenutil loads from an embedded resource. Validate checks a single property chosen
 * by name and passes LANR checks to LANRValidator. Empty strings are not written, so after a round
 * trip into a fresh object they come back null.
 */
namespace SOLVORO.External.Common.DataObjects
{
    using System.Xml;
    using System.Collections.Generic;
    using SOLVORO.External.Common.Utils;
    public class BasicCareProvider
    {
        /// <summary>
        /// Both lists are created once and exposed only through getters, so callers fill them in
        /// place; parsing clears and refills the same instances rather than replacing them.
        /// </summary>
        private List<string> _lanrs = new List<string>();
        private List<FachgruppenCode> _fachgruppenCodes = new List<FachgruppenCode>();
        public string Title { get; set; }
        public string Shortcut { get; set; }
        public string Name { get; set; }
        public string Firstname { get; set; }
        public string NameAffix { get; set; }
        /// <summary>
        /// Stempel ist nicht für den Versand relevant und kann leer gelassen werden ("")
        /// </summary> 
        public string Stempel { get; set; }
        public List<FachgruppenCode> FachgruppenCodes { get { return this._fachgruppenCodes; } }
        public List<string> LANRs { get { return this._lanrs; } }
        public string WeldelorId { get; set; }
        public string MediId { get; set; }
        
        /// <summary>
        /// Precondition: doc must already have a root element, because the new "behandler" element
        /// is appended to DocumentElement. The stammdaten, gkv and weldelor elements are always
        /// written, even when empty; only their children depend on the values being non-empty.
        /// </summary>
        public void AppendXmlFragment(XmlDocument doc)
        {
            var docElement = doc.DocumentElement;
            var customDataCareProvider = doc.CreateNode(XmlNodeType.Element, "behandler", null);
            var stammdatenElement = doc.CreateElement("stammdaten");
            // Children are appended in a fixed order: title, shortcut, name, firstname, nameaffix,
            // stempel. A null or empty value produces no element at all.
            if (!string.IsNullOrEmpty(Title))
            {
                XmlElement titleElement = doc.CreateElement("title");
                titleElement.InnerText = Title;
                stammdatenElement.AppendChild(titleElement);
            }
            if (!string.IsNullOrEmpty(Shortcut))
            {
                XmlElement shortcutElement = doc.CreateElement("shortcut");
                shortcutElement.InnerText = Shortcut;
                stammdatenElement.AppendChild(shortcutElement);
            }
            if (!string.IsNullOrEmpty(Name))
            {
                XmlElement nameElement = doc.CreateElement("name");
                nameElement.InnerText = Name;
                stammdatenElement.AppendChild(nameElement);
            }
            if (!string.IsNullOrEmpty(Firstname))
            {
                XmlElement firstnameElement = doc.CreateElement("firstname");
                firstnameElement.InnerText = Firstname;
                stammdatenElement.AppendChild(firstnameElement);
            }
            if (!string.IsNullOrEmpty(NameAffix))
            {
                XmlElement nameaffixElemenet = doc.CreateElement("nameaffix");
                nameaffixElemenet.InnerText = NameAffix;
                stammdatenElement.AppendChild(nameaffixElemenet);
            }
            if (!string.IsNullOrEmpty(Stempel))
            {
                XmlElement stempelElemenet = doc.CreateElement("stempel");
                stempelElemenet.InnerText = Stempel;
                stammdatenElement.AppendChild(stempelElemenet);
            }

            customDataCareProvider.AppendChild(stammdatenElement);

            // IMPORTANT: create GKV after stammdaten because VD needs Stammdaten BEFORE lanr and fachgruppe
            XmlElement gkvElement = doc.CreateElement("gkv");
            // Each LANR is written as given, without validation; an empty list leaves gkv without
            // a lanrs element.
            if (this.LANRs.Count > 0)
            {
                XmlElement lanrsElement = doc.CreateElement("lanrs");
                foreach (string lanr in this.LANRs)
                {
                    XmlElement lanrElement = doc.CreateElement("lanr");
                    lanrElement.InnerText = lanr;
                    lanrsElement.AppendChild(lanrElement);
                }
                gkvElement.AppendChild(lanrsElement);
            }
            if (this.FachgruppenCodes.Count > 0)
            {
                // Codes are de-duplicated by KTabValue in first-seen order. Two entries that share
                // a KTabValue but have different EBM codes therefore yield a single
                // fachgruppencode element; for example, KTab values "01", "01", "02" become two
                // elements.
                var tmpcodes = new List<string>();
                foreach (FachgruppenCode fgCode in this.FachgruppenCodes)
                {
                    if (!tmpcodes.Contains(fgCode.KTabValue))
                    {
                        tmpcodes.Add(fgCode.KTabValue);
                    }
                }
                XmlElement fachgruppencodesElement = doc.CreateElement("fachgruppen");
                foreach (string fgCode in tmpcodes)
                {
                    XmlElement fachgruppencodeElement = doc.CreateElement("fachgruppencode");
                    fachgruppencodeElement.InnerText = fgCode;
                    fachgruppencodesElement.AppendChild(fachgruppencodeElement);
                }
                gkvElement.AppendChild(fachgruppencodesElement);
            }
            customDataCareProvider.AppendChild(gkvElement);

            // haevgid carries WeldelorId and mediid carries MediId; either one is left out when
            // empty.
            var weldelorElement = doc.CreateElement("weldelor");
            if (!string.IsNullOrEmpty(this.WeldelorId))
            {
                XmlElement haevgidElement = doc.CreateElement("haevgid");
                haevgidElement.InnerText = this.WeldelorId;
                weldelorElement.AppendChild(haevgidElement);
            }
            if (!string.IsNullOrEmpty(this.MediId))
            {
                XmlElement mediidElement = doc.CreateElement("mediid");
                mediidElement.InnerText = this.MediId;
                weldelorElement.AppendChild(mediidElement);
            }
            customDataCareProvider.AppendChild(weldelorElement);
            
            // The finished element is attached only here, after every child has been built.
            docElement.AppendChild(customDataCareProvider);
        }
        
        /// <summary>
        /// A null node is ignored. Each property is overwritten only when its element exists, so
        /// missing elements keep earlier values and the object can be parsed into more than once.
        /// An element that is present but empty sets the property to "".
        /// </summary>
        public void ParseFromXmlFragment(XmlNode CareProviderNode)
        {
            if (CareProviderNode == null)
            {
                return;
            }
            var stammdatenNode = CareProviderNode.SelectSingleNode("stammdaten");
            if (stammdatenNode != null)
            {
                var titleNode = stammdatenNode.SelectSingleNode("title");
                if (titleNode != null)
                {
                    this.Title = titleNode.InnerText;
                }
                var skNode = stammdatenNode.SelectSingleNode("shortcut");
                if (skNode != null)
                {
                    this.Shortcut = skNode.InnerText;
                }
                var lNode = stammdatenNode.SelectSingleNode("name");
                if (lNode != null)
                {
                    this.Name = lNode.InnerText;
                }
                var vNode = stammdatenNode.SelectSingleNode("firstname");
                if (vNode != null)
                {
                    this.Firstname = vNode.InnerText;
                }
                var titelZusatzNode = stammdatenNode.SelectSingleNode("nameaffix");
                if (titelZusatzNode != null)
                {
                    this.NameAffix = titelZusatzNode.InnerText;
                }
                var stempelNode = stammdatenNode.SelectSingleNode("stempel");
                if (stempelNode != null)
                {
                    this.Stempel = stempelNode.InnerText;
                }
            }
            var gkvNode = CareProviderNode.SelectSingleNode("gkv");
            if (gkvNode != null)
            {
                // The LANR list is cleared only when at least one lanr element exists, so a gkv
                // without lanrs keeps the current list.
                var lanrNodes = gkvNode.SelectNodes("lanrs/lanr");
                if (lanrNodes != null && lanrNodes.Count > 0)
                {
                    this.LANRs.Clear();
                    foreach (XmlNode lanrNode in lanrNodes)
                    {
                        this.LANRs.Add(lanrNode.InnerText);
                    }
                }
                var fgcodeNodes = gkvNode.SelectNodes("fachgruppen/fachgruppencode");
                if (fgcodeNodes != null && fgcodeNodes.Count > 0)
                {
                    this.FachgruppenCodes.Clear();
                    // Each code in the XML is looked up by KTabValue in the resource list, and the
                    // first match is stored, so the object holds shared resource entries rather
                    // than new ones. Codes that are not in the resource are dropped silently. If
                    // the resource failed to load, every code is dropped and the list ends up
                    // empty.
                    var allFachgruppenCodes = Fachgruppenutil.GetFachgruppenFromRessource();
                    foreach (XmlNode fgcodeNode in fgcodeNodes)
                    {
                        var fgkey = fgcodeNode.InnerText;
                        var singleFG = allFachgruppenCodes.Find(delegate(FachgruppenCode fachgc)
                                                                    {
                                                                        return fachgc.KTabValue.CompareTo(fgkey) == 0;
                                                                    });
                        // A match is added only if no stored code already has both the same
                        // KTabValue and the same EBM code, so repeated fachgruppencode elements
                        // produce one entry.
                        if (singleFG != null && FachgruppenCodes.Find(delegate(FachgruppenCode fachgcsv)
                                                                          {
                                                                              return fachgcsv.KTabValue.CompareTo(
                                                                                  singleFG.KTabValue) == 0 &&
                                                                                     fachgcsv.EBMFachgruppenCode.
                                                                                         CompareTo(
                                                                                             singleFG.
                                                                                                 EBMFachgruppenCode) ==
                                                                                     0;
                                                                          }) == null)
                        {
                            FachgruppenCodes.Add(singleFG);
                        }
                    }
                }
            }
            var weldelorNode = CareProviderNode.SelectSingleNode("weldelor");
            if (weldelorNode != null)
            {
                XmlNode weldelorIdNode = weldelorNode.SelectSingleNode("haevgid");
                if (weldelorIdNode != null)
                {
                    this.WeldelorId = weldelorIdNode.InnerText;
                }
                XmlNode mediIdNode = weldelorNode.SelectSingleNode("mediid");
                if (mediIdNode != null)
                {
                    this.MediId = mediIdNode.InnerText;
                }
            }
        }
        /// <summary>
        /// Checks one property chosen by its name as a string. Names without a case, such as
        /// NameAffix, Stempel, WeldelorId and MediId, count as valid. The string fields only need
        /// to be non-empty.
        /// </summary>
        public bool Validate(string propertyName)
        {
            switch (propertyName)
            {
                case "Title":
                    return !string.IsNullOrEmpty(this.Title);
                case "Shortcut":
                    return !string.IsNullOrEmpty(this.Shortcut);
                case "Name":
                    return !string.IsNullOrEmpty(this.Name);
                case "Firstname":
                    return !string.IsNullOrEmpty(this.Firstname);
                case "FachgruppenCodes":
                    return this.FachgruppenCodes.Count > 0;
                case "LANRs":
                    return this.ValidateLANRs();
                default:
                    return true;
            }
        }
        /// <summary>
        /// Fails on an empty list and stops at the first LANR that LANRValidator rejects, so every
        /// entry must pass.
        /// </summary>
        private bool ValidateLANRs()
        {
            if (this.LANRs.Count == 0)
            {
                return false;
            }
            foreach (string lanr in this.LANRs)
            {
                if (!LANRValidator.ValidateLanr(lanr))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
