/*
 * Builds the parameter set for a FHIR request to the appointment service and serializes it to XML.
 * Each constructor turns its search criteria into "leistungsmerkmale" codings, or an urgency
 * coding, and then calls SetBaseData, which appends the practice identifier and the referring
 * practitioner. SetPatient may append a patient entry afterwards. All entries accumulate in one
 * shared collection in the order they are added, and GetXML writes out whatever that collection
 * holds.
 */
using Dorrezo.Common.FHIR.DiMus_Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.eTerminservice
{
    public class AnforderungVermittlungscode
    {
        /// <summary>
        /// Shared by every method: the constructors, SetBaseData and SetPatient only append to it,
        /// and GetXML serializes whatever it holds at call time.
        /// </summary>
        FHIRParameterCollection parameters = new FHIRParameterCollection();
        
        /// <summary>
        /// Appends two entries after whatever the constructor has already added: a "bsnr"
        /// identifier typed with the v2-0203 code "BSNR", and a "ueberweisenderArzt" practitioner
        /// with LANR and name. Because it is public and only appends, a second call adds a second
        /// pair instead of replacing the first.
        /// </summary>
        public void SetBaseData(String LANR, string cpName, string cpFirstName, String BSNR)
        {
            FHIRParameter parameter = new FHIRParameter();

            parameter.ParameterName = "bsnr";
            parameter.ValueIdentifier = new FHIRTypedIdentifier();
            parameter.ValueIdentifier.Name = "valueIdentifier";
            parameter.ValueIdentifier.Value = BSNR;
            parameter.ValueIdentifier.System = $"https://fhir.kbv.de/NamingSystem/KBV_NS_Base_BSNR";
            parameter.ValueIdentifier.IdentifierType = new FHIRCoding();
            parameter.ValueIdentifier.IdentifierType.Code = "BSNR";
            parameter.ValueIdentifier.IdentifierType.System = "http://terminology.hl7.org/CodeSystem/v2-0203";
            parameters.Parameters.Add(parameter);



            // The variable gets a fresh object because the first one is already in the collection;
            // changing that object here would alter the "bsnr" entry.
            parameter = new FHIRParameter();

            parameter.ParameterName = "ueberweisenderArzt";
            parameter.Practitioner = new FHIR.DiMus_Common.FHIRPractitioner();
            parameter.Practitioner.LANR = LANR;
            parameter.Practitioner.Name = new DiMus_Common.FHIRHumanName();
            parameter.Practitioner.Name.Vorname = cpFirstName;
            parameter.Practitioner.Name.Nachname = cpName;
            parameters.Parameters.Add(parameter);
            
        }               
        /// <summary>
        /// Adds entries in a fixed order: an optional urgency coding, then one "leistungsmerkmale"
        /// coding per string from each of the four lists, then the base data. For example, urgent
        /// priority with FachGebiete ["A","B"] and the other lists null yields dringlichkeit, two
        /// leistungsmerkmale, bsnr and ueberweisenderArzt.
        /// </summary>
        public AnforderungVermittlungscode(String LANR, string cpName, string cpFirstName, String BSNR, Muster6Dringlichkeit priority, List<string> FachGebiete, List<string> FachRichtungen, List<string> FachGruppen, List<string> zusatzQualifikationen)
        {
            FHIRParameter parameter;
            // Only the urgent value produces an entry; any other priority adds nothing, so the
            // request then carries no dringlichkeit parameter.
            if (priority == Muster6Dringlichkeit.urgent)
            {
                parameter = new FHIRParameter();
                parameter.ParameterName = "dringlichkeit";
                parameter.ValueCoding = new FHIRCoding();
                parameter.ValueCoding.Name = "valueCoding";                
                parameter.ValueCoding.System = "http://hl7.org/fhir/request-priority";
                parameter.ValueCoding.Code = "urgent";   
                parameters.Parameters.Add(parameter);
            }
            // The four list loops differ only in the code system attached to each code. A null or
            // empty list adds nothing, and a duplicate string is added once per occurrence.
            if (FachGebiete != null && FachGebiete.Count > 0)
            {
                foreach (string fg in FachGebiete)
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = fg;
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_BAS_FACHGEBIET_GROB";
                    parameters.Parameters.Add(parameter);
                }
            }
            if (FachRichtungen != null && FachRichtungen.Count > 0)
            {
                foreach (string fg in FachRichtungen)
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = fg;
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_BAS_FACHGEBIET_FEIN";
                    parameters.Parameters.Add(parameter);
                }
            }
            if (FachGruppen != null && FachGruppen.Count > 0)
            {
                foreach (string fg in FachGruppen)
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = fg;
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_BAR2_WBO";
                    parameters.Parameters.Add(parameter);
                }
            }
            if (zusatzQualifikationen != null && zusatzQualifikationen.Count > 0)
            {
                foreach (string fg in zusatzQualifikationen)
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = fg;
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_SFHIR_BAR_ZUSATZBEZEICHNUNG";
                    parameters.Parameters.Add(parameter);
                }
            }
            SetBaseData(LANR, cpName, cpFirstName, BSNR);
        }
        /// <summary>
        /// Builds the criteria for a psychotherapy request from two flag enums, followed by the
        /// base data. Treatment kinds become age-specific service codes, and recommended procedures
        /// become probatory-service codes.
        /// </summary>
        public AnforderungVermittlungscode(string LANR, string cpName, string cpFirstName, String BSNR, bool olderThan18, PTV11ArtDerBehandlung Behandlungsart, PTV11EmpfohleneVerfahren Verfahren)
        {

            FHIRParameter parameter;
            if (Behandlungsart != PTV11ArtDerBehandlung.None)
            {
                // The age suffix is appended to each treatment code. For example, olderThan18 true
                // with both flags set gives "pt-akutbehandlung-erwachsen" then
                // "pt-probatorik-erwachsen", and false gives the "-kind" forms.
                string suffix = String.Empty;
                if (olderThan18) suffix = "-erwachsen";
                else suffix = "-kind";
                // Flags are tested independently, so a combined value adds one entry per set flag,
                // in the order written here.
                if (Behandlungsart.HasFlag(PTV11ArtDerBehandlung.PT_AKUTBEHANDLUNG))
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = "pt-akutbehandlung" + suffix;
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_116117_TERMINSERVICE_VCA_PTV11_Services";
                    parameters.Parameters.Add(parameter);
                }
                if (Behandlungsart.HasFlag(PTV11ArtDerBehandlung.PT_PROBATORIK))
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = "pt-probatorik" + suffix;
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_116117_TERMINSERVICE_VCA_PTV11_Services";
                    parameters.Parameters.Add(parameter);
                }


            }
            // Procedure codes are added only when the PT_PROBATORIK flag is set; a Verfahren value
            // passed with only acute treatment is ignored. Unlike the treatment codes, the
            // procedure codes carry no age suffix.
            if ((Behandlungsart.HasFlag(PTV11ArtDerBehandlung.PT_PROBATORIK) && Verfahren != PTV11EmpfohleneVerfahren.None))
            {
                // Each set procedure flag adds its own coding, so several recommended procedures
                // produce several entries in this order.
                if (Verfahren.HasFlag(PTV11EmpfohleneVerfahren.AnalytischePsychotherapie))
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = "analytische-psychotherapie";
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_116117_TERMINSERVICE_VCA_Probatory_Services";
                    parameters.Parameters.Add(parameter);

                }
                if (Verfahren.HasFlag(PTV11EmpfohleneVerfahren.Verhaltenstherapie))
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = "verhaltenstherapie";
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_116117_TERMINSERVICE_VCA_Probatory_Services";
                    parameters.Parameters.Add(parameter);
                }
                if (Verfahren.HasFlag(PTV11EmpfohleneVerfahren.TiefenpsychologischFundiertePsychotherapie))
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = "tiefenpsychologisch-fundierte-psychotherapie";
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_116117_TERMINSERVICE_VCA_Probatory_Services";
                    parameters.Parameters.Add(parameter);
                }
                if (Verfahren.HasFlag(PTV11EmpfohleneVerfahren.SystemischeTherapie))
                {
                    parameter = new FHIRParameter();
                    parameter.ParameterName = "leistungsmerkmale";
                    parameter.ValueCoding = new FHIRCoding();
                    parameter.ValueCoding.Name = "valueCoding";
                    parameter.ValueCoding.Code = "systemische-therapie";
                    parameter.ValueCoding.System = "https://fhir.kbv.de/CodeSystem/KBV_CS_116117_TERMINSERVICE_VCA_Probatory_Services";
                    parameters.Parameters.Add(parameter);
                }
            }
            // Base data is appended last, so the practice and practitioner entries follow all
            // criteria entries.
            SetBaseData(LANR, cpName, cpFirstName, BSNR);
        }
        /// <summary>
        /// Null or empty input adds nothing; otherwise the string is stored as given in a "patient"
        /// entry. Called after construction, the entry lands after the base data, and repeated
        /// calls add further patient entries.
        /// </summary>
        public void SetPatient(string fhirPatient)
        {
            if (!String.IsNullOrEmpty(fhirPatient))
            {
                FHIRParameter parameter = new FHIRParameter();
                parameter.ParameterName = "patient";
                parameter.FHIRPatient = fhirPatient;
                parameters.Parameters.Add(parameter);
            }
        }
        /// <summary>
        /// Serializes the collection by writing its fragment raw into a UTF-8 buffer without a byte
        /// order mark and reading it back. The result is the fragment text itself, with no XML
        /// declaration added.
        /// </summary>
        public string GetXML()
        {
            if (parameters != null && parameters.Parameters != null && parameters.Parameters.Count > 0)
            {
                string xml;
                using (MemoryStream writeStream = new MemoryStream())
                {
                    XmlWriterSettings xmlWriterSettings = new XmlWriterSettings
                    {
                        CloseOutput = true,
                        Encoding = new UTF8Encoding(false),
                        Indent = true,
                        OmitXmlDeclaration = true
                    };
                    XmlTextWriter xmlWriter = new XmlTextWriter(writeStream, new UTF8Encoding(false));
                    string base64Params = parameters.GetXmlFragment();
                    xmlWriter.WriteRaw(base64Params);
                    // Flushing is required before rewinding, or the buffered raw text would not
                    // yet be in the stream when it is read back.
                    xmlWriter.Flush();
                    writeStream.Seek(0, SeekOrigin.Begin);
                    StreamReader reader = new StreamReader(writeStream);
                    xml = reader.ReadToEnd();
                }
                return xml;
            }
            return null; //if no parameters defined, don't return an empty string, but null instead
        }
    }
}
