/*
 * Implements the medication prescription web service. Each operation builds a response object and
 * uses the injected DbContext if there is one; otherwise it creates a DbContext and disposes it
 * afterwards. It does the persistence work through a PrescriptionDataProvider over that context.
 * Errors are handled in one of three ways depending on the method: they become a response State,
 * they are rethrown as exceptions from PrescriptionUtil, or they are rethrown as SoapException.
 * Some calls chain together: CreateFormularPrescription saves a prescription and then trims the
 * patient's hide list, and PrescriptionImport saves a form, then creates a prescription and then
 * updates it. Prescription metadata is derived from the patient record and from the matching
 * contract participation on the prescription date.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Globalization;

using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Data;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;

using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.ContractManagement;

using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;

using Dorrezo.Evlerio.Security;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Package = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package;
using ResultCode = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.ResultCode;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

using Fxr = Dorrezo.Fxr;

using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.ServiceHostCore;
using Dorrezo.Evlerio.Beo.Phr;

using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using PatientParticipation = Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core
{
    /// <summary>
    /// Exposes the prescription operations as a SOAP web service, with the WSE policy named
    /// ServerPolicy attached. The same instance holds the optional injected DbContext and a catalog
    /// service. Methods that return a response State never throw for argument errors. Most of the
    /// Update, Get, Delete and options methods instead let their failures escape as exceptions, so
    /// callers must handle both styles.
    /// </summary>
    [WebService(Namespace = "http://dorrezo.de/p4m", Name = "Medication.Prescription")]
    [Policy("ServerPolicy")]

    public class PrescriptionService : IMedicamentPrescriptionService, IDisposable
    {
        /// <summary>
        /// Resolved from the ServiceManager once per service instance, when the instance is
        /// constructed. PrescriptionImport uses it to look up catalog package data by PCN.
        /// </summary>
        ICatalogsService _CatalogService = ServiceManager.GetService<ICatalogsService>();
        /// <summary>
        /// When this is null, every operation creates its own DbContext and disposes it when done.
        /// When it is set, the caller owns the context's lifetime and any transaction on it, and no
        /// method here disposes it.
        /// </summary>
        Dorrezo.Common.Data.DbContext _DBContext = null;

        #region constructors

        /// <summary>
        /// With no injected context, each call opens and closes its own database context.
        /// </summary>
        public PrescriptionService()
        {
        }

        /// <summary>
        /// Operations on this instance share the given context instead of creating their own. The
        /// caller remains responsible for disposing it, because Dispose on this class does nothing.
        /// </summary>
        public PrescriptionService(Dorrezo.Common.Data.DbContext context)
        {
            _DBContext = context;
        }

        #endregion constructors
        /// <summary>
        /// Speichert ein Formular als neue Medikamentenverordnung.
        /// </summary>        
        public CreateFormularPrescriptionResponse CreateFormularPrescription(CreateFormularPrescriptionRequest request)
        {
            CreateFormularPrescriptionResponse resp = new CreateFormularPrescriptionResponse();
            try
            {
                // A failed Guard check raises an ArgumentException, which the first catch turns
                // into InvalidRequest. Any other failure becomes UnhandledException. No exception
                // ever leaves this method.
                Guard.ArgumentNotNull(request, "request");
                Guard.ArgumentNotNull(request.Context, "request.Context");
                Guard.ArgumentNotNull(request.FormularData, "request.FormularData");
                Guard.ArgumentNotNull(request.Packages, "request.Packages");

                // This performs the actual save, including the transaction handling and the
                // cleanup of the patient's hide list. Exceptions it rethrows surface here as
                // UnhandledException with the exception message.
                CreateFormularPrescriptionInternal(request);
                resp.State = ResultCode.Succeeded;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }
            return resp;
        }
        /// <summary>
        /// Lädt eine Medikamentenverordnung.
        /// </summary>        
        public GetFormularPrescriptionResponse GetFormularPrescription(GetFormularPrescriptionRequest request)
        {
            GetFormularPrescriptionResponse resp = new GetFormularPrescriptionResponse();
            try
            {
                Guard.ArgumentNotNull(request, "request");
                // A null or empty reference key is rejected as InvalidRequest before any database
                // access takes place.
                Guard.ArgumentNotNullOrEmptyString(request.ReferenceKey, "request.ReferenceKey");

                string comment;
                string description;
                DateTime creationDate;
                DateTime lastUpdate;
                DateTime? printedDate;
                DateTime? deletedDate;
                DateTime? hideDate;
                Guid prescriptionGuid;
                Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionContext context;
                PrescriptionFormularData formular;
                PrescriptionPackage[] packages;
                // The lookup goes through GetPrescriptionByReferenceKey and always uses the
                // Medicament prescription type. If the lookup fails, the out values are
                // placeholders and the method returns false.
                bool dataAvailable = GetFormularPrescriptionInternal(request.ReferenceKey, out comment, out description, out creationDate, out lastUpdate, out printedDate, out deletedDate, out hideDate, out prescriptionGuid, out context, out formular, out packages);
                // When no data is available, the response keeps its default field values and only
                // State is set, to NoResult.
                if (dataAvailable)
                {
                    resp.Comment = comment;
                    resp.Context = context;
                    resp.CreationDate = creationDate;
                    resp.DeletedDate = deletedDate;
                    resp.Description = description;
                    resp.FormularData = formular;
                    resp.LastUpdate = lastUpdate;
                    resp.Packages = packages;
                    resp.PrescriptionGuid = prescriptionGuid;
                    resp.PrintedDate = printedDate;
                    resp.HideDate = hideDate;
                    resp.ReferenceKey = request.ReferenceKey;

                    resp.State = ResultCode.Succeeded;
                }
                else
                    resp.State = ResultCode.NoResult;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }

            return resp;
        }
        /// <summary>
        /// Prüft ob bestimmte Formulare eine Verordnungen enthalten
        /// </summary>        
        public CheckReferenceKeysContainsPrescriptionDataResponse CheckReferenceKeysContainsPrescriptionData(CheckReferenceKeysContainsPrescriptionDataRequest request)
        {
            CheckReferenceKeysContainsPrescriptionDataResponse resp = new CheckReferenceKeysContainsPrescriptionDataResponse();
            try
            {
                Guard.ArgumentNotNull(request, "request");
                Guard.ArgumentNotNull(request.ReferenceKeys, "request.ReferenceKeys");
                // The ?? choice decides ownership: a context created on this line is disposed in
                // the finally block below, while an injected one is left open.
                DbContext context = _DBContext ?? new DbContext();
                try
                {
                    using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                    {
                        resp.ContainsData = provider.CheckReferenceKeysContainsPrescriptionData(request.ReferenceKeys, request.Type);
                    }
                }
                finally
                {
                    // This runs in a finally block, so a self-created context is also disposed
                    // when the provider throws.
                    if (_DBContext == null)
                        context.Dispose();
                }
                resp.State = ResultCode.Succeeded;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }

            return resp;
        }

        /// <summary>
        /// Lädt Medikamentenverordnungen.
        /// </summary>        
        public GetFormularPrescriptionsResponse GetFormularPrescriptions(GetFormularPrescriptionsRequest request)
        {
            GetFormularPrescriptionsResponse resp = new GetFormularPrescriptionsResponse();
            try
            {
                Guard.ArgumentNotNull(request, "request");
                Guard.ArgumentNotNull(request.Filter, "request.Filter");

                // If the provider throws here, the finally block still disposes a self-created
                // context, and the outer catch reports UnhandledException.
                DbContext context = _DBContext ?? new DbContext();

                Prescription[] prescriptions = null;

                try
                {
                    using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                    {
                        prescriptions = provider.GetPrescriptions(request.Filter);
                    }
                }
                finally
                {
                    if (_DBContext == null)
                        context.Dispose();
                }

                // A null result from the provider is treated as zero prescriptions, so the
                // response then carries an empty array rather than null.
                int prescriptionCount = prescriptions == null ? 0 : prescriptions.Length;
                List<GetFormularPrescriptionResponse> formPrescriptions = new List<GetFormularPrescriptionResponse>(prescriptionCount);

                for (int i = 0; i < prescriptionCount; i++)
                {
                    Prescription next = prescriptions[i];

                    // Null rows and rows that the converter maps to null are both skipped. The
                    // output can therefore be shorter than the provider result but never longer.
                    if (next == null)
                        continue;

                    GetFormularPrescriptionResponse newFormPrescription = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(next);
                    if (newFormPrescription == null)
                        continue;

                    formPrescriptions.Add(newFormPrescription);
                }

                resp.Prescriptions = formPrescriptions.ToArray();
                resp.State = ResultCode.Succeeded;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }
            return resp;
        }

        /// <summary>
        /// Get not accounted prescriptions
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProvider">The care provider.</param>
        /// <param name="patientId">The patient id.</param>
        /// <param name="contracts">The contracts.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns>Prescriptions.</returns>
        public GetFormularPrescriptionsResponse GetNotAccountedFormularPrescriptions(long costCenterId, string careProvider, long patientId, string contracts, DateTime? startDate, DateTime? endDate)
        {
            // Unlike the request-based methods, this one validates none of its arguments. Null
            // strings and null dates go to the provider unchanged, and the provider decides how
            // they filter.
            GetFormularPrescriptionsResponse resp = new GetFormularPrescriptionsResponse();
            try
            {
                Prescription[] prescriptions = null;

                DbContext context = _DBContext ?? new DbContext();

                try
                {
                    using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                    {
                        // The rows go through the same skip-and-convert loop as
                        // GetFormularPrescriptions, so the two methods produce results of the same
                        // shape.
                        prescriptions = provider.GetNotAccountedPrescriptions(costCenterId, careProvider, patientId, contracts, startDate, endDate);
                    }
                }
                finally
                {
                    if (_DBContext == null)
                        context.Dispose();
                }

                int prescriptionCount = prescriptions == null ? 0 : prescriptions.Length;
                List<GetFormularPrescriptionResponse> formPrescriptions = new List<GetFormularPrescriptionResponse>(prescriptionCount);

                for (int i = 0; i < prescriptionCount; i++)
                {
                    Prescription next = prescriptions[i];

                    if (next == null)
                        continue;

                    GetFormularPrescriptionResponse newFormPrescription = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(next);
                    if (newFormPrescription == null)
                        continue;

                    formPrescriptions.Add(newFormPrescription);
                }

                resp.Prescriptions = formPrescriptions.ToArray();
                resp.State = ResultCode.Succeeded;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }
            return resp;
        }

        /// <summary>
        /// Prüft ob fuer einen Patienten Verordnungen vorhanden sind
        /// </summary>        
        public CheckPatientHasPrescriptionsResponse CheckPatientHasPrescriptions(CheckPatientHasPrescriptionsRequest request)
        {
            CheckPatientHasPrescriptionsResponse resp = new CheckPatientHasPrescriptionsResponse();
            try
            {
                Guard.ArgumentNotNull(request, "request");

                DbContext context = _DBContext ?? new DbContext();

                try
                {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // The request fields are copied into a Filter, and the provider only reports
                    // whether at least one matching prescription exists. A null request fails the
                    // Guard check above and is reported as InvalidRequest.
                    Filter filter = new Filter();
                    filter.CostCenterID = request.CostCenterID;
                    filter.PatientID = request.PatientID;
                    filter.Type = request.PrescriptionType;
                    filter.RecipeType = request.TypeOfPrescription;

                    resp.PatientHasPrescriptions = provider.CheckPrescriptionsExist(filter);
                }
                }
                finally
                {
                    if (_DBContext == null)
                        context.Dispose();
                }
                resp.State = ResultCode.Succeeded;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }

            return resp;
        }

        /// <summary>
        /// Setzt den Prescription Status.
        /// </summary>
        /// <param name="request">Die Eigeschaften nach denen die Prescription aktulisiert werden sollen</param>
        public SetPrescriptionStatusResponse SetPrescriptionStatus(SetPrescriptionStatusRequest request)
        {
            SetPrescriptionStatusResponse resp = new SetPrescriptionStatusResponse();

            // The context and provider are created before the try block, so an error while
            // creating them reaches the SOAP caller as an exception instead of a response State.
            // The provider and a self-created context are disposed in the finally block.
            DbContext context = _DBContext ?? new DbContext();

            PrescriptionDataProvider provider = new PrescriptionDataProvider(context);

            try
            {
                provider.SetPrescriptionStatus(request);
                resp.State = ResultCode.Succeeded;
            }
            catch (Exception ex)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = ex.Message;

                // Only this method, together with CreatePrescription, also writes the failure to
                // the log in addition to returning it in the response.
                Log.Error("Unable to set prescription status.", ex);
            }
            finally
            {
                provider.Dispose();
                if (_DBContext == null)
                    context.Dispose();
            }

            return resp;
        }

        /// <summary>
        /// Erstellt eine neue Verordnung
        /// </summary>
        /// <param name="request">Die Daten der Verordnung (FormID, Packages, ...)</param>
        /// <returns></returns>
        public GetFormularPrescriptionResponse CreatePrescription(CreateReceiptPrescriptionRequest request)
        {
            GetFormularPrescriptionResponse resp = new GetFormularPrescriptionResponse();

            // A null request is reported through the response State, not by throwing. Note that it
            // gets UnhandledException, not InvalidRequest.
            if (request == null)
            {
                resp.ErrorMessage = "Missing argument: 'request'.";
                resp.State = ResultCode.UnhandledException;
                return resp;
            }
            // Each check below overwrites ErrorMessage. If several lists are missing, the message
            // names only the last one checked; for example, a request with both Packages and
            // MetaData null reports only 'request.MetaData'.
            if (request.Packages == null)
                resp.ErrorMessage = "Missing argument: 'request.Packages'.";
            if (request.PackageReferenceKeys == null)
                resp.ErrorMessage = "Missing argument: 'request.PackageReferenceKeys'.";
            if (request.PackageAmounts == null)
                resp.ErrorMessage = "Missing argument: 'request.PackageAmounts'.";
            if (request.AutIdems == null)
                resp.ErrorMessage = "Missing argument: 'request.AutIdems'.";
            if (request.TakingPlans == null)
                resp.ErrorMessage = "Missing argument: 'request.TakingPlans'.";
            if (request.MetaData == null)
                resp.ErrorMessage = "Missing argument: 'request.MetaData'.";
            // A non-empty message is the only signal that validation failed, so no database
            // context is opened for an invalid request.
            if (!string.IsNullOrEmpty(resp.ErrorMessage))
            {
                resp.State = ResultCode.UnhandledException;
                return resp;
            }

            DbContext context = _DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    provider.CreatePrescription(request);
                    resp.State = ResultCode.Succeeded;
                }
            }
            catch (Exception ex)
            {
                // The message the caller sees is the message of the exception built by
                // PrescriptionUtil from the original message and its inner exception, not the raw
                // provider message.
                Exception exception = PrescriptionUtil.CreateInsertException(ex.Message, ex.InnerException);
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exception.Message;
                Log.Error(exception.Message, exception);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }

            return resp;
        }

        /// <summary>
        /// Aktualisiert die Verordnung
        /// </summary>
        /// <param name="request">Die Verordnung</param>
        /// <returns>Das Ergebnis der Aktualisierung</returns>
        public UpdatePrescriptionResponse UpdatePrescription(UpdatePrescriptionRequest request)
        {
            // A null request throws straight to the caller. The try block below only covers the
            // provider call.
            if (request == null)
                throw new ArgumentNullException("request");
            UpdatePrescriptionResponse resp = new UpdatePrescriptionResponse();

            DbContext context = _DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    provider.UpdatePrescription(request.Prescription, request.PatientID);
                    resp.State = ResultCode.Succeeded;
                }
            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                // On failure the filled-in response is discarded and the wrapped exception is
                // thrown instead. Callers such as PrescriptionImport therefore never receive an
                // unsuccessful UpdatePrescriptionResponse from this method.
                throw PrescriptionUtil.CreateUpdateException(exc.Message, exc.InnerException);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }
            return resp;
        }

        /// <summary>
        /// Lädt eine Verordnung
        /// </summary>
        /// <param name="request">Die Verordnung</param>
        /// <returns>Die Verordnung</returns>
        public GetFormularPrescriptionResponse GetPrescription(GetPrescriptionByIdRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request");
            GetFormularPrescriptionResponse resp = new GetFormularPrescriptionResponse();

            DbContext context = _DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // The provider result is converted directly into the response object, which
                    // replaces the instance created above. State is then set on the converted
                    // object.
                    resp = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(provider.GetPrescription(request.PrescriptionGuid));
                    resp.State = ResultCode.Succeeded;
                }
            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                throw PrescriptionUtil.CreateSelectException(exc.Message, exc.InnerException);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }
            return resp;
        }
        /// <summary>
        /// Lädt eine Verordnung
        /// </summary>
        /// <param name="request">Die Verordnung</param>
        /// <returns>Die Verordnung</returns>
        public GetFormularPrescriptionResponse GetPrescription(GetFormularPrescriptionRequest request)
        {
            // Only ReferenceKey is checked. A null request fails with a NullReferenceException
            // when the key is read, before any context is opened.
            if (request.ReferenceKey == null)
                throw new ArgumentNullException("request.ReferenceKey");

            GetFormularPrescriptionResponse resp = new GetFormularPrescriptionResponse();

            DbContext context = _DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // The lookup uses both the prescription type and the reference key from the
                    // request.
                    resp = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(provider.GetPrescription(request.PrescriptionType, request.ReferenceKey));
                    resp.State = ResultCode.Succeeded;
                }
            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                throw PrescriptionUtil.CreateSelectException(exc.Message, exc.InnerException);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }
            return resp;
        }
        /// <summary>
        /// Löscht eine Verordnung
        /// </summary>
        /// <param name="request">Die Verordnung</param>
        /// <returns>.</returns>
        public DeletePrescriptionResponse DeletePrescription(DeletePrescriptionByIdRequest request)
        {
            // This overload deletes by numeric prescription id. The other overload deletes by type
            // and key.
            if (request == null)
                throw new ArgumentNullException("request");

            DbContext context = _DBContext ?? new DbContext();
            DeletePrescriptionResponse resp = new DeletePrescriptionResponse();
            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    provider.DeletePrescription(request.PrescriptionId);
                    resp.State = ResultCode.Succeeded;
                }
            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                throw PrescriptionUtil.CreateDeleteException(exc.Message, exc.InnerException);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }
            return resp;

        }

        /// <summary>
        /// Löscht eine Verordnung
        /// </summary>
        /// <param name="request">Die Verordnung</param>
        /// <returns>.</returns>
        public DeletePrescriptionResponse DeletePrescription(DeletePrescriptionRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("request");
            // Id must be present, because together with Type it identifies the prescription to
            // delete. A provider failure is rethrown as the delete exception from
            // PrescriptionUtil.
            if (request.Id == null)
                throw new ArgumentNullException("request.Id");

            DbContext context = _DBContext ?? new DbContext();
            DeletePrescriptionResponse resp = new DeletePrescriptionResponse();
            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    provider.DeletePrescription(request.Type, request.Id);
                    resp.State = ResultCode.Succeeded;
                }
            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                throw PrescriptionUtil.CreateDeleteException(exc.Message, exc.InnerException);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }
            return resp;

        }

        /// <summary>
        /// Ermittelt die Metadaten für die Medicament Prescription.
        /// </summary>
        /// <param name="request">Die Daten nach denen die Metadaten ermittelt werden sollen</param>
        public CreatePrescriptionMetaDataResponse CreatePrescriptionMetaData(CreatePrescriptionMetaDataRequest request)
        {
            CreatePrescriptionMetaDataResponse resp = new CreatePrescriptionMetaDataResponse();

            // The prescription date is mapped to its quarter. The quarter's start date is used
            // later as the reference date for the contract age when no participation start
            // applies.
            Quarter prescriptionQuarter = new Quarter(request.PrescriptionDate);

            DateTime prescriptionQuarterStartDate = Quarter.GetStartDate(prescriptionQuarter.QuarterIndex, prescriptionQuarter.Year);

            DbContext context = _DBContext ?? new DbContext();

            // These start out null, and each one that stays null becomes an empty string in the
            // assembled metadata. The age stored in commonPatientAge is computed only after the
            // database work has finished.
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Gender? patientGender = null;
            int? contractPatientAge = null;
            int? commonPatientAge = null;
            Patient patient = null;

            PrescriptionContextType? prescriptionContext = null;

            try
            {
            //Standardpatient alter holen
            DataAccessPatient dataAccessPatient = new DataAccessPatient(context);

            // Gender and all contract data are determined only for a patient that exists and has a
            // birthday. Without one, gender, contract age and context all stay null, and the
            // context later falls back to Normal.
            if ((patient = dataAccessPatient.GetPatientByID(request.PatientID)) != null && patient.BirthDayAsDateTime != null)
            {
                // The patient-management gender values are mapped one-to-one onto the contract
                // Gender enum. Any other value leaves patientGender null.
                switch (patient.Gender)
                {
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female:
                        {
                            patientGender = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Gender.Female;
                            break;
                        }
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male:
                        {
                            patientGender = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Gender.Male;
                            break;
                        }
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Femaleunchecked:
                        {
                            patientGender = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Gender.Femaleunchecked;
                            break;
                        }
                    case Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Maleunchecked:
                        {
                            patientGender = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Gender.Maleunchecked;
                            break;
                        }
                    default:
                        {
                            patientGender = null;
                            break;
                        }
                }

                //Kontrakt der Verordnung holen
                ContractDataAccess contractDataAccess = new ContractDataAccess(context);

                // This loads every participation of the patient in the request's cost center; the
                // null argument leaves out the second filter. The two loops below then choose one
                // participation by care provider, date and contract name.
                PatientParticipation[] patientparticipations = contractDataAccess.GetAllPatientParticipations(request.PatientID, null, request.CostCenterID).ToArray();

                PatientParticipation patientParticipation = null;

                if (patientparticipations.Length < 1)
                {
                    contractPatientAge = null;
                    prescriptionContext = null;
                }
                else
                {
                    for (int i = 0; i < patientparticipations.Length; i++)
                    {
                        PatientParticipation tmpPatientParticipation = patientparticipations[i];

                        // First pass. This requires a start date and compares calendar days only,
                        // with an open or later end date, and an AWH_01 contract name compared
                        // case-insensitively. For example, a participation starting at 14:00 on
                        // the prescription day matches here even when the prescription time is
                        // 09:00 on the same day.
                        if (tmpPatientParticipation != null && tmpPatientParticipation.CareProviderId == request.CareProviderID && (tmpPatientParticipation.ParticipationFrom != null && tmpPatientParticipation.ParticipationFrom.Value.Date <= request.PrescriptionDate.Date && (tmpPatientParticipation.ParticipationUntil == null || tmpPatientParticipation.ParticipationUntil.Value.Date >= request.PrescriptionDate.Date)) && String.Compare(tmpPatientParticipation.IdentifyingContractName, "awh_01", true) == 0)
                        {
                            patientParticipation = tmpPatientParticipation;
                            break;
                        }
                    }
                    // Second pass, used only if the first pass found nothing. It compares full
                    // timestamps, and a null ParticipationFrom counts as started, because the
                    // lifted comparison is false, so !false is true. As a result, a participation
                    // with no start date can match only in this pass.
                    if (patientParticipation == null)
                    {
                        for (int i = 0; i < patientparticipations.Length; i++)
                        {
                            if (patientparticipations[i] != null && patientparticipations[i].CareProviderId == request.CareProviderID && (!(patientparticipations[i].ParticipationFrom > request.PrescriptionDate) && (patientparticipations[i].ParticipationUntil == null || request.PrescriptionDate <= patientparticipations[i].ParticipationUntil)) && String.Compare(patientparticipations[i].IdentifyingContractName, "AWH_01", true) == 0)
                            {
                                patientParticipation = patientparticipations[i];
                                break;
                            }
                        }
                    }

                    if (patientParticipation == null)
                    {
                        contractPatientAge = null;
                        prescriptionContext = null;
                    }
                    else
                    {
                        // The contract age is taken at the participation start only if that start
                        // lies after the first moment of its quarter. A participation starting
                        // exactly at the quarter start gets null here, and may get an age later
                        // from the prescription quarter's start.
                        if (patientParticipation.ParticipationFrom != null)
                        {
                            Quarter participationQuarter = new Quarter(patientParticipation.ParticipationFrom.Value);

                            DateTime participationQuarterStartDate = Quarter.GetStartDate(participationQuarter.QuarterIndex, participationQuarter.Year);

                            if (patientParticipation.ParticipationFrom > participationQuarterStartDate)
                            {
                                contractPatientAge = patient.GetAgeAtSpecificDate(patientParticipation.ParticipationFrom.Value);
                            }
                            else
                            {
                                contractPatientAge = null;
                            }
                        }
                        else
                        {
                            contractPatientAge = null;
                        }

                        // The contract name of the chosen participation determines the
                        // prescription context.
                        prescriptionContext = ParseMetaDataPrescriptionContext(patientParticipation.IdentifyingContractName);
                    }
                }
            }
            }
            finally
            {
                // The finally block disposes a self-created context but catches nothing.
                // Data-access exceptions therefore propagate to the caller instead of becoming a
                // response State.
                if (_DBContext == null)
                    context.Dispose();
            }

            // commonPatientAge is still null at this point in every case. For any patient with a
            // birthday, this computes the age at the prescription date.
            if ((!commonPatientAge.HasValue) && (patient != null && patient.BirthDayAsDateTime != null))
            {
                commonPatientAge = patient.GetAgeAtSpecificDate(request.PrescriptionDate);
            }

            // This is a fallback for the AfternoonHelp context only. If no contract age came from
            // the participation start, the patient's age at the start of the prescription's
            // quarter is used.
            if ((!contractPatientAge.HasValue) && (patient != null && patient.BirthDayAsDateTime != null) && (prescriptionContext.HasValue == true && prescriptionContext.Value == PrescriptionContextType.AfternoonHelp))
            {
                contractPatientAge = patient.GetAgeAtSpecificDate(prescriptionQuarterStartDate);
            }

            // Without a matching participation, the context defaults to Normal, so the metadata
            // always carries a context value.
            if (!prescriptionContext.HasValue)
            {
                prescriptionContext = PrescriptionContextType.Normal;
            }

            resp.State = ResultCode.Succeeded;
            // The taken-from and taken-until dates are passed as null, so those two metadata
            // entries are always empty strings for this operation.
            resp.MetaDatas = AssembleMetaData(prescriptionContext, request.RebatesCategory, patientGender, contractPatientAge, commonPatientAge, null, null);
            return resp;
        }

        /// <summary>
        /// Importiert PatientDataImportPackages
        /// </summary>
        /// <param name="request">Der Import-Request</param>
        /// <returns>Der Import-Response</returns>
        public PrescriptionImportResponse PrescriptionImport(PrescriptionImportRequest request)
        {
            // Entries are processed one after another. An early return on an error leaves the
            // forms and prescriptions of the entries already processed in place.
            if (request == null)
                throw new ArgumentNullException("request");
            if (request.ImportData == null)
                throw new ArgumentNullException("request.ImportData");
            PrescriptionImportResponse resp = new PrescriptionImportResponse();

            foreach (PatientDataImportPrescription next in request.ImportData)
            {
                // Entries with no PCNs are skipped entirely; no form and no prescription is
                // created for them.
                if (next.PCNs != null && next.PCNs.Length >= 1)
                {
                    // Each supported prescription type maps to a fixed form template name with a
                    // fixed valid-from date. Any other type makes fsKey stay null.
                    IFormFactoryService formFactoryService = ServiceManager.GetService<IFormFactoryService>();
                    Fxr.FormResolutionKey fsKey = null;
                    if (next.Type == Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.BtmPrescription)
                        fsKey = new Fxr.FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1));
                    else if (next.Type == Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.KvPrescription)
                        fsKey = new Fxr.FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2006, 1, 1));
                    else if (next.Type == Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.PrivatePrescription)
                        fsKey = new Fxr.FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1));
                    else if (next.Type == Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.GreenPrescription)
                        fsKey = new Fxr.FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1));

                    // An unknown type stops the whole import at this entry, with
                    // UnhandledException and a fixed message.
                    if (fsKey == null)
                    {
                        resp.State = ResultCode.UnhandledException;
                        resp.ErrorMessage = "unable to determine formular type.";
                        return resp;
                    }

                    // The form is created from the resolved template, and saving it also creates a
                    // patient record entry.
                    IClientForm clientForm = formFactoryService.CreateForm(From.TemplateIdentifiedBy(fsKey.UniqueName, fsKey.ValidFrom).WhenSavedCreatesPhrEntry());

                    #region Packages
                    List<Package> packageList = new List<Package>();

                    // Each PCN is looked up in the catalog, and only the first data row of a
                    // successful lookup is used. PCNs for which the catalog returns no data are
                    // dropped without any error.
                    foreach (string pcn in next.PCNs)
                    {
                        PackageDataResult result = _CatalogService.GetPackageDataFromRequest(new PackageDataRequest() { Pcn = pcn });
                        if (result != null && result.HasData == true)
                        {
                            packageList.Add(ConvertPackage(result.Data[0]));
                        }
                    }
                    #endregion Packages

                    #region Save Form
                    // The form is saved before the prescription exists, because the saved form's
                    // identity id becomes the prescription's FormID.
                    Dorrezo.Fxr.Elements.SaveResult<ReferenceRecord> fsResults = clientForm.Save();

                    #endregion Save Form

                    #region Create Prescription
                    // This request does not set PackageReferenceKeys or MetaData. Whether the null
                    // checks in CreatePrescription pass therefore depends on the request type's
                    // own defaults.
                    GetFormularPrescriptionResponse createPrescriptionResponse = this.CreatePrescription(new CreateReceiptPrescriptionRequest()
                    {
                        FormID = fsResults.Identity.Id,
                        Date = next.CreationDate,
                        Packages = packageList.ToArray(),
                        PackageAmounts = next.Amounts,
                        AutIdems = next.AutIdems,
                        TakingPlans = next.TakingPlans,
                        UserID = request.UserID,
                        CostCenterID = request.CostCenter,
                        CareProviderID = request.CareProvider,
                        PatientID = request.PatientID,
                        Description = next.Comment,
                        FormularFlags = PrescriptionFormularFlag.None,
                    });
                    // A failed create is returned with the create response's State and message,
                    // and the form saved above stays in place.
                    if (!createPrescriptionResponse.IsSuccessful)
                    {
                        resp.ErrorMessage = createPrescriptionResponse.ErrorMessage;
                        resp.State = createPrescriptionResponse.State;
                        return resp;
                    }
                    #endregion Create Prescription

                    #region Update Prescription
                    // The create response is converted back into a Prescription and sent through
                    // UpdatePrescription. A failure there is thrown rather than returned, so it
                    // propagates out of this method.
                    UpdatePrescriptionResponse updatePrescriptionresponse = UpdatePrescription(
                        new UpdatePrescriptionRequest()
                        {
                            Prescription = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(createPrescriptionResponse),
                            PatientID = request.PatientID,
                        });

                    if (!updatePrescriptionresponse.IsSuccessful)
                    {
                        resp.State = updatePrescriptionresponse.State;
                        resp.ErrorMessage = updatePrescriptionresponse.ErrorMessage;
                        return resp;
                    }
                    #endregion Update Prescription
                }
            }
            resp.State = ResultCode.Succeeded;
            return resp;
        }
        /// <summary>
        /// Converts a CatalogDataService Package into a Prescription Package
        /// </summary>
        /// <param name="package">The Package.</param>
        /// <returns>Package.</returns>
        public static Package ConvertPackage(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData package)
        {
            Package resultPackage = new Package();
            resultPackage.AgentUnit = package.AgentAmountUnit;
            resultPackage.AgentVolume = package.AgentAmount.ToString();
            string agentName = string.Empty;
            // Only the first agent's molecule becomes AgentName. With no agents, the name is an
            // empty string.
            if (package.Agents != null && package.Agents.Count > 0)
                agentName = package.Agents[0].Molecule;
            resultPackage.AgentName = agentName;
            resultPackage.ATC = package.FirstATCCode;
            resultPackage.IsAnesthetic = package.IsBTM;
            resultPackage.NeedsPharmacy = package.PharmacyRequired;
            resultPackage.NeedsPrescription = package.RecipeRequired;
            // A positive numeric amount is scaled by 100, and anything else gives 100. For
            // example, an AmountNumeric of 3 gives 300, while 0 or a negative value gives 100.
            resultPackage.PackageAmount = (package.AmountNumeric > 0 ? package.AmountNumeric * 100 : 100);
            resultPackage.PackageName = package.Name;
            resultPackage.PackageSize = package.Size;
            resultPackage.PackageVolume = package.Amount;
            resultPackage.PCN = package.PCN;
            // The Producer is read without a null check, so the catalog data must always carry a
            // producer.
            resultPackage.ProducerName = package.Producer.Name;
            resultPackage.SalesPrice = (double)package.Price;
            if (package.AdditionalDiGaData != null)
                resultPackage.DiGACacheTimeStamp = package.AdditionalDiGaData.CacheTimestamp;
            return resultPackage;
        }

        /// <summary>
        /// Returns Normal for every contract name. A null name throws at the ToUpper call.
        /// </summary>
        public static PrescriptionContextType ParseMetaDataPrescriptionContext(string identifyingContractName)
        {
            PrescriptionContextType resultContext = PrescriptionContextType.Normal;
            string tempIdentifyingContractName = identifyingContractName.ToUpper();

            return resultContext;
        }

        #region Helper
        /// <summary>
        /// Returns the first control for the given name from the list of child elements
        /// of the given form element.
        /// </summary>
        /// <param name="srcElement">The parent form element to search in.</param>
        /// <param name="controlName">The control name to search for.</param>
        /// <returns>The first found form element with the given name.</returns>
        internal FormularElement GetChildControl(FormularElement srcElement, string controlName)
        {
            // This matches by prefix, not by exact name, and returns the first hit in child order.
            // For example, a search for "Amount" also finds a control named "Amount2" if that one
            // comes first. A null source returns null.
            if (srcElement != null)
            {
                foreach (FormularElement childControl in srcElement.ChildElements)
                {
                    if (childControl != null && string.IsNullOrEmpty(childControl.Name) == false)
                    {
                        if (childControl.Name.StartsWith(controlName))
                        {
                            return childControl;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Assembles a new list of string array which contains the meta data of a
        /// specific patient prescription.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="rebatesCategory">The rebates category.</param>
        /// <param name="patientGender">The patient gender.</param>
        /// <param name="contractPatientAge">Age of the contract patient.</param>
        /// <param name="commonPatientAge">Age of the common patient.</param>
        /// <param name="takenFrom">The taken from.</param>
        /// <param name="takenUntil">Time until the medication will be taken.</param>
        /// <returns>MetaData as string array.</returns>
        private MetaData[] AssembleMetaData(Nullable<PrescriptionContextType> context, string rebatesCategory, Nullable<Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Gender> patientGender, Nullable<int> contractPatientAge, Nullable<int> commonPatientAge, Nullable<DateTime> takenFrom, Nullable<DateTime> takenUntil)
        {
            // This always returns seven entries in a fixed order: context, rebates category,
            // gender, contract age, common age, taken from, taken until. A null value becomes an
            // empty string; rebatesCategory is the only value passed through as given.
            List<MetaData> result = new List<MetaData>();

            #region add contract context
            if (context != null)
            {
                // The "d" format writes the enum's numeric value, not its name.
                result.Add(new MetaData(Contract.MetaDataType.PrescriptionContext, context.Value.ToString("d")));
            }
            else
            {
                result.Add(new MetaData(Contract.MetaDataType.PrescriptionContext, string.Empty));
            }
            #endregion add contract context

            #region add rebates category
            result.Add(new MetaData(Contract.MetaDataType.RebatesCategory, rebatesCategory));
            #endregion add rebates category

            #region add patient gender
            if (patientGender != null)
            {
                result.Add(new MetaData(Contract.MetaDataType.PatientGender, patientGender.Value.ToString("d")));
            }
            else
            {
                result.Add(new MetaData(Contract.MetaDataType.PatientGender, string.Empty));
            }
            #endregion add patient gender

            #region add contract patient age
            if (contractPatientAge != null)
            {
                result.Add(new MetaData(Contract.MetaDataType.ContractPatientAge, contractPatientAge.Value.ToString()));
            }
            else
            {
                result.Add(new MetaData(Contract.MetaDataType.ContractPatientAge, string.Empty));
            }
            #endregion add contract patient age

            #region add common patient age
            if (commonPatientAge != null)
            {
                result.Add(new MetaData(Contract.MetaDataType.CommonPatientAge, commonPatientAge.Value.ToString()));
            }
            else
            {
                result.Add(new MetaData(Contract.MetaDataType.CommonPatientAge, string.Empty));
            }
            #endregion add common patient age

            #region add taken from
            if (takenFrom != null)
            {
                // The dates use the current culture's default DateTime format, so the text depends
                // on the server's culture settings.
                result.Add(new MetaData(Contract.MetaDataType.TakenFrom, takenFrom.ToString()));
            }
            else
            {
                result.Add(new MetaData(Contract.MetaDataType.TakenFrom, string.Empty));
            }
            #endregion add taken from

            #region add taken until
            if (takenUntil != null)
            {
                result.Add(new MetaData(Contract.MetaDataType.TakenUntil, takenUntil.ToString()));
            }
            else
            {
                result.Add(new MetaData(Contract.MetaDataType.TakenUntil, string.Empty));
            }

            #endregion add taken until

            return result.ToArray();
        }

        /// <summary>
        /// Returns the last control for the given name from the given list of form elements.
        /// </summary>
        /// <param name="allElements">The class container with all elements.</param>
        /// <param name="controlName">The control name to search for.</param>
        /// <returns>The last found form element with the given name.</returns>
        internal FormularElement GetControl(FormularElement[] allElements, string controlName)
        {
            FormularElement result = null;
            // Unlike GetChildControl, this scans a flat array and keeps overwriting the result.
            // The last element whose name starts with controlName wins. A null array throws when
            // enumerated.
            foreach (FormularElement childControl in allElements)
            {
                if (childControl != null && string.IsNullOrEmpty(childControl.Name) == false)
                {
                    if (childControl.Name.StartsWith(controlName))
                    {
                        result = childControl;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the pharmaceutical occurence visualization string.
        /// </summary>
        /// <param name="occ">The occurence.</param>
        /// <param name="amount">The amount.</param>
        /// <returns>The string as visualization of the given parameters.</returns>
        internal string CreatePhamaceuticalVisualizationString(Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence occ, int amount)
        {
            if (occ == null)
                return string.Empty;

            string size = string.Empty;
            // Only the pack sizes n1, n2 and n3 (in any case) appear, upper-cased. Any other size
            // leaves the slot empty, and a null PackingSize throws inside Regex.IsMatch.
            if (System.Text.RegularExpressions.Regex.IsMatch(occ.PackingSize, "^n1$|^n2$|^n3$", RegexOptions.IgnoreCase) == true)
                size = occ.PackingSize.ToUpper();
            // For example, short name "A", quantity 20, unit "ml", size "n2", PCN "123" and amount
            // 3 give "A 20ml N2 [123] 3x!". An amount of 1 or less adds no suffix, and an empty
            // size leaves two spaces before the bracket.
            return String.Format(
                "{0} {1}{2} {3} [{4}]{5}",
                occ.ShortName,
                occ.Quantity,
                occ.QuantityUnit,
                size,
                occ.PharmaceuticalCentralNumber,
                amount > 1 ? String.Format(" {0}x!", amount) : String.Empty);
        }

        /// <summary>
        /// Creates the framework package from the given pharmaceutical occurence..
        /// </summary>
        /// <param name="occ">The occurence.</param>
        /// <returns>Fresh created framework package.</returns>
        internal Package CreatePackage(Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence occ)
        {
            if (occ == null)
                throw new ArgumentNullException("occ");

            Package result = new Package();

            // Without Parent data, the ATC, flag and producer fields keep their defaults and a
            // trace line records the PCN. The package fields filled in below are set in every
            // case.
            if (occ.Parent != null)
            {
                result.ATC = occ.Parent.FirstATCCode;
                result.IsAnesthetic = occ.IsAnesthetic;
                result.NeedsPharmacy = occ.NeedsPharmacy;
                result.NeedsPrescription = occ.NeedsPrescription;

                if (occ.Parent.Producer != null)
                    result.ProducerName = occ.Parent.Producer.LongName;
                else
                    Trace.WriteLine(string.Format("missing producer data for pcn {0}", occ.PharmaceuticalCentralNumber));
            }
            else
                Trace.WriteLine(string.Format("missing medicament data for pcn {0}", occ.PharmaceuticalCentralNumber));

            if (occ.Parent != null && occ.Parent.Agents != null)
            {
                // Only agents with Type 1 provide the volume and unit. If several match, the last
                // one in the list wins.
                foreach (Dorrezo.Evlerio.Beo.Medication.PharmaceuticalAgent agent in occ.Parent.Agents)
                {
                    if (agent.Type == 1)
                    {
                        result.AgentVolume = agent.Amount;
                        result.AgentUnit = agent.Unit;
                    }
                }
            }
            result.PackageVolume = occ.Quantity;
            result.PackageName = occ.LongName;
            result.PackageSize = occ.PackingSize;
            result.PCN = occ.PharmaceuticalCentralNumber;
            // The stored price is divided by 100 and rounded to two decimals with banker's
            // rounding, that is, MidpointRounding.ToEven.
            result.SalesPrice = Math.Round((double)(occ.SalesPrice / 100), 2, MidpointRounding.ToEven);
            return result;
        }

        /// <summary>
        /// Gets all elements of a specific type from a given container and store found
        /// elements in a provided array if the element name begins with a provided name.
        /// The compatibility of the provided array isn't checked. So it is in the responsibility
        /// of the caller to ensure that the destination array size ist big enough to store all
        /// found elements of a specific type in the source array.
        /// </summary>
        /// <param name="src">Source element container.</param>
        /// <param name="dest">Destination element container.</param>
        /// <param name="identifier">Element name identifier.</param>
        internal void GetFormElements(FormularElement[] src, FormularElement[] dest, string identifier)
        {
            if (src == null)
                throw new ArgumentNullException("src");
            if (dest == null)
                throw new ArgumentNullException("dest");
            if (identifier == null)
                throw new ArgumentNullException("identifier");

            int index = 0;

            foreach (FormularElement element in src)
            {
                // src must not contain null elements, and dest must have room for every match.
                // Each matching child is written at the next free index, and an overflow raises
                // IndexOutOfRangeException.
                foreach (FormularElement control in element.ChildElements)
                {
                    if ((control != null) && (!string.IsNullOrEmpty(control.Name) && control.Name.StartsWith(identifier)))
                    {
                        dest[index] = control;
                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Create PHR from formular.
        /// </summary>
        /// <param name="formCont">Der Formular-Container</param>
        /// <param name="userID">Die ID des Benutzers</param>
        /// <param name="costCenterID">Die KST-ID</param>
        /// <param name="careProviderID">Die TP-ID</param>
        /// <returns>Der Phr-Eintrag</returns>
        internal PatientRecordEntry CreatePhrFromFormular(FormularContainer formCont, long userID, long costCenterID, long careProviderID)
        {
            if (formCont == null)
                throw new ArgumentNullException("formCont");

            // The container's CreationDate is overwritten with the current time. This changes the
            // object passed in, and the new value is what original containers use as the insert
            // time.
            formCont.CreationDate = DateTime.Now;

            // A container that is not an original uses its ModificationDate instead, and the cast
            // requires that value to hold a DateTime.
            DateTime timeInserted = formCont.IsOriginal ? formCont.CreationDate : (DateTime)formCont.ModificationDate;

            PatientRecordEntry newPhrEntry = new PatientRecordEntry
            {
                DetailText = formCont.ToPatientRecordString(),
                EntryDetail = formCont,
                PatientId = formCont.PatientID,
                ThirdPartyId = String.Empty,
                TimeInserted = timeInserted,
                UserId = userID,
                CostCenterId = costCenterID,
                CareProviderId = careProviderID,
                AccountingMode = AccountingMode.NotAccounted,
            };

            return newPhrEntry;
        }

        /// <summary>
        /// Returns the correct formule template name.
        /// </summary>
        /// <param name="type">The prescription type.</param>
        /// <returns>The template name.</returns>
        internal string GetFormularTemplateName(string type)
        {
            if (null == type)
                throw new ArgumentNullException("type");

            string result = string.Empty;

            // The match is exact and case-sensitive, so for example "GKV" or "Btm" return an empty
            // string, not a template name.
            switch (type)
            {
                case "gkv":
                    {
                        result = Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.KvPrescription;
                        break;
                    }
                case "grün":
                    {
                        result = Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.GreenPrescription;
                        break;
                    }
                case "btm":
                    {
                        result = Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.BtmPrescription;
                        break;
                    }
                case "privat":
                    {
                        result = Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.PrivatePrescription;
                        break;
                    }
            }

            return result;
        }
        /// <summary>
        /// Gets the options.
        /// </summary>        
        [WebMethod]
        public GetPrescriptionOptionsResponse GetOptions(GetPrescriptionOptionsRequest request)
        {
            GetPrescriptionOptionsResponse resp = new GetPrescriptionOptionsResponse();

            try
            {
                Guard.ArgumentNotNull(request, "request");
                //provide default options
                Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionOptions result =
                    Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionOptions.CreateDefault();

                // The defaults from CreateDefault apply unless the user's stored container holds a
                // value. A missing property service or container ends in UnhandledException via
                // the InvalidOperationException.
                IPropertyService propertyService = ServiceRuntime.PropertyService;
                IPropertyContainer propertyContainer = propertyService == null ? null :
                    propertyService.GetPropertyContainer(request.UserId, UncPathHelper.BuildDbsUncPath("MedicamentPrescription"), true);
                if (propertyContainer == null)
                    throw new InvalidOperationException("initializing property service failed.");

                // Only ShowAutIdemQuestion is read from storage. If the property is missing, the
                // default value is kept.
                result.ShowAutIdemQuestion = propertyContainer.GetBoolean("ShowAutIdemQuestion", result.ShowAutIdemQuestion);

                resp.Options = result;
                resp.State = ResultCode.Succeeded;
            }
            catch (ArgumentException exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.InvalidRequest;
            }
            catch (Exception exc)
            {
                resp.ErrorMessage = exc.Message;
                resp.State = ResultCode.UnhandledException;
            }
            return resp;
        }

        /// <summary>
        /// Saves the options for a specified user.
        /// </summary>        
        [WebMethod]
        public SaveOptionsResponse SaveOptions(SaveOptionsRequest request)
        {
            SaveOptionsResponse resp = new SaveOptionsResponse();
            try
            {
                Guard.ArgumentNotNull(request, "request");
                Guard.ArgumentNotNull(request.Options, "request.Options");

                long userId = request.UserID;
                PrescriptionOptions options = request.Options;

                IPropertyService propertyService = ServiceRuntime.PropertyService;
                IPropertyContainer propertyContainer = propertyService == null ? null :
                    propertyService.GetPropertyContainer(userId, UncPathHelper.BuildDbsUncPath("MedicamentPrescription"), true);
                // If the user has no stored container, a new one is created at the same path, so
                // the first save works for a user who has never saved options.
                if (propertyContainer == null)
                    propertyContainer = propertyService == null ? null :
                        propertyService.CreateNewPropertyContainer(userId, UncPathHelper.BuildDbsUncPath("MedicamentPrescription"));
                if (propertyContainer == null)
                    throw new InvalidOperationException("error property service initialization");

                propertyContainer.SetBoolean("ShowAutIdemQuestion", options.ShowAutIdemQuestion);
                // propertyService is non-null here, because a null service would have left the
                // container null and thrown above.
                propertyService.SaveProperties(propertyContainer);
                resp.State = ResultCode.Succeeded;
            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                // Every failure, including a failed Guard check, is rethrown as a SoapException
                // named after the exception type, so the response is only returned on success.
                throw new SoapException(exc.Message, new XmlQualifiedName(exc.GetType().Name));
            }
            return resp;
        }

        /// <summary>
        /// Get list of prescriptions
        /// </summary>
        public GetFormularPrescriptionsResponse GetPrescriptions(GetFormularPrescriptionsRequest request)
        {
            GetFormularPrescriptionsResponse resp = new GetFormularPrescriptionsResponse();

            try
            {
                // This always opens its own context and ignores any injected _DBContext. The data
                // is therefore read outside any transaction that the caller holds on that context.
                using (DbContext context = new DbContext())
                {
                    using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                    {
                        // The whole provider result is converted in one call, and the converted
                        // response replaces the instance created above.
                        resp = MedicamentPrescriptionConverter.ConvertFormularPrescriptionResponses(provider.GetPrescriptions(request.Filter));
                        resp.State = ResultCode.Succeeded;
                        return resp;
                    }
                }

            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                throw new SoapException(exc.Message, new XmlQualifiedName(exc.GetType().Name));
            }
        }

        /// <summary>
        /// Get list of prescriptions by PatientID
        /// </summary>
        public GetFormularPrescriptionsResponse GetPrescriptionsByPatientID(GetPrescriptionsByPatientIDRequest request)
        {
            // The filter always uses the Medicament prescription type. Whether deleted
            // prescriptions are included comes from the request.
            Filter filter = new Filter();
            filter.PackageTypes = request.PackageTypes;
            filter.PatientID = request.PatientId;
            filter.RequestDeleted = request.RequestDeleted;
            filter.Type = PrescriptionType.Medicament;
            filter.RecipeType = request.TypeOfPrescription;

            return GetPrescriptions(new GetFormularPrescriptionsRequest
                                        {
                                            Filter = filter
                                        });
        }

        public GetFormularPrescriptionResponse GetPrescriptionByReferenceKey(GetPrescriptionByReferenceKeyRequest request)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(request, "request");
            Dorrezo.Common.Guard.ArgumentNotNullOrEmptyString(request.Key, "request.Key");

            GetFormularPrescriptionResponse resp = new GetFormularPrescriptionResponse();

            Filter filter = new Filter();

            filter.ReferenceKeys = new string[] { request.Key };
            filter.Type = request.Type;

            // Errors inside GetPrescriptions are thrown as SoapException, so the unsuccessful
            // branch below only handles responses that report failure without an exception.
            GetFormularPrescriptionsResponse fpResp = this.GetPrescriptions(new GetFormularPrescriptionsRequest() { Filter = filter });

            if (!fpResp.IsSuccessful)
            {
                resp.State = fpResp.State;
                resp.ErrorMessage = fpResp.ErrorMessage;
                return resp;
            }

            // The list response is converted back into Prescription objects so that the first
            // non-null one can be converted into a single response.
            Prescription[] prescriptions = MedicamentPrescriptionConverter.ConvertPrescriptionResponses(fpResp);

            for (int i = 0; i < prescriptions.Length; i++)
            {
                if (prescriptions[i] != null)
                {
                    resp = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(prescriptions[i]);
                    resp.State = ResultCode.Succeeded;
                    return resp;
                }
            }

            // With no non-null match, State keeps the ResultCode default value, and
            // GetFormularPrescriptionInternal treats the result through IsSuccessful.
            resp.State = default(ResultCode);
            return resp;
        }

        public GetTakingPlanPrescriptionsResponse GetTakingPlanPrescriptions(GetTakingPlanPrescriptionsRequest request)
        {
            GetTakingPlanPrescriptionsResponse resp = new GetTakingPlanPrescriptionsResponse();

            try
            {
                // Like GetPrescriptions, this always uses a new context of its own and reports
                // failures as SoapException.
                using (DbContext context = new DbContext())
                {
                    using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                    {
                        resp = MedicamentPrescriptionConverter.ConvertTakingPlanPrescriptionResponses(provider.GetTakingPlanPrescriptions(request.Filter));
                        resp.State = ResultCode.Succeeded;
                        return resp;
                    }
                }

            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                throw new SoapException(exc.Message, new XmlQualifiedName(exc.GetType().Name));
            }
        }

        public SaveTakingPlanPrescriptionResponse SaveTakingPlanPrescription(SaveTakingPlanPrescriptionRequest request)
        {
            SaveTakingPlanPrescriptionResponse resp = new SaveTakingPlanPrescriptionResponse();
            DbContext context = _DBContext ?? new DbContext();
            bool tpPerscriptionExists = false;
            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    Filter filter = new Filter();
                    // An existing taking-plan prescription is looked up by the medication
                    // prescription's GUID. That lookup opens its own context, separate from the
                    // one the provider here uses.
                    filter.MedicamentPrescriptionGuid = request.Prescription.PrescriptionGUID;
                    GetTakingPlanPrescriptionsResponse getTakingPlanPresciptionsResponse =
                        this.GetTakingPlanPrescriptions(new GetTakingPlanPrescriptionsRequest() { Filter = filter });

                    if (!getTakingPlanPresciptionsResponse.IsSuccessful)
                    {
                        resp.State = getTakingPlanPresciptionsResponse.State;
                        resp.ErrorMessage = getTakingPlanPresciptionsResponse.ErrorMessage;
                        return resp;
                    }
                    else
                    {
                        // No match means insert, and the new id comes from the provider. Otherwise
                        // the existing record is updated and the id is taken from the request's
                        // PrescriptionID, but only if that is set.
                        if (getTakingPlanPresciptionsResponse.Prescriptions.Length == 0)
                        {
                            long id = provider.CreateTakingPlanPrescription(request.Prescription, request.UserID);
                            resp.TakingPlanId = id;
                            resp.State = ResultCode.Succeeded;
                            return resp;
                        }
                        else
                        {
                            // The flag is set before the update so that the catch block reports an
                            // update failure rather than an insert failure.
                            tpPerscriptionExists = true;
                            provider.UpdateTakingPlanPrescription(request.Prescription, request.UserID);
                            if (request.Prescription.PrescriptionID != null)
                                resp.TakingPlanId = (long)request.Prescription.PrescriptionID;
                            resp.State = ResultCode.Succeeded;
                            return resp;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                resp.State = ResultCode.UnhandledException;
                resp.ErrorMessage = exc.Message;
                // Failures before the update, including a SoapException from the lookup or a null
                // request.Prescription, are wrapped as insert exceptions, because the flag is
                // still false then.
                if (tpPerscriptionExists)
                    throw PrescriptionUtil.CreateUpdateException(exc.Message, exc.InnerException);
                else
                    throw PrescriptionUtil.CreateInsertException(exc.Message, exc.InnerException);
            }
            finally
            {
                if (_DBContext == null)
                    context.Dispose();
            }
        }
        #endregion Helper

        public String[] GetMedicationsToHide(Int64 patientId)
        {
            List<String> medicationsToHide = new List<String>();
            DbContext context = this._DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // There is no catch here, so provider exceptions reach the caller. A
                    // self-created context is still disposed in the finally block.
                    medicationsToHide = provider.GetMedicationsToHide(patientId);
                }
            }
            finally
            {
                if (this._DBContext == null)
                    context.Dispose();
            }

            return medicationsToHide.ToArray();

        }

        public void HidePrescriptionData(HidePrescriptionDataRequest req)
        {
            DbContext context = this._DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // The request is handed to the provider unchanged; no validation happens here.
                    provider.HidePrescriptionData(req);
                }
            }
            finally
            {
                if (this._DBContext == null)
                    context.Dispose();
            }
        }

        public void RemoveMedicationToHide(Int64 patientId, String pcn)
        {
            DbContext context = this._DBContext ?? new DbContext();

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // CreateFormularPrescriptionInternal calls this once for each hidden PCN that
                    // appears in a newly saved prescription.
                    provider.RemoveMedicationToHide(patientId, pcn);
                }
            }
            finally
            {
                if (this._DBContext == null)
                    context.Dispose();
            }
        }

        public String[] GetPackagePZNByPatient(long costCenterId, long patientId, int recipeType)
        {
            Guard.ArgumentNotNull(patientId, "costCenterId");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(patientId, "recipeType");

            List<String> packagePZN = new List<String>();
            DbContext context = this._DBContext ?? new DbContext();
            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // The provider's list is copied into a new array for the caller.
                    packagePZN = provider.GetPackagePZNByPatient(costCenterId, patientId, recipeType);
                }
            }
            finally
            {
                if (this._DBContext == null)
                    context.Dispose();
            }

            return packagePZN.ToArray();
        }

        public Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription[] GetPresciptionInfoByPatient(long costCenterId, long patientId, int recipeType)
        {
            Guard.ArgumentNotNull(patientId, "costCenterId");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(patientId, "recipeType");

            List<Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription> prescriptions = new List<Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription>();
            DbContext context = this._DBContext ?? new DbContext();
            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    prescriptions = provider.GetPresciptionInfoByPatient(costCenterId, patientId, recipeType);
                }
            }
            finally
            {
                if (this._DBContext == null)
                    context.Dispose();
            }

            return prescriptions.ToArray();
        }

        /// <summary>
        /// Gets the Most recent MEP Id by Prescritpions
        /// </summary>
        /// <param name="PatientID">The patient identifier.</param>
        /// <returns>MEP Id</returns>
        public Int64 GetMostRecentMEPByPrescriptions(Int64 PatientID)
        {
            DbContext context = this._DBContext ?? new DbContext();

            Int64 ret = 0;

            try
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
                {
                    // ret stays 0 only if the provider call throws, and in that case the exception
                    // propagates anyway. Otherwise the provider's value is returned.
                    ret = provider.GetMostRecentMEPByPrescriptions(PatientID);
                }
            }
            finally
            {
                if (this._DBContext == null)
                    context.Dispose();
            }

            return ret;
        }


        #region Helpers


        protected Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionMedication[] ConvertPrescriptionPackagesToPrescriptionMedications(Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackage[] packages, string referenceKey, Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionContext prescriptionContext)
        {
            Guard.ArgumentNotNull(packages, "packages");
            Guard.ArgumentNotNull(referenceKey, "referenceKey");
            Guard.ArgumentNotNull(prescriptionContext, "prescriptionContext");

            PrescriptionMedication[] returnValue = new PrescriptionMedication[packages.Length];

            for (int i = 0; i < packages.Length; i++)
            {
                PrescriptionPackage package = packages[i];
                // Null packages leave a null slot at the same index, so the output array always
                // has the same length as the input. Each non-null package's SalesPrice is
                // multiplied by 0.01 in place (for example 1999 becomes 19.99), which changes the
                // caller's objects, so converting the same array twice scales the price twice.
                if (package != null)
                {
                    package.SalesPrice = (double)((decimal)package.SalesPrice * 0.01m);
                    returnValue[i] = this.ConvertPrescriptionPackageToPrescriptionMedications(package, referenceKey,
                                                                                              prescriptionContext);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Converts the a prescription package to prescription medications.
        /// </summary>        
        protected PrescriptionMedication ConvertPrescriptionPackageToPrescriptionMedications(
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackage package, string referenceKey,
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionContext prescriptionContext)
        {
            Guard.ArgumentNotNull(package, "package");
            Guard.ArgumentNotNull(referenceKey, "referenceKey");
            Guard.ArgumentNotNull(prescriptionContext, "prescriptionContext");

            // Date is set to the current time, not to the prescription's creation date. The
            // package object itself is attached, so later changes to the package below also show
            // through the medication.
            PrescriptionMedication resultMedication = new PrescriptionMedication
            {
                Amount = package.Amount,
                AutIdem = package.AutIdem,
                Date = System.DateTime.Now,
                IdentifyingContractName = package.IdentifyingContractName,
                IK = package.IK,
                Package = package,
                PrescriptionIndex = package.PrescriptionIndex,
                ReferenceKey = referenceKey,
                TakingPlan = package.TakingPlan,
            };

            // The age is written with the invariant culture, and the gender is written as its
            // numeric enum value, matching the format AssembleMetaData uses.
            resultMedication.AddMetaData(Contract.MetaDataType.CommonPatientAge,
                                         prescriptionContext.PatientAge.ToString(CultureInfo.InvariantCulture));
            resultMedication.AddMetaData(Contract.MetaDataType.PatientGender, prescriptionContext.PatientGender.ToString("d"));
            package.PatientAgeAtContractStart = prescriptionContext.PatientAgeAtPrescription;
            // PatientAgeAtContractStart is first overwritten with the context's
            // PatientAgeAtPrescription, and that value becomes the ContractPatientAge metadata.
            resultMedication.AddMetaData(Contract.MetaDataType.ContractPatientAge,
                                         package.PatientAgeAtContractStart.ToString(CultureInfo.InvariantCulture));
            // Without a contract care provider, the entry is added with a null value instead of
            // being left out.
            resultMedication.AddMetaData(Contract.MetaDataType.ContractCareProvider, prescriptionContext.ContractCareProvider.HasValue ? prescriptionContext.ContractCareProvider.Value.ToString() : null);

            // DiGA packages record their package ID, and DiGA prescriptions record the catalog
            // cache timestamp when one is present. Other package types get neither entry.
            if (package.Type == Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.DiGA)
            {
                resultMedication.AddMetaData(Contract.MetaDataType.DiGAID, package.ID.ToString());
            }

            if (package.Type == Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType.DiGAPrescription)
            {
                if (package.DiGACacheTimeStamp != null)
                {
                    resultMedication.AddMetaData(Contract.MetaDataType.DiGACacheTimeStamp, package.DiGACacheTimeStamp.Value.ToString());
                }
            }

            return resultMedication;
        }


        protected void CreateFormularPrescriptionInternal(Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.CreateFormularPrescriptionRequest request)
        {
            // The form data ID serves both as the reference key of every medication and as the
            // prescription's own ReferenceKey, which ties the prescription to the saved form.
            PrescriptionMedication[] contractPackages = this.ConvertPrescriptionPackagesToPrescriptionMedications(
                                        request.Packages, request.FormularData.ID,
                                        request.Context);

            DateTime now = DateTime.Now;

            // A creation date before the year 1900, such as an unset DateTime with year 1, is
            // replaced by the current time for both CreatedDate and LastUpdate.
            Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription prescription = new Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Prescription
            {
                CareProviderID = request.Context.CareProviderID,
                Comment = request.Comment,
                CostCenterID = request.Context.CostCenterID,
                CreatedDate = request.CreationDate.Year < 1900 ? now : request.CreationDate,
                LastUpdate = request.CreationDate.Year < 1900 ? now : request.CreationDate,
                DeletedDate = request.DeletedDate,
                PrintedDate = request.PrintedDate,
                Description = request.Description,
                Medicaments = contractPackages,
                PatientID = request.Context.PatientID,
                PrescriptionFormularData = request.FormularData,
                PrescriptionType = Contract.PrescriptionType.Medicament,
                ReferenceKey = request.FormularData.ID,
                UserID = request.Context.UserID,
            };

            DbContext context;
            // The same ownership rule as in the other operations applies, but here it also decides
            // who commits the transaction.
            if (_DBContext == null)
            {
                context = new DbContext();
            }
            else
            {
                context = _DBContext;
            }

            using (PrescriptionDataProvider provider = new PrescriptionDataProvider(context))
            {
                // A transaction is opened only if none is active. With an injected context, a
                // transaction the caller already started is joined and left for the caller to
                // commit.
                if (context.InTransaction == false)
                {
                    context.BeginTransaction();
                }

                try
                {
                    provider.SavePrescription(prescription);

                    // When no context is injected, GetMedicationsToHide and RemoveMedicationToHide
                    // open their own contexts, so their work is not part of the transaction begun
                    // above.
                    List<string> pcnsOfMedicationsToHide = new List<String>(this.GetMedicationsToHide(request.Context.PatientID));

                    if (pcnsOfMedicationsToHide != null && pcnsOfMedicationsToHide.Count > 0)
                    {
                        foreach (PrescriptionMedication packageMeds in prescription.Medicaments)
                        {
                            if (packageMeds.Package != null && !string.IsNullOrEmpty(packageMeds.Package.PCN))
                            {
                                if (pcnsOfMedicationsToHide.Contains(packageMeds.Package.PCN))
                                {
                                    this.RemoveMedicationToHide(request.Context.PatientID, packageMeds.Package.PCN);
                                    // Removing the PCN from the local list ensures that a PCN
                                    // occurring in several medications is removed from the hide
                                    // list only once.
                                    pcnsOfMedicationsToHide.Remove(packageMeds.Package.PCN);
                                }
                            }
                        }
                    }
                    // Only a self-created context is committed and disposed here. An injected
                    // context stays open with its transaction still pending for the caller.
                    if (_DBContext == null)
                    {
                        context.Commit();
                        context.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // The rollback likewise applies only to a self-created context. The exception
                    // is rethrown in every case, and CreateFormularPrescription reports it as
                    // UnhandledException.
                    if (_DBContext == null)
                    {
                        context.Rollback();
                        context.Dispose();
                    }
                    throw e;
                }
            }
        }

        protected bool GetFormularPrescriptionInternal(string referenceKey, out string comment, out string description, out DateTime creationDate, out DateTime lastUpdate, out DateTime? printedDate, out DateTime? deletedDate, out DateTime? hideDate, out Guid prescriptionGuid, out Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionContext context, out PrescriptionFormularData formular, out PrescriptionPackage[] packages)
        {
            // The lookup always asks for the Medicament prescription type.
            GetFormularPrescriptionResponse prescriptionResp = this.GetPrescriptionByReferenceKey(new GetPrescriptionByReferenceKeyRequest()
            {
                Key = referenceKey,
                Type = Contract.PrescriptionType.Medicament
            });

            // Any response that is not successful, including a lookup with no match, fills the out
            // parameters with placeholders: the current time for both dates, Guid.Empty and nulls.
            // The method then returns false.
            if (prescriptionResp == null || (prescriptionResp != null && !prescriptionResp.IsSuccessful))
            {
                comment = null;
                description = null;
                creationDate = DateTime.Now;
                lastUpdate = DateTime.Now;
                printedDate = null;
                deletedDate = null;
                hideDate = null;
                prescriptionGuid = Guid.Empty;
                context = null;
                formular = null;
                packages = null;
                return false;
            }
            else
            {
                Prescription prescription = MedicamentPrescriptionConverter.ConvertPrescriptionResponse(prescriptionResp);

                comment = prescription.Comment;
                // A prescription without a CreatedDate reports the current time, so the caller
                // always gets a date.
                creationDate = prescription.CreatedDate.HasValue ? prescription.CreatedDate.Value : DateTime.Now;
                lastUpdate = prescription.LastUpdate;
                printedDate = prescription.PrintedDate;
                deletedDate = prescription.DeletedDate;
                hideDate = prescription.HideDate;
                prescriptionGuid = prescription.PrescriptionGUID;
                context = MedicamentPrescriptionConverter.ExtractPrescriptionContext(prescription);
                description = prescription.Description;
                formular = prescription.PrescriptionFormularData;
                packages = MedicamentPrescriptionConverter.ExtractPackages(prescription);
                return true;
            }
        }
        /// <summary>
        /// Does nothing; an injected context is not disposed and stays the caller's responsibility.
        /// </summary>
        public void Dispose()
        {

        }
        #endregion

        public long GetMostRecentBMPIdByPatient(long PatientID)
        {
            long result = 0;
            // The using block disposes only a context created here; an injected _DBContext stays
            // with the caller in all of these BMP calls.
            using (DbContext ownedContext = this._DBContext == null ? new DbContext() : null)
            {
                // The using statement accepts a null resource and then skips Dispose. That is why
                // ownedContext may be null here, with the provider falling back to the injected
                // context.
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(ownedContext ?? this._DBContext))
                {
                    result = provider.GetMostRecentBMPIdByPatient(PatientID);
                }
            }
            return result;
        }

        public string GetBMPCarrierById(long BMPID)
        {
            string result = null;
            using (DbContext ownedContext = this._DBContext == null ? new DbContext() : null)
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(ownedContext ?? this._DBContext))
                {
                    result = provider.GetBMPCarrierById(BMPID);
                }
            }
            return result;
        }

        public BMPlan GetFullBMPByID(long BMPId)
        {
            BMPlan result = null;
            using (DbContext ownedContext = this._DBContext == null ? new DbContext() : null)
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(ownedContext ?? this._DBContext))
                {
                    result = provider.GetFullBMPByID(BMPId);
                }
            }
            return result;
        }

        public long SaveBMP(long BMPID, long PatientID, DateTime LastTimeStamp, string BmpFullCarrierXml, bool deleted, DateTime? wasPrinted)
        {
            long result = 0;
            using (DbContext ownedContext = this._DBContext == null ? new DbContext() : null)
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(ownedContext ?? this._DBContext))
                {
                    // All arguments go to the provider unchanged, and its returned id is passed
                    // back. No catch block here, so failures reach the caller.
                    result = provider.SaveBMP(BMPID, PatientID, LastTimeStamp, BmpFullCarrierXml, deleted, wasPrinted);
                }
            }
            return result;
        }

        public void DeleteBMP(long BMPID, bool logicallyOnly)
        {
            using (DbContext ownedContext = this._DBContext == null ? new DbContext() : null)
            {
                using (PrescriptionDataProvider provider = new PrescriptionDataProvider(ownedContext ?? this._DBContext))
                {
                    provider.DeleteBMP(BMPID, logicallyOnly);
                }
            }
        }
    }
}
