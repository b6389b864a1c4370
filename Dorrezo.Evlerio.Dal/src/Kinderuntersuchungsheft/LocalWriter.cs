/*
 * Turns a KinderuntersuchungsheftBO into a flat XmlDocument held in memory: one root element whose
 * children each carry their payload in a single "value" attribute. WriteDataToLocalXML creates the
 * document and root and appends DocumentationDate. It then runs one writer per examination in a
 * fixed order, and each writer appends its elements straight under the root, so output order
 * follows that call sequence. Every writer goes through WriteElementValueSingleBO, which renders
 * any value as text or as an empty string. The ...VerdachtsdiagnoseText entries use a counting
 * overload that skips blank entries and renumbers the rest, and WriteEmptyLocalXML yields only the
 * bare root.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System;
using System.Xml;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Has no instance state besides the two constants, so one instance can build any number of
    /// documents, each call returning a fresh XmlDocument.
    /// </summary>
    public class LocalWriter
    {
        /// <summary>
        /// Name of the one attribute on every element written here, including DocumentationDate;
        /// renaming it changes the attribute name throughout the produced documents.
        /// </summary>
        private const string VALUE = "value";

        /// <summary>
        /// Root element name shared by both public methods, so the empty document and the filled
        /// one have the same root.
        /// </summary>
        private const string XML_ROOT = "Kinderuntersuchungsheft";
        
        /// <summary>
        /// pKinderuntersuchungsheft and each ...Instanz object it exposes must be non-null, since
        /// their members are read without a prior check; a null one raises NullReferenceException
        /// partway through, and the partly built document is not returned.
        /// </summary>
        public XmlDocument WriteDataToLocalXML(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            // A new document on every call; nothing is cached or reused between calls.
            var localXml = new XmlDocument();

            var documentElement = localXml.CreateElement(XML_ROOT);
            // Appending the root makes it the document's DocumentElement, which the date step
            // below reads back instead of using the local variable.
            localXml.AppendChild(documentElement);

            // DocumentationDate is always the first child of the root and is written even when no
            // date is set.
            var documentationDate = localXml.CreateElement("DocumentationDate");

            var documentationDateAttribute = localXml.CreateAttribute(VALUE);
            // A null Date yields an element with an empty value rather than leaving the element
            // out.
            if (pKinderuntersuchungsheft.Date.HasValue)
            {
                // ToShortDateString follows the current culture's short date pattern, so the same
                // date is written as different text when the code runs under different cultures,
                // and only the date part is kept.
                documentationDateAttribute.Value = pKinderuntersuchungsheft.Date.Value.ToShortDateString();
            }
            else
            {
                documentationDateAttribute.Value = string.Empty;
            }

            documentationDate.Attributes.Append(documentationDateAttribute);
            // DocumentElement is the same node as documentElement here, so this appends under the
            // root like the writers below.
            localXml.DocumentElement.AppendChild(documentationDate);

            // The order of these calls fixes the order of sibling elements in the output, because
            // every writer appends directly under the root and no per-examination sub-element is
            // created.
            WriteStateForU2(pKinderuntersuchungsheft, documentElement);
            WriteStateForU3(pKinderuntersuchungsheft, documentElement);
            WriteStateForU4(pKinderuntersuchungsheft, documentElement);
            WriteStateForU5(pKinderuntersuchungsheft, documentElement);
            WriteStateForU6(pKinderuntersuchungsheft, documentElement);
            WriteStateForU7(pKinderuntersuchungsheft, documentElement);
            WriteStateForU8(pKinderuntersuchungsheft, documentElement);
            WriteStateForU9(pKinderuntersuchungsheft, documentElement);
            // U10J1 writes its elements without any date check, unlike the U2 to U9 writers above.
            WriteDataForU10J1(pKinderuntersuchungsheft, documentElement);
            // The U3 hip sonography elements come last, after U10J1, even though their names start
            // with U3.
            WriteDataForU3Hueftsonographie(pKinderuntersuchungsheft, documentElement);

            // The document is only built and returned here; nothing in this class saves or
            // serialises it.
            return localXml;
        }

        /// <summary>
        /// Returns a document holding only the root, with no DocumentationDate child; this differs
        /// from WriteDataToLocalXML given a BO with a null Date, which still writes that element
        /// with an empty value.
        /// </summary>
        public XmlDocument WriteEmptyLocalXML()
        {
            var localXml = new XmlDocument();

            var documentElement = localXml.CreateElement(XML_ROOT);
            localXml.AppendChild(documentElement);

            return localXml;
        }

        /// <summary>
        /// Appends one child element named pElementName as the last child of pDocumentNode, with
        /// its value attribute set to pValue.ToString(), or to an empty string when pValue is null,
        /// so null and an empty string give identical output. Because pValue is object, value types
        /// are boxed and rendered by their own ToString.
        /// </summary>
        private void WriteElementValueSingleBO(string pElementName, object pValue, XmlNode pDocumentNode)
        {
            // Nodes are created through pDocumentNode.OwnerDocument because AppendChild throws
            // when the child belongs to another document; it also means pDocumentNode must be a
            // node inside a document, not an XmlDocument itself, whose OwnerDocument is null.
            var element = pDocumentNode.OwnerDocument.CreateElement(pElementName);
            var propertyValue = pDocumentNode.OwnerDocument.CreateAttribute(VALUE);
            propertyValue.Value = pValue != null ? pValue.ToString() : string.Empty;
            element.Attributes.Append(propertyValue);
            // Each call adds a new sibling after the previous ones, so repeated calls yield
            // elements in call order and the same name can appear more than once if written twice.
            pDocumentNode.AppendChild(element);
        }

        /// <summary>
        /// Writes the U2 status triple and the five U2Body flags unconditionally, then the four
        /// diagnosis texts only when the U2 instance carries a real date.
        /// </summary>
        private void WriteStateForU2(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U2BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U2BOInstanz.U2BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U2BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U2BOInstanz.U2BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U2BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U2BOInstanz.U2BOUntersuchungsstatusOffen, pLocalXml);

            WriteElementValueSingleBO("U2BodyAtemfrequenzstoerung30Min", pKinderuntersuchungsheft.U2BOInstanz.U2BodyAtemfrequenzstoerung30Min, pLocalXml);
            WriteElementValueSingleBO("U2BodyAtemfrequenzstoerung50Min", pKinderuntersuchungsheft.U2BOInstanz.U2BodyAtemfrequenzstoerung50Min, pLocalXml);
            WriteElementValueSingleBO("U2BodyHerzaktionBeschleunigt", pKinderuntersuchungsheft.U2BOInstanz.U2BodyHerzaktionBeschleunigt, pLocalXml);
            WriteElementValueSingleBO("U2BodyHerzaktionVerlangsamt", pKinderuntersuchungsheft.U2BOInstanz.U2BodyHerzaktionVerlangsamt, pLocalXml);
            WriteElementValueSingleBO("U2BodyHerzaktionUnregelmaessig", pKinderuntersuchungsheft.U2BOInstanz.U2BodyHerzaktionUnregelmaessig, pLocalXml);

            // The diagnosis texts are written only when Date has a value and that value is not
            // DateTime.MinValue; a null Date or MinValue drops all four texts, while the status
            // and body elements above are written either way.
            if (pKinderuntersuchungsheft.U2BOInstanz != null && (pKinderuntersuchungsheft.U2BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U2BOInstanz.Date.Value) == false))
            {
                // Running counter passed by reference to all four calls; afterwards it equals the
                // number of texts actually written, from 0 to 4.
                var propertyIndex = 0;

                // Numbering is compacted: if Text1 is empty, Text2 is "A", Text3 is null and Text4
                // is "B", the output holds U2BodyAbzuklaerendeVerdachtsdiagnoseText1 = "A" and
                // ...Text2 = "B", and no Text3 or Text4 element exists.
                WriteElementValueSingleBO("U2BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U2BOInstanz.U2BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U2BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U2BOInstanz.U2BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U2BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U2BOInstanz.U2BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U2BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U2BOInstanz.U2BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Writes pPropertyValue only when it is neither null nor empty, naming the element with
        /// the next running number rather than its own suffix; a string of spaces counts as
        /// non-empty and is written as is. Calls that pass a string together with a ref int resolve
        /// to this overload.
        /// </summary>
        private void WriteElementValueSingleBO(string pPropertyName, string pPropertyValue, XmlElement pLocalXml, ref int pPropertyIndex)
        {
            if (pPropertyValue != null && pPropertyValue.Equals(string.Empty) == false)
            {
                // Incrementing before writing makes the first written text number 1 instead of 0.
                pPropertyIndex += 1;
                // Exactly one trailing character is cut off, so the scheme assumes the name ends
                // in a single digit; a name ending in Text10 would keep its "1" and get the
                // counter appended. An empty name makes Substring throw. The three-argument call
                // resolves to the object overload, the only one with three parameters.
                WriteElementValueSingleBO(pPropertyName.Substring(0, pPropertyName.Length - 1) + pPropertyIndex, pPropertyValue, pLocalXml);
            }
        }

        /// <summary>
        /// Same shape as the U2 writer, reading U3BOInstanz, but without the two
        /// Atemfrequenzstoerung flags.
        /// </summary>
        private void WriteStateForU3(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U3BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U3BOInstanz.U3BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U3BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U3BOInstanz.U3BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U3BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U3BOInstanz.U3BOUntersuchungsstatusOffen, pLocalXml);
            WriteElementValueSingleBO("U3BodyHerzaktionBeschleunigt", pKinderuntersuchungsheft.U3BOInstanz.U3BodyHerzaktionBeschleunigt, pLocalXml);
            WriteElementValueSingleBO("U3BodyHerzaktionVerlangsamt", pKinderuntersuchungsheft.U3BOInstanz.U3BodyHerzaktionVerlangsamt, pLocalXml);
            WriteElementValueSingleBO("U3BodyHerzaktionUnregelmaessig", pKinderuntersuchungsheft.U3BOInstanz.U3BodyHerzaktionUnregelmaessig, pLocalXml);

            // Same gate as for U2, checked against U3BOInstanz's own Date, so each examination's
            // texts depend only on that examination's date.
            if (pKinderuntersuchungsheft.U3BOInstanz != null && (pKinderuntersuchungsheft.U3BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U3BOInstanz.Date.Value) == false))
            {
                // A fresh counter per examination, so U3 texts are numbered from 1 independently
                // of how many U2 texts were written.
                var propertyIndex = 0;

                WriteElementValueSingleBO("U3BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U3BOInstanz.U3BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U3BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U3BOInstanz.U3BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U3BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U3BOInstanz.U3BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U3BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U3BOInstanz.U3BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Identical pattern to the U3 writer for U4BOInstanz; only the prefix of element and
        /// property names changes.
        /// </summary>
        private void WriteStateForU4(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U4BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U4BOInstanz.U4BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U4BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U4BOInstanz.U4BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U4BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U4BOInstanz.U4BOUntersuchungsstatusOffen, pLocalXml);
            WriteElementValueSingleBO("U4BodyHerzaktionBeschleunigt", pKinderuntersuchungsheft.U4BOInstanz.U4BodyHerzaktionBeschleunigt, pLocalXml);
            WriteElementValueSingleBO("U4BodyHerzaktionVerlangsamt", pKinderuntersuchungsheft.U4BOInstanz.U4BodyHerzaktionVerlangsamt, pLocalXml);
            WriteElementValueSingleBO("U4BodyHerzaktionUnregelmaessig", pKinderuntersuchungsheft.U4BOInstanz.U4BodyHerzaktionUnregelmaessig, pLocalXml);

            if (pKinderuntersuchungsheft.U4BOInstanz != null && (pKinderuntersuchungsheft.U4BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U4BOInstanz.Date.Value) == false))
            {
                var propertyIndex = 0;

                WriteElementValueSingleBO("U4BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U4BOInstanz.U4BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U4BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U4BOInstanz.U4BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U4BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U4BOInstanz.U4BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U4BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U4BOInstanz.U4BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Identical pattern to the U3 writer for U5BOInstanz.
        /// </summary>
        private void WriteStateForU5(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U5BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U5BOInstanz.U5BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U5BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U5BOInstanz.U5BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U5BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U5BOInstanz.U5BOUntersuchungsstatusOffen, pLocalXml);
            WriteElementValueSingleBO("U5BodyHerzaktionBeschleunigt", pKinderuntersuchungsheft.U5BOInstanz.U5BodyHerzaktionBeschleunigt, pLocalXml);
            WriteElementValueSingleBO("U5BodyHerzaktionVerlangsamt", pKinderuntersuchungsheft.U5BOInstanz.U5BodyHerzaktionVerlangsamt, pLocalXml);
            WriteElementValueSingleBO("U5BodyHerzaktionUnregelmaessig", pKinderuntersuchungsheft.U5BOInstanz.U5BodyHerzaktionUnregelmaessig, pLocalXml);

            if (pKinderuntersuchungsheft.U5BOInstanz != null && (pKinderuntersuchungsheft.U5BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U5BOInstanz.Date.Value) == false))
            {
                var propertyIndex = 0;

                WriteElementValueSingleBO("U5BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U5BOInstanz.U5BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U5BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U5BOInstanz.U5BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U5BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U5BOInstanz.U5BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U5BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U5BOInstanz.U5BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Identical pattern to the U3 writer for U6BOInstanz.
        /// </summary>
        private void WriteStateForU6(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U6BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U6BOInstanz.U6BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U6BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U6BOInstanz.U6BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U6BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U6BOInstanz.U6BOUntersuchungsstatusOffen, pLocalXml);
            WriteElementValueSingleBO("U6BodyHerzaktionBeschleunigt", pKinderuntersuchungsheft.U6BOInstanz.U6BodyHerzaktionBeschleunigt, pLocalXml);
            WriteElementValueSingleBO("U6BodyHerzaktionVerlangsamt", pKinderuntersuchungsheft.U6BOInstanz.U6BodyHerzaktionVerlangsamt, pLocalXml);
            WriteElementValueSingleBO("U6BodyHerzaktionUnregelmaessig", pKinderuntersuchungsheft.U6BOInstanz.U6BodyHerzaktionUnregelmaessig, pLocalXml);

            if (pKinderuntersuchungsheft.U6BOInstanz != null && (pKinderuntersuchungsheft.U6BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U6BOInstanz.Date.Value) == false))
            {
                var propertyIndex = 0;

                WriteElementValueSingleBO("U6BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U6BOInstanz.U6BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U6BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U6BOInstanz.U6BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U6BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U6BOInstanz.U6BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U6BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U6BOInstanz.U6BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Identical pattern to the U3 writer for U7BOInstanz.
        /// </summary>
        private void WriteStateForU7(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U7BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U7BOInstanz.U7BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U7BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U7BOInstanz.U7BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U7BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U7BOInstanz.U7BOUntersuchungsstatusOffen, pLocalXml);
            WriteElementValueSingleBO("U7BodyHerzaktionBeschleunigt", pKinderuntersuchungsheft.U7BOInstanz.U7BodyHerzaktionBeschleunigt, pLocalXml);
            WriteElementValueSingleBO("U7BodyHerzaktionVerlangsamt", pKinderuntersuchungsheft.U7BOInstanz.U7BodyHerzaktionVerlangsamt, pLocalXml);
            WriteElementValueSingleBO("U7BodyHerzaktionUnregelmaessig", pKinderuntersuchungsheft.U7BOInstanz.U7BodyHerzaktionUnregelmaessig, pLocalXml);

            if (pKinderuntersuchungsheft.U7BOInstanz != null && (pKinderuntersuchungsheft.U7BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U7BOInstanz.Date.Value) == false))
            {
                var propertyIndex = 0;

                WriteElementValueSingleBO("U7BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U7BOInstanz.U7BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U7BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U7BOInstanz.U7BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U7BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U7BOInstanz.U7BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U7BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U7BOInstanz.U7BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Writes only the status triple before the date-gated texts, with no Herzaktion flags. Its
        /// status element names have no "BO" between "U8" and "Untersuchungsstatus", matching the
        /// property names, so they differ in spelling from the U2 to U7 and U9 status elements.
        /// </summary>
        private void WriteStateForU8(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U8UntersuchungsstatusMit", pKinderuntersuchungsheft.U8BOInstanz.U8UntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U8UntersuchungsstatusOhne", pKinderuntersuchungsheft.U8BOInstanz.U8UntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U8UntersuchungsstatusOffen", pKinderuntersuchungsheft.U8BOInstanz.U8UntersuchungsstatusOffen, pLocalXml);

            // Same date gate as the other examinations, read from U8BOInstanz.Date.
            if (pKinderuntersuchungsheft.U8BOInstanz != null && (pKinderuntersuchungsheft.U8BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U8BOInstanz.Date.Value) == false))
            {
                var propertyIndex = 0;

                WriteElementValueSingleBO("U8BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U8BOInstanz.U8BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U8BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U8BOInstanz.U8BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U8BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U8BOInstanz.U8BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U8BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U8BOInstanz.U8BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// Status triple, spelled with "BO" as for U2 to U7, followed by the date-gated diagnosis
        /// texts; no body flags are written for U9.
        /// </summary>
        private void WriteStateForU9(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U9BOUntersuchungsstatusMit", pKinderuntersuchungsheft.U9BOInstanz.U9BOUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U9BOUntersuchungsstatusOhne", pKinderuntersuchungsheft.U9BOInstanz.U9BOUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U9BOUntersuchungsstatusOffen", pKinderuntersuchungsheft.U9BOInstanz.U9BOUntersuchungsstatusOffen, pLocalXml);

            // Same date gate as the other examinations, read from U9BOInstanz.Date.
            if (pKinderuntersuchungsheft.U9BOInstanz != null && (pKinderuntersuchungsheft.U9BOInstanz.Date.HasValue && DateTime.MinValue.Equals(pKinderuntersuchungsheft.U9BOInstanz.Date.Value) == false))
            {
                var propertyIndex = 0;

                WriteElementValueSingleBO("U9BodyAbzuklaerendeVerdachtsdiagnoseText1", pKinderuntersuchungsheft.U9BOInstanz.U9BodyAbzuklaerendeVerdachtsdiagnoseText1, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U9BodyAbzuklaerendeVerdachtsdiagnoseText2", pKinderuntersuchungsheft.U9BOInstanz.U9BodyAbzuklaerendeVerdachtsdiagnoseText2, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U9BodyAbzuklaerendeVerdachtsdiagnoseText3", pKinderuntersuchungsheft.U9BOInstanz.U9BodyAbzuklaerendeVerdachtsdiagnoseText3, pLocalXml, ref propertyIndex);
                WriteElementValueSingleBO("U9BodyAbzuklaerendeVerdachtsdiagnoseText4", pKinderuntersuchungsheft.U9BOInstanz.U9BodyAbzuklaerendeVerdachtsdiagnoseText4, pLocalXml, ref propertyIndex);
            }
        }

        /// <summary>
        /// No date gate and no diagnosis texts here: all eight elements are always written, each
        /// with an empty value where its property is null.
        /// </summary>
        private void WriteDataForU10J1(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U10J1UntersuchungsstatusMit", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1UntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U10J1UntersuchungsstatusOhne", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1UntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U10J1UntersuchungsstatusOffen", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1UntersuchungsstatusOffen, pLocalXml);

            // The remaining five U10J1 values go through the object overload too, so whatever
            // their type, they appear as their ToString text.
            WriteElementValueSingleBO("U10J1Alkoholkonsum", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1Alkoholkonsum, pLocalXml);
            WriteElementValueSingleBO("U10J1Drogenkonsum", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1Drogenkonsum, pLocalXml);
            WriteElementValueSingleBO("U10J1WeitereDiagnostik", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1WeitereDiagnostik, pLocalXml);
            WriteElementValueSingleBO("U10J1WeitereBeratung", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1WeitereBeratung, pLocalXml);
            WriteElementValueSingleBO("U10J1Ueberweisung", pKinderuntersuchungsheft.U10J1BOInstanz.U10J1Ueberweisung, pLocalXml);
        }

        /// <summary>
        /// Writes the U3Sono status triple and the Vorbefund element from
        /// U3HueftsonographieBOInstanz, with no date gate, so all four elements are always present.
        /// </summary>
        private void WriteDataForU3Hueftsonographie(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pLocalXml)
        {
            WriteElementValueSingleBO("U3SonoUntersuchungsstatusMit", pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.U3SonoUntersuchungsstatusMit, pLocalXml);
            WriteElementValueSingleBO("U3SonoUntersuchungsstatusOhne", pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.U3SonoUntersuchungsstatusOhne, pLocalXml);
            WriteElementValueSingleBO("U3SonoUntersuchungsstatusOffen", pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.U3SonoUntersuchungsstatusOffen, pLocalXml);

            // Last element the document receives; anything appended by a later writer would follow
            // it under the root.
            WriteElementValueSingleBO("U3SonoHueftsonographischerVorbefund", pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.U3SonoHueftsonographischerVorbefund, pLocalXml);
        }
    }
}
