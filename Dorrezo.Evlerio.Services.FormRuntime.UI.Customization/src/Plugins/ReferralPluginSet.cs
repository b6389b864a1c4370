/*
 * Attaches five plugins to the Muster06Rev1 referral form: form loaded, click on the code button,
 * printing, before saving and after saving. On load the form's binding context and controls are
 * cached and a hash of the date, urgency and additional properties is stored. On print the hash is
 * computed again; if it differs, or the Auftrag text is empty or lacks the "Vermittlungscode:"
 * prefix, the user's stored setting decides whether the code-request dialog opens. The dialog,
 * also reachable from the button, sends the request through ZALVINIAHelper, writes the returned
 * code into Auftrag and stores a fresh hash. Saving a new form can open a cover letter for certain
 * referral targets, and every save with a record adds a treatment contact to the current Schein.
 */
using System;
using System.Collections.Generic;
using System.Security;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.FHIR.eTerminservice;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// PluginSet to install the necessary plugins to trigger a begleitschreiben when saving a new muster 6.
    /// </summary>
    public class ReferralPluginSet : FormPluginSet
    {
        private const string _UeberweisungAn = "ueberweisungAn";

        /// <summary>
        /// Every plugin in this set is registered only for the forms in this array, so a form key
        /// added here gets all five handlers.
        /// </summary>
        private readonly FormResolutionKey[] _ReferralKeys =
          {
                FormularDefinitions.Muster06Rev1
          };

        /// <summary>
        /// Keys are lowercase, because OnReferralSaving lowercases the field text before the
        /// lookup; every target in the table opens the same letter form.
        /// </summary>
        private static Dictionary<string, FormResolutionKey> _Values =
          new Dictionary<string, FormResolutionKey>
           {
                { "kardiologie", FormularDefinitions.Begleitschreiben_FaV },
                { "gastroenterologie", FormularDefinitions.Begleitschreiben_FaV },
                { "neurologie", FormularDefinitions.Begleitschreiben_FaV },
                { "psychiatrie", FormularDefinitions.Begleitschreiben_FaV },
                { "psychotherapie", FormularDefinitions.Begleitschreiben_FaV },
                { "kinder- und jugendpsychiatrie", FormularDefinitions.Begleitschreiben_FaV },
                { "kinder- und jugendpsychotherapie", FormularDefinitions.Begleitschreiben_FaV },
                { "orthopädie", FormularDefinitions.Begleitschreiben_FaV },
                { "chirurgie", FormularDefinitions.Begleitschreiben_FaV },
                { "unfallchirurgie", FormularDefinitions.Begleitschreiben_FaV },
                { "diabetologie", FormularDefinitions.Begleitschreiben_FaV },
                { "rheumatologie", FormularDefinitions.Begleitschreiben_FaV },
                { "urologie", FormularDefinitions.Begleitschreiben_FaV }
           };

        /// <summary>
        /// Control ids whose text is looked up in _Values when a new referral is saved; the entry
        /// has the same id as _UeberweisungAn.
        /// </summary>
        private static List<string> _Fields = new List<string>
        {
            "ueberweisungAn"
        };

        /// <summary>
        /// Passed by ref to every ZALVINIAHelper created in this instance, so whatever the helper stores
        /// there is reused by later requests.
        /// </summary>
        private SecureString Pin;
        /// <summary>
        /// Binding context from the last loaded form; PrintZALVINIAVermittlungscode falls back to
        /// it when the event gives neither a form nor a clicked form.
        /// </summary>
        private BindingContext cachedBindingCtx;
        private IComponentQueryable cachedQueryable;
        private Muster6AdditionalProperties propertiesForMuster6;
        /// <summary>
        /// Hash snapshot taken on load and after each code request; OnFormPrinting compares the
        /// current hash with it to see whether the relevant values changed since.
        /// </summary>
        private string ZalviniaValuesHash;

        private void RegisterReferralSavedPlugin(IFormFactoryService formService)
        {
            // One plugin object is built once and cached for each referral key, in contrast to the
            // per-key plugins of other sets.
            var redirect = At.FormSavedPluginPoint().Plugin(OnReferralSaved);

            foreach (var key in this._ReferralKeys)
            {
                formService.CachePlugin(key, redirect);
            }
        }

        private void RegisterReferralSavingPlugin(IFormFactoryService formService)
        {
            var redirect = At.FormBeforeSavingPluginPoint().Plugin(OnReferralSaving);

            foreach (var key in this._ReferralKeys)
            {
                formService.CachePlugin(key, redirect);
            }
        }

        private void RegisterZALVINIAButtonClickPlugin(IFormFactoryService formService)
        {
            var redirect = At.MouseClickPluginPoint().OnButton("zalviniaCodeDetails").Plugin(this.OnZalviniaButtonClick);

            foreach (var key in this._ReferralKeys)
            {
                formService.CachePlugin(key, redirect);
            }
        }

        private void RegisterFormLoadedPlugin(IFormFactoryService formService)
        {
            var redirect = At.FormLoadedPluginPoint().Plugin(this.OnFormLoaded);

            foreach (var key in this._ReferralKeys)
            {
                formService.CachePlugin(key, redirect);
            }
        }

        private void RegisterOnPrintPlugin(IFormFactoryService formService)
        {
            var redirect = At.FormPrintingPluginPoint().Plugin(this.OnFormPrinting);

            foreach (var key in this._ReferralKeys)
            {
                formService.CachePlugin(key, redirect);
            }
        }

        private void OnFormPrinting(FormEventArgs obj)
        {
            // The hash is computed before anything else, from the controls cached at load, so it
            // reflects the values as they are at print time.
            var hash = this.GetHashForZALVINIAValues();
            var auftrag = this.GetAuftragstext(obj);

            var isEmergency = false;
            var dringend = obj.FindByIdAndCast<CheckBox>("dringend");

            if (dringend != null)
            {
                isEmergency = dringend.Checked;
            }

            // if no values, show the select dialog
            if (hash != this.ZalviniaValuesHash || string.IsNullOrWhiteSpace(auftrag) || !auftrag.StartsWith("Vermittlungscode:"))
            {
                // The setting is only read when one of the three conditions above holds; an
                // unchanged hash with a filled Auftrag text skips the dialog.
                var setting = this.getCodeSetting();

                // always call,force the user to input the vermittlungscode
                if (setting == ZALVINIAGetVermittlungsCodeSetting.Always || (setting == ZALVINIAGetVermittlungsCodeSetting.OnlyWhenUrgent && isEmergency))
                {
                    // The result of the request is not used here; printing goes on whether or not
                    // a code was received.
                    this.PrintZALVINIAVermittlungscode(obj);
                }
            }
        }

        private string GetAuftragstext(IComponentQueryable obj)
        {
            // Returns null when the form has no Auftrag text box, and the print check treats that
            // as empty text.
            var auftrag = obj.FindByIdAndCast<TextBox>("Auftrag");

            if (auftrag != null)
            {
                return auftrag.Text;
            }

            return null;
        }

        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Guard throws when formService is null, before any plugin is cached.
            Guard.ArgumentNotNull(formService, "formService");
            this.RegisterReferralSavedPlugin(formService);
            this.RegisterReferralSavingPlugin(formService);
            this.RegisterZALVINIAButtonClickPlugin(formService);
            this.RegisterFormLoadedPlugin(formService);
            this.RegisterOnPrintPlugin(formService);
            base.OnInitialize(formService);
        }

        private void OnFormLoaded(FormEventArgs obj)
        {
            // These cached values are later read by the hash and by PrintZALVINIAVermittlungscode. Both
            // assume this handler has run for the current form.
            this.cachedBindingCtx = obj.BindingContext;
            this.cachedQueryable = obj;
            // cachedQueryable is set on the line above first because GetHashForZALVINIAValues
            // reads its controls from it and would fail on a null field.
            this.ZalviniaValuesHash = this.GetHashForZALVINIAValues();

            var dringend = obj.FindByIdAndCast<CheckBox>("dringend");
            var zalvinia = obj.FindByIdAndCast<Button>("zalviniaCodeDetails");
            var info = obj.FindByIdAndCast<Label>("lblNoKVCHinweis");

            // The urgency checkbox and the code button are enabled and the hint label is hidden on
            // every load, whatever their state in the template.
            if (dringend != null)
            {
                dringend.Enabled = true;
            }

            if (zalvinia != null)
            {
                zalvinia.Enabled = true;
            }

            if (info != null)
            {
                info.Visible = false;
            }
        }

        /// <summary>
        /// Calculates the hash out of form values
        /// </summary>
        /// <returns>
        /// The Hash of the Form values
        /// </returns>
        private string GetHashForZALVINIAValues()
        {
            // Defaults used when a control or list is missing: DateTime.MinValue, false and empty
            // strings.
            var dateValue = DateTime.MinValue;
            var duringendValue = false;
            var fachgebiete = string.Empty;
            var fachrichtungen = string.Empty;
            var fachgruppen = string.Empty;
            var zusatzqualifikationen = string.Empty;

            // Controls are read from cachedQueryable, so the hash belongs to the last form cached
            // by load or by a code request.
            var dateControl = this.cachedQueryable.FindByIdAndCast<DateTimePicker>("Datum");

            if (dateControl != null)
            {
                if (dateControl.SelectedDate.HasValue)
                {
                    dateValue = dateControl.SelectedDate.Value.Date;
                }
            }

            var dringend = this.cachedQueryable.FindByIdAndCast<CheckBox>("dringend");
            if (dringend != null)
            {
                duringendValue = dringend.Checked;
            }

            // With no additional properties the four lists add nothing, and only the date and
            // urgency decide the hash.
            if (this.propertiesForMuster6 != null)
            {
                var temp = string.Empty;
                if (this.propertiesForMuster6.FachGebiete != null)
                {
                    foreach (var item in this.propertiesForMuster6.FachGebiete)
                    {
                        // Each list becomes a comma-led string, for example the items "a" and "b"
                        // give ",a,b"; a null list gives an empty string.
                        temp += "," + item;
                    }

                    fachgebiete = temp;
                }

                temp = string.Empty;
                if (this.propertiesForMuster6.FachRichtungen != null)
                {
                    foreach (var item in this.propertiesForMuster6.FachRichtungen)
                    {
                        temp += "," + item;
                    }

                    fachrichtungen = temp;
                }

                temp = string.Empty;
                if (this.propertiesForMuster6.FachGruppen != null)
                {
                    foreach (var item in this.propertiesForMuster6.FachGruppen)
                    {
                        temp += "," + item;
                    }

                    fachgruppen = temp;
                }

                temp = string.Empty;
                if (this.propertiesForMuster6.ZusatzQualifikationen != null)
                {
                    foreach (var item in this.propertiesForMuster6.ZusatzQualifikationen)
                    {
                        temp += "," + item;
                    }

                    zusatzqualifikationen = temp;
                }
            }

            var sb = new System.Text.StringBuilder();
            // Date and bool are turned into text with ToString, which uses the current culture,
            // and the six parts are joined without separators.
            sb.Append(dateValue.ToString());
            sb.Append(duringendValue.ToString());
            sb.Append(fachgebiete.ToString());
            sb.Append(fachrichtungen.ToString());
            sb.Append(fachgruppen.ToString());
            sb.Append(zusatzqualifikationen.ToString());

            // The SHA-1 digest of the UTF-8 text is returned as Base64, so equal inputs on this
            // machine always give equal strings for the comparison in OnFormPrinting.
            using (var sha1 = new System.Security.Cryptography.SHA1Managed())
            {
                return Convert.ToBase64String(sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sb.ToString())));
            }
        }

        /// <summary>
        /// Plugin Method to handle the ZALVINIA Button Click Event
        /// </summary>
        /// <param name="obj">The Mouse args</param>
        private void OnZalviniaButtonClick(MouseArgs obj)
        {
            // The button opens the dialog whatever the stored setting is; only printing consults
            // the setting.
            this.PrintZALVINIAVermittlungscode(obj);
        }

        private ZALVINIAGetVermittlungsCodeSetting getCodeSetting()
        {
            // The setting is stored per user, under the user's Party ID and the ZALVINIA folder of
            // the user management path.
            var id = ((Party)World.Instance.CurrentUser).ID;
            var folderName = UncPathHelper.BuildDbsUncPath("/System/UserManagement/ZALVINIA/");

            var propertyService = AppRuntime.PropertyService;
            var prefs = propertyService.GetPropertyContainer(id, folderName, false);

            // A missing property yields 0, which casts to the enum's default value.
            var codeSetting = prefs.GetInt32("TSSVCodeMuster6", 0);

            ZALVINIAGetVermittlungsCodeSetting val = default(ZALVINIAGetVermittlungsCodeSetting);
            try
            {
                val = (ZALVINIAGetVermittlungsCodeSetting)codeSetting;
            }
            catch
            {
                val = default(ZALVINIAGetVermittlungsCodeSetting);
            }

            return val;
        }

        /// <summary>
        /// Returns true only when the dialog was confirmed and the response has a code and no
        /// error; both callers ignore the value.
        /// </summary>
        private bool PrintZALVINIAVermittlungscode(IComponentQueryable obj)
        {
            var ueberweisungAn = obj.FindByIdAndCast<TextBox>(_UeberweisungAn);
            // Caching the event's controls here makes the hash at the end of this method read the
            // same form the dialog was opened for.
            this.cachedQueryable = obj;

            var zalviniaDialog = new ZALVINIAAngabenMuster6Dialog();

            if (zalviniaDialog.ShowDialog(AppRuntime.MainWindow) == System.Windows.Forms.DialogResult.OK)
            {
                var muster6AdditionalProperties = zalviniaDialog.Muster6Properties;

                var dringend = obj.FindByIdAndCast<CheckBox>("dringend");
                if (dringend != null)
                {
                    // The urgency chosen in the dialog is replaced by the form's checkbox whenever
                    // that checkbox exists.
                    muster6AdditionalProperties.Dringlichkeit = dringend.Checked ? Muster6Dringlichkeit.urgent : Muster6Dringlichkeit.routine;
                }

                var isTestSystem = zalviniaDialog.UseTestSystem;

                // Uses the binding context of the form that raised the event; falls back to the last loaded one.
                var bindingCtx = this.cachedBindingCtx;
                var formArgs = obj as FormEventArgs;
                var mouseArgs = obj as MouseArgs;
                // The clicked form is the parent of the source element's document, taken only when
                // that parent is an IForm.
                IForm clickedForm = mouseArgs != null && mouseArgs.Source.Document != null ? mouseArgs.Source.Document.Parent as IForm : null;
                if (formArgs != null)
                {
                    // Priority of the binding context: the form event's own, then the clicked
                    // form's, then the one cached on load.
                    bindingCtx = formArgs.BindingContext;
                }
                else if (clickedForm != null && clickedForm.BindingContext != null)
                {
                    bindingCtx = clickedForm.BindingContext;
                }

                var arzt = bindingCtx.Get<CareProvider>();
                var kostentraeger = bindingCtx.Get<CostCenterBase>();
                var patient = bindingCtx.Get<Patient>();

                var verbalConsent = false;
                // The variable is reused for the verbal-consent checkbox; consent stays false when
                // that control is missing.
                dringend = obj.FindByIdAndCast<CheckBox>("cbVerbalConsent");

                if (dringend != null)
                {
                    verbalConsent = dringend.Checked;
                }

                // The Pin field is passed by ref, so a value the helper stores there is kept for
                // later requests from this instance.
                var handler = new ZALVINIAHelper(ref this.Pin);
                var response = handler.SendNewTSSVCoderequestAndGetCode(MedicalMessageServiceType.TSSVCodeAnforderungMuster6, arzt, kostentraeger, verbalConsent, patient, muster6AdditionalProperties, null, isTestSystem);

                // A null response is replaced by one that carries only an error message, so the
                // code below can always read the response.
                if (response == null)
                {
                    response = new ZALVINIAResponse { ErrorMsg = "Es wurden keine Informationen vom ZALVINIA-Service zurückgeliefert" };
                }

                var auftrag = this.cachedQueryable.FindByIdAndCast<TextBox>("Auftrag");
                if (auftrag != null)
                {
                    // OnFormPrinting later checks this text for the "Vermittlungscode:" prefix to
                    // decide whether a code is still needed.
                    auftrag.Text = response.Code.GetWholeVCodeString(response.Url);
                }

                // Storing the hash after the request means a later print with unchanged values and
                // a filled code does not reopen the dialog.
                this.ZalviniaValuesHash = this.GetHashForZALVINIAValues();

                if (response.HasCode && !response.HasError)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        private static void AddAccountingPseudoZifferToCurrentSchein(DateTime date)
        {
            // Guard throws when the service is not registered, so no treatment contact is created
            // in that case.
            var leistungsService = Dorrezo.Common.Services.ServiceManager.GetService<ILeistungsvergabeService>();
            Guard.ArgumentNotNull(leistungsService, "leistungsService");

            // fake 'Eigenleistung' needs to be inserted
            leistungsService.CreateNewBehandlungsKontaktOnCurrentScheineOfCurrentPatient(date.Date, date.Date);
        }

        private static void CreateAndShowForm(FormResolutionKey key)
        {
            var formService = ServiceManager.GetService<IFormFactoryService>();
            // The form is created from the key's UniqueName and ValidFrom, shown as a sub view,
            // and set to create a PHR entry when saved.
            formService
              .CreateForm(From.TemplateIdentifiedBy(key.UniqueName, key.ValidFrom).DisplayedAsSubView().WhenSavedCreatesPhrEntry())
              .ShowView();
        }

        private static void OnReferralSaved(FormEventArgs args)
        {
            // The direct cast lets a null identity through to the check below but throws for an
            // identity of another type.
            var reference = (ReferenceRecord)args.Identity;
            if (reference != null)
            {
                AddAccountingPseudoZifferToCurrentSchein(reference.DateCreated);
            }
        }

        private static void OnReferralSaving(FormEventArgs args)
        {
            // Only new forms are handled; saving a form that already exists never opens a cover
            // letter.
            if (args.IsNew)
            {
                var hausarztPlus = args.BindingContext.Get<IHausarztPlusService>();
                // The as-cast yields null for any Schein that is not an IvSchein, which ends the
                // handling.
                var currentSchein = args.BindingContext.Get<Schein>() as IvSchein;

                if (currentSchein != null)
                {
                    if (hausarztPlus != null)
                    {
                        // The letter is only offered when the service reports the function
                        // "ABRD850" for the patient's contract.
                        if (hausarztPlus.CheckContractSoftwareFunction(currentSchein.PatientParticipation.IdentifyingContractName, "ABRD850"))
                        {
                            // process referrals only on contracted cost centers
                            foreach (var fieldname in _Fields)
                            {
                                var ueberweisungAn = args.FindByIdAndCast<TextBox>(fieldname);

                                if (ueberweisungAn != null && ueberweisungAn.Text.Length > 0)
                                {
                                    // Only case is normalized, not spaces: "Kardiologie" becomes
                                    // "kardiologie" and matches, while " kardiologie" with a
                                    // leading space does not.
                                    var keyws = ueberweisungAn.Text
                                                              .ToLower();

                                    if (_Values.ContainsKey(keyws))
                                    {
                                        CreateAndShowForm(_Values[keyws]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
