/*
 * Builds one CDA section, wrapped in a component element, from a ComponentType value plus optional
 * narrative text and entries. TemplateId, Title, Code and DisplayName are read-only lookups keyed
 * on ComponentType, so setting ComponentType selects the template OID, the heading and the section
 * code; Code also pulls in DisplayName for two of the types. GetXmlFragment writes the tree to a
 * string through an XmlTextWriter. CreateXmlFragment builds the same tree as nodes owned by a
 * given XmlDocument. Both emit templateId, code, title, text and entries in that order inside the
 * section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// Nothing is cached: each lookup property re-evaluates ComponentType on every read, so
    /// changing ComponentType after construction changes every derived value and both serialised
    /// forms.
    /// </summary>
    public class CdaComponent
    {
        #region Constructor
        /// <summary>
        /// Starts with empty ID and entry lists and the attribute defaults COMP and true, so a new
        /// component is written with typeCode="COMP" contextConductionInd="true"; ComponentType
        /// keeps its type's default value until it is set.
        /// </summary>
        public CdaComponent()
        {
            IDs = new List<InstanceIdentifier>();
            Entries = new List<CdaEntryBase>();
            TypeCodeAttrib = "COMP";
            ContextConductionIndAttrib = true;
        }
        #endregion

        #region Properties        
        /// <summary>
        /// Backing field for IDs, replaced by the constructor's empty list.
        /// </summary>
        private List<InstanceIdentifier> _ids;
        public List<InstanceIdentifier> IDs
        {
            get {return _ids;}
            set {_ids = value;}
        }

        /// <summary>
        /// Value of the typeCode attribute; when it is null or empty, both serialisers leave out
        /// typeCode and contextConductionInd together.
        /// </summary>
        public string TypeCodeAttrib { get; set; }
        /// <summary>
        /// Written as lowercase "true" or "false", because bool.ToString gives "True" or "False";
        /// it is emitted only when TypeCodeAttrib is non-empty.
        /// </summary>
        public bool ContextConductionIndAttrib { get; set; }
        /// <summary>
        /// Section entries are serialised in list order after the text. Both serialisers accept a
        /// null list, and an entry whose output is null or empty is skipped.
        /// </summary>
        public List<CdaEntryBase> Entries { get; set; }

        /// <summary>
        /// Selector for every derived property below: template OID, title, code and display name.
        /// </summary>
        public ComponentType ComponentType { get; set; }
        
        /// <summary>
        /// Always returns a new InstanceIdentifier and never null; for a ComponentType with no case
        /// here the OID stays empty. As a result, the null check in CreateXmlFragment always
        /// passes.
        /// </summary>
        public InstanceIdentifier TemplateId
        {
            get
            {
                string oid = string.Empty;

                switch (ComponentType)
                {
                    case ComponentType.Accident:
                        oid = "1.2.276.0.76.10.3106";
                        break;

                    case ComponentType.Diagnosis:
                        oid = "1.2.276.0.76.10.3104";
                        break;

                    case ComponentType.Insurance:
                        oid = "1.2.276.0.76.10.3103";
                        break;

                    case ComponentType.Treatment:
                        oid = "1.2.276.0.76.10.3107";
                        break;

                    case ComponentType.TemporaryDisablement:
                        oid = "1.2.276.0.76.10.3108";
                        break;

                    case ComponentType.eABAnamnese:
                        oid = "1.2.276.0.76.10.3022";
                        break;

                    case ComponentType.eABAnrede:
                        oid = "1.2.276.0.76.10.3001";
                        break;

                    case ComponentType.eABBefunde:
                        oid = "1.2.276.0.76.10.3025";
                        break;

                    case ComponentType.eABBeilagenAnhang:
                        oid = "1.2.276.0.76.10.3037";
                        break;

                    case ComponentType.eABBekannteAllergien:
                        oid = "1.2.276.0.76.10.3028";
                        break;

                    case ComponentType.eABBemerkungen:
                        oid = "1.2.276.0.76.10.3034";
                        break;

                    case ComponentType.eABDiagnosen:
                        oid = "1.2.276.0.76.10.3027";
                        break;

                    case ComponentType.eABEpikrise:
                        oid = "1.2.276.0.76.10.3021";
                        break;

                    case ComponentType.eABErkrankungen:
                        oid = "1.2.276.0.76.10.3023";
                        break;

                    case ComponentType.eABFamilienAnamnese:
                        oid = "1.2.276.0.76.10.3024";
                        break;

                    case ComponentType.eABGesundheitsprobleme:
                        oid = "1.2.276.0.76.10.3079";
                        break;

                    case ComponentType.eABGrund:
                        oid = "1.2.276.0.76.10.3002";
                        break;

                    case ComponentType.eABHeilHilfsMittel:
                        oid = "1.2.276.0.76.10.3064";
                        break;

                    case ComponentType.eABImpfungen:
                        oid = "1.2.276.0.76.10.3012";
                        break;

                    case ComponentType.eABLaborwerte:
                        oid = "1.2.276.0.76.10.3100";
                        break;

                    case ComponentType.eABMassnahmen:
                        oid = "1.2.276.0.76.10.3033";
                        break;

                    case ComponentType.eABMedikation:
                        oid = "1.2.276.0.76.10.3031";
                        break;

                    case ComponentType.eABTherapie:
                        oid = "1.2.276.0.76.10.3032";
                        break;

                }

                return new InstanceIdentifier(string.Empty, oid, "templateId");
            }
        }

        /// <summary>
        /// Section heading; an empty result (eABAnrede, or a type with no case) makes both
        /// serialisers leave out the title element.
        /// </summary>
        public string Title
        {
            get
            {
                string title = string.Empty;
                switch (ComponentType)
                {
                    case ComponentType.Accident:
                        title = "Unfall";
                        break;

                    case ComponentType.Diagnosis:
                        title = "AU-begründende Diagnose";
                        break;

                    case ComponentType.Insurance:
                        title = "Versicherung";
                        break;

                    case ComponentType.TemporaryDisablement:
                        title = "Arbeitsunfähigkeit";
                        break;

                    case ComponentType.Treatment:
                        title = "Einleitung besonderer Maßnahmen";
                        break;

                    case ComponentType.eABAnamnese:
                        title = "Jetzige Anamnese";
                        break;

                    case ComponentType.eABAnrede:
                        title = "";
                        break;

                    case ComponentType.eABBefunde:
                        title = "Erhobene Befunde";
                        break;

                    case ComponentType.eABBeilagenAnhang:
                        title = "Beilagen/Anhänge";
                        break;

                    case ComponentType.eABBekannteAllergien:
                        title = "Allergien, Unverträglichkeiten, Risiken";
                        break;

                    case ComponentType.eABBemerkungen:
                        title = "Abschließende Bemerkungen";
                        break;

                    case ComponentType.eABDiagnosen:
                        title = "Entlassungsdiagnosen";
                        break;

                    case ComponentType.eABEpikrise:
                        title = "Epikrise";
                        break;

                    case ComponentType.eABErkrankungen:
                        title = "Frühere Erkrankungen";
                        break;

                    case ComponentType.eABFamilienAnamnese:
                        title = "Familienanamnese";
                        break;

                    case ComponentType.eABGesundheitsprobleme:
                        title = "Liste der Gesundheitsprobleme";
                        break;

                    case ComponentType.eABGrund:
                        title = "Grund der Überweisung";
                        break;

                    case ComponentType.eABHeilHilfsMittel:
                        title = "Heil- und Hilfsmittel";
                        break;

                    case ComponentType.eABImpfungen:
                        title = "Angaben zu Impfungen";
                        break;

                    case ComponentType.eABLaborwerte:
                        title = "Befunde/Ergebnisse";
                        break;

                    case ComponentType.eABMassnahmen:
                        title = "Weitere empfohlene Maßnahmen";
                        break;

                    case ComponentType.eABMedikation:
                        title = "Medikation bei Entlassung";
                        break;

                    case ComponentType.eABTherapie:
                        title = "Prozeduren und Maßnahmen";
                        break;
                }

                return title;
            }
        }

        /// <summary>
        /// Returns null for a ComponentType with no case, unlike TemplateId. Accident, Diagnosis
        /// and TemporaryDisablement share one code system, and every other type shares a second.
        /// Treatment and eABMassnahmen map to the same code value, 18776-5, so only their template
        /// OIDs and titles tell them apart.
        /// </summary>
        public CodeElement Code
        {
            get
            {
                CodeElement cd = null;

                switch (ComponentType)
                {
                    case ComponentType.Accident:
                        cd = new CodeElement("ACCIDENT", "1.2.276.0.76.3.1.135.8.5.99");
                        break;

                    case ComponentType.Diagnosis:
                        cd = new CodeElement("AU-DIAGNOSIS", "1.2.276.0.76.3.1.135.8.5.99");
                        break;

                    case ComponentType.Insurance:
                        cd = new CodeElement("48768-6", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.TemporaryDisablement:
                        cd = new CodeElement("TEMPDISABLE", "1.2.276.0.76.3.1.135.8.5.99");
                        break;

                    case ComponentType.Treatment:
                        cd = new CodeElement("18776-5", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABAnamnese:
                        cd = new CodeElement("10164-2", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABAnrede:
                        cd = new CodeElement("X-SALUT", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABBefunde:
                        cd = new CodeElement("11493-4", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABBeilagenAnhang:
                        // One of two types whose code also carries DisplayName, read from the
                        // property below; for this type it resolves to "Beilagen".
                        cd = new CodeElement("X-OBSMED", "2.16.840.1.113883.6.1", DisplayName);
                        break;

                    case ComponentType.eABBekannteAllergien:
                        cd = new CodeElement("48765-2", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABBemerkungen:
                        cd = new CodeElement("X-FINREM", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABDiagnosen:
                        cd = new CodeElement("11535-2", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABEpikrise:
                        cd = new CodeElement("8648-8", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABErkrankungen:
                        cd = new CodeElement("11348-0", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABFamilienAnamnese:
                        cd = new CodeElement("10157-6", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABGesundheitsprobleme:
                        cd = new CodeElement("11450-4", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABGrund:
                        cd = new CodeElement("42349-1", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABHeilHilfsMittel:
                        cd = new CodeElement("81635-5", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABImpfungen:
                        cd = new CodeElement("11369-6", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABLaborwerte:
                        // Passes DisplayName, which for this type resolves to its English
                        // narrative label; eABBeilagenAnhang is the only other type with a
                        // non-empty display name.
                        cd = new CodeElement("30954-2", "2.16.840.1.113883.6.1", DisplayName);
                        break;

                    case ComponentType.eABMassnahmen:
                        cd = new CodeElement("18776-5", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABMedikation:
                        cd = new CodeElement("10183-2", "2.16.840.1.113883.6.1");
                        break;

                    case ComponentType.eABTherapie:
                        cd = new CodeElement("29554-3", "2.16.840.1.113883.6.1");
                        break;
                }

                return cd;
            }
        }
        /// <summary>
        /// Empty for every type except eABBeilagenAnhang and eABLaborwerte, and only those two
        /// cases in Code pass it on.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string displayName = string.Empty;
                switch (ComponentType)
                {
                    case ComponentType.Accident:
                        displayName = string.Empty;
                        break;

                    case ComponentType.Diagnosis:
                        displayName = string.Empty;
                        break;

                    case ComponentType.Insurance:
                        displayName = string.Empty;
                        break;

                    case ComponentType.TemporaryDisablement:
                        displayName = string.Empty;
                        break;

                    case ComponentType.Treatment:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABAnamnese:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABAnrede:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABBefunde:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABBeilagenAnhang:
                        displayName = "Beilagen";
                        break;

                    case ComponentType.eABBekannteAllergien:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABBemerkungen:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABDiagnosen:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABEpikrise:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABErkrankungen:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABFamilienAnamnese:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABGesundheitsprobleme:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABGrund:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABHeilHilfsMittel:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABImpfungen:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABLaborwerte:
                        displayName = "Relevant diagnostic tests/laboratory data Narrative";
                        break;

                    case ComponentType.eABMassnahmen:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABMedikation:
                        displayName = string.Empty;
                        break;

                    case ComponentType.eABTherapie:
                        displayName = string.Empty;
                        break;
                }

                return displayName;
            }
        }
        /// <summary>
        /// Section narrative. GetXmlFragment writes it raw, so markup inside it becomes child nodes
        /// of text. CreateXmlFragment assigns it as InnerText, so the same markup comes out escaped
        /// as character data.
        /// </summary>
        public string Text { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Builds component/section in a memory stream and returns it as a string. The pieces
        /// produced by TemplateId, Code and the entries are inserted with WriteRaw, so their
        /// strings are copied into the output unescaped. Code is dereferenced without a null test,
        /// so ComponentType must have a case in Code; otherwise this call throws
        /// NullReferenceException.
        /// </summary>
        public string GetXmlFragment()
        {
            // prepare output buffer 
            using (MemoryStream mStream = new MemoryStream())
            {
                // WriteStartDocument is never called, so no XML declaration is written and the
                // result can be embedded in a larger document.
                XmlTextWriter writer = new XmlTextWriter(mStream, System.Text.UTF8Encoding.UTF8);

                writer.WriteStartElement("component");

                // contextConductionInd sits under the same test, so it is never written without
                // typeCode.
                if (!string.IsNullOrEmpty(TypeCodeAttrib))
                {
                    writer.WriteAttributeString("typeCode", TypeCodeAttrib);
                    writer.WriteAttributeString("contextConductionInd", ContextConductionIndAttrib.ToString().ToLower());
                }

                // Example: for ComponentType.eABLaborwerte the section gets template OID
                // 1.2.276.0.76.10.3100, code 30954-2 carrying the display name, and the title
                // Befunde/Ergebnisse. For eABAnrede the title step below is skipped because its
                // title is empty.
                writer.WriteStartElement("section");

                string tplIdFragment = TemplateId.GetXmlFragment();
                if (!string.IsNullOrEmpty(tplIdFragment))
                    writer.WriteRaw(tplIdFragment);

                string codeFragment = Code.GetXmlFragment();
                if (!string.IsNullOrEmpty(codeFragment))
                    writer.WriteRaw(codeFragment);

                // WriteElementString escapes the title, so characters such as & in a heading are
                // written as entities.
                if (!string.IsNullOrEmpty(Title))
                    writer.WriteElementString("title", Title);
                
                if (!string.IsNullOrEmpty(Text))
                {
                    writer.WriteStartElement("text");
                    // The writer does not check raw content, so Text must already be well-formed
                    // XML or plain text without unescaped < or &.
                    writer.WriteRaw(Text);
                    writer.WriteEndElement();
                }

                if (Entries != null && Entries.Count > 0)
                {
                    foreach (CdaEntryBase entry in Entries)
                    {
                        string entryFragment = entry.GetXmlFragment();
                        if (!string.IsNullOrEmpty(entryFragment))
                            writer.WriteRaw(entryFragment);
                    }
                }

                // The closing order mirrors the opening order: section was opened inside
                // component, so it is closed first.
                writer.WriteEndElement();   // section
                writer.WriteEndElement();   // component

                // end of XML fragment
                writer.Flush();

                // put the output buffer into a String and return it            
                mStream.Seek(0, SeekOrigin.Begin);

                // Flush moved the writer's buffered output into mStream, and the seek rewound it.
                // Without these two steps the reader would start at the end and return an empty or
                // truncated string. The reader decodes as UTF-8, matching the writer.
                StreamReader oReader = new StreamReader(mStream);
                return oReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Builds the same component/section tree as GetXmlFragment, but as nodes created by doc
        /// and wrapped in an XmlDocumentFragment, so the caller can append the result anywhere in
        /// that document. Unlike GetXmlFragment, a null Code is skipped here instead of being
        /// dereferenced, and Text is escaped instead of written raw.
        /// </summary>
        public System.Xml.XmlNode CreateXmlFragment(System.Xml.XmlDocument doc)
        {
            System.Xml.XmlDocumentFragment docFragment;
            docFragment = doc.CreateDocumentFragment();
            System.Xml.XmlElement xmlEl = null;
            System.Xml.XmlNode xmlFragment = null;

            System.Xml.XmlElement nodeComp = doc.CreateElement("component");
            // These attribute values follow TypeCodeAttrib and ContextConductionIndAttrib, as in
            // GetXmlFragment.
            if (!string.IsNullOrEmpty(TypeCodeAttrib))
            {
                nodeComp.SetAttribute("typeCode", TypeCodeAttrib);
                nodeComp.SetAttribute("contextConductionInd", ContextConductionIndAttrib.ToString().ToLower());
            }
            // The fragment holds exactly one child, this component. Appending the returned
            // fragment elsewhere moves that child into the target and leaves the fragment empty.
            docFragment.AppendChild(nodeComp);

            System.Xml.XmlElement nodeSection = doc.CreateElement("section");
            nodeComp.AppendChild(nodeSection);

            // TemplateId builds a new object on every read, so this check always succeeds and the
            // property is evaluated twice.
            if (TemplateId != null)
            {
                xmlFragment = TemplateId.CreateXmlFragment(doc);
                if (xmlFragment != null)
                    nodeSection.AppendChild(xmlFragment);
            }

            // Code is also evaluated twice; for a type with no case it is null, and the code
            // element is simply left out of the section.
            if (Code != null)
            {
                xmlFragment = Code.CreateXmlFragment(doc);
                if (xmlFragment != null)
                    nodeSection.AppendChild(xmlFragment);
            }

            if (!string.IsNullOrEmpty(Title))
            {
                xmlEl = doc.CreateElement("title");
                if (xmlEl != null)
                {
                    xmlEl.InnerText = Title;
                    nodeSection.AppendChild(xmlEl);
                }
            }

            if (!string.IsNullOrEmpty(Text))
            {
                xmlEl = doc.CreateElement("text");
                if (xmlEl != null)
                {
                    xmlEl.InnerText = Text;
                    nodeSection.AppendChild(xmlEl);
                }
            }

            // Each entry builds its node against the same doc, so the node can be appended without
            // importing it; a null node is skipped.
            if (Entries != null && Entries.Count > 0)
            {
                foreach (CdaEntryBase entry in Entries)
                {
                    xmlFragment = entry.CreateXmlFragment(doc);
                    if (xmlFragment != null)
                        nodeSection.AppendChild(xmlFragment);
                }
            }
            // Returned as XmlNode, though the object is the XmlDocumentFragment created above.
            return (docFragment);
        }
        #endregion
    }
}
