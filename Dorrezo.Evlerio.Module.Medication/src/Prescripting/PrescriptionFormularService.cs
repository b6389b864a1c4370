/*
 * Opens prescription forms through the form runtime and raises save, delete and cancel events for
 * them. Each public OpenNew method names a PrescriptionFormularType, and OpenNewFormular turns it
 * into a template identifier and valid-from date with TryResolveFormularType. It then builds a
 * form creation expression, asks the IFormFactoryService for a form, shows it on the main window's
 * thread and returns the form's instance id. TryResolveFormularType picks among template versions
 * by comparing the clock with fixed cutover dates and, for some types, by reading cost-center
 * properties. TryResolvePrescriptionFormularTypeFromMetaData maps stored template identifiers back
 * to a type.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Module.Medication.Prescripting
{
    /// <summary>
    /// Service that provides access to prescription formular functionality
    /// </summary>
    internal class PrescriptionFormularService : IPrescriptionFormularService
    {
        /// <summary>
        /// Replaced with a new, unsignalled event on every call to OpenNewFormular and signalled
        /// again when that call ends.
        /// </summary>
        private AutoResetEvent _OpenNewFormularAutoReset;

        /// <summary>
        /// Initialisiert die <see cref="PrescriptionFormularService"/>.
        /// </summary>
        internal PrescriptionFormularService()
        {
            _OpenNewFormularAutoReset = new AutoResetEvent(true);
        }

        /// <summary>
        /// Opens the new formular.
        /// </summary>
        /// <param name="formularType">Type of the formular.</param>
        /// <returns>the instanceId of the copied formular</returns>
        protected string OpenNewFormular(PrescriptionFormularType formularType, DataContext dataContext)
        {
            string formularTemplateIdentifier;
            DateTime validFromDate;
            // A type that cannot be resolved, including any type the switch does not list, ends
            // here with NotImplementedException rather than a false return; the data context is
            // only passed through.
            if (!TryResolveFormularType(formularType,
                out formularTemplateIdentifier,
                out validFromDate))
                throw new NotImplementedException("formulars of type " +
                                                  formularType.ToString() +
                                                  " are not available.");
            return OpenNewFormular(
              formularTemplateIdentifier,
              validFromDate,
              dataContext);
        }

        /// <summary>
        /// Opens the new formular.
        /// </summary>
        /// <param name="formularTemplateIdentifier">The formular template identifier.</param>
        /// <param name="validFromDate">The valid from date.</param>
        /// <returns>
        /// returns the instance if of the new form
        /// </returns>
        protected string OpenNewFormular(string formularTemplateIdentifier,
       DateTime validFromDate,
       DataContext dataContext)
        {
            lock ((_OpenNewFormularAutoReset = new AutoResetEvent(false)))
            {
                try
                {
                    // Null or empty identifiers are rejected before any service lookup.
                    Guard.ArgumentNotNullOrEmptyString(
                        formularTemplateIdentifier, 
                        "formularTemplateIdentifier");
                    IFormCreationExpression expression;
                    // The two chains differ only in WithPrefilledData: the data context is
                    // attached when one is given, otherwise the form opens without it. Both show
                    // the form as a sub-view, mark it as loaded from the menu and apply
                    // WhenSavedCreatesPhrEntry.
                    if (dataContext != null)
                    {
                        expression = From.TemplateIdentifiedBy(
                             formularTemplateIdentifier,
                             validFromDate)
                          .DisplayedAsSubView()
                          .WithPrefilledData(dataContext)
                          .WhenSavedCreatesPhrEntry()
                          .IsLoadedFromMenu();
                    }
                    else
                    {
                        expression = From.TemplateIdentifiedBy(
                              formularTemplateIdentifier,
                              validFromDate)
                           .DisplayedAsSubView()
                           .WhenSavedCreatesPhrEntry()
                           .IsLoadedFromMenu();
                    }

                    // Guards against the builder returning null; the message reports the
                    // identifier and the date formatted in invariant culture.
                    if (expression == null)
                    {
                        throw new InvalidOperationException(
                        "formular of type '" +
                        formularTemplateIdentifier +
                        "' not found for date " +
                        validFromDate.ToString(CultureInfo.InvariantCulture));
                    }
                    // Fails with InvalidOperationException when no form factory is registered or
                    // it returns no form, so callers get an exception rather than a null id.
                    IFormFactoryService cs = Dorrezo.Common.Services.ServiceManager.GetService<IFormFactoryService>();
                    if (cs == null)
                        throw new InvalidOperationException("form factory service missing.");
                    IClientForm clientForm = cs.CreateForm(expression);
                    if (clientForm == null)
                        throw new InvalidOperationException("unable to create view");
                    // Windows Forms controls must be used on their creating thread; from another
                    // thread the call is marshalled with Invoke, which blocks until ShowView has
                    // run, so in both branches InstanceId is read after the view is shown.
                    if (AppRuntime.MainWindow.InvokeRequired)
                    {
                        AppRuntime.MainWindow.Invoke(new MethodInvoker(clientForm.ShowView));
                    }
                    else
                    {
                        clientForm.ShowView();
                    }
                    return clientForm.InstanceId;
                }
                finally
                {
                    // Runs whether the form opened or an exception was thrown, leaving the event
                    // created at the start of this call signalled.
                    this._OpenNewFormularAutoReset.Set();
                }
            }
        }

        /// <summary>
        /// Tries to resolve formular type.
        /// </summary>
        /// <param name="formularType">Type of the formular.</param>
        /// <param name="formularTemplateIdentifier">The formular template identifier.</param>
        /// <param name="validFromDate">The valid from date.</param>
        /// <returns></returns>
        public bool TryResolveFormularType(
            PrescriptionFormularType formularType,
            out string formularTemplateIdentifier,
            out DateTime validFromDate)
        {

            // Each listed case sets both out values and returns true. Where several versions
            // exist, the branches test the newest cutover first and take the first one that
            // DateTime.Now has reached, reading the clock afresh in each comparison.
            switch (formularType)
            {
                case PrescriptionFormularType.Btm:
                    formularTemplateIdentifier = @"DORREZO_DE_RezeptBTM";
                    // Example: a clock past the second threshold but not the first gives the
                    // middle valid-from date; before both, the oldest date is used.
                    if (DateTime.Now >= new DateTime(2020, 10, 01))
                    {
                        validFromDate = new DateTime(2020, 10, 01);
                    }
                    else if (DateTime.Now >= new DateTime(2013, 10, 01))
                    {
                        validFromDate = new DateTime(2013, 10, 01);
                    }
                    else
                    {
                        validFromDate = new DateTime(2010, 01, 01);
                    }
                    break;
                case PrescriptionFormularType.Green:
                    // Green has one version only, whatever the clock says.
                    formularTemplateIdentifier = @"DORREZO_DE_RezeptGruen";
                    validFromDate = new DateTime(2010, 01, 01);
                    break;
                case PrescriptionFormularType.Kv:
                case PrescriptionFormularType.KvE:
                    // Kv and KvE share this branch; the e-prescription template is
                    // used only when eRPActivated is true for the selected cost center and today
                    // is on or after 2022-01-01.
                    IUserManagementService userService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
                    // The flag is read for the cost center selected in user management, under the
                    // TI_Modules property path, with false passed as the fallback.
                    long costCenterId = userService.GetSelectedCostCenterPartyId();
                    bool ERPActiveted = AppRuntime.PropertyService.GetPropertyContainer(costCenterId, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(@"/TI_Modules/"), false).GetBoolean("eRPActivated", false);
                    DateTime migrationStartDate = new DateTime(2022, 01, 01);
                    if (DateTime.Today.Date >= migrationStartDate.Date && ERPActiveted)
                    {
                        // The e-prescription template carries its own fixed valid-from date,
                        // independent of the clock.
                        formularTemplateIdentifier = "CO_DE_Muster16A_eRP";
                        validFromDate = new DateTime(2021, 10, 01);
                    }
                    else
                    {
                        formularTemplateIdentifier = @"DORREZO_DE_RezeptKV";
                        // The newest threshold is checked first; each later branch is reached only
                        // when every newer threshold is still in the future, and before the
                        // earliest one the oldest date is used.
                        if (DateTime.Now >= new DateTime(2020, 10, 01))
                        {
                            validFromDate = new DateTime(2020, 10, 01);
                        }
                        else if (DateTime.Now >= new DateTime(2020, 04, 01))
                        {
                            validFromDate = new DateTime(2020, 04, 01);
                        }
                        else if (DateTime.Now >= new DateTime(2013, 10, 01))
                        {
                            validFromDate = new DateTime(2013, 10, 01);
                        }
                        else if (DateTime.Now >= new DateTime(2010, 10, 01)
                            && DateTime.Now < new DateTime(2013, 10, 01))
                        {
                            validFromDate = new DateTime(2010, 10, 01);
                        }
                        else
                        {
                            validFromDate = new DateTime(2010, 01, 01);
                        }
                    }
                    break;
                case PrescriptionFormularType.KvClassic:
                    // Always the classic KV template with its newest valid-from date, without
                    // checking the e-prescription flag; OpenNewKvClassicPrescription, which uses
                    // this type, is the only public opener here that passes a data context.
                    formularTemplateIdentifier = @"DORREZO_DE_RezeptKV";
                    validFromDate = new DateTime(2020, 10, 01);
                    break;
                case PrescriptionFormularType.PrivateFormular:
                    // Looks up the print settings of the selected cost center; when the user
                    // management service is unavailable, the code falls back to the same
                    // clock-chosen template as when the landscape flag is off.
                    var iums = Dorrezo.Common.Services.ServiceManager.GetService<IUserManagementService>();
                    if (iums != null)
                    {
                        var printProperties = AppRuntime.PropertyService.GetPropertyContainer(iums.GetSelectedCostCenter().ID,
                                                                                             Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(
                                                                                               Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(
                                                                                                 "/System/GeneralPrintSettingsView/")),
                                                                                             false);
                        // A missing settings container is treated as an error here, not as a
                        // reason to fall back.
                        if (printProperties == null)
                            throw new ArgumentNullException("property container");
                        // With the landscape print flag set, the CO_DE private template with its
                        // single fixed version is used; otherwise the DORREZO_DE private template
                        // with its date chosen by clock.
                        if (printProperties.GetBoolean(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("PrintPrivateReceiptLandscape"), false))
                        {
                            formularTemplateIdentifier = @"CO_DE_RezeptPrivat";
                            validFromDate = new DateTime(2012, 10, 01);
                        }
                        else
                        {
                            formularTemplateIdentifier = @"DORREZO_DE_RezeptPrivat";
                            if (DateTime.Now >= new DateTime(2020, 10, 01))
                            {
                                validFromDate = new DateTime(2020, 10, 01);
                            }
                            else
                            {
                                validFromDate = new DateTime(2010, 01, 01);
                            }
                        }
                    }
                    else
                    {
                        formularTemplateIdentifier = @"DORREZO_DE_RezeptPrivat";
                        if (DateTime.Now >= new DateTime(2020, 10, 01))
                        {
                            validFromDate = new DateTime(2020, 10, 01);
                        }
                        else
                        {
                            validFromDate = new DateTime(2010, 01, 01);
                        }
                    }
                    break;
                // Uses the same template and clock rule as PrivateFormular with the landscape flag
                // off, and reads no settings.
                case PrescriptionFormularType.PrivateE:
                    formularTemplateIdentifier = @"DORREZO_DE_RezeptPrivat";
                    if (DateTime.Now >= new DateTime(2020, 10, 01))
                    {
                        validFromDate = new DateTime(2020, 10, 01);
                    }
                    else
                    {
                        validFromDate = new DateTime(2010, 01, 01);
                    }
                    break;
                case PrescriptionFormularType.TRecipe:
                    formularTemplateIdentifier = @"CO_DE_TRecipe";
                    validFromDate = new DateTime(2019, 01, 01);
                    break;
                case PrescriptionFormularType.AMTHO:
                    // Identifier and date come from the shared formular definitions rather than
                    // from literals here.
                    formularTemplateIdentifier = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.AOKBYAMTHO.UniqueName;
                    validFromDate = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.AOKBYAMTHO.ValidFrom;
                    break;
                case PrescriptionFormularType.SSB:
                    formularTemplateIdentifier = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Rezept_SSB_Rev1.UniqueName;
                    validFromDate = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Rezept_SSB_Rev1.ValidFrom;
                    break;
                default:
                    // Types with no case, such as None, give a null identifier and false;
                    // OpenNewFormular turns that into NotImplementedException.
                    formularTemplateIdentifier = null;
                    validFromDate = DateTime.Now;
                    return false;
            }
            return true;
        }

        #region IService Members

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        /// <value>The name of the service.</value>
        public string Name
        {
            get { return "Prescription Formular Service"; }
        }

        /// <summary>
        /// Gets the description of the service
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return "Service provides access to prescription formular functionality"; }
        }

        /// <summary>
        /// Gets the service ID.
        /// </summary>
        /// <value>The service ID.</value>
        public Guid ServiceID
        {
            // Parsed from the same constant on every read, so the value is the same across calls.
            get { return new Guid(@"{E7C3778C-9F96-47f8-9C80-457733B37731}"); }
        }

        /// <summary>
        /// Is called to initialize the service.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Is called to uninitialize the service.
        /// </summary>
        public void Shutdown()
        {
        }
        #endregion

        #region IPrescriptionFormularService Members

        /// <summary>
        /// Occurs when [formular deleted].
        /// </summary>
        public event EventHandler<PrescriptionFormularChangedEventArgs> FormularDeleted;

        /// <summary>
        /// Occurs when [formular edit canceled].
        /// </summary>
        public event EventHandler<PrescriptionFormularChangedEventArgs> FormularEditCanceled;

        /// <summary>
        /// Occurs when [formular saved].
        /// </summary>
        public event EventHandler<PrescriptionFormularChangedEventArgs> FormularSaved;

        /// <summary>
        /// Throws the formular edit canceled.
        /// </summary>
        /// <param name="formularID">The formular ID.</param>
        public void ThrowFormularEditCanceled(string formularID)
        {
            // Handlers run synchronously on the calling thread; with no subscribers the call does
            // nothing.
            if (FormularEditCanceled != null)
                FormularEditCanceled(this, new PrescriptionFormularChangedEventArgs(formularID));
        }

        /// <summary>
        /// Throws the formular saved.
        /// </summary>
        /// <param name="formular">The formular.</param>
        public void ThrowFormularSaved(PrescriptionFormular formular)
        {
            Guard.ArgumentNotNull(formular, "formular");
            // A null formular throws before any handler runs; these event args are built from the
            // formular object, while the cancel and delete events carry only an id.
            if (FormularSaved != null)
                FormularSaved(this, new PrescriptionFormularChangedEventArgs(formular));
        }

        /// <summary>
        /// Throws the formular deleted.
        /// </summary>
        /// <param name="formularID">The formular ID.</param>
        public void ThrowFormularDeleted(string formularID)
        {
            // Same pattern as the cancel event: synchronous, and a no-op without subscribers.
            if (FormularDeleted != null)
                FormularDeleted(this, new PrescriptionFormularChangedEventArgs(formularID));
        }

        /// <summary>
        /// Opens the btm prescription.
        /// </summary>
        public string OpenNewBtmPrescription()
        {
            // Opened without prefilled data, as are all the OpenNew methods here except
            // OpenNewKvClassicPrescription.
            return this.OpenNewFormular(PrescriptionFormularType.Btm, null);
        }

        public string OpenNewTRecipePrescription()
        {
            return this.OpenNewFormular(PrescriptionFormularType.TRecipe, null);
        }

        /// <summary>
        /// Opens the emergency practicefee receipt.
        /// </summary>
        public string OpenNewEmergencyPracticeFeeReceipt()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Opens the new green prescription.
        /// </summary>
        public string OpenNewGreenPrescription()
        {
            return this.OpenNewFormular(PrescriptionFormularType.Green, null);
        }

        /// <summary>
        /// Opens the new SSB prescription.
        /// </summary>
        public string OpenNewSSBPrescription()
        {
            return this.OpenNewFormular(PrescriptionFormularType.SSB, null);
        }

        /// <summary>
        /// Opens the new hospitalization.
        /// </summary>
        public string OpenNewHospitalization()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Opens the new KV e-prescription.
        /// </summary>
        public string OpenNewKvEPrescription()
        {
            // KvE and Kv resolve through the same branch, so both may open either the
            // e-prescription or the classic KV template depending on the flag and the date.
            return this.OpenNewFormular(PrescriptionFormularType.KvE, null);
        }

        /// <summary>
        /// Opens the new KV prescription.
        /// </summary>
        public string OpenNewKvPrescription()
        {
            return OpenNewFormular(PrescriptionFormularType.Kv, null);
        }
        public string OpenNewKvClassicPrescription(DataContext dataContext)
        {
            // The data context reaches the form as prefilled data when it is not null.
            return OpenNewFormular(PrescriptionFormularType.KvClassic, dataContext);
        }

        /// <summary>
        /// Opens the new practice fee receipt.
        /// </summary>
        public string OpenNewPracticeFeeReceipt()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Opens the new private e-prescription.
        /// </summary>
        public string OpenNewPrivateEPrescription()
        {
            return this.OpenNewFormular(PrescriptionFormularType.PrivateE, null);
        }

        /// <summary>
        /// Opens the new private prescription.
        /// </summary>
        public string OpenNewPrivatePrescription()
        {
            return this.OpenNewFormular(PrescriptionFormularType.PrivateFormular, null);
        }

        /// <summary>
        /// Opens the new referral.
        /// </summary>
        public string OpenNewReferral()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// tries to resolve the prescription formular type from the formular meta data.
        /// </summary>
        /// <param name="formularTemplateIdentifier">the meta data</param>
        /// <param name="formularType">the formular type</param>
        /// <returns>true if formular type was resolved otherwise false</returns>
        public bool TryResolvePrescriptionFormularTypeFromMetaData(string formularTemplateIdentifier, out PrescriptionFormularType formularType)
        {
            // Reverse of TryResolveFormularType. Several templates map to one type: both private
            // templates give PrivateFormular, and the e-prescription template gives Kv, so
            // a round trip does not always return the type it started from.
            switch (formularTemplateIdentifier)
            {
                case @"DORREZO_DE_RezeptBTM":
                    formularType = PrescriptionFormularType.Btm;
                    break;
                case @"DORREZO_DE_RezeptGruen":
                    formularType = PrescriptionFormularType.Green;
                    break;
                // The classic KV template is also the one KvClassic opens, so such forms resolve
                // to Kv as well.
                case @"DORREZO_DE_RezeptKV":
                    formularType = PrescriptionFormularType.Kv;
                    break;
                case @"DORREZO_DE_RezeptPrivat":
                    formularType = PrescriptionFormularType.PrivateFormular;
                    break;
                case "CO_DE_RezeptPrivat":
                   formularType = PrescriptionFormularType.PrivateFormular;
                    break;
                case "CO_DE_Muster16A_eRP":
                    formularType = PrescriptionFormularType.Kv;
                    break;
                // These two cases match literal identifiers, while the forward mapping reads them
                // from FormularDefinitions; the two must agree for a round trip to work.
                case "CO_DE_VALRODEX_BY_S15_AMTHO":
                    formularType = PrescriptionFormularType.AMTHO;
                    break;
                case "CO_DE_RP_SSB_BY":
                    formularType = PrescriptionFormularType.SSB;
                    break;
                // Matching is exact and case-sensitive; null or an unknown identifier gives
                // None and false.
                default:
                    formularType = PrescriptionFormularType.None;
                    return false;
            }
            return true;
        }
        #endregion
    }
}
