using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.Communication
{
    /// <summary>
    /// The card terminal work of 044's client (health cards, their contract and emergency data,
    /// e-prescriptions), done by the card service of 085's SDK platform at the workplace's
    /// connector; a card handle carries its workplace and the card's ids. A failure of the
    /// platform or the connector comes back in the operation's error container.
    /// </summary>
    [WebService(Name = "ConnectorService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class ConnectorService : IConnectorService
    {
        [WebMethod]
        public OperationContainer IsConnectorPresent(WorkplaceSetting wp)
        {
            return OnCards(wp, cards => cards.IsConnectorPresent());
        }

        [WebMethod]
        public OperationContainer IsCardPresent(WorkplaceSetting wp, CardType type)
        {
            return OnCards(wp, cards => cards.IsCardPresent(type));
        }

        [WebMethod]
        public OperationContainer ReadContractData(WorkplaceSetting wp, out ContractData cd)
        {
            ContractData read = null;
            OperationContainer oc = OnCards(wp, cards => (read = cards.ReadContractData()) != null);
            cd = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer ReadInsurantData(WorkplaceSetting wp, out InsurantStatus stat, out bool uptodate)
        {
            InsurantStatus read = null;
            bool current = false;
            OperationContainer oc = OnCards(wp, cards =>
            {
                read = cards.GetInsurantStatus();
                current = cards.IsUpToDate();
                return true;
            });
            stat = read;
            uptodate = current;
            return oc;
        }

        [WebMethod]
        public OperationContainer VerifyCard(ContractData cd, KVK kvk)
        {
            throw CommunicationBackendService.NotServed();
        }

        /// <summary>
        /// Opens the health card in the workplace's terminal: state names the card that is missing
        /// (EHC) or None; the handle carries the workplace, the patient's insurant id (kvk) and the
        /// card's ids, beside the card's contract data.
        /// </summary>
        [WebMethod]
        public OperationContainer InitCardOperation(WorkplaceSetting wp, KVK kvk, CardPresentCheck check, out CardPresentCheck state, out CardHandle ch, out ContractData cd)
        {
            CardPresentCheck missing = CardPresentCheck.None;
            CardHandle handle = null;
            ContractData read = null;
            OperationContainer oc = OnCards(wp, cards =>
            {
                if (!cards.IsCardPresent(CardType.EHC))
                {
                    missing = CardPresentCheck.EHC;
                    return true;
                }
                IHealthCard card = cards.GetHealthCard();
                read = cards.ReadContractData();
                handle = new CardHandle
                {
                    Workplace = wp,
                    PatientInsurantId = kvk == null ? null : kvk.MembershipID,
                    CardInsurantId = card.InsurantId,
                    CardInsurerId = card.InsurerId,
                };
                return true;
            });
            state = missing;
            ch = handle;
            cd = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer ReadCertificateList(CardHandle handle, CardType card, out X509Certificate[] certs)
        {
            throw CommunicationBackendService.NotServed();
        }

        [WebMethod]
        public OperationContainer ReadPrescriptionList(CardHandle handle, out PrescriptionInfo[] prescriptionlist)
        {
            PrescriptionInfo[] read = null;
            OperationContainer oc = OnCard(handle, card =>
            {
                read = new PrescriptionInfo[0];
                var infos = card.GetPrescriptionInfos(PrescriptionKind.PrescriptionDrugs);
                if (infos != null)
                {
                    read = new PrescriptionInfo[infos.Count];
                    infos.CopyTo(read, 0);
                }
                return true;
            });
            prescriptionlist = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer DeleteOrphans(CardHandle handle, out int prescriptionsDeleted)
        {
            int deleted = 0;
            OperationContainer oc = OnCard(handle, card =>
            {
                var infos = card.DeleteOrphans();
                deleted = infos == null ? 0 : infos.Count;
                return true;
            });
            prescriptionsDeleted = deleted;
            return oc;
        }

        [WebMethod]
        public OperationContainer ReadPrescription(CardHandle handle, PrescriptionInfo pi, out Prescription prescription)
        {
            Prescription read = null;
            OperationContainer oc = OnCard(handle, card => (read = card.ReadPrescription(PrescriptionKind.PrescriptionDrugs, pi.PrescriptionId, pi.Tan)) != null);
            prescription = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer IsValidSignedPrescription(CardHandle handle, PrescriptionInfo pi)
        {
            return OnCard(handle, card => card.IsValidSignedPrescription(PrescriptionKind.PrescriptionDrugs, pi));
        }

        /// <summary>The prescription's XML turned into HTML by the stylesheet it was written with.</summary>
        [WebMethod]
        public OperationContainer ReadPrescriptionAsHtml(CardHandle handle, PrescriptionInfo pi, out string html)
        {
            string read = null;
            OperationContainer oc = OnCard(handle, card =>
            {
                Prescription prescription = card.ReadPrescription(PrescriptionKind.PrescriptionDrugs, pi.PrescriptionId, pi.Tan);
                if (prescription == null || string.IsNullOrEmpty(prescription.XmlUsedStylesheet))
                    return false;
                XslCompiledTransform xslt = new XslCompiledTransform();
                using (XmlReader stylesheet = XmlReader.Create(new StringReader(prescription.XmlUsedStylesheet)))
                    xslt.Load(stylesheet);
                using (XmlReader xml = XmlReader.Create(new StringReader(prescription.XmlText)))
                using (StringWriter output = new StringWriter())
                {
                    xslt.Transform(xml, null, output);
                    read = output.ToString();
                }
                return true;
            });
            html = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer DeletePrescription(CardHandle handle, PrescriptionInfo pi, bool dispense)
        {
            return OnCard(handle, card => card.DeletePrescription(PrescriptionKind.PrescriptionDrugs, pi.PrescriptionId, pi.Tan, dispense));
        }

        /// <summary>Writes the prescription to the card; the TAN the card gives it, and the prescription's XML.</summary>
        [WebMethod]
        public OperationContainer WritePrescription(CardHandle handle, Prescription write, out string tan, out string prescriptionXml)
        {
            string written = null;
            OperationContainer oc = OnCard(handle, card => (written = card.WritePrescription(PrescriptionKind.PrescriptionDrugs, write)) != null);
            tan = written;
            prescriptionXml = written == null ? null : write.XmlText;
            return oc;
        }

        [WebMethod]
        public OperationContainer ReadEmergencyDataset(CardHandle handle, HpcMode hpcMode, out EmergencyDataSet eds)
        {
            EmergencyDataSet read = null;
            OperationContainer oc = OnCard(handle, card =>
            {
                read = card.ReadEmergencyDataSet(hpcMode);
                return true;
            });
            eds = read;
            return oc;
        }

        [WebMethod]
        public OperationContainer WriteEmergencyDataset(CardHandle handle, EmergencyDataSet eds)
        {
            return OnCard(handle, card =>
            {
                card.WriteEmergencyDataSet(eds);
                return true;
            });
        }

        [WebMethod]
        public OperationContainer SignEmergencyDataset(CardHandle handle, EmergencyDataSet eds, out EmergencyDataSet signedEds)
        {
            EmergencyDataSet signed = null;
            OperationContainer oc = OnCard(handle, card =>
            {
                signed = new EmergencyDataSet(card.SignXml(eds.Xml, null));
                return true;
            });
            signedEds = signed;
            return oc;
        }

        public void Dispose()
        {
        }

        /// <summary>Runs a job on the health card that the handle names, at the handle's workplace.</summary>
        private static OperationContainer OnCard(CardHandle handle, Func<IHealthCard, bool> job)
        {
            return OnCards(handle.Workplace, cards =>
            {
                IHealthCard card = cards.GetHealthCard();
                card.InsurantId = handle.CardInsurantId;
                card.InsurerId = handle.CardInsurerId;
                return job(card);
            });
        }

        /// <summary>
        /// Runs a job on the card service of the SDK platform at the workplace's connector; its
        /// answer is the operation's return code, any failure its error.
        /// </summary>
        private static OperationContainer OnCards(WorkplaceSetting wp, Func<IHealthCardService, bool> job)
        {
            OperationContainer oc = new OperationContainer();
            try
            {
                using (IPlatform platform = PlatformFactory.CreatePlatform(PlatformType.DorrezoSdk, CommunicationBackendService.Configuration(wp, null)))
                {
                    oc.ReturnCode = job(platform.HealthCardService);
                }
            }
            catch (Exception exc)
            {
                oc.ErrorContainer = CommunicationBackendService.Error(exc);
            }
            return oc;
        }
    }
}
