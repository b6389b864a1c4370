/*
 * Builds a small XML document of Mutterpass values for local storage and assigns it to the passed
 * document's LocalData. WriteLocalXmlFile adds the children under the root in a fixed order:
 * documentation date, CDA version, the three screening sizes, interim ultrasound records, two
 * pregnancy flags, and HIV records. Single values become child elements with a "value" attribute.
 * Each list entry becomes its own element whose name is built from its code and a cleaned key, and
 * whose fields are stored as attributes. Dates are formatted with CDAConstants.FIXED_CULTURE.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
#endregion

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// Serializes the Mutterpass to Xml for local storage
    /// </summary>
    public class LocalWriter
    {
        /// <summary>
        /// Name of the document element. Every written node hangs below it.
        /// </summary>
        private const string XML_ROOT = "Mutterpass";

        /// <summary>
        /// Requires the screening and epikrise instances and both lists to be non-null, since each
        /// is dereferenced or enumerated without checks.
        /// </summary>
        public void WriteLocalXmlFile(MutterpassDocument pMutterpass)
        {
            XmlDocument lLocalXml = new XmlDocument();
            XmlElement lLocalXml_Root = lLocalXml.CreateElement(XML_ROOT);
            lLocalXml.AppendChild(lLocalXml_Root);

            //DocumentationDate
            XmlElement lDocumentationDate = lLocalXml.CreateElement("DocumentationDate");
            XmlAttribute lDocumentationDateValue = lLocalXml.CreateAttribute("value");
            // DateTime.MinValue marks an unset date, and the current time is written in its place.
            // Both cases use the "G" general format in the fixed culture.
            lDocumentationDateValue.Value = pMutterpass.DocumentationDate.Equals(DateTime.MinValue) ?
                DateTime.Now.ToString("G", CDAConstants.FIXED_CULTURE) :
                    pMutterpass.DocumentationDate.ToString("G", CDAConstants.FIXED_CULTURE);
            lDocumentationDate.Attributes.Append(lDocumentationDateValue);
            lLocalXml.DocumentElement.AppendChild(lDocumentationDate);


            // CDA Version
            WriteValueOfSingleObject("CDAVersion", pMutterpass.CDAVersion, lLocalXml_Root);

            // The three screening writers each add one element that holds only that screening's
            // size in cm.
            WriteScreening1(pMutterpass.UltraschallS1Instance, lLocalXml_Root);
            WriteScreening2(pMutterpass.UltraschallS2Instance, lLocalXml_Root);
            WriteScreening3(pMutterpass.UltraschallS3Instance, lLocalXml_Root);
            // The list writers take the XmlDocument rather than the root element and append to
            // DocumentElement, which is the same root node.
            WriteUltraschallZwischenuntersuchung(pMutterpass.UltraschallZwischenuntersuchungList, lLocalXml);
            WriteSchwangerschaft(pMutterpass.EpikriseSchwangerschaftInstance, lLocalXml_Root);
            WriteLocalHIVComplete(pMutterpass.SerologieHivList, lLocalXml);

            // The finished document replaces any earlier LocalData. Nothing is written to disk
            // here.
            pMutterpass.LocalData = lLocalXml;
        }

        private void WriteUltraschallZwischenuntersuchung(List<UltraschallZwischenuntersuchung> pList, XmlDocument pLocalXml)
        {
            foreach (UltraschallZwischenuntersuchung lNew in pList)
            {
                // The element name is Code + "-TechKey_" + the cleaned date/week key. For example,
                // Code "US" and key text "12:30 abc!" give "US-TechKey_1230abc". CreateElement
                // throws XmlException if the result is not a valid XML name, for example when Code
                // is empty or starts with a digit.
                XmlElement lRecord =
                    pLocalXml.CreateElement(GetRecordByKey(lNew.Code, CleanUpXmlString(
                                                                          GetUltraschallZwischenuntersuchungKey(lNew))));
                pLocalXml.DocumentElement.AppendChild(lRecord);

                WriteValueOfListedObject("ZwischenuntersuchungInCm", lNew.ZwischenuntersuchungInCm, lRecord);
            }
        }

        private string GetUltraschallZwischenuntersuchungKey(UltraschallZwischenuntersuchung pExam)
        {
            // A null exam yields an empty key. Otherwise the Date's default ToString() text is
            // joined with the week value before cleaning.
            return pExam == null ? String.Empty : pExam.Date.ToString() + pExam.ZwischenuntersuchungSsw;
        }

        private void WriteLocalHIVComplete(List<SerologieHIV> list, XmlDocument pLocalXml)
        {
            foreach (SerologieHIV lNew in list)
            {
                // Two tests with the same code and protocol number produce same-named sibling
                // elements. A null protocol number gives a name ending in "-PrtclNr_".
                XmlElement lBlutElement =
                    pLocalXml.CreateElement(GetRecordByTestID(lNew.Code, lNew.HivProtokollNr));
                pLocalXml.DocumentElement.AppendChild(lBlutElement);
                WriteValueOfListedObject("HivProtokollNr", lNew.HivProtokollNr, lBlutElement);
                // HivStatus is left off entirely when it is null. Every other attribute is always
                // written, and a null value becomes an empty string.
                if (lNew.HivStatus != null)
                {
                    WriteValueOfListedObject("HivStatus", lNew.HivStatus, lBlutElement);   
                }
                // The attribute names differ from the property names: HivSuchtest is stored as
                // "HivHiv2Eia" and HivBestimmungstest as "HivHiv2Immunoblot".
                WriteValueOfListedObject("HivHiv2Eia", lNew.HivSuchtest, lBlutElement);
                WriteValueOfListedObject("HivHiv2Immunoblot", lNew.HivBestimmungstest, lBlutElement);

                WriteValueOfListedObject("Date", lNew.Date, lBlutElement);
                WriteValueOfListedObject("AuthorID_Root", lNew.AuthorID_Root, lBlutElement);
                WriteValueOfListedObject("AuthorID_Ext", lNew.AuthorID_Ext, lBlutElement);
                WriteValueOfListedObject("AuthorTitle", lNew.AuthorTitle, lBlutElement);
                WriteValueOfListedObject("AuthorFirstName", lNew.AuthorFirstName, lBlutElement);
                WriteValueOfListedObject("AuthorLastName", lNew.AuthorLastName, lBlutElement);
                WriteValueOfListedObject("AuthorPhone", lNew.AuthorPhone, lBlutElement);
                WriteValueOfListedObject("OrgID_Root", lNew.OrgID_Root, lBlutElement);
                WriteValueOfListedObject("OrgID_Ext", lNew.OrgID_Ext, lBlutElement);
                WriteValueOfListedObject("OrgName", lNew.OrgName, lBlutElement);
                WriteValueOfListedObject("OrgAddress", lNew.OrgAddress, lBlutElement);
                WriteValueOfListedObject("OrgPostalCode", lNew.OrgPostalCode, lBlutElement);
                WriteValueOfListedObject("OrgCity", lNew.OrgCity, lBlutElement);
                WriteValueOfListedObject("OrgPhone", lNew.OrgPhone, lBlutElement);
            }
        }

        private void WriteSchwangerschaft(EpikriseSchwangerschaft pSchwangerschaft, XmlElement pLocalXml)
        {
            WriteValueOfSingleObject("SchwangerschaftAlleinstehend", pSchwangerschaft.SchwangerschaftAlleinstehend, pLocalXml);
            WriteValueOfSingleObject("SchwangerschaftAndereNationalitaet", pSchwangerschaft.SchwangerschaftAndereNationalitaet, pLocalXml);
        }

        private void WriteScreening3(UltraschallScreening3 pUltraschallS3, XmlElement pLocalXml)
        {
            WriteValueOfSingleObject("Screening3InCm", pUltraschallS3.Screening3InCm, pLocalXml);

        }

        private void WriteScreening2(UltraschallScreening2 pUltraschallS2, XmlElement pLocalXml)
        {
            WriteValueOfSingleObject("Screening2InCm", pUltraschallS2.Screening2InCm, pLocalXml);
        }

        private void WriteScreening1(UltraschallScreening1 pUltraschallS1, XmlElement pLocalXml)
        {
            WriteValueOfSingleObject("Screening1InCm", pUltraschallS1.Screening1InCm, pLocalXml);
        }

        /// <summary>
        /// Stores a field as an attribute of a record element. A null value is written as an empty
        /// string, so the attribute always exists.
        /// </summary>
        private void WriteValueOfListedObject(string pElementName, object pValueToInsert, XmlNode pNodeForValue)
        {
            XmlAttribute lValueNode = pNodeForValue.OwnerDocument.CreateAttribute(pElementName);
            lValueNode.Value = pValueToInsert == null ? string.Empty : pValueToInsert.ToString();
            pNodeForValue.Attributes.Append(lValueNode);
        }

        /// <summary>
        /// Chosen at compile time for DateTime? arguments. A null date gives an empty attribute,
        /// and a set date is formatted in the fixed culture.
        /// </summary>
        private void WriteValueOfListedObject(string pElementName, DateTime? pValueToInsert, XmlNode pNodeForValue)
        {
            XmlAttribute lValueNode = pNodeForValue.OwnerDocument.CreateAttribute(pElementName);
            lValueNode.Value = pValueToInsert.HasValue ? pValueToInsert.Value.ToString(CDAConstants.FIXED_CULTURE) : string.Empty;
            pNodeForValue.Attributes.Append(lValueNode);
        }

        /// <summary>
        /// Stores a value as a child element with a "value" attribute. A null value still creates
        /// the element, with an empty value.
        /// </summary>
        private void WriteValueOfSingleObject(string pElementName, object pValueToInsert, XmlNode pNodeForValue)
        {
            XmlElement lValueNode = pNodeForValue.OwnerDocument.CreateElement(pElementName);
            XmlAttribute lValue = pNodeForValue.OwnerDocument.CreateAttribute("value");
            lValue.Value = pValueToInsert == null ? string.Empty : pValueToInsert.ToString();
            lValueNode.Attributes.Append(lValue);
            pNodeForValue.AppendChild(lValueNode);
        }

        /// <summary>
        /// Unlike the object overload, this writes no element at all when the date is null.
        /// </summary>
        private void WriteValueOfSingleObject(string pElementName, DateTime? pValueToInsert, XmlNode pNodeForValue)
        {
            if (pValueToInsert.HasValue)
            {
                XmlElement lValueNode = pNodeForValue.OwnerDocument.CreateElement(pElementName);
                XmlAttribute lValue = pNodeForValue.OwnerDocument.CreateAttribute("value");
                lValue.Value = pValueToInsert.Value.ToString(CDAConstants.FIXED_CULTURE);
                lValueNode.Attributes.Append(lValue);
                pNodeForValue.AppendChild(lValueNode);
            }
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, '-' and '_'. For example, "A 12/b" becomes "A12b", and
        /// both null and an all-dropped input become an empty string.
        /// </summary>
        private string CleanUpXmlString(string pText)
        {
            string lRetVal = string.Empty;
            if (pText != null)
            {
                for (int i = 0; i < pText.Length; i++)
                {
                    if (pText[i] >= 'a' && pText[i] <= 'z' || pText[i] >= 'A' && pText[i] <= 'Z' ||
                        pText[i] >= '0' && pText[i] <= '9' ||
                        pText[i] == '-' || pText[i] == '_')
                        lRetVal += pText[i];
                }
                return lRetVal;
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the HIV record element name as Code + "-PrtclNr_" + the cleaned protocol number.
        /// </summary>
        private string GetRecordByTestID(string pLocalCode, string pProtokollNr)
        {
            string lRetVal = pLocalCode + "-PrtclNr_";
            lRetVal += CleanUpXmlString(pProtokollNr);
            return lRetVal;
        }

        /// <summary>
        /// pTechKey is used as given, so callers clean it beforehand, as
        /// WriteUltraschallZwischenuntersuchung does.
        /// </summary>
        private string GetRecordByKey(string pLocalCode, string pTechKey)
        {
            return pLocalCode + "-TechKey_" + pTechKey;
        }

    }
}
