using System;
using System.Xml;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Security;


namespace Dorrezo.Evlerio.Dal.MutterKindPaket
{
    /// <summary>
    /// Summary for the CDAWriterHelper class
    /// </summary>
    static class CDAWriterHelper
    {
        /// <summary>
        /// This constant string is used to replace the installation OID in the organization OID during OID creation
        /// </summary>
        private const String DORREZO_MED_SYSTEM_INST = "2.16.840.1.113883.3.37.6.2";


        /// <summary>
        /// Gets the current Dorrezo Installtion OID
        /// </summary>
        /// <returns></returns>
        internal static String GetInstallation()
        {
            // Every OID getter below reads the organisation of the current user at call time. A
            // user or organisation switch between two calls can therefore mix roots within one
            // document.
            return World.Instance.CurrentUser.Organisation.RootOID;
        }

        /// <summary>
        /// Gets the current Dorrezo Labortory Root OID
        /// </summary>
        /// <returns></returns>
        internal static String GetLabRoot()
        {
            // Derived by suffixing: a RootOID of R gives lab root R.20, document root R.1 and set
            // root R.2.
            return GetInstallation() + ".20";
        }

        /// <summary>
        /// Gets the current Document Root OID
        /// </summary>
        /// <returns></returns>
        internal static String GetDocumentRoot()
        {
            return GetInstallation() + ".1";
        }

        /// <summary>
        /// Gets the current Set
        /// </summary>
        /// <returns></returns>
        internal static String GetSetRoot()
        {
            return GetInstallation() + ".2";
        }

        /// <summary>
        /// Gets the current Organisation OID
        /// </summary>
        /// <returns></returns>
        internal static String GetOrganizationRoot()
        {
            // Drops the first DORREZO_MED_SYSTEM_INST.Length + 1 characters, which are the system
            // prefix and the dot after it, and appends ".2". This assumes RootOID starts with that
            // prefix. A shorter RootOID makes Remove throw ArgumentOutOfRangeException, and a
            // different prefix of the same length is cut off without any check.
            return World.Instance.CurrentUser.Organisation.RootOID.Remove(0, DORREZO_MED_SYSTEM_INST.Length + 1) + ".2";
        }

