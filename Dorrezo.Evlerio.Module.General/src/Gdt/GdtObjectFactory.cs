/*
 * Turns an external GDT message into the objects used to process it, and builds the export message
 * sent back. CreateGdtImportParameter parses the message text as a command line, resolves the file
 * paths and picks the procedure type. The GDT file is then turned into structured data, a patient,
 * permanent diagnoses and a GdtProcedure. AskForGdtProcedure lets the user choose an action when
 * none was set. CreateExportMessage reads sender, receiver and physician values back out of the
 * procedure. It fills only the optional fields that the GDT client configuration allows to be
 * written.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.Remoting;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo;
    using Dorrezo.Evlerio.Beo.Gdt;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Configuration;
    using Dorrezo.Evlerio.Client.Security;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Services.Gdt;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;

    using Dorrezo.Common;
    using static Dorrezo.Evlerio.Client.AppRuntime;
    using SR = Dorrezo.Evlerio.Module.General.SR;

    public class GdtObjectFactory
    {
        /// <summary>
        /// Shows the Dialog for choosing a gdt procedure in a MessageBox.
        /// </summary>
        /// <returns>Selected procedure or null if no valid action was selected.</returns>
        public static ProcedureType AskForGdtProcedure(GdtImportParameter args)
        {
            // If the caller has already set an action, it is returned as is and no dialog is
            // shown.
            ProcedureType typeOfGdtProcedure = args.Action;
            if (args.Action == ProcedureType.None)
            {
                // The dialog is disposed when the block ends, and its answer becomes the result.
                using (GdtProcedureLannetor lannetor = new GdtProcedureLannetor())
                {
                    lannetor.BringToFront();
                    lannetor.ImportFile = args.InputFile;
                    lannetor.ExportFile = args.OutputFile;
                    typeOfGdtProcedure = lannetor.AskForProcedureType();
                }
            }

            return typeOfGdtProcedure;
        }

        /// <summary>
        /// Creates a new GdtImportParameter class.
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static GdtImportParameter CreateGdtImportParameter(Client.Services.ExternalMsgService.ExternalMsgEventArgs arg)
        {
            GdtImportParameter returnValue = null;

            try
            {
                // The message text is parsed as command-line switches, which are looked up by the
                // keys defined on GdtImportParameter.
                CommandlineArguments args = new CommandlineArguments(arg.Message.Message);
                if (args.ParamCount == 0)
                {
                    // A message with no switches at all is rejected before any key lookup.
                    ExceptionUtils.ThrowException(GdtException.GdtCommandLineEmptyEx);
                }
                // InputFile and Action are required; OutputFile is optional and stays an empty
                // string when absent.
                if (args[GdtImportParameter.InputFileKey] == null || args[GdtImportParameter.ActionKey] == null)
                {
                    ExceptionUtils.ThrowException(GdtException.GdtSwitchInputfileAndActionAreEmptyEx);
                }

                string path = "";
                if (args[GdtImportParameter.OutputFileKey] != null)
                {
                    // A value starting with a drive letter is used as is. Any other value is
                    // appended directly to the common application data folder with no separator
                    // added. For example, "\\GDT\\out.gdt" becomes that folder followed by
                    // "\\GDT\\out.gdt", so such values need their own leading backslash.
                    if (GdtObjectFactory.IsCustomPath(args[GdtImportParameter.OutputFileKey]))
                    {
                        path = args[GdtImportParameter.OutputFileKey];
                    }
                    else
                    {
                        path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + args[GdtImportParameter.OutputFileKey];
                    }
                }

                string inputFile = String.Empty;
                if (GdtObjectFactory.IsCustomPath(args[GdtImportParameter.InputFileKey]))
                {
                    inputFile = args[GdtImportParameter.InputFileKey];
                }
                else
                {
                    inputFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + args[GdtImportParameter.InputFileKey];
                }
                // A missing input file is reported to the user and yields null instead of an
                // exception, so callers must handle a null result.
                if (!File.Exists(inputFile))
                {
                    MessageBox.Show(String.Format(SR.GdtObjectFactory_MissingImportPath, inputFile),
                                    SR.GdtObjectFactory_MissingImportPathCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);

                    return null;
                }                

                // The Action switch value selects the procedure type. The Action property of the
                // new parameter is left at None.
                GdtProcedureType importFormType = GetGdtProcedureType(args[GdtImportParameter.ActionKey]);
                returnValue = new GdtImportParameter(inputFile, path, importFormType, arg.Message.Id, arg.Callback);
            }
            catch (GdtProcessingException)
            {
                // A GdtProcessingException passes through unchanged; any other exception is handed
                // to ExceptionUtils.ThrowException with the command-line failure code and the
                // original exception.
                throw;
            }
            catch (Exception ex)
            {
                ExceptionUtils.ThrowException(GdtException.GdtCommandLineFailureEx, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// Converts a PatientId to the procedure types of qms.
        /// </summary>
        /// <param name="ActionKey">PatientId of the procedure</param>
        /// <returns>Same procedure because qms uses the PatientId to indentify procedures.</returns>
        public static GdtProcedureType GetGdtProcedureType(string ActionKey)
        {
            GdtProcedureType returnValue = null;
            // The license decides the source of the type. EvlerioPC is checked first, then
            // EvlerioHAEV, and each asks the patient management service to map the action key.
            // With either license but no registered service, the result is null.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.EvlerioPC))
            {
                IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
                if (null != service)
                {
                    returnValue = service.GetPcdStaticProcedureType(ActionKey);
                }
            }
            else if (FeatureProvider.hasFunction(AppClientLicenseFunction.EvlerioHAEV))
            {
                IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
                if (null != service)
                {
                    returnValue = service.GetHaevStaticProcedureType(ActionKey);
                }
            }
            else
            {
                // Without either license, a fixed hidden static type "ALLG00" is returned whatever
                // the action key was.
                returnValue = new GdtProcedureType();
                returnValue.DisplayName = "Allgemein";
                returnValue.IdentName = "None";
                returnValue.IsVisible = false;
                returnValue.Load = GdtProcedureType.LoadAttribute.isStatic;
                returnValue.Type = "ALLG00";
            }

            return returnValue;
        }

        /// <summary>
        /// Creates a GdtProcedure
        /// </summary>
        /// <param name="gdtData"></param>
        /// <returns></returns>
        public static GdtProcedure CreateGdtProcedure(GdtImportParameter parameter, StructuredDataCollection gdtData, Patient patient, List<GdtPermanentDiagnosis> gdtDiagnosis,IRecordEntrySearchAttributes searchAttributes)
        {
            // The physician numbers are set here right after construction. CreateExportMessage
            // reads CareProviderLanr and CostCenterBsnr later, so procedures should be created
            // through this method.
            GdtProcedure procedure = new GdtProcedure(parameter, gdtData, patient, gdtDiagnosis, searchAttributes);
            AssignPhysicians(procedure, gdtData);

            return procedure;
        }
       
        public static StructuredDataCollection CreateStructeredData(string gdtFile)
        {
            // A new GdtService is created on each call to read the given GDT file into structured
            // data.
            IGdtService service = new GdtService();
            return service.ImportGdt(gdtFile);
        }
        

        /// <summary>
        /// Creates a Patient from a GDT
        /// </summary>
        /// <param name="gdtData"></param>
        /// <returns></returns>
        public static Patient CreatePatient(StructuredDataCollection gdtData)
        {
            GdtPatientConverter converter = new GdtPatientConverter();
            return converter.ParseGdt(gdtData);
        }

        /// <summary>
        /// Creates a list of GdtPermanentDiagnosis from a set of GdtPermanentDiagnosis.
        /// </summary>
        /// <param name="StructuredDataCollection"></param>
        /// <returns></returns>
        public static List<GdtPermanentDiagnosis> CreatePermanentDiagnosis(StructuredDataCollection gdtData)
        {
            GdtPermanentDiagnosisConverter converter = new GdtPermanentDiagnosisConverter();
            return converter.ParseGdt(gdtData);
        }
        
        /// <summary>
        /// Creates a GdtExportMessage.
        /// </summary>
        /// <param name="args">Parameter.</param>
        /// <param name="gdtProcedure">Current procedure.</param>
        /// <param name="patient">Current patient.</param>
        /// <returns></returns>
        public static ExportMessage CreateExportMessage(RecordEntryCallbackArgs args, GdtProcedure procedure, GdtClient gdtClient)
        {
            // Sender and receiver ids and the FK3000 value are read from the GDT data the
            // procedure was created from. The FK3000 value is passed as the first argument of the
            // export message.
            GdtDataReader reader = new GdtDataReader(procedure.GdtData);
            string senderId = reader.GetDataValue(MappingNames.FK8315);
            string receiverId = reader.GetDataValue(MappingNames.FK8316);
            string test = reader.GetDataValue(MappingNames.FK3000);
            string type = procedure.GdtType.Type;
            string testIdent = type;
            string lanr = procedure.CareProviderLanr;
            string bsnr = procedure.CostCenterBsnr;

            DateTime? treatmentDate = null;
            DateTime? probeDate = null;

            GdtClientConfig gdtConfig = GdtClientInfo.GetGdtClientConfig();
            // Each optional field below is filled only if the client configuration allows writing
            // it; otherwise it stays null. Both dates take the insertion time of the record entry
            // when there is one.
            if (gdtConfig.CanWriteField(MappingNames.FK6200) && args.RecordEntry != null)
            {
                treatmentDate = args.RecordEntry.TimeInserted;
            }

            if (gdtConfig.CanWriteField(MappingNames.FK8432) && args.RecordEntry != null)
            {
                probeDate = args.RecordEntry.TimeInserted;
            }

            string finding = null;
            if (gdtConfig.CanWriteField(MappingNames.FK6220))
            {
                // An empty or missing display name is written as "Undefiniert".
                finding = string.IsNullOrEmpty(procedure.GdtType.DisplayName) ? "Undefiniert" : procedure.GdtType.DisplayName;
            }

            string resultText = null;
            ExportPrescriptionInfo prescriptionInfo = null;
            if (gdtConfig.CanWriteField(MappingNames.FK6227))
            {
                if (args.RecordEntry != null)
                {
                    //special handling for rezept (Rez) or Medikation (Med) with Lauer-Taxe
                    if (type == "ALLG06" || type == "ALLG38" || type == "ALLG07" || type == "ALLG19" || type == "ALLG45")
                    {
                        if (gdtClient == GdtClient.Lauer)
                        {
                            if (type == "ALLG06" || type == "ALLG38") //only a ALLG06 / ALLG38 with lauer is a real presciption, any other is medication i.e. a list
                            {
                                prescriptionInfo = GetPrescriptionInfo(args.RecordEntry.DetailText, reader);
                            }
                            else
                            {
                                resultText = GetMedicationString(args.RecordEntry.DetailText);
                            }
                        }
                        else
                        {
                            resultText = GetMedicationString(args.RecordEntry.DetailText);
                        }
                    }
                    else
                    {
                        // Other detail texts longer than 60 characters are cut to their first 58
                        // characters plus "...". A 75-character text becomes 61 characters, while
                        // a text of exactly 60 is kept whole.
                        if (args.RecordEntry.DetailText.Length > 60)
                        {
                            resultText = args.RecordEntry.DetailText.Substring(0, 58) + "...";
                        }
                        else
                        {
                            resultText = args.RecordEntry.DetailText;
                        }
                    }
                }
            }

            string comment = null;
            if (gdtConfig.CanWriteField(MappingNames.FK6228))
            {
                // When writing is allowed, the comment is an empty string rather than null.
                comment = "";
            }

            // A non-null prescriptionInfo makes GetExportMessage use the prescription overload of
            // ExportMessage.
            return GetExportMessage(test, type, testIdent, treatmentDate, probeDate, finding,
                                    resultText, comment, senderId, receiverId, lanr, bsnr, prescriptionInfo);
        }

        #region Helper

        /// <summary>
        /// Checks if given path is a custom path
        /// </summary>
        /// <param name="path">given path</param>
        /// <returns>true = custom path false = no custom path</returns>
        internal static bool IsCustomPath(string path)
        {
            bool returnValue = false;
            // Matches only a single letter, a colon and a backslash at the start, for example
            // "C:\\data\\in.gdt". UNC paths and relative paths do not match.
            string regEx =  @"^[a-zA-Z]{1}:\\";

            if (System.Text.RegularExpressions.Regex.IsMatch(path, regEx))
            {
                returnValue = true;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }


        /// <summary>
        /// Assigns the physicians to the gdtProcedure outerkeys.
        /// </summary>
        /// <param name="procedure"></param>
        /// <param name="gdtData"></param>
        private static void AssignPhysicians(GdtProcedure procedure, StructuredDataCollection gdtData)
        {
            string lanr = null;
            string bsnr = null;

            GdtDataReader reader = new GdtDataReader(gdtData);
            // Both values are read from the GDT data and stored on the procedure even when they
            // are null.
            lanr = reader.GetDataValue("FK0212");
            bsnr = reader.GetDataValue("FK0201");

            procedure.CareProviderLanr = lanr;
            procedure.CostCenterBsnr = bsnr;
        }

        /// <summary>
        /// Creates a list of medications out of a medision ordering.
        /// </summary>
        /// <param name="fullMedicationString">String with all medications.</param>
        /// <returns></returns>
        private static string GetMedicationString(string fullMedicationString)
        {
            // Takes the text after the first "für", skipping the word and the one character after
            // it. For "Rezept für Aspirin 100 [1-0-0], Ibuprofen 400 [0-0-1]" this leaves "Aspirin
            // 100 [1-0-0], Ibuprofen 400 [0-0-1]".
            string medications = fullMedicationString.Substring(fullMedicationString.IndexOf("für", 0, StringComparison.InvariantCulture) + 4);

            // Group 1 catches the first word of the text, and group 2 catches the first word after
            // each "]," with optional whitespace. In the example above this yields "Aspirin" and
            // "Ibuprofen".
            string pattern = @"(^\w+)|(?:\],\s?)(\w+)";
            string returnValue = string.Empty;

            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern);
            foreach (System.Text.RegularExpressions.Match match in reg.Matches(medications))
            {
                // Each match fills only one of the two groups, so whichever is non-empty is
                // appended, followed by ", ".
                returnValue += match.Groups[1].ToString() == string.Empty ? match.Groups[2] + ", " : match.Groups[1] + ", ";
            }

            // Drops the trailing ", " of the last name, giving "Aspirin, Ibuprofen". Results
            // longer than 60 characters are then cut to 58 characters plus "...".
            returnValue = returnValue.Substring(0, returnValue.Length - 2);
            if (returnValue.Length > 60)
            {
                returnValue = returnValue.Substring(0, 58) + "...";
            }

            return returnValue;
        }

        /// <summary>
        /// Get all neccessary Prescription informations from the detail text
        /// </summary>
        /// <param name="detailText">in detailtext has the prescription information</param>
        /// <returns>PrescriptionInformation</returns>
        private static ExportPrescriptionInfo GetPrescriptionInfo(string detailText, GdtDataReader reader)
        {
            ExportPrescriptionInfo returnValue = new ExportPrescriptionInfo();
            MedicineDetailInfo detailInfo = null;

            // The detail text is a '#'-separated list of "key:value" entries. The key is the text
            // before the first colon and the value is everything after it, so values may contain
            // further colons. Unknown keys are ignored.
            string[] entrys = detailText.Split('#');
            string key = string.Empty;
            string value = string.Empty;

            foreach (string entry in entrys)
            {
                key = entry.Substring(0, entry.IndexOf(':'));
                value = entry.Substring(entry.IndexOf(':') + 1);

                switch (key)
                {
                    case "6331":
                        returnValue.PrescriptonType = value;
                        break;
                    case "6406":
                        returnValue.FreeOfCharge = value;
                        break;
                    case "6407":
                        returnValue.Noctu = value;
                        break;
                    case "6408":
                        returnValue.BVG = value;
                        break;
                    case "6409":
                        returnValue.Accidend = value;
                        break;
                    // Each medicine is built in order. A 6206 entry creates a new detail object,
                    // the 6210, 6214 and 6218 entries fill it, and 6431 completes it and adds it
                    // to the list. Those later keys must therefore follow a 6206.
                    case "6206":
                        detailInfo = new MedicineDetailInfo();
                        detailInfo.PZN = value;
                        break;
                    case "6210":
                        detailInfo.Name = value;
                        break;
                    case "6214":
                        detailInfo.Faktor = value;
                        break;
                    case "6218":
                        detailInfo.TakingPlan = value;
                        break;
                    case "6431":
                        // "False" in any letter case becomes "0"; every other value becomes "1".
                        detailInfo.AutIdem = string.Compare(value, "False", true) == 0 ? "0" : "1";
                        returnValue.DetailInfos.Add(detailInfo);
                        break;
                    default:
                        break;
                }           
            }

            return returnValue;
        }

        /// <summary>
        /// Create a ExportMessage.
        /// </summary>
        /// <param name="patientId">Patientid</param>
        /// <param name="testLabel">Testlabel from outer system</param>
        /// <param name="testIdent">Testlabel from this system</param>
        /// <param name="treatmentDate">Behandlungsdatum</param>
        /// <param name="probeDate">Probendatum</param>
        /// <param name="finding">Fundstelle</param>
        /// <param name="comment">Kommentar</param>
        /// <param name="resultText">Ergebnis</param>
        /// <param name="senderId">AbsenderId</param>
        /// <param name="receiverId">EmpfängerId</param>
        /// <param name="lanr">Lanr</param>
        /// <param name="bsnr">Bsnr</param>
        /// <param name="prescriptionInfo">Prescription infos for the case detail is prescription</param>
        /// <returns></returns>
        private static ExportMessage GetExportMessage(string patientId, string testLabel, string testIdent, DateTime? treatmentDate,
                                                      DateTime? probeDate, string finding, string comment, string resultText,
                                                      string senderId, string receiverId, string lanr, string bsnr, ExportPrescriptionInfo prescriptionInfo)
        {
            ExportMessage returnValue = null;

            // Without prescription data, the plain constructor is used. Otherwise the prescription
            // constructor receives testIdent in both label positions. CreateExportMessage passes
            // the same type code for testLabel and testIdent.
            if (null == prescriptionInfo)
            {
                returnValue = new ExportMessage(patientId, testLabel, testIdent, treatmentDate,
                                                probeDate, finding, comment, resultText, senderId,
                                                receiverId, lanr, bsnr);
            }
            else
            {
                returnValue = new ExportMessage(patientId, testIdent, testIdent, treatmentDate,
                                                probeDate, finding, prescriptionInfo, resultText, senderId,
                                                 receiverId, lanr, bsnr);
            }


            return returnValue;
        }
        #endregion
    }
}
