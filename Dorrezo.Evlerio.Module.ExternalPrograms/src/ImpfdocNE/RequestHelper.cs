/*
 * Builds the XML request texts sent to the ImpfdocNE client. BuildCompleteRequest writes an Aktion
 * root in the request namespace that holds the action code, the patient from SerializePatient, the
 * care provider and cost center from SerializeCareproviderAndCostCenter, and a fixed FK0103 value.
 * The two parts are produced as separate strings without declarations and pasted in raw. The three
 * public Build methods differ only in the action code. Element names and their order are fixed by
 * the order in which the code writes them.
 */
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class RequestHelper
    {
        /// <summary>
        /// Produces a Patient element with a PatientenStamm part, an always empty BasisDiagnostik
        /// element and, only when diagnoses are passed, a Diagnosen element. Required fields are
        /// written even when their value is empty, and optional ones only when they are non-empty.
        /// </summary>
        public string SerializePatient(Patient patient, List<ScheinDiagnosis> scheinDiagnosen)
        {
            var stringBuilder = new StringBuilder();
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = true,
                NamespaceHandling = NamespaceHandling.OmitDuplicates
            };
            // OmitXmlDeclaration is what lets BuildCompleteRequest paste this output into its own
            // document.
            var writer = XmlWriter.Create(stringBuilder, xmlWriterSettings);
            writer.WriteStartElement("Patient");
            writer.WriteStartElement("PatientenStamm");
            string patientId;
            // The patient id in FK3000 comes from the default external patient key when one exists
            // and is not empty, otherwise from PatientNumber. A key value A-17 gives A-17, and no
            // key with patient number 4711 gives 4711.
            if (patient.ExternalPatientKeys.HasPatientKeys)
            {
                var extPatientKey = patient.ExternalPatientKeys.GetDefaultPatientKey(true);
                if (extPatientKey != null && !extPatientKey.IsEmpty)
                {
                    patientId = extPatientKey.ExternalPatientKeyValue;
                }
                else
                {
                    patientId = patient.PatientNumber.ToString();
                }
            }
            else
            {
                patientId = patient.PatientNumber.ToString();
            }
            writer.WriteAttributeString("FK3000", patientId);
            writer.WriteStartElement("FK3101");
            writer.WriteString(patient.Name);
            writer.WriteEndElement();
            writer.WriteStartElement("FK3102");
            writer.WriteString(patient.FirstName);
            writer.WriteEndElement();
            writer.WriteStartElement("FK3103");
            writer.WriteString(patient.FormattedBirthDate);
            writer.WriteEndElement();
            // FK3104 and FK3114 appear only for a non-empty title or country, while FK3107, FK3112
            // and FK3113 are always written.
            if (!string.IsNullOrEmpty(patient.Title))
            {
                writer.WriteStartElement("FK3104");
                writer.WriteString(patient.Title);
                writer.WriteEndElement();
            }
            string kvkNr = null, kvkWop = null, ik = null, histKvk = null;
            // All card-derived fields stay null without a card, so FK3116, FK4111, FK3105 and
            // FK3119 are all omitted in that case.
            var kvk = patient.GetLatestKvk();
            if (kvk != null)
            {
                kvkNr = kvk.MembershipID;
                kvkWop = kvk.WOP;
                ik = kvk.IK;
                histKvk = kvk.HistoricalKVKNumber;
            }
            writer.WriteStartElement("FK3107");
            writer.WriteString(patient.Street);
            writer.WriteEndElement();
            writer.WriteStartElement("FK3110");
            // Female is written as 1, Male as 2, and every other value as 0.
            switch (patient.Gender)
            {
                case GenderDef.Female:
                    writer.WriteString("1");
                    break;
                case GenderDef.Male:
                    writer.WriteString("2");
                    break;
                default:
                    writer.WriteString("0");
                    break;
            }
            writer.WriteEndElement();
            if (!string.IsNullOrEmpty(patient.Country))
            {
                writer.WriteStartElement("FK3114");
                writer.WriteString(patient.Country);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("FK3112");
            writer.WriteString(patient.ZipCode);
            writer.WriteEndElement();
            writer.WriteStartElement("FK3113");
            writer.WriteString(patient.City);
            writer.WriteEndElement();
            if (!string.IsNullOrEmpty(kvkWop))
            {
                writer.WriteStartElement("FK3116");
                writer.WriteString(kvkWop);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(patient.PhonePrivate))
            {
                writer.WriteStartElement("FK3626");
                writer.WriteString(patient.PhonePrivate);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(patient.PhoneMobile))
            {
                writer.WriteStartElement("FK3618");
                writer.WriteString(patient.PhoneMobile);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(patient.EmailPrivate))
            {
                writer.WriteStartElement("FK3619");
                writer.WriteString(patient.EmailPrivate);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(ik))
            {
                writer.WriteStartElement("FK4111");
                writer.WriteString(ik);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(histKvk))
            {
                writer.WriteStartElement("FK3105");
                writer.WriteString(histKvk);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(kvkNr))
            {
                writer.WriteStartElement("FK3119");
                writer.WriteString(kvkNr);
                writer.WriteEndElement();
            }
            if (patient.DayOfDelivery != null)
            {
                writer.WriteStartElement("FK4206");
                // Day, month and four-digit year, with leading zeros and literal dots whatever the
                // culture's date order.
                writer.WriteString(patient.DayOfDelivery.Value.ToString("dd.MM.yyyy"));
                writer.WriteEndElement();
            }

            // Written only when exactly one participation exists; none or several leave FK4111B
            // out.
            if (patient.Participations != null && patient.Participations.Count == 1)
            {
                writer.WriteStartElement("FK4111B");
                writer.WriteString(patient.Participations[0].IdentifyingContractName);
                writer.WriteEndElement();
            }

            // Closes PatientenStamm. The Patient element stays open for the two following sections
            // and is closed after them.
            writer.WriteEndElement();
            writer.WriteStartElement("BasisDiagnostik");
            writer.WriteEndElement();
            if (scheinDiagnosen != null && scheinDiagnosen.Count > 0)
            {
                writer.WriteStartElement("Diagnosen");
                // The diagnoses come as a ready-made fragment and are inserted raw, without
                // further escaping.
                string sDiagnoses = serializeDiagnosisList(scheinDiagnosen);
                if (!string.IsNullOrEmpty(sDiagnoses))
                {
                    writer.WriteRaw(sDiagnoses);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            // Flush and Close push the buffered output into the StringBuilder before it is read.
            writer.Flush();
            writer.Close();

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns null for a null or empty list, which the caller then skips. Otherwise it returns
        /// a sequence of sibling Diagnose elements, which is why the writer allows fragment
        /// conformance.
        /// </summary>
        private string serializeDiagnosisList(List<ScheinDiagnosis> scheinDiagnosen)
        {
            if (scheinDiagnosen == null || scheinDiagnosen.Count == 0)
            {
                return null;
            }
            var stringBuilder = new StringBuilder();
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = true,
                NamespaceHandling = NamespaceHandling.OmitDuplicates,
                ConformanceLevel = ConformanceLevel.Fragment
            };
            var writer = XmlWriter.Create(stringBuilder, xmlWriterSettings);
            foreach (var scheinDiagnosis in scheinDiagnosen)
            {
                writer.WriteStartElement("Diagnose");
                // Diagnoses with Permanent false carry code, FK6003 value and date in FK6001,
                // FK6003 and FK5000Impfdoc. Every other one uses FK3673, FK3674 and FK3649 for the
                // same three values.
                if (scheinDiagnosis.Permanent == false) // 5.Quartal
                {
                    writer.WriteAttributeString("FK6001", scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    writer.WriteAttributeString("FK6003", scheinDiagnosis.FK6003.ToString());
                    // The date attribute is added only when a date is set, in the same dd.MM.yyyy
                    // form.
                    if (scheinDiagnosis.Date != null)
                    {
                        writer.WriteAttributeString("FK5000Impfdoc", scheinDiagnosis.Date.Value.ToString("dd.MM.yyyy"));
                    }
                }
                else // Dauerdiagnose
                {
                    writer.WriteAttributeString("FK3673", scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                    writer.WriteAttributeString("FK3674", scheinDiagnosis.FK6003.ToString());
                    if (scheinDiagnosis.Date != null)
                    {
                        writer.WriteAttributeString("FK3649", scheinDiagnosis.Date.Value.ToString("dd.MM.yyyy"));
                    }
                }
                writer.WriteEndElement();
            }
            // Flushed but not closed, which is enough for the text to reach the StringBuilder.
            writer.Flush();
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces one ArztStamm element from the care provider's names and first number and the
        /// cost center's address and contact data. FK0219, FK0209 and FK0218 are written only when
        /// non-empty.
        /// </summary>
        public string SerializeCareproviderAndCostCenter(CareProvider cp, CostCenterBase cc)
        {
            var stringBuilder = new StringBuilder();
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = true,
                NamespaceHandling = NamespaceHandling.OmitDuplicates
            };
            var writer = XmlWriter.Create(stringBuilder, xmlWriterSettings);
            writer.WriteStartElement("ArztStamm");
            writer.WriteStartElement("FK0211");
            writer.WriteString(cp.Name);
            writer.WriteEndElement();
            var cpNumbers = cp.CareProviderNumbers;
            if (cpNumbers != null && cpNumbers.Items.Count > 0) // we take the LANR (normally there will be only one entry)
            {
                writer.WriteStartElement("FK0212");
                writer.WriteString(cpNumbers.Items[0]);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("FK0215");
            writer.WriteString(cc.PostCode);
            writer.WriteEndElement();
            writer.WriteStartElement("FK0216");
            writer.WriteString(cc.City);
            writer.WriteEndElement();
            if (!string.IsNullOrEmpty(cp.Titel))
            {
                writer.WriteStartElement("FK0219");
                writer.WriteString(cp.Titel);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("FK0220");
            writer.WriteString(cp.Vorname);
            writer.WriteEndElement();
            writer.WriteStartElement("FK0205");
            // Street and house number are joined by one space, so Hauptstr and 5 give Hauptstr 5.
            writer.WriteString(string.Format("{0} {1}", cc.Street, cc.HouseNumber));
            writer.WriteEndElement();
            writer.WriteStartElement("FK0208");
            writer.WriteString(cc.Phone);
            writer.WriteEndElement();
            if (!string.IsNullOrEmpty(cc.Fax))
            {
                writer.WriteStartElement("FK0209");
                writer.WriteString(cc.Fax);
                writer.WriteEndElement();
            }
            if (!string.IsNullOrEmpty(cc.Email))
            {
                writer.WriteStartElement("FK0218");
                writer.WriteString(cc.Email);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("FK0201");
            writer.WriteString(cc.BSNR);
            writer.WriteEndElement();
            // This flag is always sent as 0.
            writer.WriteStartElement("DarfImpfenGelbfieber");
            writer.WriteString("0");
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteEndDocument();
            writer.Flush();
            writer.Close();

            return stringBuilder.ToString();
        }

        public string BuildAmpelstatusRequest(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            return BuildCompleteRequest("AnfrageStatusPatient", patient, careProvider, costcenter);
        }

        public string BuildShowImpfpassRequest(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            return BuildCompleteRequest("AnzeigenImpfpass", patient, careProvider, costcenter);
        }

        public string BuildStarteImpfsitzungRequest(Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            return BuildCompleteRequest("AnzeigenImpfen", patient, careProvider, costcenter);
        }

        private string BuildCompleteRequest(string AktionKennungA, Patient patient, CareProvider careProvider, CostCenterBase costcenter)
        {
            var stringBuilder = new StringBuilder();
            var xmlWriterSettings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8
            };

            var writer = XmlWriter.Create(stringBuilder, xmlWriterSettings);
            writer.WriteStartDocument();
            // Only the root gets the request namespace, and the raw parts that follow are pasted
            // in without namespace declarations of their own.
            writer.WriteStartElement("Aktion", "http://www.gzim.de/impfdoc/ne/request");
            writer.WriteStartElement("Kennung-A");
            writer.WriteString(AktionKennungA);
            writer.WriteEndElement();

            // Diagnoses are passed as null, so a request never contains a Diagnosen element.
            var serializedPatient = SerializePatient(patient, null);
            // WriteRaw copies the text unchanged, so the parts must already be well-formed and
            // carry no XML declaration, which their writers omit.
            writer.WriteRaw(serializedPatient);

            var serializedCareProvider = SerializeCareproviderAndCostCenter(careProvider, costcenter);
            writer.WriteRaw(serializedCareProvider);
            writer.WriteStartElement("FK0103");
            writer.WriteString("Praxis4More");
            writer.WriteEndElement();

            writer.WriteEndElement();

            writer.Flush();
            writer.Close();
            // An XmlWriter over a StringBuilder declares encoding utf-16 regardless of the
            // Encoding setting, and the replacement turns that declaration into utf-8 for the
            // receiver.
            return stringBuilder.ToString().Replace("utf-16", "utf-8");
        }

    }
}
