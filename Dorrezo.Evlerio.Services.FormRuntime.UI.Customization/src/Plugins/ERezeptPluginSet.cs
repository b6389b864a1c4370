/*
 * Adds eRezept behaviour to one form template. OnInitialize caches handlers for page, load,
 * dispose, save, print and control events under the key in _FormResolutionKeys. Loading fetches
 * the form's signed documents into a per-instance container, lays out the controls for the chosen
 * prescription type and sets up the reprint and delete buttons. Printing stops if a document was
 * already sent; otherwise it prepares, signs, sends and optionally prints the documents through a
 * DiMus operations manager, and offers a paper Muster 16 when a step fails. Handlers share
 * signed_eRPs, the suspension flag and _FormInstanceIds, and controls are paired by the row digit
 * that ends their identifiers.
 */
using Dsl = Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Properties;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using StructureMap;
using Dorrezo.Common.Diagnostics;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common.FHIR;
using Dorrezo.Common.FHIR.eRP;
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using Medication = Dorrezo.Fxr.Elements.Medication;
    using SpecializedStringPart = Evnotor.Utilities.UIConverter.SpecializedStringPart;
    using TextBox = Dorrezo.Fxr.Elements.TextBox;
    using Label = Dorrezo.Fxr.Elements.Label;
    using CheckBox = Dorrezo.Fxr.Elements.CheckBox;
    using RadioButton = Dorrezo.Fxr.Elements.RadioButton;
    using Button = Dorrezo.Fxr.Elements.Button;
    using DateTimePicker = Dorrezo.Fxr.Elements.DateTimePicker;
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;

	/// <summary>
	/// This is the plug-in set for eRezept.
	/// </summary>
	public class ERezeptPluginSet : FormPluginSet
	{
        private IMedicationService _MedService;
		/// <summary>
		/// Resolved lazily on first access through ServiceManager. If the lookup returns null, the
		/// backing field stays null and the next access asks the service manager again rather than
		/// caching the failure.
		/// </summary>
		private IMedicationService MedService
		{
			get
			{
				if (_MedService == null)
				{
					_MedService = ServiceManager.GetService<IMedicationService>();
				}
				return _MedService;
			}
		}

        /// <summary>
        /// Instance IDs of sub-views that already received a medication search window.
        /// SubViewLoaded adds an ID and OnRecipeClosed removes it, so a view whose loaded event
        /// arrives again is skipped instead of getting a second window.
        /// </summary>
        readonly IList<string> _FormInstanceIds = new List<string>();
        /// <summary>
        /// The only form key: template unique name plus valid-from date. Every Register method
        /// caches its plugin for each key in _FormResolutionKeys, and IsKvOrBtmRecipe and
        /// IsReadOnlyRecipeForm compare against these keys. A new template version therefore needs
        /// its own entry before any of these handlers run for it.
        /// </summary>
        private static readonly FormResolutionKey ERezept   = new FormResolutionKey("CO_DE_Muster16A_eRP", new DateTime(2021, 10, 1));
        private static readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[] { ERezept };

        /// <summary>
        /// Each per-row identifier array is indexed 0 to 2 for rows 1 to 3, and every control ID
        /// ends with its row digit. Handlers depend on both facts: loops pair arrays by index,
        /// while event handlers take the last character of the source ID and append it to a prefix.
        /// For example, 'autIdem2' leads to 'medSel2'. IDs must keep a single trailing digit for
        /// this to hold.
        /// </summary>
        private static readonly string[] _AutIdemIdentifier = { "autIdem1", "autIdem2", "autIdem3" };
        private static readonly string[] _ImpfstoffCheckBoxIdentifier = { "impfstoff1", "impfstoff2", "impfstoff3" };
        private static readonly string[] _AmountTextBoxIdentifier = { "menge1", "menge2", "menge3" };
		private static readonly string[] _UnitTextBoxIdentifier = { "tbEinheit1", "tbEinheit2", "tbEinheit3" };
		private static readonly string[] _MedicationSelectorIdentifier = { "medSel1", "medSel2", "medSel3" };
        private static readonly string[] _MehrfachVOIdentifier = new string[] { "chbMehrfachVO1", "chbMehrfachVO2", "chbMehrfachVO3" };
        private static readonly string[] _MehrfachVODetailsIdentifier = new string[] { "lblMehrfachVODetails1", "lblMehrfachVODetails2", "lblMehrfachVODetails3" };
        private static readonly string[] _MehrfachVOButtonsIdentifier = new string[] { "btnMehrfachVO1", "btnMehrfachVO2", "btnMehrfachVO3" };
        private static readonly string[] _TakingPlanTextboxIdentifier = { "einnahmeplan1", "einnahmeplan2", "einnahmeplan3" };
		private static readonly string[] _AbgabeHinweisTextkBoxIdentifier = { "abgabe1", "abgabe2", "abgabe3" };
		private static readonly string[] _DaFoTextkBoxIdentifier = { "tbDaFo1", "tbDaFo2", "tbDaFo3" };
		private static readonly string[] _DaFoLabelIdentifier = { "lblDaFo1", "lblDaFo2", "lblDaFo3" };
		private static readonly string[] _MengeUndEinheitFreeTextLabelIdentifier = { "lblMuEFT1", "lblMuEFT2", "lblMuEFT3" };
		private static readonly string[] _MengeUndEinheitFreeTextBoxIdentifier = { "tbMuEFT1", "tbMuEFT2", "tbMuEFT3" };
        /// <summary>
        /// Extra fields for a composition. They are enabled only while the composition prescription
        /// type is selected, through changeVisibilityOfCompositionControls.
        /// </summary>
        private static readonly string[] _allAdditionalRezepturTextboxes = { "tbGesamtMenge", "tbEinheitGesamtmenge", "tbDaFoRezeptur", "tbRezepturName", "tbHerstAnweisung", "tbVerpackung", "tbGebrauchsAnweisung" };
        /// <summary>
        /// Radio buttons of the prescription-type group. Their group value is compared with
        /// 'normal', with _freetextBigTextbox and with 'composition' to choose both the control
        /// layout and the branch used when prefilling printed data.
        /// </summary>
        private static readonly string[] _verordnungsArtRBIdentifier = { "rbVerordnungsartNormal", "rbVerordnungsartFreetext", "rbVerordnungsartRezeptur" };
        /// <summary>
        /// Labels shown or hidden together with all structured row controls, in every mode that
        /// shows the rows.
        /// </summary>
        private static readonly string[] _miscLabels = { "lblEinheit", "lblMenge" };
        /// <summary>
        /// Labels that belong to PZN rows only. In composition mode they are hidden while the other
        /// structured controls stay visible.
        /// </summary>
        private static readonly string[] _miscLabelsPZNOnly = { "lblDosierung", "lblAbgabehinweis" };

        //Standard Values
        private const string _DefaultAmountValue = "1";

        /// <summary>
        /// Compared with the text of the Kassennummer label in HasToReplaceAlternativeIkNumber.
        /// </summary>
        private const string AlternativeHealthInsuranceNumber = "108095250";
        /// <summary>
        /// Used both as the control ID of the date picker and as the data key written into the
        /// prefilled data context for the paper form.
        /// </summary>
        private const string _CreationDateLabelIdentifier = "Datum";
        private const string _DayOfAccidentLabelIdentifier = "unfalltag";
        private const string _CompanyOfAccidentLabelIdentifier = "unfallbetrieb";
        private const string _AccidentAtWorkRadioButtonIdentifier = "arbeitsunfall";
        private const string _AccidentRadioButtonIdentifier = "unfall";
        private const string _PurchaserLabelIdentifier = "KrankenkassenName";
        private const string _PurchaserBGLabelIdentifier = "unfallversicherungstraeger";
        private const string _KassenIKLabelIdentifier = "Kassennummer";
        private const string _FreeOfChargeRadioButtonIdentifier = "frei"; // Muster 16
        private const string _NotFreeOfChargeRadioButtonIdentifier = "pflicht"; // Muster 16
        private const string _WopLabelIdentifier = "WOP";
        private const string _SSBRadioButtonIdentifer = "bedarf"; // Muster 16 - lowercase!
        private const string _BvgRadioButtonIdentifier= "bvg"; // lowercase
        private const string _NoctuCheckBoxIdentifer = "noctu"; // lowercase
        private const string _verordnungsArtRadiobuttonGroup = "Verordnungsart";
        /// <summary>
        /// Serves both as the ID of the big free-text box and as the group value that selects
        /// free-text mode, so renaming one changes the other.
        /// </summary>
        private const string _freetextBigTextbox = "freetext";
        /// <summary>
        /// Prefixes that are completed with a row digit taken from the last character of another
        /// control's ID.
        /// </summary>
        private const string _MedSelectorPrefix = "medSel";
        private const string _AutIdemCheckBoxPrefix = "autIdem";
        private const string _AmountTextBoxPrefix = "menge";
        /// <summary>
        /// IDs of the two buttons. ToggleButtonsForExistingSignedDocument stores the form instance
        /// ID in their Attachment.FileName, which is how OnButtonClicked finds the form again.
        /// </summary>
        private const string _btnReprint = "btnReprintPatientCopy";
        private const string _btnDelete = "btnDeleteERp";


        /// <summary>
        /// Re-entrancy guard. Handlers set it while they change controls themselves, so the
        /// state-change events those changes raise are ignored by OnMedicationSelectorChange and
        /// OnAmountTextBoxSelectorChange. OnRecipePrinting also skips its repeat-recipe dialog
        /// while it is set. Every Suspend needs a matching Resume, or those handlers stay silent
        /// for all later events.
        /// </summary>
        private bool _executionIsSuspended = false;
        /// <summary>
        /// Checked state of the 'frei' radio button, captured by SaveNotFreeOfChargeState each time
        /// a recipe is loaded.
        /// </summary>
        private bool _FreeOfChargeBackup = false;

        /// <summary>
        /// Signed documents of the form last set up by ToggleButtonsForExistingSignedDocument. It
        /// is null until a form with signed documents is loaded, and it is emptied for a form that
        /// has an instance ID but no signed documents. IsAlreadyProcessed, Process_eRezept,
        /// DeleteERP, PrintPatientCopy and the barcode builder all read it, so every form this
        /// plugin set serves shares this one field.
        /// </summary>
        List<SignedDocumentDTO> signed_eRPs;

        /// <summary>
        /// Message dialog service, fetched anew each time AskUserToAbolishData runs.
        /// </summary>
        private IMessageDialogService _Service;

        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Each Register call only caches a plugin for the eRezept key. Nothing runs until the
            // form runtime raises the matching event for a form built from that template.
            RegisterOnKbvFormLoadedPlugin(formService);
            RegisterLoadPlugin(formService);
            RegisterClosePlugin(formService);
            RegisterMehrfachVOCheckboxStateChangePlugin(formService);
            RegisterPrintingPlugin(formService);
            RegisterMedicationSelectorStateChangePlugin(formService);
            RegisterAccidentAtWorkRadioButtonStateChangePlugin(formService);
            RegisterAutIdemCheckboxStateChangePlugin(formService);
            RegisterAmountTextBoxStateChangePlugin(formService);
            RegisterVerordnungsartRadioButtonStateChangePlugin(formService);
            RegisterOnSavedPlugin(formService);
            RegisterOnSavingPlugin(formService);
            RegisterButtonPlugin(formService);

            base.OnInitialize(formService);
        }

        /// <summary>
        /// Page-change hook that stops an eRezept form from being used for patients whose latest
        /// card does not allow one.
        /// </summary>
        private static void RegisterOnKbvFormLoadedPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormPageChangedPluginPoint().Plugin(OnPageChanged);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void OnPageChanged(PageChangedEventArgs args)
        {
            // IseRPPossible fills ReasonMessage only when it returns false. The text completes the
            // sentence of the warning shown here.
            string ReasonMessage = null;

            if (!IseRPPossible(args, out ReasonMessage))
            {
                MessageBox.Show(
                    $"Für diesen Versicherten kann kein eRezept versandt werden, weil {ReasonMessage}\rBitte öffnen Sie ein herkömmliches Rezept (Muster 16)",
                    "Abbruch",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Both flags are set before returning, and nothing else in this handler runs after
                // a failed check.
                args.Handled = true;
                args.Abort();
                return;
            }
        }

        /// <summary>
        /// The load, dispose and print hooks follow the same pattern: one plugin cached for each
        /// form key.
        /// </summary>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormLoadedPluginPoint().Plugin(OnRecipeLoaded);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterClosePlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormDisposingPluginPoint().Plugin(OnRecipeClosed);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormPrintingPluginPoint().Plugin(OnRecipePrinting);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// One plugin per row selector, each cached for every form key. All of them share
        /// OnMedicationSelectorChange, which finds its row from the source ID.
        /// </summary>
        private void RegisterMedicationSelectorStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var identifier in _MedicationSelectorIdentifier)
            {
                var plugin = Dsl.At.StateChangedPluginPoint().OnMedicationSelector(identifier).Plugin(OnMedicationSelectorChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// Reprint and delete share OnButtonClicked, which tells the two buttons apart by ID. Each
        /// multiple-prescription row button gets OnMehrfachVOButtonClicked instead.
        /// </summary>
        private void RegisterButtonPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.MouseClickPluginPoint().OnButton(_btnReprint).Plugin(OnButtonClicked);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
            plugin = Dsl.At.MouseClickPluginPoint().OnButton(_btnDelete).Plugin(OnButtonClicked);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }

            foreach (var identifier in _MehrfachVOButtonsIdentifier)
            {
                plugin = Dsl.At.MouseClickPluginPoint().OnButton(identifier).Plugin(OnMehrfachVOButtonClicked);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }

        }

        /// <summary>
        /// Only the accident-at-work button is watched. Its new checked state decides which payer
        /// labels are shown and printed.
        /// </summary>
        private void RegisterAccidentAtWorkRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.StateChangedPluginPoint().OnRadioButton(_AccidentAtWorkRadioButtonIdentifier).Plugin(OnAccidentAtWorkRadioButtonChange);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// All three prescription-type buttons trigger the same re-layout. It reads the whole group
        /// again rather than the changed button, so the order of the change events does not matter.
        /// </summary>
        private void RegisterVerordnungsartRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var identifier in _verordnungsArtRBIdentifier)
            {
                var plugin = Dsl.At.StateChangedPluginPoint().OnRadioButton(identifier).Plugin(OnVerordnungssArtChanged);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// Aut-idem checkbox changes are pushed into the medication of the same row.
        /// </summary>
        private void RegisterAutIdemCheckboxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var identifier in _AutIdemIdentifier)
            {
                var plugin = Dsl.At.StateChangedPluginPoint().OnCheckbox(identifier).Plugin(OnAutIdemCheckboxChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// Each multiple-prescription checkbox enables or disables the button of its row.
        /// </summary>
        private void RegisterMehrfachVOCheckboxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var identifier in _MehrfachVOIdentifier)
            {
                var plugin = Dsl.At.StateChangedPluginPoint().OnCheckbox(identifier).Plugin(OnMehrfachVOCheckboxChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }


        /// <summary>
        /// Edits in an amount box update the Count of the row's medication.
        /// </summary>
        private void RegisterAmountTextBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var identifier in _AmountTextBoxIdentifier)
            {
                var plugin = Dsl.At.StateChangedPluginPoint().OnTextBox(identifier).Plugin(OnAmountTextBoxSelectorChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// OnSaved stores aut-idem choices per patient and PZN after the form is saved.
        /// </summary>
        private void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormSavedPluginPoint().Plugin(OnSaved);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterOnSavingPlugin(IFormFactoryService formService)
        {
            var plugin = Dsl.At.FormSavingPluginPoint().Plugin(OnSaving);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }



        void OnSaving(FormSavingEventArgs args)
        {

        }

     
        /// <summary>
        /// Remembers, per patient and PZN, that aut idem was chosen. For each row whose aut-idem
        /// box is checked and whose medication has a PZN, the property container under
        /// /Patient/&lt;PZN&gt;/ gets AutIdem set to true and is saved. OnMedicationSelectorChange
        /// reads the same property to pre-check the box when that PZN is picked again. Only true is
        /// written here; nothing in this method clears the flag.
        /// </summary>
        void OnSaved(FormEventArgs args)
        {

            // A null Identity means the form has no stored record, so nothing is written.
            if (args.Identity != null)
            {
                var _currentPatient = args.BindingContext.Get<Patient>();
                for (var i = 0; i < _AutIdemIdentifier.Length; i++)
                {
                    var identifier = _AutIdemIdentifier[i];
                    var autIdemCheckbox = args.FindByIdAndCast<CheckBox>(identifier);
                    if (autIdemCheckbox != null && autIdemCheckbox.Checked)
                    {
                        // Index i pairs the checkbox with the selector of the same row.
                        var medSelector = args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                        if (medSelector != null && medSelector.HasMedication && !string.IsNullOrEmpty(medSelector.Medication.Pcn))
                        {
                            var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(_currentPatient.PatientID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/Patient/" + medSelector.Medication.Pcn + "/"), false);
                            if (propertyContainer == null)
                            {
                                // A missing container throws, and the remaining rows are not
                                // processed.
                                throw new ArgumentNullException("property container");
                            }
                            propertyContainer.SetBoolean("AutIdem", true);
                            AppRuntime.PropertyService.SaveProperties(propertyContainer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the per-instance setup done at load: it forgets the sub-view ID, drops the
        /// container stored by InitializeFormPluginContainer and stops listening for sub-view
        /// loads.
        /// </summary>
        void OnRecipeClosed(FormEventArgs args)
        {

            _FormInstanceIds.Remove(args.InstanceId);
            RemoveInstanceObjectsFromInstanceList(args.InstanceId);
            DeregisterSubViewLoadedEventHandler();
        }

        private void DeregisterSubViewLoadedEventHandler()
        {
            ObjectFactory.GetInstance<ISubViewLayoutManager>().DeregisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        /// <summary>
        /// Applies the layout and derived state shared by a freshly loaded form and by a repeat
        /// recipe filled in FillFormWithCurrentData. ToggleButtonsForExistingSignedDocument runs
        /// last and refreshes signed_eRPs, which the print and button handlers read afterwards.
        /// </summary>
        private void LoadRecipe(IComponentQueryable args)
        {
            // With accident at work already checked, the BG payer label is shown and the regular
            // fund name, IK and WOP labels are hidden. This is the same result
            // OnAccidentAtWorkRadioButtonChange produces when the user checks the button.
            if (IsAccidentAtWorkChecked(args))
            {
                ChangeVisibleStateOfHealthInsuranceFundElements(args, true, false);

                ChangeVisibleStateOfWopLabel(args, true);

            }

            // Has an effect only when args is FormEventArgs, because only then is the Schein read.
            ChangeCheckStateOfTheBvgIfNecessary(args);
            RegisterSubViewLoadedEventHandler();
            // Captures the free-of-charge choice as it was loaded, before the user edits anything.
            SaveNotFreeOfChargeState(args);

            // Shows the controls that match the prescription type stored in the form.
            SetVerordnungsArt(args);

            ToggleButtonsForExistingSignedDocument(args);
        }

        /// <summary>
        /// Decides from the latest insurance card whether an eRezept may be sent. The patient comes
        /// from the binding context of FormEventArgs or IForm. The result is true for any other
        /// queryable, for a patient without a card, and for a card that passes every check. SKT and
        /// private cost bearers fail, and so does a card that is not marked as any eGK generation.
        /// Each failure sets ReasonMessage.
        /// </summary>
        private static bool IseRPPossible(IComponentQueryable args, out string ReasonMessage)
        {
            Patient currentPatient = null;
            ReasonMessage = null;
            if (args is FormEventArgs)
            {
                currentPatient = ((FormEventArgs)args).BindingContext.Get<Patient>();
            }
            else if (args is IForm)
            {
                currentPatient = ((IForm)args).BindingContext.Get<Patient>();
            }

            //Prüfen, ob ein Rezept für SKT oder private Formulare drucken können soll
            if (currentPatient != null)
            {
                var kvk = currentPatient.GetLatestKvk();
                if (kvk != null)
                {
                    var kostentraeger = kvk.GetKTArt(0);
                    if (kostentraeger == KostentraegerArt.SKT)
                    {
                        ReasonMessage = "für SKT-Versicherte derzeit noch keine eRezepte zulässig sind.";
                        return false;
                    }
                    if (kostentraeger == KostentraegerArt.Privat)
                    {
                        ReasonMessage = "private eRezepte derzeit von Praxis4More noch nicht unterstützt werden.";
                        return false;
                    }
                    // A null eGK flag counts the same as false.
                    if (!kvk.IsAnyGenerationOf_eGK.HasValue || !kvk.IsAnyGenerationOf_eGK.Value)
                    {
                        ReasonMessage = @"für eRezepte zwingend eine Versicherten-ID ('eGK-Nummer') zur Identifikation erforderlich ist. Der aktuellste gespeicherte Versichertennachweis enthält aber keine Versicherten-ID.";
                        return false;
                    }

                }
            }
            return true;

        }

        /// <summary>
        /// Passt die Sichtbarkeit der Löschen- und Neudruck-Buttons basierend auf den Signed-Infos an
        /// </summary>
        /// <param name="args"></param>
        private void ToggleButtonsForExistingSignedDocument(IComponentQueryable args)
        {
            // Both buttons start hidden. They stay hidden unless the form has an instance ID and
            // signed documents.
            var deleteButton = args.FindByIdAndCast<Button>(_btnDelete);
            var reprintButton = args.FindByIdAndCast<Button>(_btnReprint);
            if (deleteButton != null)
            {
                deleteButton.Visible = false;
            }
            if (reprintButton != null)
            {
                reprintButton.Visible = false;
            }

            string FormInstanceId = null;
            if (args is FormEventArgs)
            {
                FormInstanceId = ((FormEventArgs)args).InstanceId;
            }
            else if (args is IForm)
            {
                FormInstanceId = ((IForm)args).InstanceId;
            }

            // Without an instance ID the buttons stay hidden and signed_eRPs keeps whatever it
            // held before.
            if (!string.IsNullOrEmpty(FormInstanceId))
            {
                if (reprintButton != null)
                {
                    // The Attachment only carries the instance ID. OnButtonClicked reads FileName
                    // to find the container for this form.
                    reprintButton.Attachment = null;
                    reprintButton.Attachment = new Attachment() { FileName = FormInstanceId };
                }
                if (deleteButton != null)
                {
                    deleteButton.Attachment = null;
                    deleteButton.Attachment = new Attachment() { FileName = FormInstanceId };
                }


                // This is the container that OnRecipeLoaded handed to
                // InitializeFormPluginContainer.
                var signedDocumentContainer = GetSignedDocumentContainerForFormInstance(FormInstanceId);

                // Emptied first, so documents of a previously loaded form are not shown or sent
                // for this one.
                signed_eRPs?.Clear();
                if (signedDocumentContainer != null && !EnumerableExtensions.IsNullOrEmpty(signedDocumentContainer.SignedDocuments))
                {
                    if (signed_eRPs == null)
                    {
                        signed_eRPs = new List<SignedDocumentDTO>();
                    }
                    signed_eRPs.Clear();
                    signed_eRPs.AddRange(signedDocumentContainer.SignedDocuments);


                    // Es gibt ein signiertes eRezept im Dokument. Zeige Neudruckbutton.
                    if (reprintButton != null)
                    {
                        reprintButton.Visible = true;
                    }
                    if (deleteButton != null)
                    {
                        deleteButton.Visible = true;
                        var erpsMarkedForDeletion = false;
                        foreach (var erp in signed_eRPs)
                        {
                            if (erp.Deleted != null)
                            {
                                erpsMarkedForDeletion = true;
                                break;
                            }
                        }
                        // Deletion is offered once. As soon as any document has a Deleted value,
                        // the button stays visible but disabled. Example: two documents, one of
                        // them with Deleted set, give a disabled button.
                        deleteButton.Enabled = !erpsMarkedForDeletion;
                    }
                }
            }
        }

        /// <summary>
        /// Load hook. Plugin execution is suspended for the whole setup, so the control changes
        /// LoadRecipe makes do not run the medication and amount handlers.
        /// </summary>
        void OnRecipeLoaded(FormEventArgs args)
        {
			SuspendPluginExecution();

            // The show-before-signing option is always hidden on this form.
            var patientKopiesCheckbox = FindByIdAndCast<CheckBox>(args, "cbShowBeforeSigning");
            if (patientKopiesCheckbox != null)
            {
                patientKopiesCheckbox.Visible = false;
            }

            // A container is registered even when nothing is signed, so OnButtonClicked finds one
            // for every loaded form. FindSignedDocs returns null for a form that has not been
            // saved yet.
            SignedDocumentContainer container = new SignedDocumentContainer();
            var signedDocs = FindSignedDocs(args.Form);
            if (!EnumerableExtensions.IsNullOrEmpty(signedDocs))
            {
                container.SignedDocuments = signedDocs;

            }

            // Must come before LoadRecipe, because ToggleButtonsForExistingSignedDocument inside
            // it reads the container back by instance ID.
            InitializeFormPluginContainer(container, args);
            LoadRecipe(args);
            ResumePluginExecution();
        }

        /// <summary>
        /// For a BG Schein, checks the accident-at-work button and clears the WOP label text.
        /// </summary>
        void CheckForBGSchein(FormEventArgs args)
        {
            var _currentSchein = args.BindingContext.Get<Schein>();
            if (_currentSchein is BGSchein)
            {
                var arbeitsunfallRB = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);
                if (arbeitsunfallRB != null)
                {
                    arbeitsunfallRB.Checked = true;
                }
                var _wopLabel = FindByIdAndCast<Label>(args, _WopLabelIdentifier);
                if (_wopLabel != null)
                {
                    _wopLabel.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Checks the bvg radio button when the Schein's FK4106 is BEG or BVG. It never unchecks
        /// the button.
        /// </summary>
        static void ChangeCheckStateOfTheBvgIfNecessary(IComponentQueryable args)
        {
            Schein currentSchein = null;
            if (args is FormEventArgs)
            {
                FormEventArgs formEventArgs = args as FormEventArgs;
                if (formEventArgs != null)
                {
                    currentSchein = formEventArgs.BindingContext.Get<Schein>();
                }
            }
            if (currentSchein != null)
            {
                if (currentSchein.FK4106 == Ktab.BEG || currentSchein.FK4106 == Ktab.BVG)
                {
                    var radioButton = FindByIdAndCast<RadioButton>(args, _BvgRadioButtonIdentifier);
                    if (radioButton != null)
                    {
                        radioButton.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// If the radio button is missing, the previous backup value is kept.
        /// </summary>
        void SaveNotFreeOfChargeState(IComponentQueryable args)
        {
            var radioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
            if (radioButton != null)
            {
                _FreeOfChargeBackup = radioButton.Checked;
            }
        }


        /// <summary>
        /// Registered on every load and removed on every close. While registered, the layout
        /// manager calls SubViewLoaded for loaded sub-views.
        /// </summary>
        private void RegisterSubViewLoadedEventHandler()
        {
            ObjectFactory.GetInstance<ISubViewLayoutManager>().RegisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        /// <summary>
        /// Receives loaded events for sub-views, so it filters them. Only form views not yet in
        /// _FormInstanceIds are handled, and only those this plugin set owns and that are editable
        /// get a medication search window.
        /// </summary>
        void SubViewLoaded(object sender, EventArgs args)
        {
            IFormView formView = sender as IFormView;

            if (formView != null && !_FormInstanceIds.Contains(formView.InstanceId))
            {
                _FormInstanceIds.Add(formView.InstanceId);

                // add the Search Window at the last because the Row could be changed else
                if (!IsReadOnlyRecipeForm(formView))
                {
                    MedService.AddNewSearchWindowToSubView(formView as SubView, formView.Key, true); //Eigene Methode im Dienst nutzen
                }
            }
        }

        /// <summary>
        /// Any view whose key is not in _FormResolutionKeys counts as read-only, so sub-views of
        /// other templates never get a search window. For the eRezept key, the view's own
        /// IsReadOnly decides.
        /// </summary>
        bool IsReadOnlyRecipeForm(IFormView formView)
        {
            var key = new FormResolutionKey(formView.UniqueName, formView.ValidFrom);
            foreach (var compareKey in _FormResolutionKeys)
            {
                if (compareKey.Equals(key))
                {
                    return formView.IsReadOnly;
                }
            }
            return true;
        }



        /// <summary>
        /// Disables each amount box and puts back the default amount. Missing boxes are skipped.
        /// </summary>
        void ResetAmountTextBoxes(IComponentQueryable args)
        {
            foreach (var identifier in _AmountTextBoxIdentifier)
            {
                ResetAmountTextBox(args, identifier);
            }
        }

        static void ResetAmountTextBox(IComponentQueryable args, string id)
        {
            var textBox = FindByIdAndCast<TextBox>(args, id);
            if (textBox != null)
            {
                textBox.Enabled = false;
                textBox.Text = _DefaultAmountValue;
            }
        }

        /// <summary>
        /// Disables and empties each taking-plan box. Missing boxes are skipped.
        /// </summary>
        void ResetTakingPlanTextBoxes(IComponentQueryable args)
        {
            foreach (var identifier in _TakingPlanTextboxIdentifier)
            {
                ResetTakingPlanTextBox(args, identifier);
            }
        }

        static void ResetTakingPlanTextBox(IComponentQueryable args, string id)
        {
            var textBox = FindByIdAndCast<TextBox>(args, id);
            if (textBox != null)
            {
                textBox.Enabled = false;
                textBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Print hook and main eRezept path. A form whose documents were already sent is not
        /// printed. Otherwise, unless the card's VKNR marks an SKT-type cost bearer or the Schein
        /// is private, Process_eRezept must succeed, or the print is cancelled with
        /// PreventFromPrintButSave. Finally, a read-only form asks whether to print a repeat recipe
        /// instead.
        /// </summary>
        void OnRecipePrinting(FormEventArgs args)
        {
            // Relies on signed_eRPs as refreshed when this form was loaded.
            if (IsAlreadyProcessed())
            {
                MessageBox.Show(
                        @"Das eRezept wurde bereits versandt. Wenn Sie die Patientenkopie ausdrucken möchten, rufen Sie bitte das entsprechende Formular aus der Karteikarte auf oder drucken es aus der 'Digitale Formulare-Verwaltung'.",
                        "Abbruch",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                // Sets PreventFromPrintButSave rather than PreventFromPrint.
                CancelPrintOfActualForm(args, true);
                return;
            }


            var currentPatient = args.BindingContext.Get<Patient>();
            var currentKvk = currentPatient.GetLatestKvk();
            var currentSchein = args.BindingContext.Get<Schein>();


            // For an SKT-type card, judged by VKNR, or a private Schein, the sending steps are
            // skipped and printing continues.
            if (!(IskvkOfSKT(currentKvk) || currentSchein is PrivatSchein) && !Process_eRezept(args))
            {
                CancelPrintOfActualForm(args, true);
                return;
            }

            // The read-only check also runs after successful sending. Execution is suspended
            // around the dialog and any repeat recipe it creates, so state-change handlers return
            // early in the meantime.
            if (!IsPluginExecutionSuspended && FormPluginSet.IsFormReadonly(args))
            {
                SuspendPluginExecution();
                switch (AskUserToCreateRepeatingRecipe())
                {
                    // Yes prints a new recipe with the same data instead of this one; Cancel
                    // prints nothing; Retry prints this form as it is. Any other result leaves the
                    // print state unchanged.
                    case DialogResult.Yes:
                        CancelPrintOfActualForm(args);
                        CreateRepeatRecipeAndPrint(args);
                        break;
                    case DialogResult.Cancel:
                        CancelPrintOfActualForm(args);
                        break;
                    case DialogResult.Retry:
                        ResumePrintOfActualForm(args);
                        break;
                }
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// True when at least one known signed document has a Sent value. False for a null or empty
        /// list.
        /// </summary>
        bool IsAlreadyProcessed()
        {
            if (!EnumerableExtensions.IsNullOrEmpty(signed_eRPs))
            {
                var erpProcessed = false;

                foreach (var erp in signed_eRPs)
                {
                    if (erp.Sent != null)
                    {
                        erpProcessed = true;
                        break;
                    }
                }

                return erpProcessed;
            }
            return false;
        }

        /// <summary>
        /// Runs the eRezept steps for one form and returns whether printing may continue. An
        /// unsaved form is saved first, so a DetailId exists for the operations manager. Signed
        /// documents are reused only if every known document is signed. Otherwise any signed but
        /// unsent documents are deleted and everything is prepared and signed again. Every failure
        /// after the service check offers the paper fallback and returns false.
        /// </summary>
        private bool Process_eRezept(FormEventArgs args)
        {
            var pef = args.Form as PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>;
            // A null Identity or a DetailId that is not positive means there is no stored record
            // yet.
            if (pef.Identity == null || pef.Identity.DetailId <= 0)
            {
                // Ensure that the form has been saved.
                // Note that this implies that the user wants to print the form - otherwise we would
                // never arrive here during OnPrinting.
                IClientForm replicateInstance = FindTrackedInstance(pef.InstanceId);
                if (replicateInstance != null)
                {
                    // Saving goes through the tracked client instance. If none is found, the form
                    // is not saved here.
                    replicateInstance.Save();
                }
            }


            var diMusOperationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IDiMusOperationService>();

            // Without the service, no documents are touched.
            if (diMusOperationService == null)
            {
                System.Windows.Forms.MessageBox.Show("Fehler: OpManager konnte nicht erstellt werden. Erstellung des eRezeptes abgebrochen", "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            var opManager = diMusOperationService.GetOperationsManagerInstance(Client.Services.DiMusType.eRP, args.Form, pef.BindingContext, pef.Identity.DetailId);

            List<SignedDocumentDTO> eRps = null;
            List<SignedDocumentDTO> ToDelete = null;

            if (!EnumerableExtensions.IsNullOrEmpty(signed_eRPs))
            {
                // eRps holds documents that are signed but not sent, ready to be sent again.
                // ToDelete holds documents not signed yet. Example: A signed and unsent plus B
                // unsigned gives eRps [A] and ToDelete [B].
                eRps = signed_eRPs.FindAll((erps) => { return erps.Signed != null && erps.Sent == null; });
                ToDelete = signed_eRPs.FindAll((erps) => { return erps.Signed == null; });
            }

            // New documents are needed when none are known or any is unsigned. In the example
            // above, B forces this path: A is deleted, then everything is prepared and signed
            // afresh. With A and C both signed and unsent, this block is skipped and both are sent
            // as they are.
            if (EnumerableExtensions.IsNullOrEmpty(signed_eRPs) || !EnumerableExtensions.IsNullOrEmpty(ToDelete))
            {

                if (!EnumerableExtensions.IsNullOrEmpty(eRps))
                {
                    // Only the signed-but-unsent documents are deleted, through the patient
                    // service.
                    var patientService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
                    foreach (var eRp in eRps)
                    {
                        patientService.DeleteSignedDocument(eRp.DocumentId);
                    }
                    eRps.Clear();
                }

                var _docsToBeSigned = opManager.PrepareDiMus();

                // An empty result from PrepareDiMus here, or from SignDiMus below, ends the run.
                // If the user accepts the paper copy, the form is told to abort its work; either
                // way, false cancels the eRezept print.
                if (EnumerableExtensions.IsNullOrEmpty(_docsToBeSigned))
                {
                    // offer printing of Muster 16
                    if (offerToPrinMuster16(pef))
                        pef.SignalAbortOfWork();

                    return false;
                }

                eRps = opManager.SignDiMus(_docsToBeSigned);
                if (EnumerableExtensions.IsNullOrEmpty(eRps))
                {
                    // offer printing of Muster 16
                    if (offerToPrinMuster16(pef))
                        pef.SignalAbortOfWork();

                    return false;
                }
            }

            // senden
            List<SignedDocumentDTO> error_free_eRPs = new List<SignedDocumentDTO>();
            // Sending covers eRps from either path. A null status counts as failure.
            var operationStatus = opManager.SendDiMus(eRps, out error_free_eRPs);
            if (operationStatus == null || operationStatus.OutCome != DiMusOperationOutcome.OK)
            {
                // offer printing of Muster 16
                if (offerToPrinMuster16(pef))
                    pef.SignalAbortOfWork();

                return false;
            }

            // The patient copy is printed only when the cbPrintPatientCopy box is checked. A
            // failed print also triggers the fallback and returns false.
            if (Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, "cbPrintPatientCopy"))
            {
                //drucken
                operationStatus = opManager.PrintDiMus(eRps);
                if (operationStatus.OutCome != DiMusOperationOutcome.OK)
                {
                    // offer printing of Muster 16
                    if (offerToPrinMuster16(pef))
                        pef.SignalAbortOfWork();

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Asks whether to put the data on a paper Muster 16, with No as the default button. On Yes
        /// the paper recipe is printed and true is returned, which makes callers signal the form to
        /// abort its work.
        /// </summary>
        private bool offerToPrinMuster16(PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder> formInstance)
        {
            if (System.Windows.Forms.MessageBox.Show( @"Möchten Sie die Daten dieses eRezeptes in ein klassisches Papierformular (Muster 16) übernehmen und ausdrucken? Falls nicht, können Sie das eRezept nach dem Speichern auch zu einem anderen Zeitpunkt fertigstellen",
                    "Alternatives Rezept",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                PrintOldRecipe(formInstance);
                return true;
            }
            else
                return false;

        }

        /// <summary>
        /// Builds a Muster 16 form from the current bindings and the data extracted by
        /// CreatePrefilledDataContextForOldRecipe. It then prints and closes the form, or only
        /// shows it when ShowOnly is set. A missing form factory throws before anything is built.
        /// </summary>
        private void PrintOldRecipe(PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder> formInstance, bool ShowOnly = false)
        {
            var _currentPatient = formInstance.BindingContext.Get<Patient>();
            var _currentCareProvider = formInstance.BindingContext.Get<CareProvider>();
            var _currentCostCenter = formInstance.BindingContext.Get<CostCenterBase>();
            var _currentSchein = formInstance.BindingContext.Get<Schein>();
            var prefilledDataContext = new DataContext();

            var _FormFactoryService = Dorrezo.Common.Services.ServiceManager.GetService<IFormFactoryService>();
            if (_FormFactoryService == null)
            {
                throw new InvalidOperationException("form factory service missing.");
            }

            // Patient, care provider and cost center are bound to the new form. The Schein is only
            // used while building the data.
            prefilledDataContext = CreatePrefilledDataContextForOldRecipe(formInstance, _currentPatient, _currentCareProvider, _currentCostCenter, _currentSchein);


            if (prefilledDataContext!=null) 
            { 
            var formularView = _FormFactoryService.CreateForm(
                From.TemplateIdentifiedBy(FormularDefinitions.MusterKVRezept_Rev2.UniqueName, FormularDefinitions.MusterKVRezept_Rev2.ValidFrom)
                    .WithBinding(_currentPatient)
                    .WithBinding(_currentCostCenter)
                    .WithBinding(_currentCareProvider)
                    .WithPrefilledData(prefilledDataContext)
                    .DisplayedAsSubView()
                    .WhenSavedCreatesPhrEntry());


            // Showing or printing runs on the main window's thread. Invoke blocks until that work
            // is done.
            if (AppRuntime.MainWindow.InvokeRequired)
            {
                AppRuntime.MainWindow.Invoke(new Action(() =>
                {
                if (ShowOnly)
                    formularView.ShowView();
                else
                    {
                        formularView.TryPrint();
                        formularView.CloseView();
                    }

                }));
            }
            else
            {
                if (ShowOnly)
                    formularView.ShowView();
                else
                {
                    formularView.TryPrint();
                    formularView.CloseView();
                }
            }

        }
        }

        /// <summary>
        /// Copies the eRezept entries into the data keys of the paper form. Date, the
        /// free-of-charge and accident groups, noctu, the bvg/bedarf group and the accident labels
        /// are copied in every mode. The rows are copied only for the normal prescription type.
        /// Booleans are written as 'True' or 'False', and dates as dd.MM.yyyy, with today used when
        /// no date is selected.
        /// </summary>
        private DataContext CreatePrefilledDataContextForOldRecipe(IComponentQueryable args, Patient _currentPatient, CareProvider _currentCareProvider, CostCenterBase _currentCostCenter, Schein _currentSchein)
        {
            DataContext newModelData = new DataContext();

            var DatumBox = FindByIdAndCast<DateTimePicker>(args, _CreationDateLabelIdentifier);

            if (DatumBox.SelectedDate != null)
            {
                newModelData.SetData(_CreationDateLabelIdentifier,DatumBox.SelectedDate.Value.ToString("dd.MM.yyyy"));

            }
            else
            {
                newModelData.SetData(_CreationDateLabelIdentifier, DateTime.Today.ToString("dd.MM.yyyy")); 
            }

            // Group values are stored as the radio buttons report them. Null is stored when none
            // of the names yields a value.
            var _FreeOfCharge = getGroupValueOfRadioButton(args, new string[] { _FreeOfChargeRadioButtonIdentifier, _NotFreeOfChargeRadioButtonIdentifier });
            newModelData.SetData("Free", _FreeOfCharge);



            var _NoctuBox = FindByIdAndCast<CheckBox>(args, _NoctuCheckBoxIdentifer);
            if (_NoctuBox != null)
            {
                newModelData.SetData(_NoctuCheckBoxIdentifer, _NoctuBox.Checked.ToString());
            }

            var _Accident = getGroupValueOfRadioButton(args, new string[] { _AccidentRadioButtonIdentifier, _AccidentAtWorkRadioButtonIdentifier, "Berufskrankheit" });
            newModelData.SetData("grpunfall", _Accident);

            var _Bvg_Bedarf = getGroupValueOfRadioButton(args, new string[] { _BvgRadioButtonIdentifier, _SSBRadioButtonIdentifer });
            newModelData.SetData("BvgBedarf", _Bvg_Bedarf);


            var unfallDatum = FindByIdAndCast<Label>(args, _DayOfAccidentLabelIdentifier);
            if (unfallDatum != null)
            {
                newModelData.SetData(_DayOfAccidentLabelIdentifier, unfallDatum.Text);
            }

            var UnfallBetrieb = FindByIdAndCast<Label>(args, _CompanyOfAccidentLabelIdentifier);
            if (UnfallBetrieb != null)
            {
                newModelData.SetData( _CompanyOfAccidentLabelIdentifier, UnfallBetrieb.Text);
            }

            // Rows are filled only for 'normal'. The composition branch sets only the first-line
            // caption.
            var Verordnungsart = getGroupValueOfRadioButton(args, new string[] { "rbVerordnungsartNormal", "rbVerordnungsartFreetext", "rbVerordnungsartRezeptur" });

            if (string.Compare(Verordnungsart, "normal", true) == 0)

            {
                var allPzn = new List<string>();


            List<PackageData> packages = null;
            for (var i = 0; i < 3; i++)
            {
                var currentMedication = FindByIdAndCast<MedicationSelector>(args, _MedicationSelectorIdentifier[i]);
                if (currentMedication.HasMedication && currentMedication.Medication.HasValidPcn)
                {
                    allPzn.Add(currentMedication.Medication.Pcn);
                }
            }

            if (allPzn.Count > 0)
            {
                packages = GetPackageDetailsForPCNs(_currentPatient, _currentSchein, allPzn);
            }

                for (var i = 1; i < 4; i++)
                {
                    //PZN   

                    var currentMedication = FindByIdAndCast<MedicationSelector>(args, _MedicationSelectorIdentifier[i - 1]);
                    if (currentMedication.HasMedication)
                    {

                        // The amount defaults to '1' when the box is missing or empty. It is
                        // stored under the amount box ID of the row.
                        string Menge = "1";
                        var AmountBox = FindByIdAndCast<TextBox>(args, _AmountTextBoxIdentifier[i - 1]);
                        if (AmountBox != null && !string.IsNullOrEmpty(AmountBox.Text))
                        {
                            Menge = AmountBox.Text;
                        }

                        newModelData.SetData(AmountBox.Id, Menge);

                        if (currentMedication.Medication.HasValidPcn)
                        {
                            // Without a taking plan, the combined entry gets 'Dj' in that
                            // position.
                            string Einnahmeplan = string.Empty;
                            var planBox = FindByIdAndCast<TextBox>(args, _TakingPlanTextboxIdentifier[i - 1]);
                            if (planBox != null && !string.IsNullOrEmpty(planBox.Text))
                            {
                                Einnahmeplan = planBox.Text;
                            }
                            else
                            {
                                Einnahmeplan = "Dj";
                            }


                            // Builds the pipe-separated medication entry
                            // name|PZN|amount|plan||Medicament||. Example: name 'Tab A', PZN
                            // '01234567', amount '2' and an empty plan give 'Tab
                            // A|01234567|2|Dj||Medicament||'.
                            var pharmstring = new StringBuilder();

                            var package = packages?.Find(det => string.Compare(det.PCN, currentMedication.Medication.Pcn, true) == 0);


                            string arzneimittelName = currentMedication.Medication.DisplayText;

                            pharmstring.Append(arzneimittelName); //NAME
                            pharmstring.Append("|");
                            pharmstring.Append(currentMedication.Medication.Pcn); // PZN
                            pharmstring.Append("|");
                            pharmstring.Append(Menge); // Anzahl
                            pharmstring.Append("|");
                            pharmstring.Append(Einnahmeplan); // Einnahmehinweise
                            pharmstring.Append("||"); // Dosierung
                            pharmstring.Append("Medicament");
                            pharmstring.Append("||");
                            newModelData.SetData(_MedicationSelectorIdentifier[i - 1], pharmstring.ToString());

                            // The taking-plan key gets the raw box text, so the 'Dj' default
                            // appears only inside the combined entry.
                            newModelData.SetData(_TakingPlanTextboxIdentifier[i - 1], planBox.Text);

                            var AutIdemBox = FindByIdAndCast<CheckBox>(args, _AutIdemIdentifier[i-1]);
                            if (AutIdemBox != null)
                            {
                                if (AutIdemBox.Checked)
                                {
                                    // The aut-idem key is written only when the box is checked,
                                    // and then as 'True'.
                                    newModelData.SetData(_AutIdemIdentifier[i - 1], AutIdemBox.Checked.ToString());
                                }
                            }
                        }
                        else
                        {
                            string arzneimittelName = currentMedication.Medication.DisplayText;
                        }

                    }
                }
            }
            else if (string.Compare(Verordnungsart, _freetextBigTextbox, true) == 0)
            {
                    var freeTextBox = FindByIdAndCast<TextBox>(args, _freetextBigTextbox);
                    if (freeTextBox != null && !string.IsNullOrEmpty(freeTextBox.Text))
                    {
                        var einnahmehinweis = freeTextBox.Text;
                    }

            }
            else if (string.Compare(Verordnungsart, "composition", true) == 0)
            {

                // For a composition, only the first-line label is filled, with a fixed caption.
                newModelData.SetData("lblErsteZeile1", "Rezeptur");

                    string herstAnweisung = GetValueOfTextBox(args, "tbRezepturName");

                    string amount = GetValueOfTextBox(args, "tbGesamtMenge");
                    string unit = GetValueOfTextBox(args, "tbEinheitGesamtmenge");
                    string dosage = GetValueOfTextBox(args, "tbDaFoRezeptur");
            }

            return newModelData;
        }

        /// <summary>
        /// Produces display data for a printed recipe layout: the 'Für' block, the issuer block,
        /// the issue date, the prescription lines for the chosen type and the barcode contents of
        /// the signed documents. Lines are spread by SpreadStringPartsDynamicallyOnSeverealLines
        /// using three increasing line-length limits. The limit it reports decides whether a '*11*'
        /// or '*10*' prefix, for the smaller font steps, precedes the text.
        /// </summary>
        private DataContext CreatePrefilledDataContext(IComponentQueryable args, Patient _currentPatient, CareProvider _currentCareProvider, CostCenterBase _currentCostCenter, Schein _currentSchein)
        {
            DataContext newModelData = new DataContext();

            // Name block of at most two lines, with limits of 34, 38 and 43 characters for the
            // three font steps.
            var fuerPatient = GetFuerPatientString(_currentPatient.Title, _currentPatient.FirstName, _currentPatient.Name, _currentPatient.NameAffix, _currentPatient.VorsatzWort, 34, 38, 43, 2);
            newModelData.SetData("lblFuer", fuerPatient);

            // The issuer block's length includes the line breaks that AppendLine adds. Over 129
            // characters, the e-mail line is dropped and the smallest font prefix is used; over
            // 114, the smallest prefix is used; over 102, the middle one. Example: 120 characters
            // keep the e-mail and get '*10*'.
            var ausgestelltVon = new StringBuilder();
            ausgestelltVon.AppendLine(_currentCareProvider.ToString("t F L"));
            ausgestelltVon.AppendLine(_currentCostCenter.Name);
            ausgestelltVon.AppendLine(_currentCostCenter.Phone);
            ausgestelltVon.AppendLine(_currentCostCenter.Email);
            if (ausgestelltVon.Length > 129)
            {
                // too long even for the small font: leave out the e-mail address
                ausgestelltVon = new StringBuilder("*10*");
                ausgestelltVon.AppendLine(_currentCareProvider.ToString("t F L"));
                ausgestelltVon.AppendLine(_currentCostCenter.Name);
                ausgestelltVon.AppendLine(_currentCostCenter.Phone);
            }
            else if (ausgestelltVon.Length > 114)
            {
                ausgestelltVon.Insert(0, "*10*");
            }
            else if (ausgestelltVon.Length > 102)
            {
                ausgestelltVon.Insert(0, "*11*");
            }
            newModelData.SetData("lblAusgestelltVon", ausgestelltVon.ToString());

            var DatumBox = FindByIdAndCast<DateTimePicker>(args, _CreationDateLabelIdentifier);
            // Falls back to today when no date is selected.
            if (DatumBox.SelectedDate != null)
            {
                newModelData.SetData("lblAusgestelltAm", DatumBox.SelectedDate.Value.ToString("dd.MM.yyyy"));
            }
            else
            {
                newModelData.SetData("lblAusgestelltAm", DateTime.Today.ToString("dd.MM.yyyy"));
            }

            var Verordnungsart = getGroupValueOfRadioButton(args, new string[] { "rbVerordnungsartNormal", "rbVerordnungsartFreetext", "rbVerordnungsartRezeptur" });

            if (string.Compare(Verordnungsart, "normal", true) == 0)
            {
                // The first pass collects the PZNs of rows with a valid PZN, so package details
                // come from a single catalog request.
                var allPzn = new List<string>();
                List<PackageData> packages = null;
                for (var i = 0; i < 3; i++)
                {
                    var currentMedication = FindByIdAndCast<MedicationSelector>(args, _MedicationSelectorIdentifier[i]);
                    if (currentMedication.HasMedication && currentMedication.Medication.HasValidPcn)
                    {
                        allPzn.Add(currentMedication.Medication.Pcn);
                    }
                }

                if (allPzn.Count > 0)
                {
                    packages = GetPackageDetailsForPCNs(_currentPatient, _currentSchein, allPzn);
                }

                // In the second pass i runs from 1 to 3, so it can be appended to label names; the
                // arrays are read at i - 1.
                for (var i = 1; i < 4; i++)
                {
                    var currentMedication = FindByIdAndCast<MedicationSelector>(args, _MedicationSelectorIdentifier[i - 1]);
                    if (currentMedication.HasMedication)
                    {
                        string Menge = "1";
                        var AmountBox = FindByIdAndCast<TextBox>(args, _AmountTextBoxIdentifier[i - 1]);
                        if (AmountBox != null && !string.IsNullOrEmpty(AmountBox.Text))
                        {
                            Menge = AmountBox.Text;
                        }
                        // The amount becomes a prefix such as '2x '. A missing or empty box gives
                        // '1x '.
                        Menge += "x ";

                        if (currentMedication.Medication.HasValidPcn)
                        {
                            // A package found in the catalog replaces the display name and
                            // supplies the size and norm size. Without one, only the display text
                            // is used.
                            var package = packages.Find(det => string.Compare(det.PCN, currentMedication.Medication.Pcn, true) == 0);

                            string arzneimittelName = currentMedication.Medication.DisplayText;
                            var packageSize = new StringBuilder();
                            var normSize = Normgroesse.Unbekannt;
                            if (package != null)
                            {
                                arzneimittelName = package.Name;
                                // The package size text is AmountNumeric / 100, then a space and
                                // the unit.
                                packageSize.Append((package.AmountNumeric / 100).ToString());
                                packageSize.Append(" ");
                                packageSize.Append(package.Unit);
                                normSize = MarshallNormsizes(package.NormSize);
                            }

                            // Names are cut to 50 characters before layout.
                            if (arzneimittelName.Length > 50)
                            {
                                arzneimittelName = arzneimittelName.Substring(0, 50);
                            }

                            var pznLine = new StringBuilder();
                            pznLine.Append("PZN:");
                            pznLine.Append(currentMedication.Medication.Pcn);
                            var AutIdemBox = FindByIdAndCast<CheckBox>(args, _AutIdemIdentifier[i - 1]);
                            // A checked aut-idem box adds ' Kein Austausch' to the PZN line.
                            if (AutIdemBox != null && AutIdemBox.Checked)
                            {
                                pznLine.Append(" Kein Austausch");
                            }

                            string Einnahmeplan = null;
                            var planBox = FindByIdAndCast<TextBox>(args, _TakingPlanTextboxIdentifier[i - 1]);
                            if (planBox != null && !string.IsNullOrEmpty(planBox.Text))
                            {
                                Einnahmeplan = planBox.Text;
                            }

                            // Parts in order: amount and name (shortenable), package size after '
                            // / ', norm size, taking plan, then the PZN line. Necessary parts are
                            // kept whole, and IsLineEnd forces a break after a part. The package
                            // size ends its line only when no norm-size part follows it.
                            var allParts = new List<SpecializedStringPart>();
                            allParts.Add(new SpecializedStringPart() { StringValue = Menge + arzneimittelName, Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = false });

                            SpecializedStringPart normSizePart = null;
                            // Unknown and NA norm sizes print nothing. This also covers nem and
                            // nne, which MarshallNormsizes maps to NA.
                            switch (normSize)
                            {
                                case Normgroesse.Unbekannt:
                                case Normgroesse.NA:
                                    break;
                                default:
                                    normSizePart = new SpecializedStringPart() { StringValue = normSize.ToString(), SeparatorBefore = " ", Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = true };
                                    break;
                            }

                            if (packageSize.Length > 0)
                            {
                                allParts.Add(new SpecializedStringPart() { StringValue = packageSize.ToString(), SeparatorBefore = " / ", Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = normSizePart == null });
                            }
                            if (normSizePart != null)
                            {
                                allParts.Add(normSizePart);
                            }
                            if (!string.IsNullOrEmpty(Einnahmeplan))
                            {
                                allParts.Add(new SpecializedStringPart() { StringValue = Einnahmeplan, Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = true });
                            }
                            allParts.Add(new SpecializedStringPart() { StringValue = pznLine.ToString(), Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true });

                            var usedFontSize = 22;
                            // Row 3 may use seven label lines; rows 1 and 2 may use six.
                            var numberOfLines = i == 3 ? 7 : 6;
                            var lines = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(allParts, 22, 24, 27, numberOfLines, out usedFontSize);

                            var lineName = "lblErsteZeile";
                            var fontSizePrefix = "";
                            // The reported limit picks the prefix: 24 gives '*11*', 27 gives
                            // '*10*', and 22 gives none.
                            if (usedFontSize == 24)
                            {
                                fontSizePrefix = "*11*";
                            }
                            else if (usedFontSize == 27)
                            {
                                fontSizePrefix = "*10*";
                            }

                            // Labels are named by line and row; for example, the second line of
                            // row 2 is lblZweiteZeile2. In this branch every line except the last
                            // gets '*F*'.
                            for (var j = 0; j < lines.Count; j++)
                            {
                                var followUpPrefix = j == lines.Count - 1 ? "" : "*F*";
                                newModelData.SetData(lineName + i.ToString(), followUpPrefix + fontSizePrefix + lines[j]);
                                lineName = getNextLineName(lineName);
                            }
                        }
                        else
                        {
                            // A row without a valid PZN is printed as a free-text prescription: a
                            // caption line, then the amount and display text as an optional part.
                            string arzneimittelName = currentMedication.Medication.DisplayText;

                            var allParts = new List<SpecializedStringPart>();
                            allParts.Add(new SpecializedStringPart() { StringValue = "Freitextverordnung", Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true });
                            allParts.Add(new SpecializedStringPart() { StringValue = Menge + arzneimittelName, Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true });

                            var usedFontSize = 22;
                            var lines = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(allParts, 22, 24, 27, 6, out usedFontSize);

                            var lineName = "lblErsteZeile";
                            var fontSizePrefix = "";
                            if (usedFontSize == 24)
                            {
                                fontSizePrefix = "*11*";
                            }
                            else if (usedFontSize == 27)
                            {
                                fontSizePrefix = "*10*";
                            }

                            for (var j = 0; j < lines.Count; j++)
                            {
                                // In this branch '*F*' goes before every line except the first.
                                var followUpPrefix = j > 0 ? "*F*" : "";
                                newModelData.SetData(lineName + i.ToString(), followUpPrefix + fontSizePrefix + lines[j]);
                                lineName = getNextLineName(lineName);
                            }
                        }
                    }
                }
            }
            else if (string.Compare(Verordnungsart, _freetextBigTextbox, true) == 0)
            {
                // Free text fills the row 1 labels with the caption and then '1x ' plus the text.
                // Null text adds just '1x '.
                string freeText = null;
                var freeTextBox = FindByIdAndCast<TextBox>(args, _freetextBigTextbox);
                if (freeTextBox != null && !string.IsNullOrEmpty(freeTextBox.Text))
                {
                    freeText = freeTextBox.Text;
                }

                var allParts = new List<SpecializedStringPart>();
                allParts.Add(new SpecializedStringPart() { StringValue = "Freitextverordnung", Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true });
                allParts.Add(new SpecializedStringPart() { StringValue = "1x " + freeText, Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true });

                var usedFontSize = 22;
                var lines = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(allParts, 22, 24, 27, 6, out usedFontSize);

                var lineName = "lblErsteZeile";
                var fontSizePrefix = "";
                if (usedFontSize == 24)
                {
                    fontSizePrefix = "*11*";
                }
                else if (usedFontSize == 27)
                {
                    fontSizePrefix = "*10*";
                }

                for (var j = 0; j < lines.Count; j++)
                {
                    var followUpPrefix = j > 0 ? "*F*" : "";
                    newModelData.SetData(lineName + "1", followUpPrefix + fontSizePrefix + lines[j]);
                    lineName = getNextLineName(lineName);
                }
            }
            else if (string.Compare(Verordnungsart, "composition", true) == 0)
            {
                newModelData.SetData("lblErsteZeile1", "Rezeptur");

                // Composition lines: the caption, '1x ' plus the name, the total amount with unit
                // only when both are given, and the dosage form when it is given.
                string rezepturName = GetValueOfTextBox(args, "tbRezepturName");
                string amount = GetValueOfTextBox(args, "tbGesamtMenge");
                string unit = GetValueOfTextBox(args, "tbEinheitGesamtmenge");
                string dosage = GetValueOfTextBox(args, "tbDaFoRezeptur");

                var allParts = new List<SpecializedStringPart>();
                allParts.Add(new SpecializedStringPart() { StringValue = "Rezeptur", Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true });
                allParts.Add(new SpecializedStringPart() { StringValue = "1x " + rezepturName, Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true });
                if (!string.IsNullOrEmpty(amount) && !string.IsNullOrEmpty(unit))
                {
                    allParts.Add(new SpecializedStringPart() { StringValue = amount + " " + unit, Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = true });
                }
                if (!string.IsNullOrEmpty(dosage))
                {
                    allParts.Add(new SpecializedStringPart() { StringValue = dosage, Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = true });
                }

                var usedFontSize = 22;
                var lines = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(allParts, 22, 24, 27, 6, out usedFontSize);

                var lineName = "lblErsteZeile";
                var fontSizePrefix = "";
                if (usedFontSize == 24)
                {
                    fontSizePrefix = "*11*";
                }
                else if (usedFontSize == 27)
                {
                    fontSizePrefix = "*10*";
                }

                for (var j = 0; j < lines.Count; j++)
                {
                    var followUpPrefix = j > 0 ? "*F*" : "";
                    newModelData.SetData(lineName + "1", followUpPrefix + fontSizePrefix + lines[j]);
                    lineName = getNextLineName(lineName);
                }
            }

            // Barcode data for signed documents, written as a JSON object with a 'urls' array.
            // Each document gets its own small barcode label, numbered from 1, and the big barcode
            // lists all URLs. Example with two documents: the big content is
            // {"urls":["Task/T1/$accept?ac=C1","Task/T2/$accept?ac=C2"]}.
            if (signed_eRPs != null && signed_eRPs.Count > 0)
            {
                var startCaption = "{\"urls\":[\"";
                var endCaption = "\"]}";


                // With one document, the small and the big barcode carry the same content.
                if (signed_eRPs.Count == 1)
                {
                    var v = GetBarCodeContentFromSignedDocument(0);

                    newModelData.SetData("lblSmallbarcodeContent1", startCaption + v + endCaption);
                    newModelData.SetData("lblBigbarcodeContent", startCaption + v + endCaption);

                }
                else
                {
                    var v = new StringBuilder();

                    v.Append(startCaption);

                    for (int i = 0; i < signed_eRPs.Count; i++)
                    {
                        var perDocCaption = GetBarCodeContentFromSignedDocument(i);

                        newModelData.SetData("lblSmallbarcodeContent" + (i+1).ToString(), startCaption + perDocCaption + endCaption);

                        // The separator closes one quoted URL and opens the next.
                        if (i > 0)
                            v.Append("\",\"");

                        v.Append(perDocCaption);
                    }
                    v.Append(endCaption);

                    newModelData.SetData("lblBigbarcodeContent", v.ToString());
                }
            }

            return newModelData;
        }



        /// <summary>
        /// Builds the patient name block for the 'Für' field. The title is kept whole, first name
        /// and surname may be shortened, and name affix and prefix word may be dropped; the surname
        /// ends the line. Parts are spread over two lines, and the chosen limit adds the font
        /// prefix. Lines are joined directly, with a space added after a line only under the indent
        /// rule below.
        /// </summary>
        string GetFuerPatientString(string title, string firstName, string name, string nameAffix, string vorsatzWort, int _12pMaxLineLength, int _11pMaxLineLength, int _10pMaxLineLength, int NumberOfLines)
        {
            var allParts = new List<SpecializedStringPart>();

            if (!string.IsNullOrEmpty(title))
            {
                var titeleasPart = new SpecializedStringPart() { StringValue = title, Priority = SpecializedStringPartPriority.IsNecessary};
                allParts.Add(titeleasPart);
            }
            if (!string.IsNullOrEmpty(firstName))
            {
                var firstNameasPart = new SpecializedStringPart() { StringValue = firstName, Priority = SpecializedStringPartPriority.CanBeShortened, SeparatorBefore = " " };
                allParts.Add(firstNameasPart);
            }
            if (!string.IsNullOrEmpty(nameAffix))
            {
                var nameAffixAsPart = new SpecializedStringPart() { StringValue = nameAffix, Priority = SpecializedStringPartPriority.isOptional, SeparatorBefore = " " };
                allParts.Add(nameAffixAsPart);
            }
            if (!string.IsNullOrEmpty(vorsatzWort))
            {
                var vorsatzWortAsPart = new SpecializedStringPart() { StringValue = vorsatzWort, Priority = SpecializedStringPartPriority.isOptional, SeparatorBefore = " " };
                allParts.Add(vorsatzWortAsPart);
            }

            if (!string.IsNullOrEmpty(name))
            {
                var NameAsPart = new SpecializedStringPart() { StringValue = name, Priority = SpecializedStringPartPriority.CanBeShortened, SeparatorBefore = " ", IsLineEnd = true };
                allParts.Add(NameAsPart);
            }

            var usedFontSize = _12pMaxLineLength;
            var mehrzeiler = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(allParts, _12pMaxLineLength, _11pMaxLineLength, _10pMaxLineLength, 2, out usedFontSize);

            var FuerValueBuilder = new StringBuilder();
            if (usedFontSize == _11pMaxLineLength)
            {
                FuerValueBuilder.Append("*11*");
            }
            else if (usedFontSize == _10pMaxLineLength)
            {
                FuerValueBuilder.Append("*10*");
            }

            // reduceIndent is the unused room on the last line. A space follows a line when that
            // room is positive, is shorter than the line, and the line's last reduceIndent
            // characters contain no space. Example: limit 34 and a last line of 30 characters give
            // 4; a line ending in 'abcd' gets a trailing space, one ending in 'a bc' does not.
            var reduceIndent = usedFontSize - mehrzeiler[mehrzeiler.Count - 1].Length;

            for (var i = 0; i < mehrzeiler.Count; i++)
            {
                FuerValueBuilder.Append(mehrzeiler[i]);
                if (reduceIndent > 0)
                {
                    if (reduceIndent < mehrzeiler[i].Length  &&   !mehrzeiler[i].Substring(mehrzeiler[i].Length - reduceIndent).Contains(" "))
                    {
                        FuerValueBuilder.Append(" ");
                    }
                }

            }

            return FuerValueBuilder.ToString();

        }


        /// <summary>
        /// Steps through the label names from lblErsteZeile to lblSiebteZeile, ignoring case. After
        /// the seventh name, and for null, empty or unknown names, it returns null.
        /// </summary>
        string getNextLineName(string letzteZeile)
        {
            if (string.IsNullOrEmpty(letzteZeile) || string.Compare(letzteZeile, "lblSiebteZeile",true)== 0)
                return null;
            if    (string.Compare(letzteZeile, "lblErsteZeile",true)== 0)
                return "lblZweiteZeile";
            if (string.Compare(letzteZeile, "lblZweiteZeile", true) == 0)
                return "lblDritteZeile";
            if (string.Compare(letzteZeile, "lblDritteZeile", true) == 0)
                return "lblVierteZeile";
            if (string.Compare(letzteZeile, "lblVierteZeile", true) == 0)
                return "lblFuenfteZeile";
            if (string.Compare(letzteZeile, "lblFuenfteZeile", true) == 0)
                return "lblSechsteZeile";
            if (string.Compare(letzteZeile, "lblSechsteZeile", true) == 0)
                return "lblSiebteZeile";
            return null;

        }

        /// <summary>
        /// Builds 'Task/&lt;TaskID&gt;/$accept?ac=&lt;AccessCode&gt;' for document i. An index
        /// outside the list gives null. Callers wrap the result in the URL list.
        /// </summary>
        string GetBarCodeContentFromSignedDocument(int i)
        {
            if (signed_eRPs.Count > 0 && i < signed_eRPs.Count)
            {
                var v = signed_eRPs[i];
                var b = new StringBuilder("Task/");
                b.Append(v.TaskID);
                b.Append("/$accept?ac=");
                b.Append(v.AccessCode);

                return b.ToString();
            }
            return null;
        }

        /// <summary>
        /// Überprüft ob Kostenträger oder ARGE -- koennte zu SKT werden, wenn SKT später verwendet werden soll
        /// </summary>
        /// <param name="kvk"></param>
        /// <returns></returns>
        bool IskvkOfSKT(KVK kvk)
        {
            // Only a VKNR of exactly five characters is checked, and its last three characters
            // must parse to at least 800. Example: '01801' gives 801 and true, while '01234' gives
            // 234 and false. A null card or any other length gives false.
            var numberString = "";

            if (kvk != null && !string.IsNullOrEmpty(kvk.VKNR) && kvk.VKNR.Length == 5)
                numberString = kvk.VKNR.Substring(2);

            if (int.TryParse(numberString, out int _number) && _number >= 800)
                return true;

            return false;

        }


        /// <summary>
        /// Maps catalog norm sizes onto the form's values. nem and nne become NA, and anything
        /// unmapped becomes Unbekannt; the layout leaves out both.
        /// </summary>
        private Normgroesse MarshallNormsizes(PackageNormsize normSize)
        {

            switch (normSize)
            {
                case PackageNormsize.n1: return Normgroesse.N1;
                case PackageNormsize.n2: return Normgroesse.N2;
                case PackageNormsize.n3: return Normgroesse.N3;
                case PackageNormsize.n4: return Normgroesse.N4;
                case PackageNormsize.na: return Normgroesse.NA;
                case PackageNormsize.nb: return Normgroesse.NB;
                case PackageNormsize.ktp: return Normgroesse.KTP;
                case PackageNormsize.nem: return Normgroesse.NA;
                case PackageNormsize.nne: return Normgroesse.NA;
                default: return Normgroesse.Unbekannt;
            }

        }

        /// <summary>
        /// Collects form-wide flags into a medication request for the given issue date. BVG comes
        /// from the bvg radio button and Noctu from the noctu checkbox. The accident group value
        /// must parse as a number to become an Accident_Type; otherwise it is undefined. Group
        /// value '2' means co-payment not released, '1' means released, and anything else or
        /// nothing gives Unbekannt.
        /// </summary>
        private eRPMedicationRequest GetGeneralData(FormEventArgs args, DateTime? Ausstellungsdatum)
        {
            eRPMedicationRequest result = new eRPMedicationRequest(Ausstellungsdatum);


            var Noctu = args.FindByIdAndCast<RadioButton>(_BvgRadioButtonIdentifier);
            if (Noctu != null)
                result.BVG = Noctu.Checked;

            var Nocht = args.FindByIdAndCast<CheckBox>(_NoctuCheckBoxIdentifer);
            if(Nocht != null)
            result.Noctu = Nocht.Checked; 

            var Accident = getGroupValueOfRadioButton(args, new string[] { _AccidentRadioButtonIdentifier, _AccidentAtWorkRadioButtonIdentifier, "Berufskrankheit" });

            if (!string.IsNullOrEmpty(Accident) && int.TryParse(Accident, out int AccidentWert))
            {
                {
                    try
                    {
                        result.Unfallkennzeichen = (Accident_Type)AccidentWert;
                    }
                    catch
                    {
                        result.Unfallkennzeichen = Accident_Type.undefined;
                    }

                }
            }
            else
            {
                result.Unfallkennzeichen = Accident_Type.undefined;
            }

            var gebuehrenfrei = getGroupValueOfRadioButton(args, new string[] { _FreeOfChargeRadioButtonIdentifier, _NotFreeOfChargeRadioButtonIdentifier });
            if (!string.IsNullOrEmpty(gebuehrenfrei))
            {

            if (string.Compare(gebuehrenfrei, "2", true) == 0)

            {
                result.Zuzahlung = Zuzahlungsstatus.NichtFreigesetzt;
            }
            else if (string.Compare(gebuehrenfrei, "1", true) == 0)

            {
                result.Zuzahlung = Zuzahlungsstatus.Freigesetzt;
            }
            else
            {
                result.Zuzahlung = Zuzahlungsstatus.Unbekannt;
            }
            }
            else
            {
                result.Zuzahlung = Zuzahlungsstatus.Unbekannt;
            }





            // The accident company is set only for non-empty text.
            var UnfallBetrieb = args.FindByIdAndCast<Label>(_CompanyOfAccidentLabelIdentifier);
            if (UnfallBetrieb != null && !string.IsNullOrEmpty(UnfallBetrieb.Text))

            {
                result.Unfallbetrieb = UnfallBetrieb.Text;
            }

            var unfallDatum = args.FindByIdAndCast<Label>(_DayOfAccidentLabelIdentifier);
            // The accident day is set only when the label parses as a date under the current
            // culture.
            if (unfallDatum != null && !string.IsNullOrEmpty(unfallDatum.Text) && DateTime.TryParse(unfallDatum.Text, out DateTime unfallwert))
            {
                result.Unfalltag = unfallwert;
            }

            return result;
        }




        /// <summary>
        /// Overload that takes patient and Schein from the form's binding context.
        /// </summary>
        private List<PackageData> GetPackageDetailsForPCNs(FormEventArgs args, List<string> pzns)
        {
            Patient _currentPatient = args.BindingContext.Get<Patient>();
            Schein _currentSchein = args.BindingContext.Get<Schein>();

            return GetPackageDetailsForPCNs(_currentPatient, _currentSchein, pzns);
        }
        /// <summary>
        /// Asks the medication service for the packages of the given PZNs, using a request built
        /// for today's date, the patient and the Schein. A null result gives null.
        /// </summary>
        private List<PackageData> GetPackageDetailsForPCNs(Patient _currentPatient, Schein _currentSchein, List<string> pzns)
        {

            PackageDataRequest request = MedService.GetPackageDataRequestForPatient(DateTime.Today, _currentPatient, _currentSchein);
            request.Pcns = pzns;

            var packageDataResult = MedService.GetPackageDataFromRequest(request);

            if (packageDataResult != null)
                return packageDataResult.Data;

            return null;
        }


        /// <summary>
        /// Returns the per-instance object stored at load, cast to SignedDocumentContainer.
        /// </summary>
        SignedDocumentContainer GetSignedDocumentContainerForFormInstance(string FormInstanceId)
        {
            return (SignedDocumentContainer)GetInstanceObjectsFromInstanceList(FormInstanceId);
        }

          /// <summary>
          /// Builds an eRezept document frame from the binding context. It holds a timestamp, the
          /// issue date, the cost center and prescriber as FHIR resources, an attester for a
          /// trainee or substitute doctor, the patient, an ASV team number, the eGK status flag and
          /// the coverage from the latest card.
          /// </summary>
          private eRPDocument build_eRPFrame(FormEventArgs args, DateTime? Ausstellungsdatum)
        {
            var resultDocument = new eRPDocument(@"12345" , AppRuntime.ContentManager.AVWG_LicenceNo(DateTime.Today)); 

            resultDocument.TimeStamp = DateTime.Now;
            resultDocument.RpAusstellungsdatum = Ausstellungsdatum;

            var coster = args.BindingContext.Get<CostCenterBase>().ToFHIROrganization();
            resultDocument.CostCenterResource = coster;

            var doctor = args.BindingContext.Get<CareProvider>();
            var doctorResource = doctor.ToFHIRPractitioner(PractitionerQualification.Unknown);
            resultDocument.BehandlerResource = doctorResource;

            // Both checks may set the attester. When both apply, the supervisor found by the
            // second check wins.
            if (doctor.IsArztInWeiterbildung && doctor.CPID_VerantwortlicherFuerAIW > 0)
            {
                var attester = CareProvider.FindByID(doctor.CPID_VerantwortlicherFuerAIW);
                if (attester != null)
                {
                    var attesterResource = attester.ToFHIRPractitioner(PractitionerQualification.Unknown);
                    resultDocument.AttesterResource = attesterResource;
                }
            }
            if (doctor.IsArztInVertretung && doctor.CPID_VerantwortlicherFuerAIV > 0)
            {
                var attester = CareProvider.FindByID(doctor.CPID_VerantwortlicherFuerAIV);
                if (attester != null)
                {
                    var attesterResource = attester.ToFHIRPractitioner(PractitionerQualification.Unknown);
                    resultDocument.AttesterResource = attesterResource;
                }
            }




            var patient = args.BindingContext.Get<Patient>();
            var patientResource = patient.ToFHIRPatient();
            resultDocument.PatientResource = patientResource;

            // ASV numbers come from the prescriber's first care-provider number only.
            var LANR = doctor.CareProviderNumbers.Items[0];
            var ASVNumbers = doctor.CareProviderNumbers.ASVNumbersForLANR(LANR);

            if (!EnumerableExtensions.IsNullOrEmpty(ASVNumbers))
            {
                // The first entry that is not empty, is valid on the issue date (or now, without
                // one), is not deleted and has a team number is taken, provided the Status label
                // ends with '1'.
                DateTime ReferenceDate = Ausstellungsdatum == null ? DateTime.Now : Ausstellungsdatum.Value;
                //Erster, noch gültiger nimmts
                foreach (var ASVNumber in ASVNumbers)
                {
                    if (!ASVNumber.IsDefaultOrEmpty)
                    {
                        if (ASVNumber.ValidFrom != null)
                            if (ASVNumber.ValidFrom > ReferenceDate)
                                continue;

                        if (ASVNumber.ValidUntil != null)
                            if (ASVNumber.ValidUntil < ReferenceDate)
                                continue;

                        if (!ASVNumber.Deleted && !string.IsNullOrEmpty(ASVNumber.ASVTeamNumber) && getASVStatusFromLable(args))
                        {
                            resultDocument.ASVTeamnummer = ASVNumber.ASVTeamNumber;
                            break;
                        }
                    }
                }
            }

            // A chosen team number gives status '01'; otherwise the status is '00'.
            resultDocument.EgKStatusKennzeichen = GetEGKStatus(!string.IsNullOrEmpty(resultDocument.ASVTeamnummer), false,false,false);


            var activeKvk = patient.GetLatestKvk();
            var KVCoverage = BuildFHIRCoverage(activeKvk, patient.PatientID, patientResource.Id, args);
            resultDocument.KVVResource = KVCoverage;

            return resultDocument;


        }

        /// <summary>
        /// True only when the Status label exists and its trimmed text ends with '1'.
        /// </summary>
        bool getASVStatusFromLable(FormEventArgs args)
        {
            var doctorStatus = FindByIdAndCast<Label>(args, "Status");

            if (doctorStatus != null)
            {
                if (!string.IsNullOrEmpty(doctorStatus.Text) && doctorStatus.Text.Trim().EndsWith("1") )
                {
                return  true;
                }
                else
                return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Two-digit flag. The first digit is 1 for evoK. The second digit is 0 by default, and
        /// later checks override earlier ones: asvk gives 1, elmK 4, zalviniaK 7. For example asvk and
        /// zalviniaK together give "07".
        /// </summary>
        internal static string GetEGKStatus(bool asvk, bool elmK, bool evoK, bool zalviniaK)
        {
            var first = evoK ? "1" : "0";
            var second = "0";


            if (asvk)
                second = "1";

            if (elmK)
                second = "4";

            if (zalviniaK)
                second = "7";

            return first + second;
        }

        /// <summary>
        /// Fills coverage data from the card. The payer name comes from the KrankenkassenName
        /// label, trimmed, or from the card's KV name when the label is missing. For a BG Schein
        /// the payer type is BG, and when exactly one BG contact matches the Schein's BG ID, its IK
        /// and full name replace the payer data. Otherwise the card's cost-bearer type for the
        /// Schein's FK4106 selects PKV, SKT (also used for ARGE) or GKV; other types leave the
        /// payer type unset.
        /// </summary>
        FHIRCoverage BuildFHIRCoverage(KVK kvk, long PatientId, string patientRefGuid, FormEventArgs args)
        {
            var result = new FHIRCoverage();
            result.BesonderePersonengruppe = (int)kvk.BesPersonengruppe;
            result.DMPKennzeichen = (int)kvk.DmpKennzeichen;

            var krankenKasseName = FindByIdAndCast<Label>(args, _PurchaserLabelIdentifier);            

            if (krankenKasseName != null)
            {
                string nameKostentraeger = krankenKasseName.Text.Trim();
                result.NameKostentraeger = nameKostentraeger;
            }
            else
            {
                result.NameKostentraeger = kvk.KVName;
            }

            result.IKKrankenkasse = kvk.IK;
            result.Patient_ref_GUID = patientRefGuid;

            result.VersicherungsSchutzBis = kvk.ValidUntil;

            result.WOP = kvk.WOP;


            var _currentSchein = args.BindingContext.Get<Schein>();

            if (_currentSchein is BGSchein)
            {
                result.VersicherungsArt = PayorType.BG;
                var _bgSchein = (BGSchein)_currentSchein;
                // The contact service is disposed after the lookup.
                using (var contactService = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                {
                    var request = new ContactListRequest();
                    request.ContactId = _bgSchein.BG_ID;
                    request.ContactTypes = new List<ContactTypes>() { ContactTypes.BG };
                    request.PatientId = PatientId;
                    var results = contactService.GetContactsBy(request);

                    if (results != null && results.Length == 1)
                    {
                        Contact contact = results[0];
                        BG bg = (contact as BG);
                        if (bg != null)
                        {
                            result.IKBG = bg.BG_IK;
                            result.NameKostentraeger = bg.BGFullName;
                        }
                    }
                }
            }
            else
            {
                var ktab = _currentSchein.FK4106;

                switch (kvk.GetKTArt((int)ktab))
                {
                    case KostentraegerArt.Privat:
                        result.VersicherungsArt = PayorType.PKV;
                        break;
                    case KostentraegerArt.ARGE:
                    case KostentraegerArt.SKT:
                        result.VersicherungsArt = PayorType.SKT;
                        break;
                    case KostentraegerArt.GKV:
                        result.VersicherungsArt = PayorType.GKV;
                        break;

                    default:
                        break;
                }
            }

            var memberTyp = 1;
            int.TryParse(kvk.Versichertenstatus, out memberTyp);
            result.VersichertenArt = memberTyp;


            return result;
        }

       

        /// <summary>
        /// Returns the card IK for Scheins that are not BG, private or IGEL. It returns empty in
        /// every other case, and when the card or its IK is missing.
        /// </summary>
        static string GetPatientIkNumber(FormEventArgs args)
        {
            Patient patient = null;
            KVK kvk = null;

            if (args.BindingContext != null)
            {
                patient = args.BindingContext.Get<Patient>();
                var _currentCostCenter2 = args.BindingContext.Get<CostCenterBase>();
            }

            // IK nummer
            var patientIk = string.Empty;
            var schein = args.BindingContext.Get<Schein>();
            if (!(schein is BGSchein || schein is PrivatSchein || schein is IGELSchein))
            { // wenn nicht BG, dann KVK
                kvk = patient.GetKvk();
                if (kvk != null)
                {
                    patientIk = !string.IsNullOrEmpty(kvk.IK) ? kvk.IK : string.Empty;
                }
            }

            return patientIk;
        }

        /// <summary>
        /// True when the form is the eRezept template and the Kassennummer label equals
        /// AlternativeHealthInsuranceNumber. A missing label compares as empty.
        /// </summary>
        static bool HasToReplaceAlternativeIkNumber(FormEventArgs args)
        {
            return IsKvOrBtmRecipe(args) && GetCurrentHealthInsuranceNumber(args).Equals(AlternativeHealthInsuranceNumber);
        }


        /// <summary>
        /// Compares the form's unique name and valid-from with the ERezept key.
        /// </summary>
        static bool IsKvOrBtmRecipe(FormEventArgs args)
        {
            var formResolutionKey = new FormResolutionKey(args.UniqueName, args.ValidFrom);
            return formResolutionKey.Equals(ERezept);
        }

        static string GetCurrentHealthInsuranceNumber(FormEventArgs args)
        {
            var healthInsuranceNumberLabel = FindByIdAndCast<Label>(args, _KassenIKLabelIdentifier);
            if (healthInsuranceNumberLabel == null)
            {
                return string.Empty;
            }
            return healthInsuranceNumberLabel.Text;
        }

        /// <summary>
        /// Lets a tracked form that is still alive print again. Otherwise nothing happens.
        /// </summary>
        void ResumePrintOfActualForm(FormEventArgs args)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                IClientForm trackedInstance = FindTrackedInstance(args.InstanceId);
                trackedInstance.PreventFromPrint = false;
            }
        }

        static DialogResult AskUserToCreateRepeatingRecipe()
        {
            DialogResult result;
            // The dialog is disposed once it returns.
            using (var dialog = new RepeatOrCopyFormDialog())
            {
                result = dialog.ShowDialog();
            }
            return result;
        }

        /// <summary>
        /// Creates a blank form from the same template, copies the current entries into it and
        /// prints it.
        /// </summary>
        void CreateRepeatRecipeAndPrint(IComponentQueryable args)
        {
            var newRecipe = CreateForm(GetFormResolutionKeyOfCurrentRecipe(args));
            FillFormWithCurrentData(newRecipe, args);
            newRecipe.TryPrint();
        }

        /// <summary>
        /// Blocks printing of the tracked form. With saveOnly it sets PreventFromPrintButSave
        /// instead of PreventFromPrint. A form that is no longer tracked is left alone.
        /// </summary>
        void CancelPrintOfActualForm(FormEventArgs args, bool saveOnly = false)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                IClientForm currentForm = FindTrackedInstance(args.InstanceId);

                if (saveOnly)
                {
                    currentForm.PreventFromPrintButSave = true;
                }
                else
                {
                    currentForm.PreventFromPrint = true;
                }
            }
        }

        /// <summary>
        /// Copies the entries of the current recipe into a new one, then runs LoadRecipe on it so
        /// layout and flags follow the copied values.
        /// </summary>
        void FillFormWithCurrentData(IClientForm newRecipe, IComponentQueryable currentRecipe)
        {
            foreach (var identifier in _TakingPlanTextboxIdentifier)
            {
                var oldTextBox = FindByIdAndCast<TextBox>(currentRecipe, identifier);
                // The matching control must exist in the new form, because it is used without a
                // null check.
                if (oldTextBox != null)
                {
                    var newTextBox = FindByIdAndCast<TextBox>(newRecipe, identifier);
                    newTextBox.Text = oldTextBox.Text;
                    newTextBox.Visible = oldTextBox.Visible;
                }
            }

           var badMedications = new List<string>();

            var medicationService = Dorrezo.Common.Services.ServiceManager.GetService<ICatalogsService>();

            // j is the next free row in the new form. A medication is copied only if the catalog
            // knows its PZN, and skipped rows leave no gap. Example: rows 1 and 3 known and row 2
            // unknown give new rows 1 and 2, and row 2's entry is listed in the message.
            int j = 0;
            for (var i = 0; i < _AmountTextBoxIdentifier.Length; i++)
            {
                var oldAmountTextBox = FindByIdAndCast<TextBox>(currentRecipe, _AmountTextBoxIdentifier[i]);
                var oldMedicationSelector = FindByIdAndCast<MedicationSelector>(currentRecipe, _MedicationSelectorIdentifier[i]);

                if (oldAmountTextBox != null && oldMedicationSelector != null && oldMedicationSelector.Medication != null)
                {
                    PackageDataRequest request = new PackageDataRequest();
                    // Only the PZN is set on this lookup request.
                    request.Pcn = oldMedicationSelector.Medication.Pcn;

                    PackageDataRequest newRequest = request; // pzn summary handling
                    PackageDataResult result = MedService.GetPackageDataFromRequest(newRequest);

                    if (result != null && result.Successful && result.HasData)
                    {

                        var newAmountTextBox = FindByIdAndCast<TextBox>(newRecipe, _AmountTextBoxIdentifier[j]);
                        var newMedicationSelector = FindByIdAndCast<MedicationSelector>(newRecipe, _MedicationSelectorIdentifier[j]);

                        newAmountTextBox.Text = oldAmountTextBox.Text;
                        newAmountTextBox.Visible = oldAmountTextBox.Visible;
                        newAmountTextBox.PrintIt = oldAmountTextBox.PrintIt;
                        newMedicationSelector.Medication = oldMedicationSelector.Medication;

                        // A seven-digit PZN gets a leading zero, so '1234567' becomes '01234567'.
                        if (newMedicationSelector.Medication.Pcn.Length == 7)
                        {
                            newMedicationSelector.Medication.Pcn = "0" + newMedicationSelector.Medication.Pcn;
                        }
						newMedicationSelector.Visible = oldMedicationSelector.Visible;
                        newMedicationSelector.PrintIt = oldMedicationSelector.PrintIt;
                        j++;
                    }
                    else
                    {
                        badMedications.Add(oldMedicationSelector.Medication.Pcn + " - " + oldMedicationSelector.Medication.DisplayText);
                    }
                }
            }

           // All unknown medications are reported together in one information message.
           if(badMedications != null && badMedications.Count > 0)

            {
                var message = SR.RecipePluginSet_InvalidMedicaments;
                foreach (var item in badMedications)
                {
                    message += Environment.NewLine + item;
                }
                MessageDialog.ShowInformation(message);
            }

            foreach (var idIdentifier in _AutIdemIdentifier)
            {
                var oldCheckBox = FindByIdAndCast<CheckBox>(currentRecipe, idIdentifier);
                if (oldCheckBox != null)
                {
                    var newCheckBox = FindByIdAndCast<CheckBox>(newRecipe, idIdentifier);
                    newCheckBox.Checked = oldCheckBox.Checked;
                    newCheckBox.Visible = oldCheckBox.Visible;
                    newCheckBox.PrintIt = oldCheckBox.PrintIt;
                }
            }

            var accidentAtWork = FindByIdAndCast<RadioButton>(newRecipe, _AccidentAtWorkRadioButtonIdentifier);
            if (accidentAtWork != null)
            {
                accidentAtWork.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AccidentAtWorkRadioButtonIdentifier).Checked;
            }

            var accident = FindByIdAndCast<RadioButton>(newRecipe, _AccidentRadioButtonIdentifier);
            if (accident != null)
            {
                accident.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AccidentRadioButtonIdentifier).Checked;
            }

            // Copies the state of the 'bedarf' radio button.
            var bvg = FindByIdAndCast<RadioButton>(newRecipe, _SSBRadioButtonIdentifer);
            if (bvg != null)
            {
                bvg.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _SSBRadioButtonIdentifer).Checked;
            }

            var accidentCompany = FindByIdAndCast<Label>(newRecipe, _CompanyOfAccidentLabelIdentifier);
            if (accidentCompany != null)
            {
                accidentCompany.Text = FindByIdAndCast<Label>(currentRecipe, _CompanyOfAccidentLabelIdentifier).Text;
            }

            var accidentDay = FindByIdAndCast<Label>(newRecipe, _DayOfAccidentLabelIdentifier);
            if (accidentDay != null)
            {
                accidentDay.Text = FindByIdAndCast<Label>(currentRecipe, _DayOfAccidentLabelIdentifier).Text;
            }


            var purchaser2 = FindByIdAndCast<Label>(newRecipe, _PurchaserBGLabelIdentifier);
            if (purchaser2 != null)
            {
                purchaser2.Text = FindByIdAndCast<Label>(currentRecipe, _PurchaserBGLabelIdentifier).Text;
            }

            var noctu = FindByIdAndCast<CheckBox>(newRecipe, _NoctuCheckBoxIdentifer);
            if (noctu != null)
            {
                noctu.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _NoctuCheckBoxIdentifer).Checked;
            }

            LoadRecipe(newRecipe);
        }

        /// <summary>
        /// Reads the template key from the form's Document element. Returns null if the form has no
        /// Document element.
        /// </summary>
        static FormResolutionKey GetFormResolutionKeyOfCurrentRecipe(IComponentQueryable queryable)
        {
            FormResolutionKey key = null;
            var document = queryable.Find(x => x is Dorrezo.Fxr.Elements.Document) as Dorrezo.Fxr.Elements.Document;
            if (document != null)
            {
                key = new FormResolutionKey(document.UniqueName, document.ValidFrom);
            }
            return key;
        }

        /// <summary>
        /// Creates the form through the form factory service, with WhenSavedCreatesPhrEntry.
        /// </summary>
        static IClientForm CreateForm(FormResolutionKey key)
        {
            return ServiceManager.GetService<IFormFactoryService>()
                                 .CreateForm(From.TemplateIdentifiedBy(key.UniqueName, key.ValidFrom)
                                                 .WhenSavedCreatesPhrEntry());
        }

        /// <summary>
        /// Handles a medication change on a row. It is skipped while execution is suspended, and it
        /// suspends execution itself so its own changes to the checkbox and amount box are ignored.
        /// For a new medication with a valid PZN, the row's aut-idem box, if enabled and unchecked,
        /// is checked when the patient's property for that PZN, written by OnSaved, holds AutIdem.
        /// </summary>
        void OnMedicationSelectorChange(ValueUpdateArgs<Medication> args)
        {
            if (IsPluginExecutionSuspended)
            {
                return;
            }
            SuspendPluginExecution();
            ApplyMedicationOnSelector(args);
            UpdateAutIdemIfNecessary(args);
            UpdateAmountIfNecessary(args); // 1 in textbox
            if (args.NewValue != null && args.NewValue.HasValidPcn && !string.IsNullOrEmpty(args.NewValue.Pcn))
            {
                var patient = args.Form.BindingContext.Get<Patient>();
                for (var i = 0; i < _MedicationSelectorIdentifier.Length; i++)
                {
                    // Finds the row index of the changed selector by its ID.
                    if (_MedicationSelectorIdentifier[i].Equals(((MedicationSelector)args.Source).Id))
                    {
                        var autIdemCheckbox = args.FindByIdAndCast<CheckBox>(_AutIdemIdentifier[i]);
                        if (autIdemCheckbox != null && autIdemCheckbox.Enabled && !autIdemCheckbox.Checked)
                        {
                            var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(patient.PatientID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/Patient/" + args.NewValue.Pcn + "/"), false);
                            if (propertyContainer == null)
                            {
                                throw new ArgumentNullException("property container");
                            }
                            var isSetAutIdem = propertyContainer.GetBoolean("AutIdem", false);
                            if (isSetAutIdem)
                            {
                                autIdemCheckbox.Checked = true;
                            }
                            break;
                        }
                    }
                }
            }
            ResumePluginExecution();
        }

        /// <summary>
        /// Classifies a medication as auxiliary by the new medication's type, or by the selector's
        /// type when no new medication is given. Returns false without a selector.
        /// </summary>
        static bool IsAuxiliaries(ValueUpdateArgs<Medication> args)
        {
            var medicationSelector = args.Source as MedicationSelector;
            var newMedication = args.NewValue;
            if (newMedication != null && medicationSelector != null)
            {
                return newMedication.Type == MedicationType.Hilfsmittel || newMedication.Type == MedicationType.Zusatzprodukt;
            }
            return (medicationSelector != null) && (medicationSelector.SelectorType == MedicationType.Hilfsmittel || medicationSelector.SelectorType == MedicationType.Zusatzprodukt);
        }

        /// <summary>
        /// Stores the new value, then resumes the selector's notifications.
        /// </summary>
        static void ApplyMedicationOnSelector(ValueUpdateArgs<Medication> args)
        {
            var medicationSelector = args.Source as MedicationSelector;
            if (medicationSelector != null)
            {
                medicationSelector.Medication = args.NewValue;
                medicationSelector.ResumeNotifications();
            }
        }

        /// <summary>
        /// Syncs aut idem between the row's checkbox and the selector's medication. An unchecked
        /// box takes the medication's AutIdem, or false without a medication, and the box state is
        /// then written back. Example: a box that is already checked stays checked and sets AutIdem
        /// to true on a newly chosen medication.
        /// </summary>
        static void UpdateAutIdemIfNecessary(ValueArgs<Medication> args)
        {
            var selector = args.Source as MedicationSelector;
            // The row digit comes from the last character of the selector ID.
            var autIdemCheckbox = args.FindByIdAndCast<CheckBox>(_AutIdemCheckBoxPrefix + selector.Id.Substring(selector.Id.Length - 1));
            if (autIdemCheckbox != null)
            {
                if (!autIdemCheckbox.Checked)
                {
                    autIdemCheckbox.Checked = selector.HasMedication ? selector.Medication.AutIdem : false;
                }

                if (selector.HasMedication)
                {
                    selector.Medication.AutIdem = autIdemCheckbox.Checked;
                }
            }
        }

        /// <summary>
        /// The amount box is enabled only for an enabled selector with a medication. Its text
        /// becomes the medication's Count, or the default amount.
        /// </summary>
        static void UpdateAmountIfNecessary(ValueArgs<Medication> args)
        {
            var selector = args.Source as MedicationSelector;
            var medication = selector.Medication;
            var mengeTextbox = args.FindByIdAndCast<TextBox>(_AmountTextBoxPrefix + selector.Id.Substring(selector.Id.Length - 1));
            if (mengeTextbox != null)
            {
                mengeTextbox.Enabled = selector.HasMedication && selector.Enabled ? true : false;
                mengeTextbox.Text = selector.HasMedication ? Convert.ToString(medication.Count) : _DefaultAmountValue;
            }
        }

        static bool IsAccidentAtWorkChecked(IComponentQueryable queryable)
        {
            var radioButton = FindByIdAndCast<RadioButton>(queryable, _AccidentAtWorkRadioButtonIdentifier);
            return radioButton != null && radioButton.Checked;
        }

        /// <summary>
        /// Checking accident at work shows and prints the BG payer label and hides the regular fund
        /// name, IK and WOP labels. Unchecking it reverses this.
        /// </summary>
        void OnAccidentAtWorkRadioButtonChange(ValueUpdateArgs<bool> args)
        {
            ChangeVisibleStateOfHealthInsuranceFundElements(args, args.NewValue, true);

            ChangeVisibleStateOfWopLabel(args, args.NewValue);
        }

        /// <summary>
        /// visible applies to the BG label, and its inverse applies to the fund name and IK labels.
        /// PrintIt follows visibility, so hidden labels are not printed.
        /// </summary>
        static void ChangeVisibleStateOfHealthInsuranceFundElements(IComponentQueryable queryable, bool visible, bool clear)
        {
            var healthInsuranceFundNameLabel = queryable.FindByIdAndCast<Label>(_PurchaserLabelIdentifier);
            var healthInsuranceFundNameBGLabel = queryable.FindByIdAndCast<Label>(_PurchaserBGLabelIdentifier);
            var healthInsuranceFundIkLabel = queryable.FindByIdAndCast<Label>(_KassenIKLabelIdentifier);
            if (healthInsuranceFundNameBGLabel != null)
            {
                healthInsuranceFundNameBGLabel.Visible = visible;
                healthInsuranceFundNameBGLabel.PrintIt = visible;
            }
            if (healthInsuranceFundNameLabel != null)
            {
                healthInsuranceFundNameLabel.Visible = !visible;
                healthInsuranceFundNameLabel.PrintIt = !visible;
            }
            if (healthInsuranceFundIkLabel != null)
            {
                healthInsuranceFundIkLabel.Visible = !visible;
                healthInsuranceFundIkLabel.PrintIt = !visible;
            }
        }

        /// <summary>
        /// The WOP label is hidden and not printed while visible is true.
        /// </summary>
        static void ChangeVisibleStateOfWopLabel(IComponentQueryable queryable, bool visible)
        {
            var wopLabel = FindByIdAndCast<Label>(queryable, _WopLabelIdentifier);
            wopLabel.Visible = !visible;
            wopLabel.PrintIt = !visible;
        }

        void OnVerordnungssArtChanged(ValueUpdateArgs<bool> updatedValue)
        {
            SetVerordnungsArt(updatedValue.Form);
        }

        /// <summary>
        /// Picks the layout from the prescription-type group. A value that matches none of the
        /// three leaves the controls unchanged.
        /// </summary>
        void SetVerordnungsArt(IComponentQueryable args)
        {
            var groupValue = getGroupValueOfRadioButton(args, new string[] { "rbVerordnungsartNormal", "rbVerordnungsartFreetext", "rbVerordnungsartRezeptur" });

            if (string.Compare(groupValue, "normal", true) == 0)
            {
                toggleControlsForNormalPrescription(args, true);
            }
            else if (string.Compare(groupValue, _freetextBigTextbox, true) == 0)
            {
                toggleControlsForFreetextPrescription(args, true);
            }
            else if (string.Compare(groupValue, "composition", true) == 0)
            {

                toggleControlsForCompositionPrescription(args, true);
            }

        }

        /// <summary>
        /// Queries the base class for each name in order and returns the Value of the first result
        /// with a non-empty Key. Returns null if none has one.
        /// </summary>
        private string getGroupValueOfRadioButton(IComponentQueryable args, string[] fieldNames)
        {
            string valueString = null;
            foreach (var rbName in fieldNames)
            {
                var groupValue = GetGroupValueOfRadioButton(args, rbName);
                if (!string.IsNullOrEmpty(groupValue.Key))
                {
                    return groupValue.Value;
                }
            }

            return valueString;
        }

        /// <summary>
        /// Normal: structured row controls shown without composition fields, big free-text box
        /// hidden, multiple-prescription controls enabled.
        /// </summary>
        void toggleControlsForNormalPrescription(IComponentQueryable args, bool setVisible)
        {
            changeVisibilityOfNonFreetextControls(args, false, setVisible);
            changeVisibilityOfFreetextControls(args, !setVisible);
            changeVisibilityOfMehrfachVOControls(args, setVisible);
        }

        /// <summary>
        /// Free text: only the big text box is shown; structured and composition controls are
        /// hidden and multiple-prescription controls disabled.
        /// </summary>
        void toggleControlsForFreetextPrescription(IComponentQueryable args, bool setVisible)
        {
            changeVisibilityOfFreetextControls(args, setVisible);
            changeVisibilityOfNonFreetextControls(args, false, !setVisible);
            changeVisibilityOfMehrfachVOControls(args, !setVisible);
        }

        /// <summary>
        /// Composition: structured controls shown in their composition variant, free text hidden,
        /// multiple-prescription controls disabled.
        /// </summary>
        void toggleControlsForCompositionPrescription(IComponentQueryable args, bool setVisible)
        {
            changeVisibilityOfNonFreetextControls(args, true, setVisible);
            changeVisibilityOfFreetextControls(args, !setVisible);
            changeVisibilityOfMehrfachVOControls(args, !setVisible);
        }

        void changeVisibilityOfFreetextControls(IComponentQueryable args, bool visible)
        {
            var freetextTextBox = FindByIdAndCast<TextBox>(args, _freetextBigTextbox);
            if (freetextTextBox != null)
            {
                freetextTextBox.Visible = visible;
            }
        }



        /// <summary>
        /// Shows or hides the row controls. In composition mode the taking-plan and dispensing
        /// boxes and the PZN-only labels get the opposite of setVisible. Aut-idem and vaccine boxes
        /// are enabled only outside composition mode, and they are touched only when showing.
        /// Composition fields are visible and enabled only when both flags are true. Example:
        /// composition with setVisible true shows amounts, units and selectors, hides plans and
        /// dispensing notes, and disables aut idem.
        /// </summary>
        void changeVisibilityOfNonFreetextControls(IComponentQueryable args, bool isStructuredComposition, bool setVisible)
        {
            ChangeVisibleStateOfAllAmountTextboxes(args, setVisible);
            ChangeVisibleStateOfAllUnitTextboxes(args, setVisible);
            ChangeVisibleStateOfAllControlsInCollection<MedicationSelector>(args, _MedicationSelectorIdentifier, setVisible);

            if (isStructuredComposition) //Spezialabgehandlung
            {
                ChangeVisibleStateOfAllTakingPlanTextboxes(args, !setVisible);
                ChangeVisibleStateOfAllAbgabeTextboxes(args, !setVisible);
                ChangeVisibleStateOfAllControlsInCollection<Label>(args, _miscLabelsPZNOnly, !setVisible);

            }
            else //kein Rezepturfeld
            {
                ChangeVisibleStateOfAllTakingPlanTextboxes(args, setVisible);
                ChangeVisibleStateOfAllAbgabeTextboxes(args, setVisible);
                ChangeVisibleStateOfAllControlsInCollection<Label>(args, _miscLabelsPZNOnly, setVisible);
            }

            ChangeVisibleStateOfAllDafoTextboxes(args, setVisible);
            ChangeVisibleStateOfAllDafoLabels(args, setVisible);
            ChangeVisibleStateOfAllControlsInCollection<CheckBox>(args, _AutIdemIdentifier, setVisible);
            ChangeVisibleStateOfAllControlsInCollection<CheckBox>(args, _ImpfstoffCheckBoxIdentifier, setVisible);

            if (setVisible)
                ChangeEnabledStateOfAutIdemAndVaxCheckboxes(args, !isStructuredComposition);

            ChangeVisibleStateOfAllControlsInCollection<Label>(args, _miscLabels, setVisible);

            changeVisibilityOfCompositionControls(args, isStructuredComposition & setVisible);
        }


        /// <summary>
        /// Composition fields: the free-text amount-and-unit boxes and labels change visibility,
        /// while the extra composition boxes and unit boxes change only Enabled.
        /// </summary>
        void changeVisibilityOfCompositionControls(IComponentQueryable args, bool setVisibleOrEnabled)
        {
            ChangeVisibleStateOfAllMuEFTTextboxes(args, setVisibleOrEnabled);
            ChangeVisibleStateOfAllMuEFTLabels(args, setVisibleOrEnabled);
            ChangeEnabledStateOfAllAdditionalCompositionTextboxes(args, setVisibleOrEnabled);
            ChangeEnabledStateOfAllUnitTextboxes(args, setVisibleOrEnabled);
        }

        /// <summary>
        /// Changes Enabled, not visibility, of each row's checkbox, button and details label.
        /// </summary>
        void changeVisibilityOfMehrfachVOControls(IComponentQueryable args, bool setVisible)
        {
            ChangeEnabledStateOfAllControlsInCollection<CheckBox>(args, _MehrfachVOIdentifier, setVisible);
            ChangeEnabledStateOfAllControlsInCollection<Button>(args, _MehrfachVOButtonsIdentifier, setVisible);
            ChangeEnabledStateOfAllControlsInCollection<Label>(args, _MehrfachVODetailsIdentifier, setVisible);
        }

        /// <summary>
        /// Copies the new aut-idem state to the medication of the row named by the checkbox's last
        /// ID character.
        /// </summary>
        static void OnAutIdemCheckboxChange(ValueUpdateArgs<bool> args)
        {
            var checkbox = args.Source as CheckBox;
            if (checkbox != null)
            {
                var medicamentSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + checkbox.Id.Substring(checkbox.Id.Length - 1));
                if (medicamentSelector != null && medicamentSelector.HasMedication)
                {
                    medicamentSelector.Medication.AutIdem = args.NewValue;
                }
            }
        }

        /// <summary>
        /// The row's button is enabled exactly while its checkbox is checked.
        /// </summary>
        static void OnMehrfachVOCheckboxChange(ValueUpdateArgs<bool> args)
        {
            var checkbox = args.Source as CheckBox;
            if (checkbox != null)
            {
                var mehrfachVOButton = FindByIdAndCast<Button>(args, "btnMehrfachVO" + checkbox.Id.Substring(checkbox.Id.Length - 1));
                if (mehrfachVOButton != null)
                {
                    mehrfachVOButton.Enabled = checkbox.Checked;
                }
            }
        }

        static void UpdateAutIdemStateOfAllMedication(IComponentQueryable args)
        {
            for (var i = 1; i < _AutIdemIdentifier.Length; i++)
            {
                var autIdemCheckBox = FindByIdAndCast<CheckBox>(args, _AutIdemIdentifier[i]);
                if (autIdemCheckBox != null && autIdemCheckBox.Enabled && autIdemCheckBox.Checked)
                {
                    var selector = FindByIdAndCast<MedicationSelector>(args, _MedicationSelectorIdentifier[i]);
                    if (selector != null && selector.HasMedication)
                    {
                        selector.Medication.AutIdem = autIdemCheckBox.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Handles reprint and delete clicks. The form instance ID stored in the button's
        /// Attachment finds the container, and a missing container throws. Button IDs are compared
        /// case-sensitively.
        /// </summary>
        void OnButtonClicked(MouseArgs args)
        {
            if (args.Source is Button)
            {
                var button = args.Source as Button;
                string FormInstanceId = null;
                if (button.Attachment != null)
                {
                    FormInstanceId = button.Attachment.FileName;

                    var signedDocumentContainer = GetSignedDocumentContainerForFormInstance(FormInstanceId);
                    if (signedDocumentContainer == null)
                    {
                        throw new Exception("FormPluginContainer (SignedDocumentContainer) not initialized!");
                    }

                    var patient = signedDocumentContainer.Form.BindingContext.Get<Patient>();
                    var careProvider = signedDocumentContainer.Form.BindingContext.Get<CareProvider>();
                    var costCenter = signedDocumentContainer.Form.BindingContext.Get<CostCenterBase>();
                    var schein = signedDocumentContainer.Form.BindingContext.Get<Schein>();

                    if (string.Compare(button.Id, _btnReprint, false) == 0)
                    {
                        PrintPatientCopy(signedDocumentContainer.Form);
                    }
                    else if (string.Compare(button.Id, _btnDelete, false) == 0)
                    {
                        DeleteERP(signedDocumentContainer.Form);

                    }


                }
            }
        }

        /// <summary>
        /// Opens the multiple-prescription dialog for the row, but only when a date is selected.
        /// Entries are kept in the row's details label separated by ';', shown in the dialog one
        /// per line, and saved back the same way. Example: 'a;b' opens as two lines, and after OK
        /// the two lines become 'a;b' again.
        /// </summary>
        void OnMehrfachVOButtonClicked(MouseArgs args)
        {
            var button = args.Source as Button;
            if (button != null)
            {
                var DatumBox = FindByIdAndCast<DateTimePicker>(args, "Datum");
                
                if (DatumBox.SelectedDate != null)
                { 

                    var detailLabel = FindByIdAndCast<Label>(args, "lblMehrfachVODetails" + button.Id.Substring(button.Id.Length - 1));

                    if (detailLabel != null)
                    {
                        var presetData = detailLabel.Text.Replace(";", "\r\n");
                        var mehrfachVO = new MehrfachVODialog(DatumBox.SelectedDate.Value, presetData);
                        if (mehrfachVO.ShowDialog() == DialogResult.OK)
                        {
                            presetData = mehrfachVO.GetMehrfachVOData();
                            detailLabel.Text = presetData.Replace("\r\n", ";");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels every signed document in signed_eRPs through the operations manager. On failure,
        /// the message wording depends on whether there is more than one document; success shows no
        /// message here.
        /// </summary>
        void DeleteERP(PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder> formInstance)
        {
            if (EnumerableExtensions.IsNullOrEmpty(signed_eRPs))
            {
                System.Windows.Forms.MessageBox.Show("Fehler: Bestehendes eRezept konnte nicht ermittelt werden. Erstellung der Patientenkopie abgebrochen", "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }


            var diMusOperationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IDiMusOperationService>();

            if (diMusOperationService == null)
            {
                System.Windows.Forms.MessageBox.Show("Fehler: OpManager konnte nicht erstellt werden. Erstellung der Patientenkopie abgebrochen", "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            var opManager = diMusOperationService.GetOperationsManagerInstance(Client.Services.DiMusType.eRP, (IClientForm)formInstance, formInstance.BindingContext, formInstance.Identity.DetailId);

            var operationStatus = opManager.CancelDiMus(signed_eRPs);
            if (operationStatus.OutCome != DiMusOperationOutcome.OK)
            {
                if (signed_eRPs.Count > 1)
                {
                    System.Windows.Forms.MessageBox.Show("Fehler beim Löschen der Verordnungen des eRezeptes: " + operationStatus.Details, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Fehler beim Löschen der eRezeptes: " + operationStatus.Details, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Prints the patient copy for every signed document. The documents must already be known
        /// from loading.
        /// </summary>
        void PrintPatientCopy(PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder> formInstance)
        {

            if (EnumerableExtensions.IsNullOrEmpty(signed_eRPs))
            {
                System.Windows.Forms.MessageBox.Show("Fehler: Bestehendes eRezept konnte nicht ermittelt werden. Erstellung der Patientenkopie abgebrochen", "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }


            var diMusOperationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IDiMusOperationService>();

            if (diMusOperationService == null)
            {
                System.Windows.Forms.MessageBox.Show("Fehler: OpManager konnte nicht erstellt werden. Erstellung der Patientenkopie abgebrochen", "Abbruch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            var opManager = diMusOperationService.GetOperationsManagerInstance(Client.Services.DiMusType.eRP, (IClientForm)formInstance, formInstance.BindingContext, formInstance.Identity.DetailId);

            var operationStatus = opManager.PrintDiMus(signed_eRPs);
            if (operationStatus.OutCome != DiMusOperationOutcome.OK)
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Erstellen der Patientenkopie: " + operationStatus.Details, "Fehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        void ChangeVisibleStateOfAllTakingPlanTextboxes(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<TextBox>(queryable, _TakingPlanTextboxIdentifier, visible);
        }

        void ChangeVisibleStateOfAllAmountTextboxes(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<TextBox>(queryable, _AmountTextBoxIdentifier, visible);
        }
        void ChangeVisibleStateOfAllUnitTextboxes(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<TextBox>(queryable, _UnitTextBoxIdentifier, visible);
        }

        void ChangeVisibleStateOfAllDafoTextboxes(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<TextBox>(queryable, _DaFoTextkBoxIdentifier, visible);
        }

        void ChangeVisibleStateOfAllDafoLabels(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<Label>(queryable, _DaFoLabelIdentifier, visible);
        }

        void ChangeVisibleStateOfAllMuEFTTextboxes(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<TextBox>(queryable, _MengeUndEinheitFreeTextBoxIdentifier, visible);
        }
        void ChangeVisibleStateOfAllMuEFTLabels(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<Label>(queryable, _MengeUndEinheitFreeTextLabelIdentifier, visible);
        }

        void ChangeVisibleStateOfAllAbgabeTextboxes(IComponentQueryable queryable, bool visible)
        {
            ChangeVisibleStateOfAllControlsInCollection<TextBox>(queryable, _AbgabeHinweisTextkBoxIdentifier, visible);
        }

        void ChangeEnabledStateOfAllAdditionalCompositionTextboxes(IComponentQueryable queryable, bool enabled)
        {
            ChangeEnabledStateOfAllControlsInCollection<TextBox>(queryable, _allAdditionalRezepturTextboxes, enabled);
        }

        void ChangeEnabledStateOfAllUnitTextboxes(IComponentQueryable queryable, bool enabled)
        {
            ChangeEnabledStateOfAllControlsInCollection<TextBox>(queryable, _UnitTextBoxIdentifier, enabled);
        }

        void ChangeEnabledStateOfAutIdemAndVaxCheckboxes(IComponentQueryable queryable, bool enabled)
        {
            ChangeEnabledStateOfAllControlsInCollection<CheckBox>(queryable, _AutIdemIdentifier, enabled);
            ChangeEnabledStateOfAllControlsInCollection<CheckBox>(queryable, _ImpfstoffCheckBoxIdentifier, enabled);
        }

        /// <summary>
        /// Sets Visible for each ID whose control exists as T. Missing IDs are skipped.
        /// </summary>
        void ChangeVisibleStateOfAllControlsInCollection<T>(IComponentQueryable queryable, string[] identifierCollection, bool visible) where T : FormElement
        {
            foreach (var identifier in identifierCollection)
            {
                var control = FindByIdAndCast<T>(queryable, identifier);
                if (control != null)
                {
                    control.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Sets Enabled for each existing control. A MissingMemberException from an element type is
        /// logged as a warning and the loop goes on.
        /// </summary>
        void ChangeEnabledStateOfAllControlsInCollection<T>(IComponentQueryable queryable, string[] identifierCollection, bool enabled) where T : FormElement
        {
            foreach (var identifier in identifierCollection)
            {
                var control = FindByIdAndCast<T>(queryable, identifier);
                if (control != null)
                {
                    try
                    {
                        control.Enabled = enabled;
                    }
                    catch (MissingMemberException memberException)
                    {
                        Log.Warn("Note: a " +  typeof(T).ToString() +
                                  "cannot be enabled/disabled.\r ErrorMsg: " + memberException.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Amount edit handler. It is skipped while execution is suspended, so amounts written by
        /// other handlers do not feed back into the medication.
        /// </summary>
        void OnAmountTextBoxSelectorChange(ValueUpdateArgs<string> args)
        {
            if (IsPluginExecutionSuspended)
            {
                return;
            }
            SuspendPluginExecution();
            ChangeAmountOfTheCorrespondingMedication(args);
            ResumePluginExecution();
        }

        /// <summary>
        /// Sets the row medication's Count from the box: a positive integer is taken, and anything
        /// else gives 1. The box text stays as typed. Example: '3' gives 3, while '0' or 'abc' give
        /// 1.
        /// </summary>
        static void ChangeAmountOfTheCorrespondingMedication(ValueUpdateArgs<string> args)
        {
            var amountTextBox = args.Source as TextBox;
            MedicationSelector medicamentSelector = null;
            ResetAmountTextBoxValueIfNecessary(args);
            medicamentSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + amountTextBox.Id.Substring(amountTextBox.Id.Length - 1));
            if (medicamentSelector != null && medicamentSelector.Medication != null)
            {
                int j;
                medicamentSelector.Medication.Count = ((int.TryParse(amountTextBox.Text, out j)) && (j > 0)) ? j : 1;

            }
        }

        static void ResetAmountTextBoxValueIfNecessary(ValueUpdateArgs<string> args)
        {
        }

        /// <summary>
        /// Returns true at once when no row has a medication. Otherwise it asks the user and
        /// returns true on Yes.
        /// </summary>
        bool AskUserToAbolishData(IComponentQueryable queryable)
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            return !ArePresecriptionsAvailable(queryable) && !AreAuxiliariesAvailable(queryable) ||
                   _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question) ==
                   DialogResult.Yes;
        }

        /// <summary>
        /// Fetches the signed documents for the form's stored record by DetailId. Returns null when
        /// the service is missing or the form has no identity.
        /// </summary>
        List<SignedDocumentDTO> FindSignedDocs(IForm form)
        {
            List<SignedDocumentDTO> result = null;
            IPatientManagementService caseService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
            if (caseService != null)
            {
                var pef = form as PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>;
                if (pef != null && pef.Identity != null)
                    result = caseService.GetSignedDocuments(-1, pef.Identity.DetailId, null, null);
            }

            return result;
        }

        /// <summary>
        /// Sets every existing selector to the empty medication.
        /// </summary>
        void ClearAllMedicationSelectors(IComponentQueryable queryable)
        {
            foreach (var identifier in _MedicationSelectorIdentifier)
            {
                var selector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (selector != null)
                    selector.Medication = Medication.Empty;
            }
        }

        /// <summary>
        /// True as soon as a row holds a medication of medicament kind.
        /// </summary>
        bool AreMedicationsAvailable(IComponentQueryable queryable)
        {
            foreach (var identifier in _MedicationSelectorIdentifier)
            {
                var selector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (selector.HasMedication && selector.Medication.IsMedicament)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as any row holds a medication.
        /// </summary>
        bool ArePresecriptionsAvailable(IComponentQueryable queryable)
        {
            foreach (var identifier in _MedicationSelectorIdentifier)
            {
                var selector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (selector.HasMedication)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True as soon as any row holds an auxiliary.
        /// </summary>
        bool AreAuxiliariesAvailable(IComponentQueryable queryable)
        {
            foreach (var identifier in _MedicationSelectorIdentifier)
            {
                var selector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (selector.HasMedication && selector.Medication.IsAuxilliary)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read by the state-change and print handlers. It is set and cleared only by the two
        /// methods below.
        /// </summary>
        bool IsPluginExecutionSuspended
        {
            get { return _executionIsSuspended; }
        }

        void SuspendPluginExecution()
        {
            _executionIsSuspended = true;
        }

        void ResumePluginExecution()
        {
            _executionIsSuspended = false;
        }
    }
}
