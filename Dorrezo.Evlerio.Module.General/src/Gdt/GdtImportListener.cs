/*
 * Subscribes to the external message service under the key "Action" and turns each GDT import
 * message into a patient record action. OnNewMessage parses the input file and checks its package
 * type. It then builds search attributes, the patient and permanent diagnoses, and passes the
 * procedure on. Only one procedure is tracked at a time, in _LastIncommingCommand, and it stays
 * pending until FinishLastMessage hands its object id back to the import callback. That happens in
 * OnGdtCallFinished, which first writes a 6310 response for finished or canceled InsertNewEntry
 * calls, or on the early-exit and error paths.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.Gdt;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Services.ExternalMsgService;
    using Dorrezo.Evlerio.Client.Services.Gdt;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.DataExchange.Xdt.Gdt;
    using Dorrezo.Evlerio.Module.General.ExternalMsgService;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Dorrezo.Common;
    using SR = Dorrezo.Evlerio.Module.General.SR;

    internal class GdtImportListener : ExternalMsgListener
    {
        /// <summary>
        /// This is the pending procedure. It is set before execution, and cleared by
        /// FinishLastMessage or by the exception paths in PassGdtProcedureToPatientService.
        /// </summary>
        private GdtProcedure _LastIncommingCommand;
        private readonly string _GdtKey = "Action";

        public GdtImportListener()
        {
            // Construction fails with a GdtProcessingException when the message service cannot be
            // reached or is not running.
            EnsureExtMsgServiceConnection();
        }
        
        private void EnsureExtMsgServiceConnection()
        {
            try {
                // The order is connect, then check that the service runs, then register.
                // Registering happens only after the running check passes.
                ConnectToExtMsgService();

                if (!_MsgService.IsRunning()) {
                    ExceptionUtils.ThrowException(GdtException.GdtTransferServiceNotStartedEx);
                }

                RegisterThisAsSubscriber(_GdtKey);
            }
            catch (GdtProcessingException) {
                // This is rethrown unchanged so that the not-started code from above is not
                // wrapped again as a not-initialized error.
                throw;
            }
            catch (Exception e) {
                ExceptionUtils.ThrowException(GdtException.GdtTransferServiceNotInitializedEx, e);
            }
        }

        private void FinishLastMessage()
        {
            // Calling this with nothing pending does nothing, so repeated calls are harmless.
            if (_LastIncommingCommand == null)
                return;

            // The callback receives the procedure's object id, which releases that message. The
            // field is cleared only after the callback returns.
            _LastIncommingCommand.ImportParams.Callback(_LastIncommingCommand.ObjectId);
            _LastIncommingCommand = null;
        }

        //*** Method fails if more than one patient are in the list. 
        private Patient GetPatienFromService(IGdtProcedure procedure, out CareProvider selectedCareProvider, ref string selectedCareProviderNumber, ref string selectedCostCenterBsnr) {
            IPatientManagementService patientManagementService =
                ServiceManager.GetService<IPatientManagementService>();

            Patient searchPatient = procedure.GdtPatient;
            DateTime? dateFilter = null;
            var externalPatientKey = string.Empty;
            ExternalPatientKey extPatKey = null;
            if (searchPatient.ExternalPatientKeys.HasPatientKeys) {
                extPatKey = searchPatient.ExternalPatientKeys.GetDefaultPatientKey(true);
                // An empty default key is treated as having no key, so the external-key filter
                // stays off.
                if (extPatKey != null && !extPatKey.IsEmpty) {
                    externalPatientKey = extPatKey.ExternalPatientKeyValue;
                }
            }                      

            FindPatientOptions option = FindPatientOptions.UseNameFilter
                                        | FindPatientOptions.UseSexFilter;

            if(!string.IsNullOrEmpty(externalPatientKey))
                option |= FindPatientOptions.UseExternalPatientKey;

            if (procedure.Instruction == GdtInstruction.WriteTakeover) {
                option |= FindPatientOptions.UseDateOfAdmissionFilter;
                // Only WriteTakeover passes a date. For other instructions dateFilter stays null,
                // and only the option flag changes.
                dateFilter = procedure.SearchAttributes.PatientRecordInserted;
            }
            else {
                // default ist Datum der Untersuchung
                option |= FindPatientOptions.UseDateOfExaminationFilter;
            }

            GdtProcedureType gdtProcType = procedure.GdtType;

            IList<Patient> patientList = patientManagementService.FindPatients(
                searchPatient,
                externalPatientKey,
                dateFilter,
                option,
                ref gdtProcType,
                procedure.Instruction,
                AppRuntime.MainWindow,
                out selectedCareProvider,
                ref selectedCareProviderNumber,
                ref selectedCostCenterBsnr);

            // These are written back before returning, because ExecutePatientProcedure builds the
            // record call from procedure.GdtType after this method runs.
            procedure.GdtType = gdtProcType;
            procedure.CareProviderLanr = selectedCareProviderNumber;
            procedure.CostCenterBsnr = selectedCostCenterBsnr;

            if (patientList.Count == 0)
                return null;

            if (patientList.Count > 1)
            {
                ExceptionUtils.ThrowException(GdtException.GdtPatientListIsFilledWithMoreThanOnePatientEx);
            }
            
            var patient = patientList[0];
            // extPatKey is not null here, because externalPatientKey is only non-empty when
            // extPatKey was found and not empty.
            if(!string.IsNullOrEmpty(externalPatientKey) && !patient.ExternalPatientKeys.ContainsKey(externalPatientKey))
            {
                // A clone is added, so the matched patient does not share the key object of the
                // search patient.
                var key = extPatKey.Clone();
                patient.ExternalPatientKeys.Add(key);
                patientManagementService.ApplyExternalPatientKey(externalPatientKey, patient, AppRuntime.MainWindow);
            }

            return patient;            
        }
        
        /// <summary>
        /// Reads the diagnosis group (FK8410) and orientation (FK6227) only for a concrete
        /// GdtProcedure, then finds the patient and dispatches on the instruction. Without a
        /// patient, no record call is made and no callback will follow, so the message is finished
        /// here.
        /// </summary>
        private void ExecutePatientProcedure(IGdtProcedure procedure, RecordEntryCallbackDelegate callbackDelegate)
        {
            CareProvider selectedCareProvider;
            //*** Too add cost center information.
            string careProviderNumber = procedure.CareProviderLanr;
            string selectedCostCenterBsnr = procedure.CostCenterBsnr;
            string diagnosegroup = "";
            string diagnoseOrientation = "";
            if (procedure is GdtProcedure) {
                var dataReader = new GdtDataReader(((GdtProcedure)procedure).GdtData);
                diagnosegroup = dataReader.GetDataValue("FK8410");
                diagnoseOrientation = dataReader.GetDataValue("FK6227");
            }

            Patient patient = GetPatienFromService(procedure, out selectedCareProvider, ref careProviderNumber, ref selectedCostCenterBsnr);
            if (patient == null) {
                // in diesem Fall ist die Nachricht entweder nicht für Evlerio gedacht oder wurde bereits verarbeitet.
                // im letzteren Fall ist kann man davon ausgehen, dass die Datei bereits verschoben ist.
                // und die Behandlung zu beenden.
                FinishLastMessage();
                return;
            }

            IPatientRecordService patientRecordService =
                ServiceManager.GetService<IPatientRecordService>();

            // procedure.GdtType is read after the patient search, so it uses any type that
            // FindPatients chose.
            IPatientRecordServiceCall recordServiceCall =
                new PatientRecordServiceCall(procedure.ObjectId,
                    procedure.GdtType, patient);

            switch (procedure.Instruction)
            {
                case GdtInstruction.InsertNewEntry:
                    {
                        //*** Too add cost center information.
                        patientRecordService.InsertNewEntry(recordServiceCall,
                                                           callbackDelegate,
                                                           selectedCareProvider,
                                                           careProviderNumber,
                                                           procedure.GdtPermanentDiagnosis,
                                                           diagnosegroup,
                                                           diagnoseOrientation);
                        break;
                    }
                case GdtInstruction.WriteTakeover:
                    {
                        patientRecordService.ShowRecordEntry(recordServiceCall, procedure.SearchAttributes,callbackDelegate,AppRuntime.MainWindow);
                        break;
                    }
                // Any instruction other than InsertNewEntry or WriteTakeover ends in a
                // GdtProcessingException.
                default:
                    {
                        ExceptionUtils.ThrowException(GdtException.GdtProcedureTypeNullOrNotSupportedEx);
                        break;
                    }
            }
        }

        /// <summary>
        /// A procedure that is still pending only logs a warning and is then replaced.
        /// </summary>
        private void PassGdtProcedureToPatientService(GdtProcedure procedure)
        {
            if (_LastIncommingCommand != null) {
                Trace.TraceWarning(ExceptionUtils.GetMessageString(GdtException.GdtLastGdtProcedureNotFinishedEx));
            }

            try {
                // This is set before execution because OnGdtCallFinished ignores calls while the
                // field is null.
                _LastIncommingCommand = procedure;
                ExecutePatientProcedure(procedure, OnGdtCallFinished);
            }
            catch (GdtProcessingException) {
                _LastIncommingCommand = null;
                // The pending procedure is dropped without calling its callback, and the exception
                // goes on to the caller.
                throw;
            }
            catch (DirectoryNotFoundException) {
                // Here the pending procedure is finished and no exception is passed on, unlike the
                // two other catch blocks.
                MessageDialog.ShowError(SR.GdtImportListener_DirectoryNotFoundException);
                FinishLastMessage();
            }
            catch (Exception e) {
                _LastIncommingCommand = null;
                // Other failures are cleared the same way and wrapped with the forward-failed
                // code, and the original is kept as the inner exception.
                ExceptionUtils.ThrowException(GdtException.GdtForwardGdtProcedureFailedEx, e);
            }
        }

        /// <summary>
        /// Accepts packages 6301, 6302, 6310 and 6311 and returns their type. A package with no
        /// name match (None) throws the unknown-type code, and any other type throws not-supported.
        /// </summary>
        private GdtPackageType GetAndCheckPackageType(StructuredDataCollection gdtData)
        {
            GdtDataReader gdtDataReader = new GdtDataReader(gdtData);

            if (gdtDataReader.Package == null) {
                // An empty collection is rejected here, before the package type is read.
                ExceptionUtils.ThrowException(GdtException.GdtEmptyContainerEx);
            }

            switch (gdtDataReader.PackageType) {
                case GdtPackageType.Package6301:
                    //Data is fine!
                    return gdtDataReader.PackageType;

                case GdtPackageType.Package6302:
                    //Data is fine!
                    return gdtDataReader.PackageType;

                case GdtPackageType.Package6311:
                    //Data also fine!
                    return gdtDataReader.PackageType;

                case GdtPackageType.Package6310:
                    //Data fine as well!
                    return gdtDataReader.PackageType;

                case GdtPackageType.None:
                    ExceptionUtils.ThrowException(GdtException.GdtUnknownPackageTypeEx);
                    break;

                default:                    
                    ExceptionUtils.ThrowException(GdtException.GdtPackageTypeNotSupportedEx);
                    break;
            }

            // This is never reached, because ThrowException always throws. The language still
            // requires a return on this path.
            return GdtPackageType.None;
        }

        private GdtSearchAttributes DetermineSearchAttributes(StructuredDataCollection gdtData)
        {
            // The five values go to the constructor in the order FK8432, FK8439, FK6200, FK6201,
            // PARAMETER. A missing field arrives as "".
            var dataReader = new GdtDataReader(gdtData);
            return new GdtSearchAttributes(
                           dataReader.GetDataValue("FK8432"),
                           dataReader.GetDataValue("FK8439"),
                           dataReader.GetDataValue("FK6200"),
                           dataReader.GetDataValue("FK6201"),
                           dataReader.GetDataValue("PARAMETER"));
        }

        protected override void OnNewMessage(object src, ExternalMsgEventArgs arg)
        {
            if (_Disposed) {
                // A disposed listener refuses new messages.
                throw new ObjectDisposedException(ToString());
            }

            GdtImportParameter param = GdtObjectFactory.CreateGdtImportParameter(arg);

            // A null parameter means the message is not a GDT import. Calling back with the
            // message id releases it without processing.
            if (param == null) {
                //next message
                arg.Callback(arg.Message.Id);
                return;
            }

            StructuredDataCollection gdtData = GdtObjectFactory.CreateStructeredData(param.InputFile);
            // A missing or unsupported package stops processing here with a
            // GdtProcessingException.
            GdtPackageType packageType = GetAndCheckPackageType(gdtData);

            // This runs before the procedure is built, so a corrected type for 6302 reaches
            // CreateGdtProcedure.
            UpdateProcedureTypeIfNecessary(param, gdtData, packageType);

            GdtSearchAttributes gdtSearchAttributes;

            // Only 6311 reads search attributes from the file. Other types get default attributes,
            // and the parameter is rebuilt from its input file, output file, type, object id and
            // callback.
            if (packageType == GdtPackageType.Package6311) {
                gdtSearchAttributes = DetermineSearchAttributes(gdtData);
            }
            else {
                gdtSearchAttributes = new GdtSearchAttributes();
                param = new GdtImportParameter(param.InputFile, param.OutputFile, param.Type, param.ObjectId, param.Callback);
            }

            // When all four timestamps are empty strings, the message is reported and released
            // without creating a procedure.
            if (gdtSearchAttributes.CommissioningDate == "" && gdtSearchAttributes.CommissioningTime == "" && gdtSearchAttributes.ConsultationDate == "" &&
                gdtSearchAttributes.ConsultationTime == "") {
                MessageDialog.ShowError(SR.GdtImportListener_MissingTimeStamp);

                //next message
                arg.Callback(arg.Message.Id);
                return;
            }

            Patient patient = GdtObjectFactory.CreatePatient(gdtData);
            var permanentDiagnosis = GdtObjectFactory.CreatePermanentDiagnosis(gdtData);
            var procedure = GdtObjectFactory.CreateGdtProcedure(param, gdtData, patient, permanentDiagnosis, gdtSearchAttributes);

            PassGdtProcedureToPatientService(procedure);
        }

        /// <summary>
        /// Only for 6302 packages: a non-empty FK8402 value that differs from the Action text
        /// replaces the parameter's Type. The comparison uses culture-sensitive CompareTo, where 0
        /// means equal.
        /// </summary>
        private void UpdateProcedureTypeIfNecessary(GdtImportParameter gdtParams, StructuredDataCollection gdtData, GdtPackageType packageType)
        {
            //*** 6302 package comes with "3010 - ü 6302" containing action 3400, but it should be 6301
            if (packageType == GdtPackageType.Package6302) {
                var gdtReader = new GdtDataReader(gdtData);
                string procedureType = gdtReader.GetDataValue("FK8402");
                if (!string.IsNullOrEmpty(procedureType)) {
                    if (gdtParams.Action.ToString().CompareTo(procedureType) != 0) {
                            gdtParams.Type = GdtObjectFactory.GetGdtProcedureType(procedureType);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a 6310 response to the output file of the pending procedure, using the configured
        /// client name, which defaults to Evlerio.
        /// </summary>
        private void ExportGdtFile(RecordEntryCallbackArgs args) 
        {
            // Reads the same setting as GdtClientInfo.GetGdtClient, with Evlerio as the default.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(
                    0L, UncPathHelper.BuildDbsWorkstationUncPath("/GDTService/GdtClient/"), false);
            GdtClient gdtClient = pc.GetEnum("Name", GdtClient.Evlerio);
            
            // The disposed check runs only after the settings read.
            if (_Disposed) {
                throw new ObjectDisposedException(ToString());
            }

            GdtService gdtService = new GdtService();
            // The response is built from the pending procedure, so it must still be set.
            // OnGdtCallFinished checks this before calling.
            ExportMessage exportMessage = GdtObjectFactory.CreateExportMessage(args, _LastIncommingCommand, gdtClient);

            gdtService.ExportGdt6310(_LastIncommingCommand.ImportParams.OutputFile, exportMessage, true, gdtClient);
        }

        private void OnGdtCallFinished(RecordEntryCallbackArgs args)
        {
            // A callback with nothing pending is ignored.
            if (_LastIncommingCommand == null)
                return;

            // A callback for a different service call shows a mismatch message and releases the
            // pending message without writing a response.
            if (_LastIncommingCommand.ObjectId != args.ServiceCallId)
            {
                GdtService.ForwardProcedureDontMatchMessage();
                FinishLastMessage();
                return;
            }

            try
            {
                // Only InsertNewEntry writes a response, on success or cancel. Any other result or
                // instruction writes nothing.
                if (args.Result == ServiceCallResult.Succeded)
                {
                    if (_LastIncommingCommand.Instruction == GdtInstruction.InsertNewEntry)
                    {
                        ExportGdtFile(args);
                    }
                }
                else if (args.Result == ServiceCallResult.Canceled)
                {
                    //*** Since the gdt and kbv action handling is changed, we can always
                    //*** export a response on this case.
                    if (_LastIncommingCommand.Instruction == GdtInstruction.InsertNewEntry)
                    {
                        ExportGdtFile(args);
                    }
                }
            }
            finally
            {
                // The finally block releases the message even if writing the response throws.
                FinishLastMessage();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);                       
        }
    }
}