        /// <summary>
        /// Creates a new observation node with value of type ST.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pTextValue">The observation value.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateSTObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pTextValue, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            // The caller's value node is appended after code and statusCode.
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateSTNode(pTextValue, pCDA));
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type BL.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateBLObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pWrapper, XmlDocument pCDA)
        {
            return CreateBLObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, null, pWrapper, pCDA);
        }

        /// <summary>
        /// Creates a new observation node with value of type BL.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pValue">The observation value.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        public static XmlElement CreateBLObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, Boolean? pValue, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            // A null value leaves the value attribute empty instead of omitting the value element.
            if (pValue != null)
            {
                observationElement.AppendChild(CreateBLNode((Boolean)pValue ? "true" : "false", pCDA));
            }
            else
            {
                observationElement.AppendChild(CreateBLNode(pCDA));
            }
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type PQ.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pUnit">The unit.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreatePQObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pUnit, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreatePQNode(pUnit, pCDA));
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type PQ.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pUnit">The unit.</param>
        /// <param name="pValue">The observation value.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        public static XmlElement CreatePQObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pUnit, String pValue, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreatePQNode(pValue, pUnit, pCDA));
            return observation;
        }


        /// <summary>
        /// Creates a new observation node with value of type CD.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pValueCodeSystem">The code system of the value code.</param>
        /// <param name="pValueCodeSystemName">The code system name of the value code.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCDObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pValueCodeSystem, String pValueCodeSystemName, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateCDNode(pValueCodeSystem, pValueCodeSystemName, pCDA));
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type CD.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pValueCodeSystem">The code system of the value code.</param>
        /// <param name="pValueCodeSystemName">The code system name of the value code.</param>
        /// <param name="pValueDisplayName">The code system display name of the value code.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        public static XmlElement CreateCDObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pValueCodeSystem, String pValueCodeSystemName, String pValueDisplayName, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateCDNode(pValueCodeSystem, pValueCodeSystemName, pValueDisplayName, pCDA));
            return observation;
        }
        /// <summary>
        /// Creates a new observation node with value of type TS.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateTSObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateTSNode(pCDA));
            return observation;
        }
        /// <summary>
        /// Creates a new observation node with value of type TS.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pLow">The observation value low range.</param>
        /// <param name="pHigh">The observation value high range.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateTSObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pLow, String pHigh, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];

            // xsi:type is created through CreateAttribute with a prefix but no namespace URI, so
            // it is written with a literal "xsi" prefix. The document must declare that prefix for
            // the output to resolve.
            XmlElement ivl = pCDA.CreateElement("effectiveTime");
            XmlAttribute ivlType = pCDA.CreateAttribute("xsi:type");
            ivlType.Value = "IVL_TS";
            ivl.Attributes.Append(ivlType);

            XmlElement low = pCDA.CreateElement("low");
            XmlAttribute lowValue = pCDA.CreateAttribute("value");
            lowValue.Value = pLow;
            low.Attributes.Append(lowValue);

            XmlElement high = pCDA.CreateElement("high");
            XmlAttribute highValue = pCDA.CreateAttribute("value");
            highValue.Value = pHigh;
            high.Attributes.Append(highValue);

            ivl.AppendChild(low);
            ivl.AppendChild(high);
            observationElement.AppendChild(ivl);

            return observation;
        }
        /// <summary>
        /// Creates a new observation node with value of type TS.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pHigh">The observation value high range.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateTSObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pHigh, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];

            XmlElement ivl = pCDA.CreateElement("effectiveTime");
            XmlAttribute ivlType = pCDA.CreateAttribute("xsi:type");
            ivlType.Value = "IVL_TS";
            ivl.Attributes.Append(ivlType);

            XmlElement high = pCDA.CreateElement("high");
            XmlAttribute highValue = pCDA.CreateAttribute("value");
            highValue.Value = pHigh;
            high.Attributes.Append(highValue);

            ivl.AppendChild(high);

            observationElement.AppendChild(ivl);

            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type INT.
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateINTObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateINTNode(pCDA));
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type REAL
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateREALObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateREALNode(pCDA));
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type RTO
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateRTOObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pWrapper, XmlDocument pCDA)
        {
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pWrapper, pCDA);


            XmlElement observationElement = observation["observation"];
            observationElement.AppendChild(CreateRTONode(pCDA));
            return observation;
        }

        /// <summary>
        /// Creates a new observation node with value of type ObservationMedia
        /// ClassCode ist firtsed to "COND"
        /// </summary>
        /// <param name="pCode">The observation type.</param>
        /// <param name="pCodeSystem">The observation type code system.</param>
        /// <param name="pCodeSystemName">The observation type code system name.</param>
        /// <param name="pDisplayName">The observation type display name.</param>
        /// <param name="pReference">The observation value reference.</param>
        /// <param name="pWrapper">The observation wrapper element (entry, component or entryRelation)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateReferenceObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pReference, String pWrapper, XmlDocument pCDA)
        {
            // Unlike the other observations, this one uses the class code "COND" instead of "OBS".
            XmlElement observation = CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, "COND", pWrapper, pCDA);
            XmlElement observationElement = observation["observation"];

            XmlElement reference = pCDA.CreateElement("reference");
            XmlAttribute refType = pCDA.CreateAttribute("typeCode");
            refType.Value = "SPRT";
            reference.Attributes.Append(refType);

            // The element name is spelled "seperatableInd" here and in CreateReferenceNode, and
            // consumers match it exactly.
            XmlElement seperatableInd = pCDA.CreateElement("seperatableInd");
            XmlAttribute seperatableIndType = pCDA.CreateAttribute("value");
            seperatableIndType.Value = "true";
            seperatableInd.Attributes.Append(seperatableIndType);
            reference.AppendChild(seperatableInd);

            XmlElement externalDocument = pCDA.CreateElement("externalDocument");
            XmlElement text = pCDA.CreateElement("text");
            XmlAttribute textType = pCDA.CreateAttribute("mediaType");
            textType.Value = "multipart/related";
            text.Attributes.Append(textType);

            XmlElement referenceText = pCDA.CreateElement("reference");
            XmlAttribute referenceTextValue = pCDA.CreateAttribute("value");
            referenceTextValue.Value = pReference;
            referenceText.Attributes.Append(referenceTextValue);


            text.AppendChild(referenceText);
            externalDocument.AppendChild(text);
            reference.AppendChild(externalDocument);

            observationElement.AppendChild(reference);
            return observation;
        }


        /// <summary>
        /// Creates a new observation node for Insurance.
        /// <param name="pValue">The observation type.</param>
        /// <param name="pCDA">The CDA.</param>
        /// </summary>
        /// <returns></returns>
        internal static XmlElement CreateInsuranceAsObservation(String pValue, XmlDocument pCDA)
        {
            // The health insurance observation always goes in an "entry" wrapper. Its value code
            // starts out empty, and InsertCDValue fills it when pValue is not null.
            XmlElement observation = CreateObservation("HLTINS", "2.16.840.1.113881.3.37.1.9.11.9.1", "DORREZO-GEN-OBSERVATION-CODE-DE", "Krankenkasse",  "entry", pCDA);
            XmlElement observationElement = observation["observation"];
            // With string.Empty as display name, no displayName attribute is written on the value.
            observationElement.AppendChild(CreateCDNode("2.16.840.1.113881.3.37.1.9.19.1.1", "DORREZO-GEN-OBSERVATION-HEALTH-INSURANCE-DE", string.Empty, pCDA));
            InsertCDValue(pValue, observation);
            return observation;
        }

        /// <summary>
        /// Creates a diagnostic image component
        /// </summary>
        /// <param name="pObservationMediaId">Description element of observation media</param>
        /// <param name="pImage">an ImageWrapper Object</param>
        /// <param name="pCDA">The CDA</param>
        /// <returns></returns>
        internal static XmlElement CreateDiagnosticImageComp(String pObservationMediaId, ImageWrapper pImage, XmlDocument pCDA)
        {
            XmlElement component = pCDA.CreateElement("component");
            XmlNode act = CreateAct("DICAT", "2.16.840.1.113883.5.4", "ActCode", "diagnostic image", pCDA);
            component.AppendChild(act);

            // AddTextNode inserts after act/code, so text lands between code and the effectiveTime
            // appended next. It must run after CreateAct has added the code child.
            AddTextNode(pImage.Description, "text", "act", component, pCDA);

            XmlElement effectiveTime = CreateTimeNode(pImage.Date, pCDA);
            act.AppendChild(effectiveTime);

            XmlElement entryRelationship = pCDA.CreateElement("entryRelationship");
            XmlAttribute typeCode = pCDA.CreateAttribute("typeCode");
            typeCode.Value = "COMP";
            entryRelationship.Attributes.Append(typeCode);
            act.AppendChild(entryRelationship);


            // false is passed because the media is placed under the entryRelationship built above,
            // not in its own component.
            XmlElement observationMedia = CreateObservationMedia(pObservationMediaId, pImage.Name, pCDA, false);
            entryRelationship.AppendChild(observationMedia);

            return component;
        }

        /// <summary>
        /// Creates a new entry element for attached graphs.
        /// </summary>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateAttachedGraphsEntry(XmlDocument pCDA)
        {
            XmlElement entry = pCDA.CreateElement("entry");

            XmlElement organizer = pCDA.CreateElement("organizer");
            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = "BATTERY";
            moodCode.Value = "EVN";
            organizer.Attributes.Append(classCode);
            organizer.Attributes.Append(moodCode);


            XmlElement code = pCDA.CreateElement("code");
            XmlAttribute codeCode = pCDA.CreateAttribute("code");
            XmlAttribute codeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute codeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute displayName = pCDA.CreateAttribute("displayName");
            codeCode.Value = "GRAPHS";
            codeSystem.Value = "2.16.840.1.113883.3.37.1.9.13.1.1";
            codeSystemName.Value = "OrganizerCodeMP";
            displayName.Value = "Angehangene Grafiken";
            code.Attributes.Append(codeCode);
            code.Attributes.Append(codeSystem);
            code.Attributes.Append(codeSystemName);
            code.Attributes.Append(displayName);
            organizer.AppendChild(code);

            XmlElement statusCode = pCDA.CreateElement("statusCode");
            XmlAttribute statusCodeCode = pCDA.CreateAttribute("code");
            statusCodeCode.Value = "completed";
            statusCode.Attributes.Append(statusCodeCode);
            organizer.AppendChild(statusCode);
            entry.AppendChild(organizer);

            return entry;
        }

        /// <summary>
        /// Creates a new observationMedia element.
        /// Default à true
        /// </summary>
        /// <param name="pDescription">The description.</param>
        /// <param name="pName">The name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateObservationMedia(String pDescription, String pName, XmlDocument pCDA)
        {
            return CreateObservationMedia(pDescription, pName, pCDA, true);
        }


        
        
        /// <summary>
        /// Creates a new observationMedia element. 
        /// </summary>
        /// <param name="pDescription">The description.</param>
        /// <param name="pName">The name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <param name="pCreateWrapperElement">Boolean, if true, wrapperElement will created hear, if not you have to create it outside</param>
        /// <returns></returns>
        internal static XmlElement CreateObservationMedia(String pDescription, String pName, XmlDocument pCDA, Boolean pCreateWrapperElement)
        {
            XmlElement observationMedia = pCDA.CreateElement("observationMedia");
            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            XmlAttribute id = pCDA.CreateAttribute("ID");
            classCode.Value = "OBS";
            moodCode.Value = "EVN";
            // The description becomes the ID attribute. Narrative text can reference the media
            // through it, so it should be unique within the document.
            id.Value = pDescription;
            observationMedia.Attributes.Append(classCode);
            observationMedia.Attributes.Append(moodCode);
            observationMedia.Attributes.Append(id);

            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute xsiType = pCDA.CreateAttribute("xsi:type");
            XmlAttribute mediaType = pCDA.CreateAttribute("mediaType");
            xsiType.Value = "ED";

            String extension;
            if (!String.IsNullOrEmpty(pName))
            {
                // The extension excludes the leading dot, so "x.png" yields "image/png"; "jpg" is
                // written as the registered "jpeg". A name without a dot, or an empty name, falls
                // back to "image/bmp".
                Int32 lio = pName.LastIndexOf(".");
                if (lio > -1)
                {
                    extension = pName.Substring(lio + 1);
                    mediaType.Value = "image/" + (extension.Equals("jpg", StringComparison.OrdinalIgnoreCase) ? "jpeg" : extension);
                }
                else
                {
                    mediaType.Value = "image/bmp";
                }
            }
            else
            {
                mediaType.Value = "image/bmp";
            }

            value.Attributes.Append(xsiType);
            value.Attributes.Append(mediaType);

            XmlElement reference = pCDA.CreateElement("reference");

            XmlAttribute xmlValue = pCDA.CreateAttribute("value");
            xmlValue.Value = pName;
            reference.Attributes.Append(xmlValue);
            value.AppendChild(reference);
            observationMedia.AppendChild(value);

            // Callers that nest the media in their own element pass false. Returning it unwrapped
            // avoids a second component level.
            if (pCreateWrapperElement)
            {
                XmlElement component = pCDA.CreateElement("component");
                component.AppendChild(observationMedia);
                return component;
            }
            else
            {
                return observationMedia;
            }
        }

        /// <summary>
        /// Creates a new section node with both code and translation child nodes.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplay">The display name.</param>
        /// <param name="pTitle">The title.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateSection(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplay, String pTitle, XmlDocument pCDA)
        {
            XmlElement component = pCDA.CreateElement("component");
            XmlElement section = pCDA.CreateElement("section");
            XmlElement code = pCDA.CreateElement("code");
            XmlElement translation = pCDA.CreateElement("translation");
            XmlElement title = pCDA.CreateElement("title");
            XmlElement text = pCDA.CreateElement("text");

            XmlAttribute codeNullFlavor = pCDA.CreateAttribute("nullFlavor");
            codeNullFlavor.Value = "OTH";
            // The section code itself is nullFlavor "OTH", and the real coding is carried only by
            // the translation child.
            code.Attributes.Append(codeNullFlavor);

            XmlAttribute translationCode = pCDA.CreateAttribute("code");
            XmlAttribute translationCodeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute translationCodeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute translationDisplayName = pCDA.CreateAttribute("displayName");
            translationCode.Value = pCode;
            translationCodeSystem.Value = pCodeSystem;
            translationCodeSystemName.Value = pCodeSystemName;
            translationDisplayName.Value = pDisplay;
            translation.Attributes.Append(translationCode);
            translation.Attributes.Append(translationCodeSystem);
            // codeSystemName and displayName are only emitted when non-empty. code and codeSystem
            // are always emitted, even when null.
            if ((pCodeSystemName != null) && !string.Empty.Equals(pCodeSystemName))
            {
                translation.Attributes.Append(translationCodeSystemName);
            }
            if ((pDisplay != null) && !string.Empty.Equals(pDisplay))
            {
                translation.Attributes.Append(translationDisplayName);
            }

            XmlText textTitle = pCDA.CreateTextNode(pTitle);
            title.AppendChild(textTitle);

            code.AppendChild(translation);
            section.AppendChild(code);
            // The title element is built but only attached when non-empty. The text element is
            // always attached, empty, for later narrative content.
            if ((pTitle != null) && !string.Empty.Equals(pTitle))
            {
                section.AppendChild(title);
            }
            section.AppendChild(text);
            component.AppendChild(section);

            return component;
        }

        /// <summary>
        /// Creates a new section node without translation child node.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplay">The display name.</param>
        /// <param name="pTitle">The title.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        public static XmlElement CreateSectionWithoutTranslationNode(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplay, String pTitle, XmlDocument pCDA)
        {
            XmlElement component = pCDA.CreateElement("component");
            XmlElement section = pCDA.CreateElement("section");
            XmlElement code = pCDA.CreateElement("code");
            XmlElement title = pCDA.CreateElement("title");
            XmlElement text = pCDA.CreateElement("text");

            XmlAttribute sectionCode = pCDA.CreateAttribute("code");
            XmlAttribute sectionCodeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute sectionCodeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute sectionDisplayName = pCDA.CreateAttribute("displayName");
            sectionCode.Value = pCode;
            sectionCodeSystem.Value = pCodeSystem;
            sectionCodeSystemName.Value = pCodeSystemName;
            sectionDisplayName.Value = pDisplay;
            code.Attributes.Append(sectionCode);
            code.Attributes.Append(sectionCodeSystem);
            // codeSystemName is always appended here, even when empty, unlike displayName.
            code.Attributes.Append(sectionCodeSystemName);
            if ((pDisplay != null) && !string.Empty.Equals(pDisplay))
            {
                code.Attributes.Append(sectionDisplayName);
            }

            XmlText textTitle = pCDA.CreateTextNode(pTitle);
            title.AppendChild(textTitle);

            section.AppendChild(code);
            section.AppendChild(title);
            section.AppendChild(text);
            component.AppendChild(section);

            return component;
        }

        /// <summary>
        /// Creates an organizer element.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplay">The display name.</param>
        /// <param name="pEffektiveTime">The time in xmlDate format</param>
        /// <param name="pWrapperElement">The wrapper element (component, entry, entryRelationship)</param>
        /// <param name="pCDA">The CDA.</param>
        internal static XmlElement CreateOrganizer(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplay, String pEffektiveTime, String pWrapperElement, XmlDocument pCDA)
        {
            XmlElement return1;

            switch (pWrapperElement)
            {
                case "component":
                    return1 = pCDA.CreateElement("component");
                    break;
                case "entry":
                    return1 = pCDA.CreateElement("entry");
                    break;
                case "entryRelationship":
                    return1 = CreateEntryRelation(pCDA);
                    break;
                // Any wrapper name other than component, entry or entryRelationship throws. The
                // names are case-sensitive.
                default: throw new Exception("wrong wrapper element in CDA");
            }

            XmlElement organizer = pCDA.CreateElement("organizer");
            XmlElement code = pCDA.CreateElement("code");

            XmlElement statusCode = pCDA.CreateElement("statusCode");
            XmlAttribute statusCodeCode = pCDA.CreateAttribute("code");
            statusCodeCode.Value = "completed";
            statusCode.Attributes.Append(statusCodeCode);

            // The time node is built in every case but only appended when pEffektiveTime is
            // non-empty. Otherwise the organizer has just code and statusCode.
            XmlElement effectiveTime = CreateTimeNode(pEffektiveTime, pCDA);

            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = "BATTERY";
            moodCode.Value = "EVN";
            organizer.Attributes.Append(classCode);
            organizer.Attributes.Append(moodCode);

            XmlAttribute organizerCode = pCDA.CreateAttribute("code");
            XmlAttribute organizerCodeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute organizerCodeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute organizerDisplayName = pCDA.CreateAttribute("displayName");
            organizerCode.Value = pCode;
            organizerCodeSystem.Value = pCodeSystem;
            organizerCodeSystemName.Value = pCodeSystemName;
            organizerDisplayName.Value = pDisplay;
            code.Attributes.Append(organizerCode);
            code.Attributes.Append(organizerCodeSystem);
            code.Attributes.Append(organizerCodeSystemName);
            if ((pDisplay != null) && !string.Empty.Equals(pDisplay))
            {
                code.Attributes.Append(organizerDisplayName);
            }

            organizer.AppendChild(code);
            organizer.AppendChild(statusCode);
            if ((pEffektiveTime != null) && !string.Empty.Equals(pEffektiveTime))
            {
                organizer.AppendChild(effectiveTime);
            }
            return1.AppendChild(organizer);

            return return1;
        }

        public static XmlElement CreateOrganizer(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplay, String pWrapperElement, XmlDocument pCDA)
        {
            return CreateOrganizer(pCode, pCodeSystem, pCodeSystemName, pDisplay, null, pWrapperElement, pCDA);
        }

        /// <summary>
        /// Creates a new entryRelationship element.
        /// </summary>
        /// <param name="pCDA">The CDA XmlDocument.</param>
        /// <returns></returns>
        internal static XmlElement CreateEntryRelation(XmlDocument pCDA)
        {
            XmlElement entryRelationship = pCDA.CreateElement("entryRelationship");
            XmlAttribute entryRelationshipTypeCode = pCDA.CreateAttribute("typeCode");
            entryRelationshipTypeCode.Value = "COMP";
            entryRelationship.Attributes.Append(entryRelationshipTypeCode);
            return entryRelationship;
        }

        /// <summary>
        /// Creates a new encounter element.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplayName">The display name.</param>
        /// <param name="pTime">The time.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateEncounter(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pTime, XmlDocument pCDA)
        {
            XmlElement entry = pCDA.CreateElement("entry");
            XmlElement encounter = pCDA.CreateElement("encounter");
            XmlElement time = CreateTimeNode(pTime, pCDA);

            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = "ENC";
            moodCode.Value = "EVN";
            encounter.Attributes.Append(classCode);
            encounter.Attributes.Append(moodCode);

            encounter.AppendChild(CreateCodeNode(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pCDA));

            encounter.AppendChild(time);
            entry.AppendChild(encounter);

            return entry;
        }

        /// <summary>
        /// Creates an entry element with a condition encounter
        /// </summary>
        /// <param name="pCode">the code of the encounter</param>
        /// <param name="pCodeSystem">the codeSystem of the encounter</param>
        /// <param name="pCodeSystemName">the codeSystemName of the encounter</param>
        /// <param name="pDisplayName">the displayName of the encounter</param>
        /// <param name="pTime">the time of the encounter</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCONDEncounter(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pTime, XmlDocument pCDA)
        {
            XmlElement entry = pCDA.CreateElement("entry");
            XmlElement encounter = pCDA.CreateElement("encounter");
            XmlElement time = pCDA.CreateElement("effectiveTime");

            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = "COND";
            moodCode.Value = "EVN";
            encounter.Attributes.Append(classCode);
            encounter.Attributes.Append(moodCode);
            entry.AppendChild(encounter);

            encounter.AppendChild(CreateCodeNode(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pCDA));

            // Only the exact empty string omits the time. A null pTime still appends effectiveTime
            // with a value attribute set to null.
            if (!(string.Empty.Equals(pTime)))
            {
                XmlAttribute timevalue = pCDA.CreateAttribute("value");
                timevalue.Value = pTime;
                time.Attributes.Append(timevalue);
                encounter.AppendChild(time);
            }

            return entry;
        }

        /// <summary>
        /// Creates an entry element with a condition encounter, hack
        /// </summary>
        /// <param name="pCode">the code of the encounter</param>
        /// <param name="pCodeSystem">the codeSystem of the encounter</param>
        /// <param name="pCodeSystemName">the codeSystemName of the encounter</param>
        /// <param name="pDisplayName">the displayName of the encounter</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateEncounter(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, XmlDocument pCDA)
        {
            XmlElement entry = CreateEncounter(pCode, pCodeSystem, pCodeSystemName, pDisplayName, string.Empty, pCDA);
            // The encounter is built with an empty time, which gives an effectiveTime with
            // nullFlavor "NI". That element is then removed, so the result has no time at all.
            entry["encounter"].RemoveChild(entry["encounter"]["effectiveTime"]);

            return entry;
        }

        /// <summary>
        /// Creates a new element act.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplayName">The display name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateAct(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, XmlDocument pCDA)
        {
            XmlElement act = pCDA.CreateElement("act");
            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = "ACT";
            moodCode.Value = "EVN";
            act.Attributes.Append(classCode);
            act.Attributes.Append(moodCode);

            XmlNode actCodeNode = CreateCodeNode(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pCDA);
            act.AppendChild(actCodeNode);

            return act;
        }

        /// <summary>
        /// Creates a codeNode
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The codeSystem.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCodeNode(String pCode, String pCodeSystem, XmlDocument pCDA)
        {

            return CreateCodeNode(pCode, pCodeSystem, null, null, pCDA);
        }

        /// <summary>
        /// Creates a codeNode
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The codeSystem.</param>
        /// <param name="pCodeSystemName">The codeSystemName.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCodeNode(String pCode, String pCodeSystem, String pCodeSystemName, XmlDocument pCDA)
        {
            return CreateCodeNode(pCode, pCodeSystem, pCodeSystemName, null, pCDA);
        }

        /// <summary>
        /// Creates a new code element.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplayName">The display name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCodeNode(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, XmlDocument pCDA)
        {
            XmlElement code = pCDA.CreateElement("code");
            XmlAttribute actCode = pCDA.CreateAttribute("code");
            XmlAttribute actCodeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute actCodeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute actDisplayName = pCDA.CreateAttribute("displayName");


            actCode.Value = pCode;
            actCodeSystem.Value = pCodeSystem;
            actCodeSystemName.Value = pCodeSystemName;
            actDisplayName.Value = pDisplayName;
            code.Attributes.Append(actCode);
            code.Attributes.Append(actCodeSystem);
            if ((pCodeSystemName != null) && !string.Empty.Equals(pCodeSystemName))
            {
                code.Attributes.Append(actCodeSystemName);
            }
            if ((pDisplayName != null) && !string.Empty.Equals(pDisplayName))
            {
                code.Attributes.Append(actDisplayName);
            }

            return code;
        }


        /// <summary>
        /// Creates a new element id.
        /// </summary>
        /// <param name="pIdRoot">The id root.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateIdNode(String pIdRoot, XmlDocument pCDA)
        {
            return CreateIdNode(pIdRoot, null, pCDA);
        }

        /// <summary>
        /// Creates a new element id.
        /// </summary>
        /// <param name="pIdRoot">The id root.</param>
        /// <param name="pIdExtension">The id extension.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateIdNode(String pIdRoot, String pIdExtension, XmlDocument pCDA)
        {
            XmlElement id = pCDA.CreateElement("id");
            XmlAttribute root = pCDA.CreateAttribute("root");
            XmlAttribute extension = pCDA.CreateAttribute("extension");

            // With an empty or null root, no root or extension is written. The id becomes
            // nullFlavor="NI" and any extension is dropped.
            if (pIdRoot == null || string.Empty.Equals(pIdRoot))
            {
                XmlAttribute nullflavour = pCDA.CreateAttribute("nullFlavor");
                nullflavour.Value = "NI";
                id.Attributes.Append(nullflavour);
                return id;
            }

            root.Value = pIdRoot;
            extension.Value = pIdExtension;
            id.Attributes.Append(root);
            if ((pIdExtension != null) && !string.Empty.Equals(pIdExtension))
            {
                id.Attributes.Append(extension);
            }

            return id;
        }

        /// <summary>
        /// Creates a new element time.
        /// </summary>
        /// <param name="pDate">The date.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateTimeNode(Nullable<DateTime> pDate, XmlDocument pCDA)
        {
            XmlElement effectiveTime = pCDA.CreateElement("effectiveTime");
            XmlAttribute xmlValue = pCDA.CreateAttribute("value");
            // The DateTime overload never yields a nullFlavor. Null becomes today's date.
            xmlValue.Value = ToDateString(pDate ?? DateTime.Today);
            effectiveTime.Attributes.Append(xmlValue);

            return effectiveTime;
        }

        /// <summary>
        /// Creates a child node.
        /// </summary>
        /// <param name="pFirstName">The child first name.</param>
        /// <param name="pLastName">The child last name.</param>
        /// <param name="pGenderCode">The child gender code.</param>
        /// <param name="pBirthTime">The child birth time.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateSubjectChildNode(String pFirstName, String pLastName, String pGenderCode, String pBirthTime, XmlDocument pCDA)
        {
            //<xsd:restriction base="xsd:string">
            //   <xsd:enumeration value="PRS">
            //   <xsd:enumeration value="TPR">
            //   <xsd:enumeration value="NOK">

            return CreateSubjectNode(pFirstName, pLastName, pGenderCode, pBirthTime, "PRS", "CHILD", pCDA);
        }

        /// <summary>
        /// Creates a patient node.
        /// </summary>
        /// <param name="pFirstName">The patient first name.</param>
        /// <param name="pLastName">The patient last name.</param>
        /// <param name="pGenderCode">The patient gender code.</param>
        /// <param name="pBirthTime">The patient birth time.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateSubjectPatientNode(String pFirstName, String pLastName, String pGenderCode, String pBirthTime, XmlDocument pCDA)
        {
            // The patient uses class code "PAT" with relation "MTH", while the child variant uses
            // "PRS" with "CHILD".
            return CreateSubjectNode(pFirstName, pLastName, pGenderCode, pBirthTime, "PAT", "MTH", pCDA);
        }

        /// <summary>
        /// Creates a new element author.
        /// </summary>
        /// <param name="pAuthorIdRoot">The author id root.</param>
        /// <param name="pAuthorIdExtension">The author id extension.</param>
        /// <param name="pAuthorPrefix">The author prefix.</param>
        /// <param name="pAuthorFirstname">The author firstname.</param>
        /// <param name="pAuthorLastname">The author last name.</param>
        /// <param name="pAuthorPhoneNumber">The author phone number.</param>
        /// <param name="pOrgIDRoot">The organization id root.</param>
        /// <param name="pOrgIDExt">The organization id extension.</param>
        /// <param name="pOrgName">The organization name.</param>
        /// <param name="pOrgAddress">The organization address.</param>
        /// <param name="pOrgPostalCode">The organization postal code.</param>
        /// <param name="pOrgCity">The oraganization city.</param>
        /// <param name="pOrgPhoneNumber">The oraganization phone number.</param>
        /// <param name="pDate">The author date.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateAuthorNode(String pAuthorIdRoot, String pAuthorIdExtension, string pAuthorPrefix, String pAuthorFirstname, String pAuthorLastname, String pAuthorPhoneNumber, String pOrgIDRoot, String pOrgIDExt, String pOrgName, String pOrgAddress, String pOrgPostalCode, String pOrgCity, String pOrgPhoneNumber, Nullable<DateTime> pDate, XmlDocument pCDA)
        {
            // Without an author root no author block is produced, and the caller receives null and
            // has to skip appending.
            if (pAuthorIdRoot == null || string.Empty.Equals(pAuthorIdRoot))
            {
                return null;
            }

            XmlElement author = pCDA.CreateElement("author");
            XmlElement time = pCDA.CreateElement("time");
            XmlAttribute timeValue = pCDA.CreateAttribute("value");
            // A missing date defaults to today, formatted yyyyMMdd (for example 20240315).
            if (pDate != null)
            {
                timeValue.Value = ToDateString(pDate);
            }
            else
            {
                timeValue.Value = ToDateString(DateTime.Today);
            }
            time.Attributes.Append(timeValue);
            author.AppendChild(time);
            XmlElement assignedAuthor = pCDA.CreateElement("assignedAuthor");
            assignedAuthor.AppendChild(CreateIdNode(pAuthorIdRoot, pAuthorIdExtension, pCDA));
            // CreateCommunicationNode returns null for an empty phone number or an unknown use
            // code, so telecom is only appended when present.
            XmlElement telecom = CreateCommunicationNode("WP", pAuthorPhoneNumber, pCDA);
            if (telecom != null)
            {
                assignedAuthor.AppendChild(telecom);
            }
            XmlElement assignedPerson = pCDA.CreateElement("assignedPerson");
            assignedPerson.AppendChild(CreateNameNode(pAuthorPrefix, pAuthorFirstname, pAuthorLastname, pCDA));
            assignedAuthor.AppendChild(assignedPerson);
            XmlElement representedOrganization = pCDA.CreateElement("representedOrganization");
            representedOrganization.AppendChild(CreateIdNode(pOrgIDRoot, pOrgIDExt, pCDA));
            XmlElement name = pCDA.CreateElement("name");
            XmlText textName = pCDA.CreateTextNode(pOrgName);
            name.AppendChild(textName);
            representedOrganization.AppendChild(name);
            telecom = CreateCommunicationNode("WP", pOrgPhoneNumber, pCDA);
            if (telecom != null)
            {
                representedOrganization.AppendChild(telecom);
            }
            representedOrganization.AppendChild(CreateAddressNode(pOrgAddress, pOrgPostalCode, pOrgCity, pCDA));
            assignedAuthor.AppendChild(representedOrganization);
            author.AppendChild(assignedAuthor);

            return author;
        }

        /// <summary>
        /// Creates a new element custodian.
        /// </summary>
        /// <param name="pIdRoot">The id root.</param>
        /// <param name="pIdExtension">The id extension.</param>
        /// <param name="pCustodianName">The custodian name.</param>
        /// <param name="pAddress">The custodian address.</param>
        /// <param name="pPostalCode">The custodian postal code.</param>
        /// <param name="pCity">The custodian city.</param>
        /// <param name="pPhoneNumber">The custodian phone number.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCustodianNode(String pIdRoot, String pIdExtension, String pCustodianName, String pAddress, String pPostalCode, String pCity, String pPhoneNumber, XmlDocument pCDA)
        {
            XmlElement custodian = pCDA.CreateElement("custodian");
            XmlElement assignedCustodian = pCDA.CreateElement("assignedCustodian");
            XmlElement reprCustOrg = pCDA.CreateElement("representedCustodianOrganization");

            custodian.AppendChild(assignedCustodian);
            assignedCustodian.AppendChild(reprCustOrg);
            reprCustOrg.AppendChild(CreateIdNode(pIdRoot, pIdExtension, pCDA));
            reprCustOrg.AppendChild(CreateOrganizationNameNode(pCustodianName, pCDA));
            XmlElement telecom = CreateCommunicationNode("WP", pPhoneNumber, pCDA);
            if (telecom != null)
            {
                reprCustOrg.AppendChild(telecom);
            }
            reprCustOrg.AppendChild(CreateAddressNode(pAddress, pPostalCode, pCity, pCDA));

            return custodian;
        }

        /// <summary>
        /// Creates an appointment node.
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplayName">The display name.</param>
        /// <param name="pTime">The time.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateAppointmentNode(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pTime, XmlDocument pCDA)
        {
            XmlElement entry = pCDA.CreateElement("entry");
            XmlElement appointment = pCDA.CreateElement("encounter");
            // pTime is a string, so the private string overload applies: empty or null gives
            // nullFlavor "NI", anything else is copied as is.
            XmlElement time = CreateTimeNode(pTime, pCDA);

            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = "ENC";
            moodCode.Value = "EVN";
            appointment.Attributes.Append(classCode);
            appointment.Attributes.Append(moodCode);

            // The typeCode attribute is created but never attached to any element.
            XmlAttribute typeCode = pCDA.CreateAttribute("typeCode");
            typeCode.Value = "COMP";

            appointment.AppendChild(CreateCodeNode(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pCDA));
            appointment.AppendChild(time);
            entry.AppendChild(appointment);
            return entry;
        }

        /// <summary>
        /// Creates a name node.
        /// </summary>
        /// <param name="pFirstName">The first name.</param>
        /// <param name="pLastName">The last name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateNameNode(String pFirstName, String pLastName, XmlDocument pCDA)
        {
            return CreateNameNode(null, pFirstName, pLastName, pCDA);
        }

        internal static XmlElement CreateNameNode(String pPrefix, String pFirstName, String pLastName, XmlDocument pCDA)
        {
            XmlElement name = pCDA.CreateElement("name");
            XmlElement firstName = pCDA.CreateElement("given");
            XmlElement lastName = pCDA.CreateElement("family");
            XmlText textFirstName = pCDA.CreateTextNode(pFirstName);
            XmlText textLastName = pCDA.CreateTextNode(pLastName);
            firstName.AppendChild(textFirstName);
            lastName.AppendChild(textLastName);

            name.AppendChild(firstName);
            name.AppendChild(lastName);

            if ((pPrefix != null) && !string.Empty.Equals(pPrefix))
            {
                XmlElement prefix = pCDA.CreateElement("prefix");
                XmlText textPrefix = pCDA.CreateTextNode(pPrefix);
                XmlAttribute prefixQualifier = pCDA.CreateAttribute("qualifier");
                prefix.Attributes.Append(prefixQualifier);
                // Setting Value after Append still takes effect because the same attribute
                // instance is held by the element.
                prefixQualifier.Value = "AC";
                prefix.AppendChild(textPrefix);
                // The prefix is moved in front of given and family so that it comes first inside
                // name.
                name.InsertBefore(prefix, name.FirstChild);
            }

            return name;
        }

        /// <summary>
        /// Creates a new element telecom. 
        /// </summary>
        /// <param name="pPhoneType">The phone type.</param>
        /// <param name="pPhoneNumber">The phone number.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateCommunicationNode(String pPhoneType, String pPhoneNumber, XmlDocument pCDA)
        {
            //<xsd:restriction base="xsd:string">
            //   <xsd:enumeration value="WP"/>
            //   <xsd:enumeration value="HP"/>
            XmlElement telecom = pCDA.CreateElement("telecom");
            XmlAttribute use = pCDA.CreateAttribute("use");
            XmlAttribute value = pCDA.CreateAttribute("value");

            // Only "WP" and "HP" are accepted. Anything else, or a null or empty number, yields
            // null rather than an element, and callers must check before appending.
            if ((!"WP".Equals(pPhoneType) && !"HP".Equals(pPhoneType)) || pPhoneNumber == null || string.Empty.Equals(pPhoneNumber))
            {
                return null;
            }

            use.Value = pPhoneType;
            value.Value = pPhoneNumber;

            telecom.Attributes.Append(use);
            telecom.Attributes.Append(value);

            return telecom;
        }

        /// <summary>
        /// Creates a new element address.
        /// </summary>
        /// <param name="pStreet">The street.</param>
        /// <param name="pPostalCode">The postal code.</param>
        /// <param name="pCity">The city.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateAddressNode(String pStreet, String pPostalCode, String pCity, XmlDocument pCDA)
        {
            XmlElement address = pCDA.CreateElement("addr");
            XmlElement street = pCDA.CreateElement("streetName");
            XmlElement postalCode = pCDA.CreateElement("postalCode");
            XmlElement city = pCDA.CreateElement("city");
            XmlText textStreet = pCDA.CreateTextNode(pStreet);
            XmlText textPostalCode = pCDA.CreateTextNode(pPostalCode);
            XmlText textCity = pCDA.CreateTextNode(pCity);
            street.AppendChild(textStreet);
            postalCode.AppendChild(textPostalCode);
            city.AppendChild(textCity);
            address.AppendChild(street);
            address.AppendChild(postalCode);
            address.AppendChild(city);

            return address;
        }

        /// <summary>
        /// Creates a new element name for organizations.
        /// </summary>
        /// <param name="pName">The name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateOrganizationNameNode(String pName, XmlDocument pCDA)
        {
            XmlElement organizationName = pCDA.CreateElement("name");
            XmlText name;
            if (pName != null)
            {
                name = pCDA.CreateTextNode(pName);
            }
            else
            {
                name = pCDA.CreateTextNode(string.Empty);
            }
            organizationName.AppendChild(name);

            return organizationName;
        }

        /// <summary>
        /// Creates a new element administrativeGenderCode.
        /// </summary>
        /// <param name="pGenderCode">The gender code.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateGenderNode(String pGenderCode, XmlDocument pCDA)
        {
            XmlElement gender = pCDA.CreateElement("administrativeGenderCode");
            XmlAttribute genderCode = pCDA.CreateAttribute("code");
            XmlAttribute genderCodeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute genderCodeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute genderDisplayName = pCDA.CreateAttribute("displayName");

            // Only exact "F" or "M" is kept. Lowercase, null and every other value become "UN".
            if ("F".Equals(pGenderCode) || "M".Equals(pGenderCode))
            {
                genderCode.Value = pGenderCode;
            }
            else
            {
                genderCode.Value = "UN";
            }
            genderCodeSystem.Value = "2.16.840.1.113883.5.1";
            genderCodeSystemName.Value = "administrativeGender";
            genderDisplayName.Value = "Geschlecht";
            gender.Attributes.Append(genderCode);
            gender.Attributes.Append(genderCodeSystem);
            gender.Attributes.Append(genderCodeSystemName);
            gender.Attributes.Append(genderDisplayName);

            return gender;
        }

        /// <summary>
        /// Creates a new element item.
        /// </summary>
        /// <param name="pItem">The item.</param>
        /// <param name="pList">The list.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void AddItemNode(String pItem, XmlElement pList, XmlDocument pCDA)
        {
            XmlElement item = pCDA.CreateElement("item");

            XmlText itemContent = pCDA.CreateTextNode(pItem);
            item.AppendChild(itemContent);
            pList.AppendChild(item);
        }

        /// <summary>
        /// Creates a new element reference.
        /// </summary>
        /// <param name="pScreeningDoc">String</param>
        /// <param name="pKinderUHeftId">The KinderUHeft ID.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        internal static XmlElement CreateReferenceNode(String pScreeningDoc, String pKinderUHeftId, XmlDocument pCDA)
        {
            XmlElement reference = CreateNode("SPRT", "typeCode", "reference", pCDA);
            XmlElement seperatableInd = CreateNode("true", "value", "seperatableInd", pCDA);
            XmlElement externalDocument = CreateExternalDocumentNode(pScreeningDoc, pKinderUHeftId, pCDA);
            reference.AppendChild(seperatableInd);
            reference.AppendChild(externalDocument);
            return reference;
        }

        /// <summary>
        /// Creates a new element id.
        /// </summary>
        /// <param name="pRoot">The id root.</param>
        /// <param name="pExtension">The id extension.</param>
        /// <param name="pNodeType">The node type.</param>
        /// <param name="pNode">The node.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void AddId(String pRoot, String pExtension, String pNodeType, XmlElement pNode, XmlDocument pCDA)
        {
            XmlElement node = pNode[pNodeType];
            XmlElement id = pCDA.CreateElement("id");
            // Root is only written together with a non-empty extension. Without one, the id
            // becomes nullFlavor="NI" even if a root is given.
            if (pExtension != null && !string.Empty.Equals(pExtension))
            {
                XmlAttribute root = pCDA.CreateAttribute("root");
                XmlAttribute extension = pCDA.CreateAttribute("extension");
                root.Value = pRoot;
                extension.Value = pExtension;
                id.Attributes.Append(extension);
                id.Attributes.Append(root);
            }
            else
            {
                XmlAttribute nullFlavor = pCDA.CreateAttribute("nullFlavor");
                nullFlavor.Value = "NI";
                id.Attributes.Append(nullFlavor);
            }
            // The id is prepended so it precedes code and the other children. The extension
            // attribute is written before root here; AddLabId writes them in the opposite order.
            node.PrependChild(id);
        }


        /// <summary>
        /// Creates a child node in an observation node in the beginning of the observationelement.
        /// </summary>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void AddNodeToObservation(XmlElement pNodeToInsert, XmlElement pObservation)
        {
            // The positionAfter flag is true but unused when the relative name is empty, so the
            // node is always appended at the end of the observation.
            AddNodeToCDAElement(pNodeToInsert, pObservation, "observation", true, string.Empty);
        }

        /// <summary>
        /// Creates a child node in an observation node relative to an other child node
        /// </summary>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pObservation">The observation.</param>
        /// <param name="pNodeNamePositionedRelativeTo">name of child-node relativ</param>
        internal static void AddNodeToObservation(XmlElement pNodeToInsert, XmlElement pObservation, String pNodeNamePositionedRelativeTo)
        {
            // Places the node directly after the first child with the given name, for example
            // after "code".
            AddNodeToCDAElement(pNodeToInsert, pObservation, "observation", true, pNodeNamePositionedRelativeTo);
        }

        /// <summary>
        /// Creates a child node in an organizer node in the end of the organizerelement.
        /// </summary>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pOrganizer">The organizer.</param>
        internal static void AddNodeToOrganizer(XmlElement pNodeToInsert, XmlElement pOrganizer)
        {
            AddNodeToCDAElement(pNodeToInsert, pOrganizer, "organizer", true, string.Empty);
        }

        /// <summary>
        /// Creates a child node in an observation node 
        /// </summary>
        /// <param name="pOrganizer">The organizer node parent</param>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pPositionAfter">The is position after node to insert or before</param>
        /// <param name="pNodeNamePositionedRelativeTo">name of child-node relativ</param>
        internal static void AddNodeToOrganizer(XmlElement pOrganizer, XmlElement pNodeToInsert, bool pPositionAfter, String pNodeNamePositionedRelativeTo)
        {
            AddNodeToCDAElement(pNodeToInsert, pOrganizer, "organizer", pPositionAfter, pNodeNamePositionedRelativeTo);
        }

        /// <summary>
        /// Creates a child node in a section node in the end of the sectionelement.
        /// </summary>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pSection">The section.</param>
        internal static void AddNodeToSection(XmlElement pNodeToInsert, XmlElement pSection)
        {
            AddNodeToCDAElement(pNodeToInsert, pSection, "section", true, string.Empty);
        }

        /// <summary>
        /// Creates a child node in an encounter node in the end of the encounterelement.
        /// </summary>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pEncounter">The encounter.</param>
        internal static void AddNodeToEncounter(XmlElement pNodeToInsert, XmlElement pEncounter)
        {
            AddNodeToCDAElement(pNodeToInsert, pEncounter, "encounter", true, string.Empty);
        }

        /// <summary>
        /// Creates a new lab child id element.
        /// </summary>
        /// <param name="pRoot">The parent id root.</param>
        /// <param name="pExtension">The parent id extension.</param>
        /// <param name="pNodeType">The parent node type..</param>
        /// <param name="pNode">The parent node.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void AddLabId(String pRoot, String pExtension, String pNodeType, XmlElement pNode, XmlDocument pCDA)
        {
            XmlElement node = pNode[pNodeType];
            XmlElement id = pCDA.CreateElement("id");
            if (pExtension != null && !string.Empty.Equals(pExtension))
            {
                XmlAttribute root = pCDA.CreateAttribute("root");
                XmlAttribute extension = pCDA.CreateAttribute("extension");

                root.Value = pRoot;
                extension.Value = pExtension;

                id.Attributes.Append(root);
                id.Attributes.Append(extension);
            }
            else
            {
                XmlAttribute nullFlavor = pCDA.CreateAttribute("nullFlavor");
                nullFlavor.Value = "NI";
                id.Attributes.Append(nullFlavor);
            }
            node.PrependChild(id);
        }

        /// <summary>
        /// Creates a new textelement.
        /// </summary>
        /// <param name="pText">The text.</param>
        /// <param name="pTextNodeName">The text node name.</param>
        /// <param name="pNodeType">The parent node type.</param>
        /// <param name="pNode">The parent node.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void AddTextNode(String pText, String pTextNodeName, string pNodeType, XmlElement pNode, XmlDocument pCDA)
        {
            XmlElement node = pNode[pNodeType];
            XmlElement text = pCDA.CreateElement(pTextNodeName);
            XmlText textNode = pCDA.CreateTextNode(pText);
            text.AppendChild(textNode);
            // If the parent has no code child, InsertAfter with a null reference puts the text
            // first.
            node.InsertAfter(text, node["code"]);
        }

        /// <summary>
        /// Creates a new textelement.
        /// </summary>
        /// <param name="pText">The text.</param>
        /// <param name="pNodeName">The node name.</param>
        /// <param name="pNodeType">The parent node type.</param>
        /// <param name="pNode">The parent node.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void InsertTextNode(String pText, String pNodeName, string pNodeType, XmlElement pNode, XmlDocument pCDA)
        {
            XmlElement node = pNode[pNodeType];
            XmlElement textNode = pCDA.CreateElement(pNodeName);
            XmlText textValue = pCDA.CreateTextNode(pText);
            textNode.AppendChild(textValue);
            // PrependChild makes the new element the first child, ahead of any id or code already
            // present.
            node.PrependChild(textNode);
        }
      

        /// <summary>
        /// Inserts a BL value
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertBLValue(Boolean? pValue, XmlElement pObservation)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            if (pValue != null)
            {
                // Expects a value node from CreateSimpleValueNode. The "value" attribute must
                // already exist, otherwise the indexer returns null and this throws.
                value.Attributes["value"].Value = (bool)pValue ? "true" : "false";
            }
            else
            {
                value.Attributes["value"].Value = string.Empty;
            }
        }

        /// <summary>
        /// Inserts a PQ value
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertPQValue( String pValue, XmlElement pObservation)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            if (pValue != null)
            {
                value.Attributes["value"].Value = pValue;
            }
            else
            {
                value.Attributes["value"].Value = string.Empty;
            }
        }

        /// <summary>
        /// Inserts an INT value.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertINTValue( Int32? pValue, XmlElement pObservation)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            if (pValue != null)
            {
                value.Attributes["value"].Value = pValue.ToString();
            }
            else
            {
                // A null INT becomes "0" rather than empty. REAL and the RTO denominator do the
                // same, while BL and PQ become empty and TS uses today.
                value.Attributes["value"].Value = "0";
            }
        }

        /// <summary>
        /// Inserts a CD value.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertCDValue( String pValue, XmlElement pObservation)
        {
            if (pValue == null)
            {
                return;
            }
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            // CreateCDNode writes an empty code attribute. A null value leaves it that way, and
            // only a non-null value is written.
            value.Attributes["code"].Value = pValue;
        }

        /// <summary>
        /// Inserts a new TS value.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertTSValue( Nullable<DateTime> pValue, XmlElement pObservation)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            value.Attributes["value"].Value = ToDateString(pValue ?? DateTime.Today);
        }
      
        internal static void InsertYearValue(XmlElement pNode, Nullable<DateTime> pValue)
        {
            XmlElement observation = pNode["observation"];
            XmlElement value = observation["value"];
            if (pValue != null)
            {
                // Year only, for example 2024. A null value gives the current year.
                value.Attributes["value"].Value = ((DateTime)pValue).ToString("yyyy");
            }
            else
            {
                value.Attributes["value"].Value = DateTime.Today.ToString("yyyy");
            }
        }
        /// <summary>
        /// Inserts a new RTO value.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertRTOValue( Nullable<Int32> pValue, XmlElement pObservation)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            XmlElement denominator = value["denominator"];
            if (pValue != null)
            {
                // CDAConstants.FIXED_CULTURE keeps the number format independent of the machine's
                // culture. For doubles this means 2.5 is written with a dot rather than a locale
                // comma.
                denominator.Attributes["value"].Value = ((Int32)pValue).ToString(CDAConstants.FIXED_CULTURE);
            }
            else
            {
                denominator.Attributes["value"].Value = "0";
            }
        }


        /// <summary>
        /// Inserts a REAL value.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pObservation">The observation.</param>
        internal static void InsertREALValue(Nullable<Double> pValue, XmlElement pObservation)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement value = observation["value"];
            if (pValue != null)
            {
                value.Attributes["value"].Value = ((Double)pValue).ToString(CDAConstants.FIXED_CULTURE);
            }
            else
            {
                value.Attributes["value"].Value = "0";
            }
        }

        /// <summary>
        /// Inserts a new NI value.
        /// </summary>
        /// <param name="pObservation">The observation.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void InsertNullFlavor(XmlElement pObservation, XmlDocument pCDA)
        {
            InsertNullFlavorAtrbValue(pObservation, pCDA, "NI");
        }

        /// <summary>
        /// Inserts a new OTH value.
        /// </summary>
        /// <param name="pObservation">The observation.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void InsertNullFlavorOTH(XmlElement pObservation, XmlDocument pCDA)
        {
            InsertNullFlavorAtrbValue(pObservation, pCDA, "OTH");
        }

        /// <summary>
        /// Inserts a new nullFlavour value.
        /// </summary>
        /// <param name="pObservation">The observation.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <param name="nullAtrbtValue">Atribut for XMLElement type</param>
        internal static void InsertNullFlavorAtrbValue(XmlElement pObservation, XmlDocument pCDA, String nullAtrbtValue)
        {
            XmlElement observation = pObservation["observation"];
            XmlElement valueNode = observation["value"];
            // The old value node is replaced entirely, including its type, with a CD value
            // carrying the nullFlavor. It must exist, or RemoveChild throws.
            observation.RemoveChild(valueNode);

            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute valueType = pCDA.CreateAttribute("type");
            XmlAttribute valueNullFlavor = pCDA.CreateAttribute("nullFlavor");
            valueType.Value = "CD";
            valueNullFlavor.Value = nullAtrbtValue;
            value.Attributes.Append(valueType);
            value.Attributes.Append(valueNullFlavor);
            observation.AppendChild(value);
        }

        /// <summary>
        /// Creates a new element qualifier.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pNode">The node.</param>
        /// <param name="pSubNode">The sub node.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCDA">The CDA.</param>
        internal static void InsertQualifier(XmlElement pNode, String pSubNode, String pValue, string pCodeSystem, XmlDocument pCDA)
        {
            XmlElement qualifier = pCDA.CreateElement("qualifier");
            XmlElement name = pCDA.CreateElement("name");
            XmlElement value = pCDA.CreateElement("value");
            XmlElement observation = pNode["observation"];
            // The qualifier goes into the named child of the observation, typically its code
            // element, which must exist.
            XmlElement subNode = observation[pSubNode];
            XmlAttribute valueCode = pCDA.CreateAttribute("code");
            XmlAttribute valueCodeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute nameCode = pCDA.CreateAttribute("code");
            XmlAttribute nameCodeSystem = pCDA.CreateAttribute("codeSystem");

            if (pValue != null)
            {
                nameCode.Value = "8";
                nameCodeSystem.Value = pCodeSystem;
                valueCode.Value = pValue;
                valueCodeSystem.Value = pCodeSystem;
            }
            else
            {
                // A null value still adds a qualifier, with every code and codeSystem attribute
                // empty.
                nameCode.Value = string.Empty;
                nameCodeSystem.Value = string.Empty;
                valueCode.Value = string.Empty;
                valueCodeSystem.Value = string.Empty;
            }

            name.Attributes.Append(nameCode);
            name.Attributes.Append(nameCodeSystem);
            value.Attributes.Append(valueCode);
            value.Attributes.Append(valueCodeSystem);

            qualifier.AppendChild(name);
            qualifier.AppendChild(value);

            subNode.AppendChild(qualifier);
        }

        internal static XmlElement CreateCaption(String pCaptionText, XmlDocument pCDA)
        {
            XmlElement caption = pCDA.CreateElement("caption");
            XmlText captionText = pCDA.CreateTextNode(pCaptionText);
            caption.AppendChild(captionText);
            return caption;
        }
        
        internal static XmlElement CreateTableNode(XmlDocument pCDA)
        {
            return pCDA.CreateElement("table");
        }
        
        internal static XmlElement CreateTableHeader(String pHeaderText, XmlDocument pCDA)
        {
            XmlElement th = pCDA.CreateElement("th");
            XmlText headerText = pCDA.CreateTextNode(pHeaderText);
            th.AppendChild(headerText);
            return th;
        }
        
        internal static XmlElement CreateTableCell(String pCellContentElementName, String pCellContentElementAttributeName, String pCellContentElementAttributeValue, XmlDocument pCDA)
        {
            XmlElement td = pCDA.CreateElement("td");
            // The cell holds a single child element with one attribute, such as a link or an image
            // reference, instead of text.
            XmlNode node = td.AppendChild(pCDA.CreateElement(pCellContentElementName));
            XmlAttribute attribute = node.Attributes.Append(pCDA.CreateAttribute(pCellContentElementAttributeName));
            attribute.Value = pCellContentElementAttributeValue;
            
            return td;
        }

        internal static XmlElement CreateTableCell(Object pTableContent, XmlDocument pCDA)
        {
            XmlElement tableCell = pCDA.CreateElement("td");
            // A null object gives an empty cell, and everything else goes through ToString() of
            // the current culture.
            XmlText tableCellText = pCDA.CreateTextNode(pTableContent != null ? pTableContent.ToString() : string.Empty);
            tableCell.AppendChild(tableCellText);

            return tableCell;
        }
        
        internal static XmlElement CreateTableCell(Object pTableContent, String unitOfMeasure, XmlDocument pCDA)
        {
            XmlElement tableCell = pCDA.CreateElement("td");
            // Value and unit are joined with one space, for example 3.2 and "kg" give "3.2 kg". A
            // null value gives an empty cell without the unit.
            XmlText tableCellText = pCDA.CreateTextNode(pTableContent != null ? pTableContent.ToString() + " " + unitOfMeasure : string.Empty);
            tableCell.AppendChild(tableCellText);

            return tableCell;
        }
        
        internal static XmlElement CreateTableCell(Nullable<Boolean> pCellContent, XmlDocument pCDA)
        {
            XmlElement tableCell = pCDA.CreateElement("td");
            // Booleans are shown as "Ja" or "Nein", and null gives an empty cell.
            XmlText tableCellText = pCellContent != null ? pCDA.CreateTextNode((Boolean)pCellContent ? "Ja" : "Nein") : pCDA.CreateTextNode(string.Empty);
            tableCell.AppendChild(tableCellText);

            return tableCell;
        }
        
        internal static XmlElement CreateTableCell(Nullable<DateTime> pRow, XmlDocument pCDA)
        {
            XmlElement tableCell = pCDA.CreateElement("td");
            XmlText tableCellText = pCDA.CreateTextNode(pRow != null ? ((DateTime)pRow).ToShortDateString() : string.Empty);
            tableCell.AppendChild(tableCellText);
            return tableCell;
        }
        
        internal static XmlElement CreateTableRow(XmlDocument pCDA)
        {
            return pCDA.CreateElement("tr");
        }
        
        internal static XmlElement CreateTableBody(XmlDocument pCDA)
        {
            return pCDA.CreateElement("tbody");
        }
        
        internal static void InsertRowWithHeader(String pTitel, Object pCellContent, XmlElement pTableBody, XmlDocument pCDA)
        {
            XmlElement row = CreateTableRow(pCDA);
            row.AppendChild(CreateTableHeader(pTitel, pCDA));
            if (pCellContent != null)
            {
                // The switch matches on the runtime type name. A boxed Nullable<DateTime> or
                // Nullable<Boolean> arrives as the plain DateTime or Boolean, so it takes the
                // typed branch. Any other type falls back to ToString().
                switch (pCellContent.GetType().ToString())
                {
                    case "System.DateTime":
                        // Goes through the Nullable<DateTime> overload, so the cell is a
                        // culture-dependent short date with no time.
                        row.AppendChild(CreateTableCell((DateTime)pCellContent, pCDA));
                        break;
                    case "System.Boolean":
                        row.AppendChild(CreateTableCell((Boolean)pCellContent, pCDA));
                        break;
                    default:
                        row.AppendChild(CreateTableCell(pCellContent, pCDA));
                        break;
                }
            }
            else
            {
                // Null content still yields an empty td, so every header row keeps a second cell
                // and the column count stays stable.
                row.AppendChild(CreateTableCell(string.Empty, pCDA));
            }
            pTableBody.AppendChild(row);
        }

        internal static void InsertRowWithHeader(String pTitel, Object pCellContent, String unitOfMeasure, XmlElement pTableBody, XmlDocument pCDA)
        {
            XmlElement row = CreateTableRow(pCDA);
            row.AppendChild(CreateTableHeader(pTitel, pCDA));
            if (pCellContent != null)
            {
                switch (pCellContent.GetType().ToString())
                {
                    case "System.DateTime":
                        // The DateTime and Boolean cases here resolve to the (Object, String)
                        // overload because a unit is passed. The value is printed with ToString()
                        // plus the unit, not as a short date or "Ja"/"Nein".
                        row.AppendChild(CreateTableCell((DateTime)pCellContent, unitOfMeasure, pCDA));
                        break;
                    case "System.Boolean":
                        row.AppendChild(CreateTableCell((Boolean)pCellContent, unitOfMeasure, pCDA));
                        break;
                    default:
                        row.AppendChild(CreateTableCell(pCellContent, unitOfMeasure, pCDA));
                        break;
                }
            }
            else
            {
                // Null content gets an empty cell without the unit. The string.Empty argument
                // binds to the Object overload, not to a typed one.
                row.AppendChild(CreateTableCell(string.Empty, pCDA));
            }
            pTableBody.AppendChild(row);
        }

        internal static void InsertTableRowWithHeader(String pTitel, XmlElement pTableBody, XmlDocument pCDA)
        {
            XmlElement row = CreateTableRow(pCDA); 
            row.AppendChild(CreateTableHeader(pTitel, pCDA));
            pTableBody.AppendChild(row);
        }
        
        internal static void InsertTableRowWithData(Object pTableContent, XmlElement pTableBody, XmlDocument pCDA)
        {
            XmlElement row = CreateTableRow(pCDA);
            XmlElement content = pCDA.CreateElement("td");
            // A data row with a single cell and no header, so its column count differs from the
            // header rows.
            XmlText contentText = pCDA.CreateTextNode(pTableContent != null ? pTableContent.ToString() : string.Empty);
            content.AppendChild(contentText);
            row.AppendChild(content);
            pTableBody.AppendChild(row);
        }

        internal static String ToDateString(Nullable<DateTime> pDate)
        {
            if (pDate != null)
            {
                // Date only, as yyyyMMdd. ToDateTimeString adds hours and minutes as yyyyMMddHHmm,
                // for example 202403151430. Null gives an empty string.
                return ((DateTime)pDate).ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            }

            return string.Empty;
        }

        internal static String ToDateTimeString(Nullable<DateTime> pDate)
        {
            if (pDate != null)
            {
                return ((DateTime)pDate).ToString("yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
            }

            return string.Empty;
        }
        
        /// <summary>
        /// Creates a new observation element. 
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplayName">The display name.</param>
        /// <param name="pWrapperElement">The wrapper element (component, entry, entryRelationship)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pWrapperElement, XmlDocument pCDA)
        {
            return CreateObservation(pCode, pCodeSystem, pCodeSystemName, pDisplayName, "OBS", pWrapperElement, pCDA);
        }

        /// <summary>
        /// Creates a new observation element. 
        /// </summary>
        /// <param name="pCode">The code.</param>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pDisplayName">The display name.</param>
        /// <param name="pClassCode">The class code</param>
        /// <param name="pWrapperElement">The wrapper element (component, entry, entryRelationship)</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateObservation(String pCode, String pCodeSystem, String pCodeSystemName, String pDisplayName, String pClassCode, String pWrapperElement, XmlDocument pCDA)
        {
            XmlElement rue;
            switch (pWrapperElement)
            {
                case "component":
                    rue = pCDA.CreateElement("component");
                    break;
                case "entry":
                    rue = pCDA.CreateElement("entry");
                    break;
                case "entryRelationship":
                    rue = CreateEntryRelation(pCDA);
                    break;
                // Same wrapper rule as CreateOrganizer: exactly "component", "entry" or
                // "entryRelationship", otherwise this throws.
                default: throw new Exception("wrong wrapper element in CDA");
            }

            XmlElement observation = pCDA.CreateElement("observation");
            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            XmlAttribute moodCode = pCDA.CreateAttribute("moodCode");
            classCode.Value = pClassCode;
            moodCode.Value = "EVN";
            observation.Attributes.Append(classCode);
            observation.Attributes.Append(moodCode);
            // The code comes before statusCode, and the value nodes added by the callers follow
            // them. Helpers that insert after "code" depend on this order.
            observation.AppendChild(CreateCodeNode(pCode, pCodeSystem, pCodeSystemName, pDisplayName, pCDA));
            
            XmlElement statusCode = pCDA.CreateElement("statusCode");
            XmlAttribute statusCodeCode = pCDA.CreateAttribute("code");
            statusCodeCode.Value = "completed";
            statusCode.Attributes.Append(statusCodeCode);
            observation.AppendChild(statusCode);

            // Callers get the wrapper back and reach the observation through its "observation"
            // child.
            rue.AppendChild(observation);
            return rue;
        }

        /// <summary>
        /// Creates a new element value with type ST.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateSTNode(String pValue, XmlDocument pCDA)
        {
            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute type = pCDA.CreateAttribute("xsi:type");
            XmlText text = pCDA.CreateTextNode(pValue);
            type.Value = "ST";
            value.Attributes.Append(type);
            value.AppendChild(text);

            return value;
        }

        /// <summary>
        /// Creates a new element value with type BL.
        /// </summary>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateBLNode(XmlDocument pCDA)
        {
            return CreateBLNode(string.Empty, pCDA);
        }

        /// <summary>
        /// Creates a new element value with type BL.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateBLNode(String pValue, XmlDocument pCDA)
        {
            XmlElement value = CreateSimpleValueNode("BL", pCDA);
            // CreateBLObservation passes "true" or "false", and null becomes an empty value.
            value.Attributes["value"].Value = pValue != null ? pValue : string.Empty;

            return value;
        }

        /// <summary>
        /// Creates a new element value with type PQ.
        /// </summary>
        /// <param name="pUnit">The unit.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreatePQNode(String pUnit, XmlDocument pCDA)
        {
            return CreatePQNode(string.Empty, pUnit, pCDA);
        }

        /// <summary>
        /// Creates a new element value with type PQ.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pUnit">The unit.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreatePQNode(String pValue, String pUnit, XmlDocument pCDA)
        {
            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute type = pCDA.CreateAttribute("type");
            XmlAttribute xmlValue = pCDA.CreateAttribute("value");
            XmlAttribute unit = pCDA.CreateAttribute("unit");
            type.Value = "PQ";
            xmlValue.Value = pValue;
            unit.Value = pUnit;
            value.Attributes.Append(type);
            value.Attributes.Append(xmlValue);
            value.Attributes.Append(unit);

            return value;
        }

        /// <summary>
        /// Creates a new element value with type CD.
        /// </summary>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateCDNode(String pCodeSystem, String pCodeSystemName, XmlDocument pCDA)
        {
            return CreateCDNode(pCodeSystem, pCodeSystemName, null, pCDA);
        }
        /// <summary>
        /// Creates a new element value with type CD.
        /// </summary>
        /// <param name="pCodeSystem">The code system.</param>
        /// <param name="pCodeSystemName">The code system name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateCDNode(String pCodeSystem, String pCodeSystemName, String pValueDisplayName, XmlDocument pCDA)
        {
            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute type = pCDA.CreateAttribute("type");
            XmlAttribute code = pCDA.CreateAttribute("code");
            XmlAttribute codeSystem = pCDA.CreateAttribute("codeSystem");
            XmlAttribute codeSystemName = pCDA.CreateAttribute("codeSystemName");
            XmlAttribute displayName = pCDA.CreateAttribute("displayName");
            type.Value = "CD";
            // The code starts empty and is filled later through InsertCDValue.
            code.Value = string.Empty;
            codeSystem.Value = pCodeSystem;
            codeSystemName.Value = pCodeSystemName;
            displayName.Value = pValueDisplayName;
            value.Attributes.Append(type);
            value.Attributes.Append(code);
            value.Attributes.Append(codeSystem);
            if ((pCodeSystemName != null) && !string.Empty.Equals(pCodeSystemName))
            {
                value.Attributes.Append(codeSystemName);
            }
            if ((pValueDisplayName != null) && !string.Empty.Equals(pValueDisplayName))
            {

                value.Attributes.Append(displayName);
            }

            return value;
        }

        /// <summary>
        /// Creates a new element value with type TS.
        /// </summary>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateTSNode(XmlDocument pCDA)
        {
            return CreateSimpleValueNode("TS", pCDA);
        }

        /// <summary>
        /// Creates a new element value with type INT.
        /// </summary>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateINTNode(XmlDocument pCDA)
        {
            return CreateSimpleValueNode("INT", pCDA);
        }

        /// <summary>
        /// Creates a new element value with type REAL.
        /// </summary>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateREALNode(XmlDocument pCDA)
        {
            return CreateSimpleValueNode("REAL", pCDA);
        }

        /// <summary>
        /// Creates a new element value with type RTO.
        /// </summary>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateRTONode(XmlDocument pCDA)
        {
            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute type = pCDA.CreateAttribute("type");
            type.Value = "RTO";
            value.Attributes.Append(type);

            XmlElement numerator = pCDA.CreateElement("numerator");
            XmlAttribute numeratorType = pCDA.CreateAttribute("type");
            XmlAttribute numeratortValue = pCDA.CreateAttribute("value");
            numeratorType.Value = "INT";
            // The numerator is fixed at 1. InsertRTOValue fills only the denominator, giving a
            // ratio of 1 to N.
            numeratortValue.Value = "1";
            numerator.Attributes.Append(numeratorType);
            numerator.Attributes.Append(numeratortValue);

            XmlElement denominator = pCDA.CreateElement("denominator");
            XmlAttribute denominatorType = pCDA.CreateAttribute("type");
            XmlAttribute denominatorValue = pCDA.CreateAttribute("value");
            denominatorType.Value = "INT";
            denominatorValue.Value = string.Empty;
            denominator.Attributes.Append(denominatorType);
            denominator.Attributes.Append(denominatorValue);

            value.AppendChild(numerator);
            value.AppendChild(denominator);
            return value;
        }

        /// <summary>
        /// Creates a simple value node.
        /// </summary>
        /// <param name="pValueType">The value type.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateSimpleValueNode(String pValueType, XmlDocument pCDA)
        {
            XmlElement value = pCDA.CreateElement("value");
            XmlAttribute type = pCDA.CreateAttribute("type");
            XmlAttribute xmlValue = pCDA.CreateAttribute("value");
            type.Value = pValueType;
            xmlValue.Value = string.Empty;
            value.Attributes.Append(type);
            value.Attributes.Append(xmlValue);

            return value;
        }

        /// <summary>
        /// Creates an element including value and nullflavor.
        /// </summary>
        /// <param name="pDate">The date.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateTimeNode(String pDate, XmlDocument pCDA)
        {
            XmlElement time = pCDA.CreateElement("effectiveTime");

            // An empty or null date becomes nullFlavor "NI". Any other string is copied without
            // format checks.
            if (pDate == null || string.Empty.Equals(pDate))
            {
                XmlAttribute nullFlavor = pCDA.CreateAttribute("nullFlavor");
                nullFlavor.Value = "NI";
                time.Attributes.Append(nullFlavor);

            }
            else
            {
                XmlAttribute value = pCDA.CreateAttribute("value");
                value.Value = pDate;
                time.Attributes.Append(value);
            }

            return time;
        }

        /// <summary>
        /// Creates a new element with value and node.
        /// </summary>
        /// <param name="pValue">The value.</param>
        /// <param name="pAttributName">The attribute name.</param>
        /// <param name="pNodeName">The node name.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateNode(String pValue, String pAttributName, String pNodeName, XmlDocument pCDA)
        {
            XmlElement node = pCDA.CreateElement(pNodeName);
            XmlAttribute attribut = pCDA.CreateAttribute(pAttributName);
            attribut.Value = pValue;
            node.Attributes.Append(attribut);
            return node;
        }

        /// <summary>
        /// Adds a new node to an element.
        /// </summary>
        /// <param name="pNodeToInsert">The node to insert.</param>
        /// <param name="pElementParent">The prent element.</param>
        /// <param name="pCDAElement">The CDA element.</param>
        /// <param name="pPositionAfter">Positions node to insert after node if set</param>
        /// <param name="pNodeNamePositionedRelativeTo">node the new node is to positioned after</param>
        private static void AddNodeToCDAElement(XmlElement pNodeToInsert, XmlElement pElementParent, String pCDAElement, Boolean pPositionAfter, String pNodeNamePositionedRelativeTo)
        {
            // The wrapper (entry, component, entryRelationship) is passed in, and the named child
            // is looked up inside it. If no such child exists, the node is added to the wrapper
            // itself instead.
            XmlElement parent = pElementParent[pCDAElement];

            // Reference equality against string.Empty. It works for the literal passed by the
            // wrappers above, but a null name does not take this branch.
            if (pNodeNamePositionedRelativeTo == string.Empty)
            {
                if (parent != null)
                {
                    parent.AppendChild(pNodeToInsert);
                }
                else
                {
                    pElementParent.AppendChild(pNodeToInsert);
                }
            }
            else
            {
                if (parent != null)
                {
                    if (pPositionAfter)
                    {
                        // If the named sibling is missing, the indexer returns null.
                        // InsertAfter(node, null) then inserts at the beginning, and
                        // InsertBefore(node, null) appends at the end.
                        parent.InsertAfter(pNodeToInsert, parent[pNodeNamePositionedRelativeTo]);
                    }
                    else
                    {
                        parent.InsertBefore(pNodeToInsert, parent[pNodeNamePositionedRelativeTo]);
                    }
                }
                else
                {
                    if (pPositionAfter)
                    {
                        pElementParent.InsertAfter(pNodeToInsert, pElementParent[pNodeNamePositionedRelativeTo]);
                    }
                    else
                    {
                        pElementParent.InsertBefore(pNodeToInsert, pElementParent[pNodeNamePositionedRelativeTo]);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new element externalDocument.
        /// </summary>
        /// <param name="pScreeningDoc">String, orginal Dokumenttyp, da mehrere Methoden für den gleichen CDA genutzt werden, z.B. MUKI für MKP</param>
        /// <param name="pKinderUHeftId">The Kinderuntersuchungsheft id.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateExternalDocumentNode(String pScreeningDoc, String pKinderUHeftId, XmlDocument pCDA)
        {
            XmlElement externalDocument = pCDA.CreateElement("externalDocument");
            XmlElement id = CreateNode(pKinderUHeftId, "root", "id", pCDA);
            XmlElement code = pCDA.CreateElement("code");
            XmlElement text = CreateRefNode(pScreeningDoc, pCDA);
            // The setId root and version number are constants, while only the id root and the
            // reference vary per call.
            XmlElement setid = CreateNode("2.89.900188", "root", "setId", pCDA);
            XmlElement version = CreateNode("1", "value", "versionNumber", pCDA);

            externalDocument.AppendChild(id);
            externalDocument.AppendChild(code);
            externalDocument.AppendChild(text);
            externalDocument.AppendChild(setid);
            externalDocument.AppendChild(version);
            return externalDocument;
        }

        /// <summary>
        /// Creates a new element text with reference.
        /// </summary>
        /// <param name="pReferenceValue">The reference value.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateRefNode(String pReferenceValue, XmlDocument pCDA)
        {
            XmlElement text = CreateNode("multipart/related", "mediaType", "text", pCDA);
            XmlElement reference = CreateNode(pReferenceValue, "value", "reference", pCDA);
            text.AppendChild(reference);
            return text;
        }

        /// <summary>
        /// Creates a subject node.
        /// </summary>
        /// <param name="pFirstName">The first name.</param>
        /// <param name="pLastName">The last name.</param>
        /// <param name="pGenderCode">The gender code.</param>
        /// <param name="pBirthTime">The birth time.</param>
        /// <param name="pClassCode">The class code.</param>
        /// <param name="pRelSubjectCode">The relation subject code.</param>
        /// <param name="pCDA">The CDA.</param>
        /// <returns></returns>
        private static XmlElement CreateSubjectNode(String pFirstName, String pLastName, String pGenderCode, String pBirthTime, String pClassCode, String pRelSubjectCode, XmlDocument pCDA)
        {
            XmlElement subject = pCDA.CreateElement("subject");
            XmlElement relSubject = pCDA.CreateElement("relatedSubject");
            // A nested subject under relatedSubject holds the person's name, gender and birth
            // time.
            XmlElement chidSubject = pCDA.CreateElement("subject");
            XmlElement birthTime = pCDA.CreateElement("birthTime");

            XmlAttribute classCode = pCDA.CreateAttribute("classCode");
            classCode.Value = pClassCode;

            relSubject.Attributes.Append(classCode);
            // The relation code ("CHILD" or "MTH" from the callers) is written against the fixed
            // code system and without a codeSystemName or displayName.
            relSubject.AppendChild(CreateCodeNode(pRelSubjectCode, "2.16.840.1.113883.5.111", pCDA));

            XmlAttribute birthTimeValue = pCDA.CreateAttribute("value");
            birthTimeValue.Value = pBirthTime;
            birthTime.Attributes.Append(birthTimeValue);

            subject.AppendChild(relSubject);
            relSubject.AppendChild(chidSubject);
            chidSubject.AppendChild(CreateNameNode(pFirstName, pLastName, pCDA));
            // Only the exact empty string suppresses gender and birthTime. A null gender still
            // adds a gender node with code "UN", and a null birth time still adds a birthTime
            // element.
            if (!string.Empty.Equals(pGenderCode))
            {
                chidSubject.AppendChild(CreateGenderNode(pGenderCode, pCDA));
            }
            if (!string.Empty.Equals(pBirthTime))
            {
                chidSubject.AppendChild(birthTime);
            }

            return subject;
        }
    }
}
