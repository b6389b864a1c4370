/*
 * Writes a medication prescription to a patient's card through the connector and checks whether
 * the card has room for another. WritePrescription turns the prescription's form flags and
 * medications into the communication data model. It asks the user to confirm when flags treated as
 * unsupported are set, and fills provider and organisation from the selected care provider and
 * cost center. The result goes to ConnectorUtil.CardOperation with a callback that performs the
 * write. CheckSpaceAvailableForPrescription runs a similar card operation whose callback, on the
 * nested PrescriptionHistoryUtil, stores the card's prescription list for inspection afterwards.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.Communication;
using Dorrezo.Evlerio.Module.Communication.Telematics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;

namespace Dorrezo.Evlerio.Module.Communication.Telematics
{
    using Organisation = Dorrezo.Communication.Data.Organisation;
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Has only static public members; the nested helper is private.
    /// </summary>
    public class PrescriptionUtil
    {
        /// <summary>
        /// Used by the write callback to log success, or the failure's OperationResult together
        /// with its exception.
        /// </summary>
        private static ILog log = LogManager.GetLogger("Dorrezo.Evlerio.Module.Communication.Telematics.ConnectorUtil");

        /// <summary>
        /// Write the selected prescription to the card
        /// </summary>
        /// <param name="prescription">The prescription to write onto card</param>
        /// <param name="patient">the selected patient</param>
        /// <param name="wps">Workplace settings</param>
        /// <returns>'XML snippet' string of returned FormRuntime answers.</returns>
        public static string WritePrescription(Patient patient, Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription prescription, WorkplaceSetting wps)
        {
            Dorrezo.Communication.Data.Prescription commPrescription = new Dorrezo.Communication.Data.Prescription();
            // Signing follows the global EPrescriptionOptions setting, not anything on the
            // prescription.
            commPrescription.SignPrescription = EPrescriptionOptions.SignPrescription;

            // Count and comma-separated list of set flags treated as unsupported; the list is
            // reused below as a comment on every position.
            var unSupportedPrescriptionFields = 0;
            var unSupportedPrescriptionFieldList = string.Empty;
            if (prescription.PrescriptionFormularData != null)
            {
                if ((prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.Additive) == PrescriptionFormularFlag.Additive)
                {
                    unSupportedPrescriptionFields++;
                    unSupportedPrescriptionFieldList += SR.Communication_Connector_Prescription_Write_Unsupported_Additive_Comment;
                }
                if ((prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.ReasonRequested) == PrescriptionFormularFlag.ReasonRequested)
                {
                    // The separator goes only before the second and later entries: Additive plus
                    // ClinicConsumable gives count 2 and the two texts joined by ", ".
                    if (unSupportedPrescriptionFieldList.Length > 0)
                        unSupportedPrescriptionFieldList += ", ";
                    unSupportedPrescriptionFields++;
                    unSupportedPrescriptionFieldList += SR.Communication_Connector_Prescription_Write_Unsupported_ReasonRequested_Comment;
                }
                if ((prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.ClinicConsumable) == PrescriptionFormularFlag.ClinicConsumable)
                {
                    if (unSupportedPrescriptionFieldList.Length > 0)
                        unSupportedPrescriptionFieldList += ", ";
                    unSupportedPrescriptionFields++;
                    unSupportedPrescriptionFieldList += SR.Communication_Connector_Prescription_Write_Unsupported_ClincConsuable_Comment;
                }
            }
			if (!String.IsNullOrEmpty(unSupportedPrescriptionFieldList))
			{
				string question = String.Empty;
				// A count of 1 picks the singular question text, and 2 or 3 the plural one; both
				// receive the list.
				if (unSupportedPrescriptionFields == 1)
					question = String.Format(SR.Communication_Connector_Prescription_Write_Unsupported_Question_1, unSupportedPrescriptionFieldList);
				else
					question = String.Format(SR.Communication_Connector_Prescription_Write_Unsupported_Question_N, unSupportedPrescriptionFieldList);
				// Answering No returns null before any card access; on Yes the flags are carried
				// only as position comments.
				if (Dorrezo.Evlerio.Client.UI.MessageDialog.YesNo(AppRuntime.MainWindow, question) == DialogResult.No)
					return null;	// break here
            }

            // Each flag check tolerates missing form data, which leaves IsBvg and Emergency false
            // and selects Ere and FreeOfCharge.
            commPrescription.IsBvg = (prescription.PrescriptionFormularData != null && (prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.BVG) == PrescriptionFormularFlag.BVG);
			// Type is an int, compared against the Btm enum value.
			if (prescription.PrescriptionFormularData != null && prescription.PrescriptionFormularData.Type == (int)PrescriptionFormularType.Btm)
				commPrescription.DocumentTypeCd = PrescriptionDocumentType.BtmEre;
			else
				commPrescription.DocumentTypeCd = PrescriptionDocumentType.Ere;
			// Validity is three calendar months from the local time at the moment of writing.
			commPrescription.ValidityDate = DateTime.Now.AddMonths(3);
			commPrescription.Chargable = (prescription.PrescriptionFormularData != null && (prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.Chargeable) == PrescriptionFormularFlag.Chargeable) ? PrescriptionChargeable.NotFreeOfCharge : PrescriptionChargeable.FreeOfCharge;
			commPrescription.Emergency = (prescription.PrescriptionFormularData != null && (prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.Noctu) == PrescriptionFormularFlag.Noctu);
            if (prescription.PrescriptionFormularData != null)
            {
                // Work accident and private accident are independent flags, so both may be set.
                if ((prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.WorkAccident) == PrescriptionFormularFlag.WorkAccident)
                {
                    commPrescription.OccupationalAccident = new PrescriptionOccupationalAccident();
                    commPrescription.OccupationalAccident.Unfallbetrieb = prescription.PrescriptionFormularData.Employer;
                    // Without an accident date, Unfalltag keeps whatever the new object holds.
                    if (prescription.PrescriptionFormularData.DateOfAccident.HasValue)
                        commPrescription.OccupationalAccident.Unfalltag = prescription.PrescriptionFormularData.DateOfAccident.Value;
                }
                if ((prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.PrivateAccident) == PrescriptionFormularFlag.PrivateAccident)
                {
                    commPrescription.Accident = true;
                }
            }
			commPrescription.Provider = new Provider();
			commPrescription.Organisation = new Organisation();
            // Service, selected care provider and selected cost center are all required; the
            // assignments inside the condition run left to right and stop at the first null.
            IUserManagementService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
            CareProvider careProvider;
            CostCenterBase costCenter;
            if (service != null && null != (careProvider = service.SelectedCareProvider)
                && null != (costCenter = service.GetSelectedCostCenter()))
            {
                // The cost center's BSNR becomes the provider's Vertragsarztnummer.
                commPrescription.Provider.Vertragsarztnummer = costCenter.BSNR;
                CommunicationUtil.FillPersonWithCareProvider(careProvider, costCenter, commPrescription.Provider.Person);
                CommunicationUtil.FillOrganisationWithCostCenter(costCenter, commPrescription.Organisation);
            }
            else
            {
                // The stop dialog ends the write before any card access happens.
                MessageDialog.ShowStop(AppRuntime.MainWindow, "WARNING: System supplied no CareProvider or CostCenter!");
                return null;
            }
            // The organisation name is taken from the person's full name after the fill
            // above ran. This assumes Provider creates its Person.
            commPrescription.Organisation.Name = (commPrescription.Provider.Person.Fullname);

            // Counts only the positions actually added, so ids stay consecutive: items [other
            // type, medication, medication without package, medication] get ids 1 and 2.
            int position = 0;
            for (int i = 0; i < prescription.Medicaments.Length; ++i)
            {
                // The as cast yields null for entries of other types, which are skipped like
                // entries without a package.
                Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionMedication m = prescription.Medicaments[i] as Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionMedication;
                if (m != null && m.Package != null)
                {
                    Position commPos = new Position();
                    position++;
                    commPos.Medicament = new Medicament();
                    commPos.Medicament.PZN = m.Package.PCN;
                    commPos.Medicament.Medication = new Dorrezo.Communication.Data.PrescriptionMedication();
                    commPos.Medicament.Medication.Id = position.ToString();
                    commPos.Medicament.Medication.Name = m.Package.PackageName;
                    // Sizes n1, n2 or n3 in any case are appended upper-cased, so name X with size
                    // n2 becomes "X N2"; other sizes leave the name as it is.
                    if (System.Text.RegularExpressions.Regex.IsMatch(m.Package.PackageSize, "^n1$|^n2$|^n3$",            System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                        commPos.Medicament.Medication.Name = String.Format("{0} {1}", commPos.Medicament.Medication.Name, m.Package.PackageSize.ToUpper());
                    // Quantity is emptied on the freshly created medication, so no quantity is
                    // sent.
                    commPos.Medicament.Medication.Quantity.Clear();
                    // The Serum flag applies to the whole form, so it marks every position as a
                    // vaccine alike.
                    commPos.Vaccine = prescription.PrescriptionFormularData != null && (prescription.PrescriptionFormularData.Flags & PrescriptionFormularFlag.Serum) == PrescriptionFormularFlag.Serum;
                    commPos.AutIdem = m.AutIdem;
                    // Each position gets the unsupported flags appended in parentheses, after a
                    // space if it already has a comment.
                    if (unSupportedPrescriptionFieldList.Length > 0)
                    {
                        if (commPos.Comment == null)
                            commPos.Comment = "";
                        else if (commPos.Comment.Length > 0)
                            commPos.Comment += " ";
                        commPos.Comment += "(" + unSupportedPrescriptionFieldList + ")";
                    }
                    commPos.Factor = 1;
                    commPrescription.Positions.Add(commPos);
                }
            }

            // Both are filled through out parameters inside the callback; tan stays null if the
            // write never ran or returned none, and the code below treats that as failure.
            string tan = null;
            string returnedXml = string.Empty;

            // Runs the write against the patient's insurance card, prompting for the card if it is
            // not present; the callback hands the connector's container back to CardOperation.
            ConnectorUtil.CardOperation(
                AppRuntime.MainWindow,
                SR.Communication_Connector_Prescription_Write,
                CardPresentCheck.PromptIfNotPresent,
                patient.KVK,
                delegate(IConnectorService connSvc, CardHandle ch, ContractData cd)
                {
                    Dorrezo.Communication.Data.OperationContainer opResult = connSvc.WritePrescription(
                        ch, commPrescription, out tan, out returnedXml);
                    // A null result is returned without logging.
                    if (opResult != null)
                    {
                        if (opResult.ReturnCode)
                        {
                            log.Info("Write Prescription is OK.");
                        }
                        else
                        {
                            log.Error("Write Prescription is faild:" + opResult.OperationResult, opResult.Exception);
                        }
                    }

                    return opResult;
                },
                wps);

            // Result: null when declined, when provider data is missing or when no TAN came back;
            // an empty string for a TAN without XML; otherwise the XML with a UTF-8 declaration
            // prefixed.
            if (tan != null)
            {
                string message = String.Format(SR.Communication_Connector_Prescription_Write_Success, tan);
                MessageDialog.Show(AppRuntime.MainWindow, message);
                if (!String.IsNullOrEmpty(returnedXml))
                    return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + returnedXml;
                else
                    return String.Empty;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns false only when the card's list was read successfully and holds 8 or more
        /// entries, so 7 gives true and 8 gives false.
        /// </summary>
        public static bool CheckSpaceAvailableForPrescription(KVK insuranceCard)
        {
            if (insuranceCard == null)
                throw new ArgumentNullException("insuranceCard");

            try
            {
                PrescriptionHistoryUtil util = new PrescriptionHistoryUtil();
                // Takes the current workplace settings, whereas WritePrescription receives them as
                // an argument; the callback stores its results on util.
                ConnectorUtil.CardOperation(
                    AppRuntime.MainWindow,
                    SR.Communication_Connector_ReadPrescriptionInfos,
                    CardPresentCheck.PromptIfNotPresent, insuranceCard,
                    new CardOperationStart(util.ReadHistoricPrescriptions),
                    CommunicationUtil.CurrentActive.GetWorkplaceSettings()
                );


                if (util.success && util.prescriptionList != null && util.prescriptionList.Length >= 8)
                    return false;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the card operation, is only traced, and the
                // method falls through to true.
                Trace.WriteLine(ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Tiny utility class that does nothing more than calling the ReadPrescriptionList Telematics service.
        /// </summary>
        private class PrescriptionHistoryUtil : IDisposable
        {
            /// <summary>
            /// Set by the callback from the operation's ReturnCode; stays false if the callback
            /// never runs.
            /// </summary>
            internal bool success = false;
            /// <summary>
            /// Filled by the connector through the out argument of ReadPrescriptionList.
            /// </summary>
            internal PrescriptionInfo[] prescriptionList = null;

            /// <summary>
            /// Call the ReadPrescriptionList service.
            /// </summary>
            /// <param name="cs">Connector service instance</param>
            /// <param name="ch">Card handle</param>
            /// <param name="cd">Contract data</param>
            /// <returns>Telematics operation container</returns>
            internal Dorrezo.Communication.Data.OperationContainer ReadHistoricPrescriptions(IConnectorService cs, CardHandle ch, Dorrezo.Communication.Data.ContractData cd)
            {
                Dorrezo.Communication.Data.OperationContainer oc = cs.ReadPrescriptionList(ch, out prescriptionList);
                success = oc.ReturnCode;
                return oc;
            }

            public void Dispose()
            {
                // Dispose only drops the list reference.
                prescriptionList = null;
            }
        }
    }
}
