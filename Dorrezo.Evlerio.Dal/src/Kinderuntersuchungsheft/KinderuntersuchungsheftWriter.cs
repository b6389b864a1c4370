/*
 * Builds HL7 CDA XML documents from a KinderuntersuchungsheftBO: one frame document
 * (CreateRahmendokument) and one document for each examination object (U1 to U9, the
 * Hueftsonographie object and U10J1). Every public method starts from an empty XmlDocument. A
 * header routine creates the declaration, the stylesheet instruction and the ClinicalDocument
 * root, then fills the header fields, and the method adds a structuredBody inside a component
 * element. Per-examination bodies come from static writer objects shared by all instances, while
 * the frame body's four sections are built here. In those sections an examination counts only when
 * it is not null and carries a date other than DateTime.MinValue. Per-examination document ids
 * come from the examination's CDAVersion, which is set to a new GUID the first time it is found
 * null.
 */
using System;
using System.Collections;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Common;
namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Holds no instance state; the only shared state is the static per-examination writers. Each
    /// public method returns a new XmlDocument, and the per-examination methods change their input
    /// only by filling a missing CDAVersion. Those methods read the examination object they render
    /// without a null check, so the caller must make sure it exists.
    /// </summary>
    public class KinderuntersuchungsheftWriter 
    {
        // ------------------------------ values -------------------------------------------------------------------------------------------------------
        private static CDAWriterU1 theU1Writer;
        private static CDAWriterU2 theU2Writer;
        private static CDAWriterU3 theU3Writer;
        private static CDAWriterU4 theU4Writer;
        private static CDAWriterU5 theU5Writer;
        private static CDAWriterU6 theU6Writer;
        private static CDAWriterU7 theU7Writer;
        private static CDAWriterU8 theU8Writer;
        private static CDAWriterU9 theU9Writer;
        private static CDAWriterU10 theU10Writer;
        private static CDAWriterU3HueftSonographie theU3HueftSonoWriter;

        /// <summary>
        /// typeId root and extension of the HL7 CDA header, written unchanged into every document
        /// by CreateHeaderElements.
        /// </summary>
        private const string TYPE_ID_ROOT_VALUE = "2.16.840.1.113883.1.3";
        private const string TYPE_ID_EXT_VALUE = "POCD_HD000040";
        /// <summary>
        /// confidentialityCode for every document: code N in the HL7 Confidentiality code system.
        /// </summary>
        private const string CONFCODE_CODE_VALUE = "N";
        private const string CONFCODE_CODESYSTEM_VALUE = "2.16.840.1.113883.5.25";
        /// <summary>
        /// languageCode written into every header; the section captions and table texts written in
        /// this class are German.
        /// </summary>
        private const string LANGCODE_VALUE = "de-DE";
        /// <summary>
        /// Code system OID and name for the document type code node. The code itself (KR, K1 to K9,
        /// HS or J1) is passed in by each public method.
        /// </summary>
        private const string KUH_CODESYSTEM_VALUE = "2.16.840.1.113883.3.37.1.9.10.1";
        private const string KUH_CODESYSTEM_NAME = "DORREZO-GEN-DOCUMENT-TYPE-DE";


        // ------------------------------ construction and destruction -----------------------------------------------------------------------------
        static KinderuntersuchungsheftWriter()
        {
            // Runs once before the class is first used. The writers are built here rather than per
            // call, so every document produced by any instance goes through the same writer
            // objects.
            theU1Writer = new CDAWriterU1();
            theU2Writer = new CDAWriterU2();
            theU3Writer = new CDAWriterU3();
            theU4Writer = new CDAWriterU4();
            theU5Writer = new CDAWriterU5();
            theU6Writer = new CDAWriterU6();
            theU7Writer = new CDAWriterU7();
            theU8Writer = new CDAWriterU8();
            theU9Writer = new CDAWriterU9();
            theU10Writer = new CDAWriterU10();
            theU3HueftSonoWriter = new CDAWriterU3HueftSonographie();
        }

        #region Öffentliche Funktionen

        /// <summary>
        /// Builds the frame document for the whole booklet: a header from the booklet's own data
        /// with one author per distinct examination, then a body with insurance, schedule,
        /// examination list and chart sections. It does not read or set any CDAVersion and needs no
        /// examination object to exist; missing or undated examinations simply produce no entry.
        /// </summary>
        public XmlDocument CreateRahmendokument( KinderuntersuchungsheftBO pKinderuntersuchungsheft )
        {
            XmlDocument lCDA = new XmlDocument();

            XmlElement lNdComponent;
            // The header must be built first. It creates the declaration, the stylesheet
            // instruction and the ClinicalDocument root inside the empty lCDA, and it returns that
            // root for the body to hang from. KR is the code, and Kinderrahmen serves as both
            // display name and title.
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft, "KR", "Kinderrahmen", "Kinderrahmen", lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");            
            
            
            // The sections land in the body in call order, so this is the order a reader sees:
            // insurance, schedule table, examination list, charts.
            InsertSectionInsurance(pKinderuntersuchungsheft, lNdStructuredBody, lCDA);
            InsertExaminations(pKinderuntersuchungsheft, lNdStructuredBody, lCDA);
            InsertReferences(pKinderuntersuchungsheft, lNdStructuredBody, lCDA);
            InsertCharts(pKinderuntersuchungsheft, lNdStructuredBody, lCDA);

            // component is attached after the body is filled and after recordTarget, author and
            // custodian, so it becomes the last child of ClinicalDocument.
            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }

        /// <summary>
        /// Builds the document for the U1 examination alone. U1BOInstanz must not be null, because
        /// it is read without a check.
        /// </summary>
        public XmlDocument CreateCDAU1( KinderuntersuchungsheftBO pKinderuntersuchungsheft )
        {
            XmlDocument lCDA = new XmlDocument();

            // The document id is the examination's CDAVersion. Setting it on the object means a
            // second call on the same object reuses the same GUID instead of making a new one. The
            // value outlives this object only if the caller stores it.
            if (pKinderuntersuchungsheft.U1BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U1BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }

            XmlElement lNdComponent;
            // This overload takes the examination for the document id, the single author and the
            // provider organization's name and address. The frame overload lists all authors
            // instead.
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader( pKinderuntersuchungsheft, pKinderuntersuchungsheft.U1BOInstanz, "K1", "Kinderuntersuchungsheft 1", "Kinderuntersuchungsheft 1", lCDA );

            lNdComponent = lCDA.CreateElement( "component" );
            XmlElement lNdStructuredBody = lCDA.CreateElement( "structuredBody" );

            // U1 has three body parts, written in the order of these calls.
            theU1Writer.InsertCDAForSchwangerschaft( pKinderuntersuchungsheft.U1BOInstanz, lNdStructuredBody, lCDA );
            theU1Writer.InsertCDAForGeburt( pKinderuntersuchungsheft.U1BOInstanz, lNdStructuredBody, lCDA );
            theU1Writer.InsertCDAForSonstigeBemerkungen( pKinderuntersuchungsheft.U1BOInstanz, lNdStructuredBody, lCDA );

            lNdClinicalDocument.AppendChild( lNdComponent );
            lNdComponent.AppendChild( lNdStructuredBody );

            return lCDA;
        }

        /// <summary>
        /// Same pattern as CreateCDAU1, using U2BOInstanz and code K2; U2BOInstanz must not be
        /// null.
        /// </summary>
        public XmlDocument CreateCDAU2(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U2BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U2BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft, 
                pKinderuntersuchungsheft.U2BOInstanz,
                "K2", 
                "Kinderuntersuchungsheft 2", 
                "Kinderuntersuchungsheft 2", 
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            // Six writer calls in fixed order. Unlike U3 to U9, there is no vaccination step.
            theU2Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U2BOInstanz, lNdStructuredBody, lCDA);
            theU2Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U2BOInstanz, lNdStructuredBody, lCDA);
            theU2Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U2BOInstanz, lNdStructuredBody, lCDA);
            theU2Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U2BOInstanz, lNdStructuredBody, lCDA);
            theU2Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U2BOInstanz, lNdStructuredBody, lCDA );
            theU2Writer.InsertCDAForSonstigeBemerkungen( pKinderuntersuchungsheft.U2BOInstanz, lNdStructuredBody, lCDA );

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// Same pattern for U3BOInstanz with code K3. The body adds a vaccination step after the
        /// diagnosis.
        /// </summary>
        public XmlDocument CreateCDAU3(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U3BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U3BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U3BOInstanz,
                "K3",
                "Kinderuntersuchungsheft 3",
                "Kinderuntersuchungsheft 3",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU3Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);
            theU3Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);
            theU3Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);
            theU3Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);
            theU3Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);
            // The vaccination step sits between diagnosis and remarks; U4 to U9 keep the same
            // position.
            theU3Writer.InsertCDAForImpfung(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);
            theU3Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U3BOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// Kindergesundheitsuntersuchung Hueftsono
        /// </summary>
        public XmlDocument CreateCDAHueftSono(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            // Document for U3HueftsonographieBOInstanz, which must exist. As in the other
            // per-examination methods, its CDAVersion is filled if null and becomes the document
            // id.
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            // Code HS identifies this document type in the code node; title and display name are
            // the same text.
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U3HueftsonographieBOInstanz,
                "HS",
                "Hüftsonographie",
                "Hüftsonographie",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            // The whole body comes from one writer call, unlike the multi-step U documents.
            theU3HueftSonoWriter.InsertCDAForHueftSono(pKinderuntersuchungsheft.U3HueftsonographieBOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// U4 document, code K4, with the same seven writer calls as U3 in the same order.
        /// </summary>
        public XmlDocument CreateCDAU4(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U4BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U4BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U4BOInstanz,
                "K4",
                "Kinderuntersuchungsheft 4",
                "Kinderuntersuchungsheft 4",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU4Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);
            theU4Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);
            theU4Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);
            theU4Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);
            theU4Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);
            theU4Writer.InsertCDAForImpfung(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);
            theU4Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U4BOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }


        /// <summary>
        /// U5 document, code K5, built the same way as U4.
        /// </summary>
        public XmlDocument CreateCDAU5(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U5BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U5BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U5BOInstanz,
                "K5",
                "Kinderuntersuchungsheft 5",
                "Kinderuntersuchungsheft 5",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU5Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);
            theU5Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);
            theU5Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);
            theU5Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);
            theU5Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);
            theU5Writer.InsertCDAForImpfung(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);
            theU5Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U5BOInstanz, lNdStructuredBody, lCDA);          

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// U6 document, code K6, with the same seven-step body.
        /// </summary>
        public XmlDocument CreateCDAU6(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U6BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U6BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U6BOInstanz,
                "K6",
                "Kinderuntersuchungsheft 6",
                "Kinderuntersuchungsheft 6",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU6Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);
            theU6Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);
            theU6Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);
            theU6Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);
            theU6Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);
            theU6Writer.InsertCDAForImpfung(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);
            theU6Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U6BOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// U7 document, code K7. It has the same steps, but its writer names the vaccination step
        /// InsertCDAForImpfungen.
        /// </summary>
        public XmlDocument CreateCDAU7(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U7BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U7BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U7BOInstanz,
                "K7",
                "Kinderuntersuchungsheft 7",
                "Kinderuntersuchungsheft 7",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU7Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);
            theU7Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);
            theU7Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);
            theU7Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);
            theU7Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);
            // This call keeps the same position in the sequence as InsertCDAForImpfung does in the
            // other U documents.
            theU7Writer.InsertCDAForImpfungen(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);
            theU7Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U7BOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// U8 document, code K8, with the same seven-step body as U3 to U7.
        /// </summary>
        public XmlDocument CreateCDAU8(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U8BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U8BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U8BOInstanz,
                "K8",
                "Kinderuntersuchungsheft 8",
                "Kinderuntersuchungsheft 8",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU8Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);
            theU8Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);
            theU8Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);
            theU8Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);
            theU8Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);
            theU8Writer.InsertCDAForImpfung(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);
            theU8Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U8BOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }
        /// <summary>
        /// U9 document, code K9, with the same seven-step body.
        /// </summary>
        public XmlDocument CreateCDAU9(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U9BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U9BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }


            XmlElement lNdComponent;
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U9BOInstanz,
                "K9",
                "Kinderuntersuchungsheft 9",
                "Kinderuntersuchungsheft 9",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            theU9Writer.InsertCDAForErfragteBefunde(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);
            theU9Writer.InsertCDAForErhobeneBefunde(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);
            theU9Writer.InsertCDAForErgaenzendeAngaben(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);
            theU9Writer.InsertCDAForKoerperlicheUntersuchung(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);
            theU9Writer.InsertCDAForDiagnosis(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);
            theU9Writer.InsertCDAForImpfung(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);
            theU9Writer.InsertCDAForSonstigeBemerkungen(pKinderuntersuchungsheft.U9BOInstanz, lNdStructuredBody, lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }

        /// <summary>
        /// Document for U10J1BOInstanz, code J1, which must not be null. Unlike the U documents,
        /// its writer also receives the patient gender.
        /// </summary>
        public XmlDocument CreateCDAJ1(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            XmlDocument lCDA = new XmlDocument();

            if (pKinderuntersuchungsheft.U10J1BOInstanz.CDAVersion == null)
            {
                pKinderuntersuchungsheft.U10J1BOInstanz.CDAVersion = Guid.NewGuid().ToString();
            }

            XmlElement lNdComponent;
            // Display name and title differ here, while every other document passes the same text
            // for both.
            XmlElement lNdClinicalDocument = CreateKinderUHeftHeader(pKinderuntersuchungsheft,
                pKinderuntersuchungsheft.U10J1BOInstanz,
                "J1",
                "Jugenduntersuchung",
                "Jugendgesundheitsuntersuchung",
                lCDA);

            lNdComponent = lCDA.CreateElement("component");
            XmlElement lNdStructuredBody = lCDA.CreateElement("structuredBody");

            // The whole body comes from one call. The gender is taken from the booklet, not from
            // the examination object.
            theU10Writer.InsertCDAForU10(pKinderuntersuchungsheft.U10J1BOInstanz, 
                pKinderuntersuchungsheft.PatientGender,
                lNdStructuredBody, 
                lCDA);

            lNdClinicalDocument.AppendChild(lNdComponent);
            lNdComponent.AppendChild(lNdStructuredBody);

            return lCDA;
        }

        #endregion

        #region Private Funktionen

        /// <summary>
        /// Builds the insurance section. The human-readable text gets a one-row table with the
        /// insurance name, a coded observation carries the insurance code, and the finished wrapper
        /// is appended to the body.
        /// </summary>
        private void InsertSectionInsurance(KinderuntersuchungsheftBO pKUH, XmlElement pBody, XmlDocument pCDA)
        {
            // CreateSection returns an element that wraps a section with a text child, and the
            // next two lookups depend on that shape. The element indexer returns null for a
            // missing child, and the following access would then throw.
            XmlElement lNdMainSection = CDAWriterHelper.CreateSection("FIXX-ME", "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty, "Patienteninformationen", string.Empty, pCDA);

            XmlElement lSection = lNdMainSection["section"];
            XmlElement lText = lSection["text"];

            XmlElement lNdTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lNdTableBody = CDAWriterHelper.CreateTableBody(pCDA);

            // Header cell Krankenkasse, data cell InsuranceName; the value is handed to the helper
            // as it is.
            CDAWriterHelper.InsertRowWithHeader("Krankenkasse", pKUH.InsuranceName, lNdTableBody, pCDA);

            lNdTable.AppendChild(lNdTableBody);
            lText.AppendChild(lNdTable);

            // The coded insurance entry goes to AddNodeToSection together with the wrapper, so the
            // section carries both the display text and the code.
            CDAWriterHelper.AddNodeToSection(CDAWriterHelper.CreateInsuranceAsObservation(pKUH.InsuranceCode, pCDA), lNdMainSection);

            pBody.AppendChild(lNdMainSection);      
        }
        
        /// <summary>
        /// Header for a single-examination document. The examination's CDAVersion becomes the
        /// document id, and the examination supplies the author and the provider organization's
        /// name and address. The booklet supplies the patient data, setId and custodian.
        /// </summary>
        private XmlElement CreateKinderUHeftHeader( KinderuntersuchungsheftBO pKinderuntersuchungsheft,
                                                     UntersuchungBO pExamination,
                                                     string pCode,
                                                     string pDisplayName,
                                                     string pTitle,
                                                     XmlDocument pCDA )
        {
            // Must run first. pCDA is the new empty document from the public method, and this call
            // creates the ClinicalDocument root that the next lines look up.
            CreateNamespace( pCDA );

            // GetElementsByTagName matches the plain tag name. It finds the root because the root
            // was created without a namespace URI, even though it carries an xmlns attribute.
            XmlNodeList lNodeList = pCDA.GetElementsByTagName( "ClinicalDocument" );
            XmlElement lNdClinicalDocument = lNodeList[ 0 ] as XmlElement;

            // Every caller fills CDAVersion before calling, so the document id passed on here is
            // set.
            CreateHeaderElements( pKinderuntersuchungsheft, pExamination.CDAVersion, pCode, pDisplayName, pTitle, DateTime.Today, lNdClinicalDocument, pCDA );

            // recordTarget, author and custodian follow the header fields in this order, and the
            // caller appends component after them.
            lNdClinicalDocument.AppendChild( CreateRecordTarget( pKinderuntersuchungsheft, pExamination, pCDA ) );
            lNdClinicalDocument.AppendChild( CreateAuthor( pExamination, pCDA ) );
            lNdClinicalDocument.AppendChild( CreateCustodian( pKinderuntersuchungsheft, pCDA ) );

            return lNdClinicalDocument;
        }

        /// <summary>
        /// Header for the frame document. Its document id is built from booklet ids rather than a
        /// GUID, and it lists one author per distinct examination instead of a single author.
        /// </summary>
        private XmlElement CreateKinderUHeftHeader( KinderuntersuchungsheftBO pKinderuntersuchungsheft,                                                      
                                                     string pCode,
                                                     string pDisplayName,
                                                     string pTitle,                                                     
                                                     XmlDocument pCDA )
        {
            CreateNamespace( pCDA );

            XmlNodeList xmlNodeList = pCDA.GetElementsByTagName( "ClinicalDocument" );
            XmlElement ndClinicalDocument = xmlNodeList[ 0 ] as XmlElement;

            string lDocId = string.Empty;
            // ExtDocId 0 means no external id. With ExtPatientId 4711, Id 12 and ExtDocId 0 the
            // extension is 4711.12; with ExtDocId 300 it is 4711.300. CreateHeaderElements derives
            // the setId extension the same way, so here id and setId carry equal extensions.
            if (pKinderuntersuchungsheft.ExtDocId == 0)
            { // use bo id if no external id exists
                lDocId = pKinderuntersuchungsheft.ExtPatientId.ToString() + "." + pKinderuntersuchungsheft.Id.ToString();
            }
            else
            {
                lDocId = pKinderuntersuchungsheft.ExtPatientId.ToString() + "." + pKinderuntersuchungsheft.ExtDocId.ToString();
            }

            CreateHeaderElements(pKinderuntersuchungsheft, lDocId, pCode, pDisplayName, pTitle, DateTime.Today, ndClinicalDocument, pCDA );

            // The booklet object is passed as the examination, so its own OrgName, OrgAddress,
            // OrgPostalCode and OrgCity fill the providerOrganization.
            ndClinicalDocument.AppendChild(CreateRecordTarget(pKinderuntersuchungsheft, pKinderuntersuchungsheft, pCDA));
            // Authors are appended straight to the root, after recordTarget and before custodian.
            InsertAllAuthors(pKinderuntersuchungsheft, ndClinicalDocument, pCDA);
            ndClinicalDocument.AppendChild(CreateCustodian(pKinderuntersuchungsheft, pCDA));

            return ndClinicalDocument;
        }

        /// <summary>
        /// Appends one author for the booklet itself, then one for each dated examination in the
        /// order U1, U2, U3, Hueftsonographie, U4 to U9, U10J1. Any object whose Key was already
        /// added is skipped. An examination counts only when it is not null, its Date is not null
        /// and its Date differs from DateTime.MinValue.
        /// </summary>
        private static void InsertAllAuthors(KinderuntersuchungsheftBO pKUH, XmlElement pHeader, XmlDocument pCDA)
        {
            // Holds the Keys of objects already written. Hashtable.Add throws on a repeated key,
            // which is why every later Add sits behind a Contains check.
            Hashtable lInsertedEmployees = new Hashtable();
            
            // first send kuh data (filled in by doc)
            lInsertedEmployees.Add(pKUH.Key, pKUH);
            // The booklet's author comes first and needs no Contains check, because the table is
            // still empty.
            AddAuthorNode(pKUH, pHeader, pCDA);

            // send u1 with author
            if (pKUH.U1BOInstanz != null && pKUH.U1BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U1BOInstanz.Date))
            {
                // Skips the examination when its Key matches one already written, including the
                // booklet's own Key, so no Key gets a second author element.
                if (!lInsertedEmployees.Contains(pKUH.U1BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U1BOInstanz.Key, pKUH.U1BOInstanz);
                    AddAuthorNode(pKUH.U1BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U2BOInstanz != null && pKUH.U2BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U2BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U2BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U2BOInstanz.Key, pKUH.U2BOInstanz);
                    AddAuthorNode(pKUH.U2BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U3BOInstanz != null && pKUH.U3BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U3BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U3BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U3BOInstanz.Key, pKUH.U3BOInstanz);
                    AddAuthorNode(pKUH.U3BOInstanz, pHeader, pCDA);
                }
            }

            // The hip ultrasound object comes between U3 and U4, the same place it takes in the
            // schedule and reference sections.
            if (pKUH.U3HueftsonographieBOInstanz != null && pKUH.U3HueftsonographieBOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U3HueftsonographieBOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U3HueftsonographieBOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U3HueftsonographieBOInstanz.Key, pKUH.U3HueftsonographieBOInstanz);
                    AddAuthorNode(pKUH.U3HueftsonographieBOInstanz, pHeader, pCDA);
                }
            }

            

            if (pKUH.U4BOInstanz != null && pKUH.U4BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U4BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U4BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U4BOInstanz.Key, pKUH.U4BOInstanz);
                    AddAuthorNode(pKUH.U4BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U5BOInstanz != null && pKUH.U5BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U5BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U5BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U5BOInstanz.Key, pKUH.U5BOInstanz);
                    AddAuthorNode(pKUH.U5BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U6BOInstanz != null && pKUH.U6BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U6BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U6BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U6BOInstanz.Key, pKUH.U6BOInstanz);
                    AddAuthorNode(pKUH.U6BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U7BOInstanz != null && pKUH.U7BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U7BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U7BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U7BOInstanz.Key, pKUH.U7BOInstanz);
                    AddAuthorNode(pKUH.U7BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U8BOInstanz != null && pKUH.U8BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U8BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U8BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U8BOInstanz.Key, pKUH.U8BOInstanz);
                    AddAuthorNode(pKUH.U8BOInstanz, pHeader, pCDA);
                }
            }

            if (pKUH.U9BOInstanz != null && pKUH.U9BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U9BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U9BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U9BOInstanz.Key, pKUH.U9BOInstanz);
                    AddAuthorNode(pKUH.U9BOInstanz, pHeader, pCDA);
                }
            }

            // U10J1 is checked last. After it the header holds at most twelve author elements: the
            // booklet plus eleven examinations.
            if (pKUH.U10J1BOInstanz != null && pKUH.U10J1BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U10J1BOInstanz.Date))
            {
                if (!lInsertedEmployees.Contains(pKUH.U10J1BOInstanz.Key))
                {
                    lInsertedEmployees.Add(pKUH.U10J1BOInstanz.Key, pKUH.U10J1BOInstanz);
                    AddAuthorNode(pKUH.U10J1BOInstanz, pHeader, pCDA);
                }
            }
            
        }

        /// <summary>
        /// Maps the examination's author and organization fields onto
        /// CDAWriterHelper.CreateAuthorNode and appends the result to the header. The argument
        /// before pCDA is always null here.
        /// </summary>
        private static void AddAuthorNode(ExaminationBO exam, XmlElement pHeader, XmlDocument pCDA)
        {
            XmlElement excAuthorNode = CDAWriterHelper.CreateAuthorNode(
                exam.AuthorID_Root,
                exam.AuthorID_Ext,
                exam.AuthorTitle,
                exam.AuthorFirstName,
                exam.AuthorLastName,
                exam.AuthorPhone,
                exam.OrgID_Root,
                exam.OrgID_Ext,
                exam.OrgName,
                exam.OrgAddress,
                exam.OrgPostalCode,
                exam.OrgCity,
                exam.OrgPhone,
                null, 
                pCDA);

            // The helper may return null. Then nothing is appended and the examination adds no
            // author, although the caller has already recorded its Key.
            if (excAuthorNode != null)
            {
                pHeader.AppendChild(excAuthorNode);
            }
        }


        /// <summary>
        /// Sets up an empty document: the XML declaration, then an xml-stylesheet instruction
        /// pointing at KUH.xsl, then the ClinicalDocument root with its namespace declarations.
        /// Each public method reaches this exactly once, through CreateKinderUHeftHeader, on a new
        /// XmlDocument.
        /// </summary>
        private void CreateNamespace( XmlDocument pCDA)
        {
            // On an empty document DocumentElement is null, and InsertBefore with a null reference
            // node appends, so the declaration becomes the first child. Its encoding attribute
            // reads Unicode.
            XmlDeclaration xmlDeclaration = pCDA.CreateXmlDeclaration( "1.0", "Unicode", null );
            pCDA.InsertBefore( xmlDeclaration, pCDA.DocumentElement );


            // Inserting after the first child puts the stylesheet instruction right after the
            // declaration and before the root, in the document prolog where an xml-stylesheet
            // instruction belongs.
            XmlProcessingInstruction xmlStylesheet = pCDA.CreateProcessingInstruction( "xml-stylesheet", string.Format( "type='text/xsl' href='KUH.xsl'" ) );
            pCDA.InsertAfter( xmlStylesheet, pCDA.FirstChild );

            // Created without a namespace URI. The namespaces are written as ordinary xmlns
            // attributes below, so in the DOM this element and every child made with plain
            // CreateElement report an empty NamespaceURI.
            XmlElement xmlClinicalDocument = pCDA.CreateElement( "ClinicalDocument" );

            XmlAttribute xmlAttribute = pCDA.CreateAttribute( "xmlns:voc" );
            xmlAttribute.Value = "urn:hl7-org:v3/voc";
            xmlClinicalDocument.Attributes.Append( xmlAttribute );
            xmlAttribute = pCDA.CreateAttribute( "xmlns" );
            xmlAttribute.Value = "urn:hl7-org:v3";
            xmlClinicalDocument.Attributes.Append( xmlAttribute );
            xmlAttribute = pCDA.CreateAttribute( "xmlns:sch" );
            xmlAttribute.Value = "http://www.ascc.net/xml/schematron";
            xmlClinicalDocument.Attributes.Append( xmlAttribute );
            xmlAttribute = pCDA.CreateAttribute( "xmlns:mif" );
            xmlAttribute.Value = "urn:hl7-org:v3/mif";
            xmlClinicalDocument.Attributes.Append( xmlAttribute );
            xmlAttribute = pCDA.CreateAttribute( "xmlns:xsi" );
            xmlAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";
            xmlClinicalDocument.Attributes.Append( xmlAttribute );
            // schemaLocation pairs the HL7 v3 namespace with a relative path to the CDA schema
            // file.
            xmlAttribute = pCDA.CreateAttribute( "xsi:schemaLocation" );
            xmlAttribute.Value = "urn:hl7-org:v3 ..CDA\\Well_CDA_Benoetigete\\CDA.xsd";
            xmlClinicalDocument.Attributes.Append( xmlAttribute );

            pCDA.AppendChild( xmlClinicalDocument );
        }

        /// <summary>
        /// Appends the fixed header fields to the root in this order: typeId, id, code, title,
        /// effectiveTime, confidentialityCode, languageCode, setId, versionNumber. The CDA schema
        /// defines these header elements as a sequence, so moving an append changes whether the
        /// document validates, not just its layout.
        /// </summary>
        private void CreateHeaderElements( KinderuntersuchungsheftBO pKUH,
                                           string pDocId,
                                           string pCode,
                                           string pDisplayName,
                                           string pHeaderTitle,
                                           DateTime? pEffektiveTime,
                                           XmlElement pHeader,
                                           XmlDocument pCDA )
        {
            XmlElement ndId = pCDA.CreateElement( "typeId" ); // Infrastrukturelles Wurzelelement          
            XmlElement ndDocId = pCDA.CreateElement( "id" ); // Dokumentenidentifikation
            XmlElement ndTitle = pCDA.CreateElement( "title" ); // Titel des Dokumentes
            XmlElement ndConfCode = pCDA.CreateElement( "confidentialityCode" );
            XmlElement ndLanguageCode = pCDA.CreateElement( "languageCode" );
            XmlElement ndSetID = pCDA.CreateElement( "setId" );
            XmlElement ndVersion = pCDA.CreateElement( "versionNumber" );

            // typeID Node attributes           
            XmlAttribute xmlAttribute1 = pCDA.CreateAttribute( "root" );
            XmlAttribute xmlAttribute2 = pCDA.CreateAttribute( "extension" );

            // The typeId values are the same constant for every document.
            xmlAttribute1.Value = TYPE_ID_ROOT_VALUE;
            xmlAttribute2.Value = TYPE_ID_EXT_VALUE;

            ndId.Attributes.Append( xmlAttribute1 );
            ndId.Attributes.Append( xmlAttribute2 );

            // docId node attributes
            XmlAttribute xmlAttribute5 = pCDA.CreateAttribute( "root" );
            XmlAttribute xmlAttribute6 = pCDA.CreateAttribute( "extension" );

            // Fuer die Vollständigkeit des Dokumentes ist die Fortlaufung der Extension notwendig.
            xmlAttribute5.Value = pKUH.P4MId + ".1"; 
            // pDocId is either the examination's CDAVersion GUID or the booklet-derived id from
            // the frame overload. The root is P4MId with .1 appended, so 1.2.3 would become
            // 1.2.3.1.
            xmlAttribute6.Value = pDocId;

            ndDocId.Attributes.Append( xmlAttribute5 );
            ndDocId.Attributes.Append( xmlAttribute6 );

            // Title nde           
            XmlText textNode = pCDA.CreateTextNode( pHeaderTitle );
            ndTitle.AppendChild( textNode );

            // confidentialityCode node  attributes
            XmlAttribute xmlAttribute7 = pCDA.CreateAttribute( "code" );
            XmlAttribute xmlAttribute8 = pCDA.CreateAttribute( "codeSystem" );
            xmlAttribute7.Value = CONFCODE_CODE_VALUE;
            xmlAttribute8.Value = CONFCODE_CODESYSTEM_VALUE;
            ndConfCode.Attributes.Append( xmlAttribute7 );
            ndConfCode.Attributes.Append( xmlAttribute8 );

            // languageCode node attributes
            XmlAttribute xmlAttribute9 = pCDA.CreateAttribute( "code" );
            xmlAttribute9.Value = LANGCODE_VALUE;
            ndLanguageCode.Attributes.Append( xmlAttribute9 );

            // setID node attributes
            XmlAttribute xmlAttribute12 = pCDA.CreateAttribute( "root" );
            XmlAttribute xmlAttribute13 = pCDA.CreateAttribute( "extension" );
            xmlAttribute12.Value = pKUH.P4MId + ".2";

            if (pKUH.ExtDocId == 0)
            {
                xmlAttribute13.Value = pKUH.ExtPatientId + "." + pKUH.Id;
            }
            else
            {
                xmlAttribute13.Value = pKUH.ExtPatientId + "." + pKUH.ExtDocId;
            }

            ndSetID.Attributes.Append( xmlAttribute12 );
            ndSetID.Attributes.Append( xmlAttribute13 );

            // Version node attriutes (fixed value)
            XmlAttribute xmlAttribute15 = pCDA.CreateAttribute( "value" );
            // versionNumber is always 1, even when a document is rebuilt with the same CDAVersion.
            xmlAttribute15.Value = "1";
            ndVersion.Attributes.Append( xmlAttribute15 );

            // Header

            pHeader.AppendChild( ndId );
            pHeader.AppendChild( ndDocId );
            // The code node pairs the per-document code and display name with the fixed code
            // system constants.
            pHeader.AppendChild( CDAWriterHelper.CreateCodeNode( pCode, KUH_CODESYSTEM_VALUE, KUH_CODESYSTEM_NAME, pDisplayName, pCDA ) );
            pHeader.AppendChild( ndTitle );
            // effectiveTime is the date passed in, which both callers set to DateTime.Today, so
            // rebuilding the same document on another day changes this value.
            pHeader.AppendChild( CDAWriterHelper.CreateTimeNode( pEffektiveTime, pCDA ) );
            pHeader.AppendChild( ndConfCode );
            pHeader.AppendChild( ndLanguageCode );
            pHeader.AppendChild( ndSetID );
            pHeader.AppendChild( ndVersion );
        }
        
        /// <summary>
        /// Builds recordTarget/patientRole with the patient id, address, optional phone, name,
        /// gender, birth time and birth city. It ends with a providerOrganization whose id comes
        /// from the booklet but whose name and address come from pExamination.
        /// </summary>
        private XmlElement CreateRecordTarget( KinderuntersuchungsheftBO pKUH, ExaminationBO pExamination, XmlDocument pCDA )
        {
            XmlElement recordTarget = pCDA.CreateElement( "recordTarget" );
            XmlElement patientRole = pCDA.CreateElement( "patientRole" );
            XmlElement birthPlacePlaceAdr = pCDA.CreateElement( "addr" );
            XmlElement patient = pCDA.CreateElement( "patient" );
            XmlElement birthTime = pCDA.CreateElement( "birthTime" );
            XmlElement birthPlace = pCDA.CreateElement( "birthplace" );
            XmlElement birthPlacePlace = pCDA.CreateElement( "place" );
            XmlElement birthPlacePlaceAdrCity = pCDA.CreateElement( "city" );
            XmlElement patientID = pCDA.CreateElement( "providerOrganization" );


            XmlAttribute xmlAttribute19 = pCDA.CreateAttribute( "value" );
            // PatientBirthTime is written as the stored string; no date formatting happens here.
            xmlAttribute19.Value = pKUH.PatientBirthTime;
            birthTime.Attributes.Append( xmlAttribute19 );
            XmlText textNode = pCDA.CreateTextNode( pKUH.PatientBirthCity );
            birthPlacePlaceAdrCity.AppendChild( textNode );

            // Patient Rolle
            recordTarget.AppendChild( patientRole );
            // The patient id root is P4MId plus .3, beside .1 for the document id and .2 for the
            // setId; the extension is ExtPatientId.
            patientRole.AppendChild( CDAWriterHelper.CreateIdNode( pKUH.P4MId + ".3", pKUH.ExtPatientId.ToString(), pCDA ) );
            patientRole.AppendChild( CDAWriterHelper.CreateAddressNode( pKUH.PatientAddress, pKUH.PatientPostalCode, pKUH.PatientCity, pCDA ) );
            // The phone is passed with the code HP. When the helper returns null, patientRole gets
            // no telecom element.
            XmlElement communicationNode = CDAWriterHelper.CreateCommunicationNode( "HP", pKUH.PatientPhoneNumber, pCDA );
            if (communicationNode != null)
            {
                patientRole.AppendChild( communicationNode );
            }
            patientRole.AppendChild( patient );

            // Patient          
            patient.AppendChild( CDAWriterHelper.CreateNameNode( pKUH.PatientFirstname, pKUH.PatientLastname, pCDA ) );
            // Starts from UN, so any gender other than GenderDef.Male or GenderDef.Female ends up
            // as UN.
            string lGender = "UN";
            
            if (pKUH.PatientGender.Equals(GenderDef.Male))
            {
                lGender = "M";
            }
            else if (pKUH.PatientGender.Equals( GenderDef.Female))
            {
                lGender = "F";
            }

            patient.AppendChild( CDAWriterHelper.CreateGenderNode( lGender, pCDA ) );
            // birthTime and birthplace follow gender inside patient, and the city is nested as
            // birthplace/place/addr/city.
            patient.AppendChild( birthTime );
            patient.AppendChild( birthPlace );
            birthPlace.AppendChild( birthPlacePlace );
            birthPlacePlace.AppendChild( birthPlacePlaceAdr );
            birthPlacePlaceAdr.AppendChild( birthPlacePlaceAdrCity );

            // Patient Organization
            patientRole.AppendChild( patientID);
            // The variable named patientID holds providerOrganization. Its id comes from the
            // booklet's ProviderID fields while its name and address come from pExamination, so a
            // per-examination document shows that examination's organization.
            patientID.AppendChild( CDAWriterHelper.CreateIdNode( pKUH.ProviderID_Root, pKUH.ProviderID_Ext, pCDA ) ); 
            patientID.AppendChild( CDAWriterHelper.CreateOrganizationNameNode( pExamination.OrgName, pCDA ) );
            patientID.AppendChild( CDAWriterHelper.CreateAddressNode( pExamination.OrgAddress, pExamination.OrgPostalCode, pExamination.OrgCity, pCDA ) );

           
            return recordTarget;
        }

        /// <summary>
        /// Builds one author element from an examination: an optional time, then assignedAuthor
        /// with id, address, optional work phone, the person's name and the represented
        /// organization.
        /// </summary>
        private XmlElement CreateAuthor( ExaminationBO pExamination, XmlDocument pCDA )
        {
            XmlElement author = pCDA.CreateElement( "author" );
            XmlElement assignedAuthor = pCDA.CreateElement( "assignedAuthor" );
            XmlElement assignedPerson = pCDA.CreateElement( "assignedPerson" );
            XmlElement representedOrganization = pCDA.CreateElement( "representedOrganization" );
            XmlElement time = pCDA.CreateElement( "time" );

            XmlAttribute xmlAttribute1 = pCDA.CreateAttribute( "value" );
            // ToDateString runs even when Date has no value; the attribute ends up in the output
            // only if the check below passes.
            xmlAttribute1.Value = CDAWriterHelper.ToDateString( pExamination.Date );
            time.Attributes.Append( xmlAttribute1 );

            // time is added only when Date has a value. It is appended before assignedAuthor,
            // because it has to come first inside author.
            if (pExamination.Date.HasValue && !string.Empty.Equals( pExamination.Date ))
            {
                author.AppendChild( time );
            }

            // Author
            author.AppendChild( assignedAuthor );

            // AssignedAuthor
            assignedAuthor.AppendChild( CDAWriterHelper.CreateIdNode( pExamination.AuthorID_Root, pExamination.AuthorID_Ext, pCDA ) );
            // Children of assignedAuthor are appended in the order id, addr, telecom,
            // assignedPerson, representedOrganization.
            assignedAuthor.AppendChild( CDAWriterHelper.CreateAddressNode( pExamination.AuthorAddress, pExamination.AuthorPostalCode, pExamination.AuthorCity, pCDA ) );
            
            XmlElement commNode = CDAWriterHelper.CreateCommunicationNode( "WP", pExamination.AuthorPhone, pCDA );
            if (commNode != null)
            {
                assignedAuthor.AppendChild( commNode );
            }
            
            assignedAuthor.AppendChild( assignedPerson );

            // AssignedPerson
            assignedPerson.AppendChild( CDAWriterHelper.CreateNameNode( pExamination.AuthorFirstName, pExamination.AuthorLastName, pCDA ) );
            assignedAuthor.AppendChild( representedOrganization );

            // representedOrganization
            representedOrganization.AppendChild( CDAWriterHelper.CreateIdNode( pExamination.OrgID_Root, pExamination.OrgID_Ext, pCDA ) );
            representedOrganization.AppendChild( CDAWriterHelper.CreateOrganizationNameNode( pExamination.OrgName, pCDA ) );
            representedOrganization.AppendChild( CDAWriterHelper.CreateAddressNode( pExamination.OrgAddress, pExamination.OrgPostalCode, pExamination.OrgCity, pCDA ) );

            commNode = CDAWriterHelper.CreateCommunicationNode( "WP", pExamination.OrgPhone, pCDA );
            if (commNode != null)
            {
                // The organization already holds id, name and addr. Inserting before the last
                // child puts telecom between name and addr, the same order the custodian
                // organization uses.
                representedOrganization.InsertBefore( commNode, representedOrganization.LastChild );
            }


            return author;
        }

        /// <summary>
        /// Builds custodian/assignedCustodian/representedCustodianOrganization from the booklet's
        /// provider id and its own organization data: id, name, an optional telecom with code WP,
        /// then the address.
        /// </summary>
        private XmlElement CreateCustodian( KinderuntersuchungsheftBO pKUH, XmlDocument pCDA )
        {            
            XmlElement custodian = pCDA.CreateElement( "custodian" );
            XmlElement assignedCustodian = pCDA.CreateElement( "assignedCustodian" );
            XmlElement representedCustodianOrganization = pCDA.CreateElement( "representedCustodianOrganization" );


            // Custodian
            custodian.AppendChild( assignedCustodian );
            assignedCustodian.AppendChild( representedCustodianOrganization );


            representedCustodianOrganization.AppendChild( CDAWriterHelper.CreateIdNode( pKUH.ProviderID_Root, pKUH.ProviderID_Ext, pCDA ) );
            representedCustodianOrganization.AppendChild( CDAWriterHelper.CreateOrganizationNameNode( pKUH.OrgName, pCDA ) );
            XmlElement commNode = CDAWriterHelper.CreateCommunicationNode( "WP", pKUH.OrgPhone, pCDA );
            if (commNode != null)
            {
                representedCustodianOrganization.AppendChild( commNode );
            }
            
            representedCustodianOrganization.AppendChild( CDAWriterHelper.CreateAddressNode( pKUH.OrgAddress, pKUH.OrgPostalCode, pKUH.OrgCity, pCDA ) );

            return custodian;
        }

        /// <summary>
        /// Builds the schedule section. The text table always lists every examination from U2 to J1
        /// with its due window computed from PatientBirthDate, whether or not the examination
        /// exists. A timed entry is added only for examinations that exist and carry a date, and U1
        /// gets neither a row nor an entry.
        /// </summary>
        private void InsertExaminations(KinderuntersuchungsheftBO pKUH, XmlElement pSection, XmlDocument pCDA)
        {            
            XmlElement lNdSection = CDAWriterHelper.CreateSection("EXMAPS", "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty, "U - Untersuchungstermine", "U-Untersuchungstermine", pCDA);
            // The chained indexers expect the wrapper/section/text shape that CreateSection
            // builds, as in the insurance section.
            XmlElement lNdText = lNdSection["section"]["text"];
            XmlElement lNdTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lNdTableBody = CDAWriterHelper.CreateTableBody(pCDA);
                      
            //Header
            XmlElement lNdRow = CDAWriterHelper.CreateTableRow(pCDA);

            // The first row holds the four column headers: examination, window text, from and to.
            // Every following row fills the same four columns.
            lNdRow.AppendChild(CDAWriterHelper.CreateTableHeader("Untersuchung", pCDA));            
            lNdRow.AppendChild(CDAWriterHelper.CreateTableHeader("Zeitrahmenformel", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableHeader("von", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableHeader("bis", pCDA));

            lNdTableBody.AppendChild(lNdRow);
          
            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U2", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("03. - 10. Lebenstag", pCDA));
            // U2 windows are counted in days: a birth on 15.01.2020 gives 18.01.2020 to
            // 25.01.2020. The dots in dd.MM.yyyy are literal characters, so culture date
            // separators do not change them.
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddDays(3).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddDays(10).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);
                       
            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U3", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("4. - 6. Lebenswoche", pCDA));
            // U3 covers days 28 to 42 after birth, so a birth on 15.01.2020 gives 12.02.2020 to
            // 26.02.2020.
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddDays(28).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddDays(42).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);

            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            // The hip ultrasound row repeats the U3 window of days 28 to 42.
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("Hueftsonographie", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("4. - 6. Lebenswoche", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddDays(28).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddDays(42).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);
            
            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U4", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("3. - 4. Lebensmonat", pCDA));
            // From U4 on, the windows are whole months. AddMonths clamps to the last day of the
            // month, so a birth on 31.01.2020 gives 30.04.2020 and 31.05.2020.
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(3).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(4).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);

            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U5", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("6. - 7. Lebensmonat", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(6).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(7).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);

            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U6", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("10. - 12. Lebensmonat", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(10).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(12).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);
                        
            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U7", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("21. - 24. Lebensmonat", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(21).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(24).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);
            
            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U8", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("33. - 48. Lebensmonat", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(33).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(48).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);
                        
            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("U9", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("60. - 64. Lebensmonat", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(60).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddMonths(64).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);

            lNdRow = CDAWriterHelper.CreateTableRow(pCDA);
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("J1", pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell("12.- 14. Lebensjahr", pCDA));
            // J1 uses whole years. AddYears turns 29 February into 28 February in a non-leap year,
            // so a birth on 29.02.2008 gives 29.02.2020 and 28.02.2022.
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddYears(12).ToString("dd.MM.yyyy"), pCDA));
            lNdRow.AppendChild(CDAWriterHelper.CreateTableCell(pKUH.PatientBirthDate.AddYears(14).ToString("dd.MM.yyyy"), pCDA));
            lNdTableBody.AppendChild(lNdRow);
                        
            // The table is complete before it goes into the section text: one header row and ten
            // examination rows.
            lNdTable.AppendChild(lNdTableBody);
            lNdText.AppendChild(lNdTable);

            // Observations            
            if (pKUH.U2BOInstanz != null && pKUH.U2BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U2BOInstanz.Date))
            {
                // Entries use the same window as the table row, written as yyyyMMdd, for example
                // 20200118 to 20200125 for a birth on 15.01.2020. Each is added only for an
                // examination that exists with a Date that is neither null nor DateTime.MinValue.
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH2", "AAA-FIXXMA", string.Empty,
                "U2 (03. - 10. Lebenstag)", pKUH.PatientBirthDate.AddDays(3).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddDays(10).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U3BOInstanz != null && pKUH.U3BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U3BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH3", "AAA-FIXXMA", string.Empty,
              "U3 (4. - 6. Lebenswoche)", pKUH.PatientBirthDate.AddDays(28).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddDays(42).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U3HueftsonographieBOInstanz != null && pKUH.U3HueftsonographieBOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U3HueftsonographieBOInstanz.Date))
            {
                // The hip ultrasound entry repeats the U3 window under its own code.
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTHSG", "AAA-FIXXMA", string.Empty,
                "Hueftsono (4. - 6. Lebenswoche)", pKUH.PatientBirthDate.AddDays(28).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddDays(42).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U4BOInstanz != null && pKUH.U4BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U4BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH4", "AAA-FIXXMA", string.Empty,
              "U4 (3. - 4. Lebensmonat)", pKUH.PatientBirthDate.AddMonths(3).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddMonths(4).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U5BOInstanz != null && pKUH.U5BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U5BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH5", "AAA-FIXXMA", string.Empty,
              "U5 (6. - 7. Lebensmonat)", pKUH.PatientBirthDate.AddMonths(6).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddMonths(7).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U6BOInstanz != null && pKUH.U6BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U6BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH6", "AAA-FIXXMA", string.Empty,
              "U6 (10. - 12. Lebensmonat)", pKUH.PatientBirthDate.AddMonths(10).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddMonths(12).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U7BOInstanz != null && pKUH.U7BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U7BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH7", "AAA-FIXXMA", string.Empty,
               "U7 (21. - 24. Lebensmonat)", pKUH.PatientBirthDate.AddMonths(21).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddMonths(24).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U8BOInstanz != null && pKUH.U8BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U8BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH8", "AAA-FIXXMA", string.Empty,
               "U8 (33. - 48. Lebensmonat)", pKUH.PatientBirthDate.AddMonths(33).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddMonths(48).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U9BOInstanz != null && pKUH.U9BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U9BOInstanz.Date))
            {
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTCH9", "AAA-FIXXMA", string.Empty,
              "U9 (60. - 64. Lebensmonat)", pKUH.PatientBirthDate.AddMonths(60).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddMonths(64).ToString("yyyyMMdd"), "entry", pCDA));
            }

            if (pKUH.U10J1BOInstanz != null && pKUH.U10J1BOInstanz.Date != null && !DateTime.MinValue.Equals(pKUH.U10J1BOInstanz.Date))
            {
                // J1 entry with the year-based window; after it the section holds the text plus at
                // most ten entries.
                lNdSection.AppendChild(CDAWriterHelper.CreateTSObservation("APTY1", "AAA-FIXXMA", string.Empty,
              "J1 (12.- 14. Lebensjahr)", pKUH.PatientBirthDate.AddYears(12).ToString("yyyyMMdd"), pKUH.PatientBirthDate.AddYears(14).ToString("yyyyMMdd"), "entry", pCDA));
            }

            pSection.AppendChild(lNdSection);
        }
        
        /// <summary>
        /// Builds the examination list section. For each examination that exists and has a real
        /// date, it writes a list item in the text and a reference entry naming a fixed file:
        /// U1.cda to U9.cda, Hueftsono.cda or J1.cda. Unlike the schedule, U1 is included here.
        /// </summary>
        private void InsertReferences(KinderuntersuchungsheftBO pKinderuntersuchungsheft, XmlElement pSection, XmlDocument pCDA)
        {            
            XmlElement lNdSection = CDAWriterHelper.CreateSection("EXMLKS", "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty, "U-Untersuchungen", "U-Untersuchungen", pCDA);            
            XmlElement lSection = lNdSection["section"];
            XmlElement lText = lSection["text"];
            // The list is filled item by item and attached to the text only at the end, so it is
            // attached even when no examination qualifies and stays empty.
            XmlElement lNdList = pCDA.CreateElement("list");            

            if (pKinderuntersuchungsheft.U1BOInstanz != null && pKinderuntersuchungsheft.U1BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U1BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 1", lNdList, pCDA);
                // The file name is fixed per examination type and contains no id.
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH1", "AAA-FIXXMA", string.Empty, "U1", "U1.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U2BOInstanz != null && pKinderuntersuchungsheft.U2BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U2BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 2", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH2", "AAA-FIXXMA", string.Empty, "U2", "U2.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U3BOInstanz != null && pKinderuntersuchungsheft.U3BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U3BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 3", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH3", "AAA-FIXXMA", string.Empty, "U3", "U3.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U3HueftsonographieBOInstanz != null && pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("Hueftsonographie", lNdList, pCDA);
                // The hip ultrasound keeps its place between U3 and U4, as in the schedule and the
                // author order.
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMHSG", "AAA-FIXXMA", string.Empty, "Hueftsono", "Hueftsono.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U4BOInstanz != null && pKinderuntersuchungsheft.U4BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U4BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 4", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH4", "AAA-FIXXMA", string.Empty, "U4", "U4.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U5BOInstanz != null && pKinderuntersuchungsheft.U5BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U5BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 5", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH5", "AAA-FIXXMA", string.Empty, "U5", "U5.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U6BOInstanz != null && pKinderuntersuchungsheft.U6BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U6BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 6", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH6", "AAA-FIXXMA", string.Empty, "U6", "U6.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U7BOInstanz != null && pKinderuntersuchungsheft.U7BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U7BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 7", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH7", "AAA-FIXXMA", string.Empty, "U7", "U7.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U8BOInstanz != null && pKinderuntersuchungsheft.U8BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U8BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 8", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH8", "AAA-FIXXMA", string.Empty, "U8", "U8.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U9BOInstanz != null && pKinderuntersuchungsheft.U9BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U9BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("U-Untersuchung 9", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMCH9", "AAA-FIXXMA", string.Empty, "U9", "U9.cda", "entry", pCDA));
            }
            if (pKinderuntersuchungsheft.U10J1BOInstanz != null && pKinderuntersuchungsheft.U10J1BOInstanz.Date != null && !DateTime.MinValue.Equals(pKinderuntersuchungsheft.U10J1BOInstanz.Date))
            {
                CDAWriterHelper.AddItemNode("J-Untersuchung 1", lNdList, pCDA);
                lNdSection.AppendChild(CDAWriterHelper.CreateReferenceObservation("EXMY1", "AAA-FIXXMA", string.Empty, "J1", "J1.cda", "entry", pCDA));
            }

            lText.AppendChild(lNdList);
            pSection.AppendChild(lNdSection);
        }


        /// <summary>
        /// Builds the chart section. Text list items point, through renderMultiMedia, at
        /// observationMedia entries with ids MM1 to MM5 and fixed bitmap file names. The three
        /// Somatogramm charts appear only for male or female patients, while the two head
        /// circumference charts appear for every patient.
        /// </summary>
        private void InsertCharts( KinderuntersuchungsheftBO pKUH, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement lNdSection = CDAWriterHelper.CreateSection( "GRAPHS", "2.16.840.1.113883.3.37.1.9.10.3.1", string.Empty, "Angehangene Grafiken", "Angehangene Grafiken", pCDA );
            XmlElement lSection = lNdSection[ "section" ];
            XmlElement lText = lSection[ "text" ];
            XmlElement lNdList = pCDA.CreateElement( "list" );

            // This is the same gender test as the media block below, and the two must stay in
            // step. Otherwise an item would point at an id with no media entry, or a media entry
            // would have no item.
            if (pKUH.PatientGender.Equals(GenderDef.Female) || pKUH.PatientGender.Equals(GenderDef.Male))
            {
                XmlElement lNdItem = pCDA.CreateElement("item");
                XmlText lTtext = pCDA.CreateTextNode("Somatogramm 1");
                XmlElement lNdRenderMultiMedia = pCDA.CreateElement("renderMultiMedia");
                XmlAttribute lReferencedObject = pCDA.CreateAttribute("referencedObject");
                // MM1 here must equal the first argument of the matching CreateObservationMedia
                // call further down; the same holds for MM2 and MM3.
                lReferencedObject.Value = "MM1";
                lNdRenderMultiMedia.Attributes.Append(lReferencedObject);

                // Within each item the renderMultiMedia element comes before the caption text.
                lNdItem.AppendChild(lNdRenderMultiMedia);
                lNdItem.AppendChild(lTtext);
                lNdList.AppendChild(lNdItem);

                lNdItem = pCDA.CreateElement("item");
                lTtext = pCDA.CreateTextNode("Somatogramm 2");
                lNdRenderMultiMedia = pCDA.CreateElement("renderMultiMedia");
                lReferencedObject = pCDA.CreateAttribute("referencedObject");
                lReferencedObject.Value = "MM2";
                lNdRenderMultiMedia.Attributes.Append(lReferencedObject);

                lNdItem.AppendChild(lNdRenderMultiMedia);
                lNdItem.AppendChild(lTtext);
                lNdList.AppendChild(lNdItem);

                lNdItem = pCDA.CreateElement("item");
                lTtext = pCDA.CreateTextNode("Somatogramm 3");
                lNdRenderMultiMedia = pCDA.CreateElement("renderMultiMedia");
                lReferencedObject = pCDA.CreateAttribute("referencedObject");
                lReferencedObject.Value = "MM3";
                lNdRenderMultiMedia.Attributes.Append(lReferencedObject);

                lNdItem.AppendChild(lNdRenderMultiMedia);
                lNdItem.AppendChild(lTtext);
                lNdList.AppendChild(lNdItem);
            }

            
            // The head circumference items use MM4 and MM5 whatever the gender, so for any other
            // gender the list holds just these two items.
            XmlElement lNdItem2 = pCDA.CreateElement("item");
            XmlText lTtext2 = pCDA.CreateTextNode("Frontooccipitaler Kopfumfang 1");
            XmlElement lNdRenderMultiMedia2 = pCDA.CreateElement("renderMultiMedia");
            XmlAttribute lReferencedObject2 = pCDA.CreateAttribute("referencedObject");
            lReferencedObject2.Value = "MM4";
            lNdRenderMultiMedia2.Attributes.Append(lReferencedObject2);

            lNdItem2.AppendChild(lNdRenderMultiMedia2);
            lNdItem2.AppendChild(lTtext2);
            lNdList.AppendChild(lNdItem2);

            lNdItem2 = pCDA.CreateElement("item");
            lTtext2 = pCDA.CreateTextNode("Frontooccipitaler Kopfumfang 2");
            lNdRenderMultiMedia2 = pCDA.CreateElement("renderMultiMedia");
            lReferencedObject2 = pCDA.CreateAttribute("referencedObject");
            lReferencedObject2.Value = "MM5";
            lNdRenderMultiMedia2.Attributes.Append(lReferencedObject2);

            lNdItem2.AppendChild(lNdRenderMultiMedia2);
            lNdItem2.AppendChild(lTtext2);
            lNdList.AppendChild(lNdItem2);
      
            lText.AppendChild( lNdList );

            // Repeats the test from the top of the method, so media entries MM1 to MM3 exist
            // exactly when their list items do.
            if (pKUH.PatientGender.Equals(GenderDef.Female) || pKUH.PatientGender.Equals(GenderDef.Male))
            {
                //Observations
                lNdSection.AppendChild(CDAWriterHelper.CreateObservationMedia("MM1", "Somatogramm1.bmp", pCDA));
                lNdSection.AppendChild(CDAWriterHelper.CreateObservationMedia("MM2", "Somatogramm2.bmp", pCDA));
                lNdSection.AppendChild(CDAWriterHelper.CreateObservationMedia("MM3", "Somatogramm3.bmp", pCDA));
            }

            //Observations
            lNdSection.AppendChild( CDAWriterHelper.CreateObservationMedia( "MM4", "FrontooccipitalerKopfumfang1.bmp", pCDA ) );
            lNdSection.AppendChild(CDAWriterHelper.CreateObservationMedia("MM5", "FrontooccipitalerKopfumfang2.bmp", pCDA));

            // Media MM4 and MM5 are added without a condition, matching their list items, and the
            // finished section is appended to the body last.
            pSection.AppendChild( lNdSection );

        }
        #endregion
    }
}
