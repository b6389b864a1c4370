/*
 * Builds a CDA section that shows one attached norm-curve image and appends it to a given body
 * element. InsertSectionGraph is the entry point. CreateGraphSection assembles the component and
 * section tree: a coded header, a title, a narrative table with a renderMultiMedia placeholder,
 * and an observationMedia entry. GetDocumentID supplies the entry id. All nodes come from the
 * passed XmlDocument, so the body must belong to that same document.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    static class MediaWriter
    {
        internal static void InsertSectionGraph(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // The code, code system, display and title are fixed here, so every call yields the
            // same section except for the entry id.
            XmlElement lComponent = CreateGraphSection(pMutterpass, "GRAPHS", "2.16.840.1.113883.3.37.1.9.13.1.1", "DocumentSection", "Angehangene Grafiken", "Angehangene Grafiken", pCDA);

            pBody.AppendChild(lComponent);
        }

        private static XmlElement CreateGraphSection(MutterpassDocument pMutterpass, string pCode, string pCodeSystem, string pCodeSystemName, string pDisplay, string pTitle, XmlDocument pCDA)
        {
            XmlElement lComponent = pCDA.CreateElement("component");
            XmlElement lSection = pCDA.CreateElement("section");

            // Element: Code
            XmlElement lCodeNode = pCDA.CreateElement("code");
            XmlElement lCodeTranslationNode = pCDA.CreateElement("translation");

            // The code element itself carries nullFlavor OTH; the actual section code is placed on
            // a translation child.
            XmlAttribute lCodeNullFlavor = pCDA.CreateAttribute("nullFlavor");
            lCodeNullFlavor.Value = "OTH";
            lCodeNode.Attributes.Append(lCodeNullFlavor);

            // Attribute vom Translation-Element bestücken
            XmlAttribute lCodeAttribute = pCDA.CreateAttribute("code");
            XmlAttribute lCodeSystemAttribute = pCDA.CreateAttribute("codeSystem");
            XmlAttribute lCodeSystemNameAttribute = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute lCodeDisplayNameAttribute = pCDA.CreateAttribute("displayName");

            lCodeAttribute.Value = pCode;
            lCodeSystemAttribute.Value = pCodeSystem;
            lCodeSystemNameAttribute.Value = pCodeSystemName;
            lCodeDisplayNameAttribute.Value = pDisplay;

            lCodeTranslationNode.Attributes.Append(lCodeAttribute);
            lCodeTranslationNode.Attributes.Append(lCodeSystemAttribute);
            lCodeTranslationNode.Attributes.Append(lCodeSystemNameAttribute);

            // The displayName attribute is always created but only attached when pDisplay has
            // text. For example, passing "" leaves the translation with just code, codeSystem and
            // codeSystemName.
            if (pDisplay != null && !string.Empty.Equals(pDisplay))
                lCodeTranslationNode.Attributes.Append(lCodeDisplayNameAttribute);
            //zum Code-Element das Translation-Element hinzufügen
            lCodeNode.AppendChild(lCodeTranslationNode);

            XmlElement lTitleNode = pCDA.CreateElement("title");
            // Children are appended in the order code, title, text, entry, and that order
            // determines their position in the output section.
            lSection.AppendChild(lCodeNode);

            XmlText lTitleTextNode = pCDA.CreateTextNode(pTitle);
            lTitleNode.AppendChild(lTitleTextNode);
            lSection.AppendChild(lTitleNode);

            XmlElement lTextNode = pCDA.CreateElement("text");

            XmlElement lRenderMultiMediaNode = pCDA.CreateElement("renderMultiMedia");
            XmlAttribute lRendermultimediaAttribute = pCDA.CreateAttribute("referencedObject");
            // "Norm1" must stay identical to the ID set on observationMedia below, because the
            // narrative locates the image through this referencedObject link.
            lRendermultimediaAttribute.Value = "Norm1";
            lRenderMultiMediaNode.Attributes.Append(lRendermultimediaAttribute);

            // The helper-built table gets the caption "Normkurven" and a single row. That row
            // holds a header cell and a data cell wrapping the renderMultiMedia placeholder.
            XmlElement lTableNode = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBodyNode = CDAWriterHelper.CreateTableBody(pCDA);

            XmlElement lTableCaptionNode = CDAWriterHelper.CreateCaption("Normkurven", pCDA);
            lTableNode.AppendChild(lTableCaptionNode);

            XmlElement lTableRowNode = CDAWriterHelper.CreateTableRow(pCDA);
            lTableRowNode.AppendChild(CDAWriterHelper.CreateTableHeader("Normkurven", pCDA));

            XmlElement lTableCellNode = pCDA.CreateElement("td");
            lTableCellNode.AppendChild(lRenderMultiMediaNode);
            lTableRowNode.AppendChild(lTableCellNode);
            lTableBodyNode.AppendChild(lTableRowNode);
            lTableNode.AppendChild(lTableBodyNode);
            lTextNode.AppendChild(lTableNode);

            // Element entry
            XmlElement lEntry = pCDA.CreateElement("entry");

            XmlElement lObservationMedia = pCDA.CreateElement("observationMedia");
            XmlAttribute lClassCodeAttribute = pCDA.CreateAttribute("classCode");
            XmlAttribute lMoodCodeAttribute = pCDA.CreateAttribute("moodCode");
            XmlAttribute lIDAttribute = pCDA.CreateAttribute("ID");

            lClassCodeAttribute.Value = "OBS";
            lMoodCodeAttribute.Value = "EVN";
            lIDAttribute.Value = "Norm1";

            lObservationMedia.Attributes.Append(lClassCodeAttribute);
            lObservationMedia.Attributes.Append(lMoodCodeAttribute);
            lObservationMedia.Attributes.Append(lIDAttribute);

            // The id node is derived from the current user's organisation and the document's
            // identifiers via GetDocumentID.
            lObservationMedia.AppendChild(CDAWriterHelper.CreateIdNode(GetDocumentID(pMutterpass), pCDA));

            // Element value
            XmlElement lValue = pCDA.CreateElement("value");
            XmlAttribute lTypeAttribute = pCDA.CreateAttribute("xsi:type");
            XmlAttribute lMediaTypeAttribute = pCDA.CreateAttribute("mediaType");

            // ED with mediaType image/jpeg describes the media, but the image bytes are not
            // embedded; only a file-name reference is added below.
            lTypeAttribute.Value = "ED";
            lMediaTypeAttribute.Value = "image/jpeg";
            lValue.Attributes.Append(lTypeAttribute);
            lValue.Attributes.Append(lMediaTypeAttribute);

            // Element Reference
            XmlElement lReference = pCDA.CreateElement("reference");
            XmlAttribute lValueReference = pCDA.CreateAttribute("value");
            // The file name is fixed, so the image must be shipped alongside the document under
            // exactly this name for the reference to resolve.
            lValueReference.Value = "Normkurven.jpg";
            lReference.Attributes.Append(lValueReference);

            lValue.AppendChild(lReference);
            lObservationMedia.AppendChild(lValue);
            lEntry.AppendChild(lObservationMedia);

            // Text and entry are attached only after both subtrees are complete, and text comes
            // before entry in the section.
            lSection.AppendChild(lTextNode);
            lSection.AppendChild(lEntry);
            lComponent.AppendChild(lSection);

            return lComponent;
        }

        private static string GetDocumentID(MutterpassDocument pMutterpass)
        {
            // The id is the organisation root OID, ".1.", the external patient id and the external
            // document id, joined with dots. For example, root "R", patient "P" and document "D"
            // give "R.1.P.D". A current user with an organisation must be available when this
            // runs.
            return Security.World.Instance.CurrentUser.Organisation.RootOID + ".1." + pMutterpass.ExtPatientId + "." + pMutterpass.ExtDocId;
        }
    }
}
