/*
 * Attaches load, validation and state-change plugins to the two Muster12VALRODEX form definitions,
 * so that the form's care segments enable, clear and check themselves. OnInitialize registers
 * every plugin for both keys in _FormKeys. The load plugin aligns each segment's fields with its
 * checkbox, adds a button that opens a bundled PDF and sets the visibility of an info label from a
 * service lookup. State-change plugins react to checkbox, radio button, text box and diagnosis
 * selector changes: they enable or disable groups of elements named in the identifier arrays and
 * prefill segment periods from the form-level date pickers. The validating plugin clears old
 * notifications, then checks the overall period, the diagnoses and the selected segments,
 * attaching errors to the elements at fault. No state is kept between calls; everything is read
 * from the form elements through the event arguments.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using SR = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.SR;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Extensibility;
    using Dorrezo.Fxr.Extensibility.Dsl;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Util;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;

    /// <summary>
    /// Contains all custom plugins related to the vhk - VALRODEX - BW f1012 muster - 12 form.
    /// </summary>
    public class VhkCalleZoPluginSet : FormPluginSet
    {
        #region Constants and Fields

        /// <summary>
        /// Relative path of the PDF opened by the explanation button. OnExplanationButtonClicked
        /// appends it to the application base directory, so the file must ship in a PDF folder
        /// beside the executable. It uses a backslash as the separator.
        /// </summary>
        private const string AbwhvMerkblattPdfFilePath = "PDF\\AWH_01_Merkblatt_HKP_V1.pdf";
        /// <summary>
        /// Element id given to the button that AddExplanationButton inserts at load time.
        /// </summary>
        private const string ExplanationButtonIdentifier = "explanationButton";

        /// <summary>
        /// Id of the form-level start date picker. Every segment period is checked against it, and
        /// AssignTimePeriod prefills from it.
        /// </summary>
        private const string FromDateTimePickerIdentifier = "vom";
        /// <summary>
        /// Id of the form-level end date picker. It bounds every segment period and supplies the
        /// year for each segment's end text.
        /// </summary>
        private const string UntilDateTimePickerIdentifier = "bis";

        private const string ErstVerordnungIdentifier = "erst";

        /// <summary>
        /// Id of the text box that ValidateTimePeriod requires when the overall period reaches 14
        /// days or more. The local variable that holds it is named erstVerordnungTextbox.
        /// </summary>
        private const string ReasonTextBoxIdentifier = "begruendung";

        /// <summary>
        /// The first diagnosis selector. When it changes, OnDiagnosisSelectorChange writes the
        /// selected diagnosis text into the box named by FirstDiagnosisFreeTextIdentifier.
        /// </summary>
        private const string FirstDiagnosisSelectorIdentifier = "diagnose1";
        private const string FirstDiagnosisFreeTextIdentifier = "diagnose1Text";

        /// <summary>
        /// The second diagnosis selector, paired with the box "diagnosen". ValdiateDiagnoses treats
        /// the two pairs together: an error is raised only when both are empty.
        /// </summary>
        private const string SecondDiagnosisSelectorIdentifier = "diagnose2";
        private const string SecondDiagnosisFreeTextIdentifier = "diagnosen";

        /// <summary>
        /// Form definitions the plugins apply to. Every Register method loops over this array, so
        /// adding a key here attaches all plugins to that form as well.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster12VALRODEX,
            FormularDefinitions.Muster12VALRODEXRev1,
        };

        /// <summary>
        /// Matches four consecutive digits anywhere in the text, because it is not anchored. "0312"
        /// matches, but so does "12345", which then fails in ParseExact and is reported as invalid.
        /// </summary>
        private static readonly Regex _SegmentTimePeriodRegex = new Regex("[0-9]{2}[0-9]{2}", RegexOptions.Compiled);
        /// <summary>
        /// Anchored at both ends, so the whole text must be digits. "3" and "10" pass, while "2x"
        /// or " 3" fail.
        /// </summary>
        private static readonly Regex _FrequencyValueRegex = new Regex(@"^\d+$", RegexOptions.Compiled);

        /// <summary>
        /// Identifier of all segment checkboxes.
        /// </summary>
        private static readonly string[] SegmentCheckboxesIdentifier = new[]
        {
            TherapyCareManualCheckBoxIdentifier,
            BloodGlucoseMeasurementCheckBoxIdentifier,
            DecubitusCheckBoxIdentifier,
            InjektionCheckBoxIdentifier,
            MedicamentCheckBoxIdentifier,
            StabVerbaendeCheckBoxIdentifier,
            KompVerbaendeCheckBoxIdentifier,
            WundVerbaendeCheckBoxIdentifier,
            OtherArrangmentsCheckBoxIdentifier
        };

        /// <summary>
        /// Text boxes of the manual segment. ValidateTherapyCareManualSegment reads them by index,
        /// so [0] must stay the service box and [1] the count box.
        /// </summary>
        private static readonly string[] TherapyCareManualSegmentElementsIdentifier =
        {
            "leistung", "anzahl"
        };

        /// <summary>
        /// The two injection checkboxes. ValidateIntramuskulaerSubkutan requires at least one of
        /// them to be checked.
        /// </summary>
        private static readonly string[] IntramuskulaerSubkutanElementsIdentifier =
        {
            "im", "sc"
        };
        
        #endregion

        #region Identifier for element lookup

        /// <summary>
        /// The eight segment checkboxes, without TherapyCareManualCheckBoxIdentifier.
        /// IsOneTherapyCareSegmentSelected requires one of them, and the resulting error is
        /// attached to all eight. The array is initialized from const strings, so its position
        /// above their declarations does not matter.
        /// </summary>
        private static readonly string[] TherapyCareSegmentsCheckBoxIdentifier =
        {
            BloodGlucoseMeasurementCheckBoxIdentifier,
            DecubitusCheckBoxIdentifier,
            InjektionCheckBoxIdentifier,
            MedicamentCheckBoxIdentifier,
            StabVerbaendeCheckBoxIdentifier,
            KompVerbaendeCheckBoxIdentifier,
            WundVerbaendeCheckBoxIdentifier,
            OtherArrangmentsCheckBoxIdentifier
        };

        /// <summary>
        /// Every element of the blood glucose segment, enabled or disabled and cleared together
        /// with its checkbox.
        /// </summary>
        private static readonly string[] BloodGlucoseSegmentElementsIdentifier =
        {
            "haeufigkeit1", "haeufigkeit1Wtl", "dauer1", "dauer1Bis"
        };

        /// <summary>
        /// The frequency pair. ValidateFrequencies checks both boxes but attaches its errors to
        /// [1], the "Wtl" box.
        /// </summary>
        private static readonly string[] BloodGlucoseFrequencyElementsIdentifier =
        {
            "haeufigkeit1", "haeufigkeit1Wtl"
        };

        /// <summary>
        /// Start and end text of the segment period, in that order. ValidateTimePeriod and
        /// AssignTimePeriod read [0] as the start and [1] as the end.
        /// </summary>
        private static readonly string[] BloodGlucoseTimePeriodElementsIdentifier =
        {
            "dauer1", "dauer1Bis"
        };


        /// <summary>
        /// The four decubitus combo boxes, whose selections are cleared when the decubitus checkbox
        /// is unchecked.
        /// </summary>
        private static readonly string[] DecubitusComboBoxesIdentifier =
        {
            DecubitusOneLocalisationIdentifer, DecubitusOneDegreeIdentifer,
            DecubitusTwoLocalisationIdentifer, DecubitusTwoDegreeIdentifer
        };

        /// <summary>
        /// Localisation and degree combo boxes of the first decubitus row. ValidateDecubitusDetails
        /// checks each row on its own.
        /// </summary>
        private const string DecubitusOneLocalisationIdentifer = "lokalisation1";
        private const string DecubitusOneDegreeIdentifer = "grad1";

        /// <summary>
        /// Combo boxes of the second decubitus row.
        /// </summary>
        private const string DecubitusTwoLocalisationIdentifer = "lokalisation2";
        private const string DecubitusTwoDegreeIdentifer = "grad2";

        /// <summary>
        /// All fourteen decubitus elements: frequency, period and both detail rows. They are
        /// enabled or disabled and cleared as one block.
        /// </summary>
        private static readonly string[] DecubitusSegmentElementsIdentifier =
        {
            "haeufigkeit2",
            "haeufigkeit2Wtl",
            "dauer2",
            "dauer2Bis",
            DecubitusOneLocalisationIdentifer,
            DecubitusOneDegreeIdentifer,
            "laenge1",
            "breite1",
            "tiefe1",
            DecubitusTwoLocalisationIdentifer,
            DecubitusTwoDegreeIdentifer,
            "laenge2",
            "breite2",
            "tiefe2"
        };

        /// <summary>
        /// Frequency pair of the decubitus segment. Errors land on [1].
        /// </summary>
        private static readonly string[] DecubitusFrequencyElementsIdentifier =
        {
            "haeufigkeit2", "haeufigkeit2Wtl"
        };

        /// <summary>
        /// Decubitus period start and end, prefilled by AssignTimePeriod when the checkbox is
        /// checked.
        /// </summary>
        private static readonly string[] DecubitusTimePeriodElementsIdentifier =
        {
            "dauer2", "dauer2Bis"
        };

        /// <summary>
        /// Length, width and depth boxes of row one, read by index 0 to 2 in
        /// ValidateDecubitusDetails. Errors about them go to [2].
        /// </summary>
        private static readonly string[] DecubitusOneLbtIdentifier =
        {
            "laenge1", "breite1", "tiefe1"
        };

        /// <summary>
        /// Length, width and depth boxes of row two, with the same index layout as row one.
        /// </summary>
        private static readonly string[] DecubitusTwoLbtIdentifier =
        {
            "laenge2", "breite2", "tiefe2"
        };


        /// <summary>
        /// Injection elements, including the "im" and "sc" checkboxes. The galenicals box is not in
        /// this list because the medicament segment shares it.
        /// </summary>
        private static readonly string[] InjectionSegmentElementsIdentifier =
        {
            "herrichten", "im", "sc", "haeufigkeit3", "haeufigkeit3Wtl", "dauer3", "dauer3Bis"
        };

        /// <summary>
        /// Frequency pair of the injection segment.
        /// </summary>
        private static readonly string[] InjectionFrequencyElementsIdentifier =
        {
            "haeufigkeit3", "haeufigkeit3Wtl"
        };

        /// <summary>
        /// Period pair of the injection segment.
        /// </summary>
        private static readonly string[] InjectionTimePeriodElementsIdentifier =
        {
            "dauer3", "dauer3Bis"
        };
        
        /// <summary>
        /// Medicament elements, including the two radio buttons validated through
        /// ValidateRadioButtons. The shared galenicals box is handled separately.
        /// </summary>
        private static readonly string[] MedicamentSegmentElementsIdentifier =
        {
            "herrichten1", "verabreichen", "haeufigkeit4", "haeufigkeit4Wtl", "dauer4", "dauer4Bis"
        };

        /// <summary>
        /// Frequency pair of the medicament segment.
        /// </summary>
        private static readonly string[] MedicamentFrequencyElementsIdentifier =
        {
            "haeufigkeit4", "haeufigkeit4Wtl"
        };

        /// <summary>
        /// Period pair of the medicament segment.
        /// </summary>
        private static readonly string[] MedicamentTimePeriodElementsIdentifier =
        {
            "dauer4", "dauer4Bis"
        };


        /// <summary>
        /// StabVerbaende elements. The wound finding box shared by the three Verbaende segments is
        /// kept out of this list.
        /// </summary>
        private static readonly string[] StabVerbaendeSegmentElementsIdentifier =
        {
            "haeufigkeit5", "haeufigkeit5Wtl", "dauer5", "dauer5Bis"
        };

        private static readonly string[] StabVerbaendeFrequencyElementsIdentifier =
        {
            "haeufigkeit5", "haeufigkeit5Wtl"
        };

        private static readonly string[] StabVerbaendeTimePeriodElementsIdentifier =
        {
            "dauer5", "dauer5Bis"
        };

        
        /// <summary>
        /// KompVerbaende elements, with the same layout as the other Verbaende segments.
        /// </summary>
        private static readonly string[] KompVerbaendeSegmentElementsIdentifier =
        {
            "haeufigkeit6", "haeufigkeit6Wtl", "dauer6", "dauer6Bis"
        };

        private static readonly string[] KompVerbaendeFrequencyElementsIdentifier =
        {
            "haeufigkeit6", "haeufigkeit6Wtl"
        };

        private static readonly string[] KompVerbaendeTimePeriodElementsIdentifier =
        {
            "dauer6", "dauer6Bis"
        };

       
        /// <summary>
        /// WundVerbaende elements, with the same layout as the other Verbaende segments.
        /// </summary>
        private static readonly string[] WundVerbaendeSegmentElementsIdentifier =
        {
            "haeufigkeit7", "haeufigkeit7Wtl", "dauer7", "dauer7Bis"
        };

        private static readonly string[] WundVerbaendeFrequencyElementsIdentifier =
        {
            "haeufigkeit7", "haeufigkeit7Wtl"
        };

        private static readonly string[] WundVerbaendeTimePeriodElementsIdentifier =
        {
            "dauer7", "dauer7Bis"
        };

        
        /// <summary>
        /// Three free text boxes for other arrangements. Validation requires only [0].
        /// </summary>
        private static readonly string[] OtherArrangmentsSegmentElementsIdentifier =
        {
            "sonstMassnahmenText", "sonstMassnahmenText2", "sonstMassnahmenText3"
        };

       
        /// <summary>
        /// The whole base care block, including its own checkboxes. It is disabled and cleared when
        /// the instead-of-hospital radio button is not selected.
        /// </summary>
        private static readonly string[] BaseCareSegmentElementsIdentifier =
        {
            "grundpflege",
            "leistungen",
            "anzahl1",
            "ausscheidungen",
            "haeufigkeit8",
            "haeufigkeit8Wtl",
            "dauer8",
            "dauer8Bis",
            "ernaehrung",
            "haeufigkeit9",
            "haeufigkeit9Wtl",
            "dauer9",
            "dauer9Bis",
            "koerperpflege",
            "haeufigkeit10",
            "haeufigkeit10Wtl",
            "dauer10",
            "dauer10Bis",
            "haeufigkeit11",
            "haeufigkeit11Wtl",
            "dauer11",
            "dauer11Bis"
        };

        /// <summary>
        /// Service and count boxes of the base care instructions. The validation reads them by
        /// index.
        /// </summary>
        private static readonly string[] BaseCareInstructionsSegmentElementsIdentifier =
        {
            "leistungen", "anzahl1"
        };

        /// <summary>
        /// Every element of the excretion segment, toggled with its checkbox.
        /// </summary>
        private static readonly string[] ExcretionSegmentElementsIdentifier =
        {
            "haeufigkeit8", "haeufigkeit8Wtl", "dauer8", "dauer8Bis"
        };

        private static readonly string[] ExcretionFrequencyElementsIdentifier =
        {
            "haeufigkeit8", "haeufigkeit8Wtl"
        };

        private static readonly string[] ExcretionTimePeriodElementsIdentifier =
        {
            "dauer8", "dauer8Bis"
        };

        /// <summary>
        /// Every element of the diet segment, toggled with its checkbox.
        /// </summary>
        private static readonly string[] DietSegmentElementsIdentifier =
        {
            "haeufigkeit9", "haeufigkeit9Wtl", "dauer9", "dauer9Bis"
        };

        private static readonly string[] DietFrequencyElementsIdentifier =
        {
            "haeufigkeit9", "haeufigkeit9Wtl"
        };

        private static readonly string[] DietTimePeriodElementsIdentifier =
        {
            "dauer9", "dauer9Bis"
        };

        /// <summary>
        /// Every element of the personal hygiene segment, toggled with its checkbox.
        /// </summary>
        private static readonly string[] PersonalHygieneSegmentElementsIdentifier =
        {
            "haeufigkeit10", "haeufigkeit10Wtl", "dauer10", "dauer10Bis"
        };

        private static readonly string[] PersonalHygieneFrequencyElementsIdentifier =
        {
            "haeufigkeit10", "haeufigkeit10Wtl"
        };

        private static readonly string[] PersonalHygieneTimePeriodElementsIdentifier =
        {
            "dauer10", "dauer10Bis"
        };

        /// <summary>
        /// This segment has no checkbox. Text in either of these boxes switches its period fields
        /// on, and each box has its own state-change plugin.
        /// </summary>
        private static readonly string[] HomeEconomicsSupplyFrequencyElementsIdentifier =
        {
            "haeufigkeit11", "haeufigkeit11Wtl"
        };

        /// <summary>
        /// Period pair of the segment driven by the frequency boxes above. It is disabled and
        /// cleared while both of those boxes are empty.
        /// </summary>
        private static readonly string[] HomeEconomicsSupplyTimePeriodElementsIdentifier =
        {
            "dauer11", "dauer11Bis"
        };

        /// <summary>
        /// Subset enabled when the radio button is selected: the base care checkboxes and the
        /// frequency pair that has no checkbox. The detail fields stay disabled until their own
        /// checkbox enables them.
        /// </summary>
        private static readonly string[] InsteadHospitalCareElementsIdentifier =
        {
            "grundpflege", "ausscheidungen", "ernaehrung", "koerperpflege", "haeufigkeit11", "haeufigkeit11Wtl"
        };

        /// <summary>
        /// Radio button that gates the whole base care block, both at load and when its state
        /// changes.
        /// </summary>
        private const string InsteadHospitalCareRadioButtonIdentifier = "stattKrankenhausbehandlung";
        private const string ExcretionCheckBoxIdentifier = "ausscheidungen";
        private const string DietCheckBoxIdentifier = "ernaehrung";
        private const string PersonalHygieneCheckBoxIdentifier = "koerperpflege";

        private const string TherapyCareManualCheckBoxIdentifier = "anleitung";
        private const string BloodGlucoseMeasurementCheckBoxIdentifier = "blutzuckermessung";
        private const string DecubitusCheckBoxIdentifier = "dekubitusbeh";
        private const string InjektionCheckBoxIdentifier = "injektionen";
        private const string MedicamentCheckBoxIdentifier = "medikamentengabe";
        private const string StabVerbaendeCheckBoxIdentifier = "stabVerbaende";
        private const string KompVerbaendeCheckBoxIdentifier = "kompVerbaende";
        private const string WundVerbaendeCheckBoxIdentifier = "wundverbaende";
        private const string OtherArrangmentsCheckBoxIdentifier = "sonstMassnahmen";
        /// <summary>
        /// Galenicals box shared by the injection and medicament segments. It is disabled and
        /// cleared only when neither segment is checked.
        /// </summary>
        private const string GalenicalsTextboxIdentifier = "praeparate";
        /// <summary>
        /// Wound finding box shared by the three Verbaende segments. It is required and kept
        /// enabled while any of them is checked.
        /// </summary>
        private const string WundbefundTextboxIdentifer = "wundbefund";
        /// <summary>
        /// Radio button pair of the medicament segment. ValidateRadioButtons demands that one of
        /// them is checked.
        /// </summary>
        private const string PrepareRadioButtonIdentifier = "herrichten1";
        private const string PrescribeRadioButtonIdentifier = "verabreichen";
        private const string BaseCareInstrcutionsCheckBoxIdentifier = "grundpflege";
        private const string Haeufigkeit11TextBoxIdentifier = "haeufigkeit11";
        private const string Haeufigkeit11WtlTextBoxIdentifier = "haeufigkeit11Wtl";
        /// <summary>
        /// Id of the label that ShowInfoText shows or hides.
        /// </summary>
        private const string InfoText = "infotext";

        #endregion

        #region FormPluginSet - Members

        /// <summary>
        /// Registers all plugins of this plugin set.
        /// </summary>
        /// <param name="formService">
        /// The service which handles form and plugin registrations.
        /// </param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Load and validation plugins are registered first, then one state-change plugin per
            // trigger element. Each Register method caches its plugin once per key in _FormKeys.
            RegisterLoadPlugin(formService);
            RegisterValidatingPlugin(formService);

            RegisterSickNursingOccursRadioButtonStateChangePlugin(formService);
            RegisterTherapyCareManualCheckBoxStateChangePlugin(formService);
            RegisterBloodGlucoseMeasurementCheckBoxStateChangePlugin(formService);
            RegisterDecubitusCheckBoxStateChangePlugin(formService);
            RegisterInjectionCheckBoxStateChangePlugin(formService);
            RegisterMedicamentCheckBoxStateChangePlugin(formService);
            RegisterStabVerbaendeCheckBoxStateChangePlugin(formService);
            RegisterKompVerbaendeCheckBoxStateChangePlugin(formService);
            RegisterWundVerbaendeCheckBoxStateChangePlugin(formService);
            RegisterOtherArrangmentsCheckBoxStateChangePlugin(formService);
            RegisterBaseCareInstructionsCheckBoxStateChangePlugin(formService);
            RegisterExcretionCheckBoxStateChangePlugin(formService);
            RegisterDietCheckBoxStateChangePlugin(formService);
            RegisterPersonalHygieneCheckBoxStateChangePlugin(formService);
            RegisterHomeEconomicsSupplyFrequencyStateChangePlugin(formService);

            RegisterDiagnosisSelectorChangePlugin(formService);
        }

        /// <summary>
        /// Caches the load plugin for both form definitions. OnLoadPlugin then runs when a form is
        /// loaded.
        /// </summary>
        private static void RegisterLoadPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormLoadedPluginPoint().Plugin(OnLoadPlugin);
            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// Caches OnValidatingPlugin, which adds errors to FormValidatingEventArgs when the form is
        /// validated.
        /// </summary>
        private static void RegisterValidatingPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormValidatingPluginPoint().Plugin(OnValidatingPlugin);
            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        #region State change plugin registration

        /// <summary>
        /// Binds OnSickNursingOccursRadioButtonStateChange to the instead-of-hospital radio button
        /// on both forms.
        /// </summary>
        private static void RegisterSickNursingOccursRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnRadioButton(InsteadHospitalCareRadioButtonIdentifier)
                .Plugin(OnSickNursingOccursRadioButtonStateChange);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// Binds the manual segment checkbox. The remaining checkbox registrations below follow the
        /// same pattern: one plugin per checkbox, cached for each form key.
        /// </summary>
        private static void RegisterTherapyCareManualCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(TherapyCareManualCheckBoxIdentifier)
                .Plugin(OnTherapyCareManualCheckBoxStateChange);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterBloodGlucoseMeasurementCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(BloodGlucoseMeasurementCheckBoxIdentifier)
                .Plugin(OnBloodGlucoseMeasurementCheckBoxStateChange);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// The handler for decubitus also clears the detail rows and combo box selections on
        /// uncheck.
        /// </summary>
        private static void RegisterDecubitusCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(DecubitusCheckBoxIdentifier)
                .Plugin(OnDecubitusCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// Injection and medicament handlers coordinate through the shared galenicals box, so both
        /// registrations are needed for that box to behave.
        /// </summary>
        private static void RegisterInjectionCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(InjektionCheckBoxIdentifier)
                .Plugin(OnInjektionCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterMedicamentCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(MedicamentCheckBoxIdentifier)
                .Plugin(OnMedicamentCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterStabVerbaendeCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(StabVerbaendeCheckBoxIdentifier)
                .Plugin(OnStabVerbaendeCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterKompVerbaendeCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(KompVerbaendeCheckBoxIdentifier)
                .Plugin(OnKompVerbaendeCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// The three Verbaende registrations together drive the shared wound finding box.
        /// </summary>
        private static void RegisterWundVerbaendeCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(WundVerbaendeCheckBoxIdentifier)
                .Plugin(OnWundVerbaendeCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterOtherArrangmentsCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(OtherArrangmentsCheckBoxIdentifier)
                .Plugin(OnOtherArrangmentsCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// The base care checkboxes register like the therapy ones, but their handlers clear
        /// notifications only for their own segment elements.
        /// </summary>
        private static void RegisterBaseCareInstructionsCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(BaseCareInstrcutionsCheckBoxIdentifier)
                .Plugin(OnBaseCareInstructionsCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterExcretionCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(ExcretionCheckBoxIdentifier)
                .Plugin(OnExcretionCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterDietCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(DietCheckBoxIdentifier)
                .Plugin(OnDietCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private static void RegisterPersonalHygieneCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint()
                .OnCheckbox(PersonalHygieneCheckBoxIdentifier)
                .Plugin(OnPersonalHygieneCheckBoxStateChangePlugin);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// One plugin is built per frequency text box, so a change in either box re-evaluates both.
        /// With two boxes and two keys this makes four CachePlugin calls.
        /// </summary>
        private static void RegisterHomeEconomicsSupplyFrequencyStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var textBoxIdentifier in HomeEconomicsSupplyFrequencyElementsIdentifier)
            {
                IPluginContextInstaller plugin = At.StateChangedPluginPoint()
                    .OnTextBox(textBoxIdentifier)
                    .Plugin(HomeEconomicsSupplyFrequencyStateChangePlugin);

                foreach (var key in _FormKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        #endregion

        /// <summary>
        /// Both selectors share OnDiagnosisSelectorChange, which tells them apart by the source
        /// element's id.
        /// </summary>
        private static void RegisterDiagnosisSelectorChangePlugin(IFormFactoryService formService)
        {
            var plugin1 = At.StateChangedPluginPoint()
                .OnDiagnosisSelector(FirstDiagnosisSelectorIdentifier)
                .Plugin(OnDiagnosisSelectorChange);

            var plugin2 = At.StateChangedPluginPoint()
                .OnDiagnosisSelector(SecondDiagnosisSelectorIdentifier)
                .Plugin(OnDiagnosisSelectorChange);

            foreach (var key in _FormKeys)
            {
                formService.CachePlugin(key, plugin1);
                formService.CachePlugin(key, plugin2);
            }
        }

        /// <summary>
        /// Runs at form load. It does nothing on read-only forms, so stored data is shown
        /// unchanged. Otherwise it brings every segment's enabled state in line with the values
        /// already stored in the form.
        /// </summary>
        private static void OnLoadPlugin(FormEventArgs args)
        {
            if (!FormPluginSet.IsFormReadonly(args))
            {
                // Adds the button before the segments are adjusted. It is not part of any segment
                // list, so the enable and disable steps leave it alone.
                AddExplanationButton(args);

                // Queries the service synchronously during load, so loading waits for the
                // response.
                ShowInfoText(args);

                // Therapy segments are aligned first. Injection runs before medicament, and the
                // Verbaende steps each recheck all three boxes, so the shared galenicals and wound
                // finding boxes end up enabled if any of their owners is checked.
                EnableTherapyCareManualIfNeccessary(args);
                EnableBloodGlucoseMeasurementElementsIfNeccessary(args);
                EnableDecubitusElementsIfNeccessary(args);
                EnableInjectionElementsIfNeccessary(args);
                EnableMedicamentElementsIfNeccessary(args);
                EnableStabVerbaendeElementsIfNeccessary(args);
                EnableKompVerbaendeElementsIfNeccessary(args);
                EnableWundVerbaendeElementsIfNeccessary(args);
                EnableOtherArrangmentsElementsIfNeccessary(args);

                // Runs before the per-group base care steps, so those steps act on the state it
                // leaves when the instead-of-hospital radio button is not selected.
                DisableBaseCareElementsIfNeccessary(args);
                EnableBaseCareInstructionsElementsIfNeccessary(args);
                EnableExcretionElementsIfNeccessary(args);
                EnableDietElementsIfNeccessary(args);
                EnablePersonalHygieneElementsIfNeccessary(args);
                EnableHomeEconomicsSupplyTimePeriodElementsIfNeccessary(args);
            }
        }

        /// <summary>
        /// Shows the info label only when the service exists, a cost center and a patient are
        /// bound, the participation request returns a response, and that response is not only
        /// requested. If the service is missing, the label keeps its designed visibility.
        /// </summary>
        private static void ShowInfoText(FormEventArgs args)
        {
            IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();

            if (null != hausarztPlusService)
            {
                PatientParticipationInfoRequest request = new PatientParticipationInfoRequest();
                CostCenterBase costCenter = args.BindingContext.Get<CostCenterBase>();
                Patient patient = args.BindingContext.Get<Patient>();
                bool visible = false;

                // Without a cost center or patient no request is sent, and visible stays false.
                if (costCenter != null && patient != null)
                {
                    request.CostcenterId = costCenter.ID;
                    request.PatientId = patient.PatientID;
                    // Identifying name sent with the request, passed as it stands.
                    request.IdentifiyingName = "AWH_01";

                    var response = hausarztPlusService.GetPatientParticipationInfo (request);
                    if (response != null)
                    {
                        visible = response != null ? !response.IsOnlyRequested : false;
                    }
                }

                // Set even when no request was sent, which hides the label in that case.
                Label infoText = FindByIdAndCast<Label>(args, InfoText);
                infoText.Visible = visible;
            }
        }

        /// <summary>
        /// Builds a button at a fixed position and size, excludes it from printing through PrintIt,
        /// and inserts it into the first Part found in the form.
        /// </summary>
        private static void AddExplanationButton(FormEventArgs args)
        {
            Part part = args.FindAndCast<Part>(x => x is Part);

            var button = new Button(ExplanationButtonIdentifier);
            // Properties are set between BeginInit and EndInit so the element receives them as one
            // initialization.
            button.BeginInit();
            button.Text = SR.VhkValrodexPluginSet_CreatePrescriptionButtonText;
            button.Location = new Point(607, 16);
            button.Size = new Size(167, 26);
            button.PrintIt = false;
            button.EndInit();
            // Wires the click through the element's plugin mechanism, keyed by the MouseClick
            // plugin point name.
            button.AddPlugin(FormElementPluginPoints.MouseClick.ToString(), new LamdaPlugin<MouseArgs>(OnExplanationButtonClicked));

            // Inserts before the last two elements of the part. The part must therefore hold at
            // least two elements, or the index becomes negative.
            part.Insert(part.Count - 2, button);
        }

        /// <summary>
        /// Opens the PDF from the application base directory with the PDF service. If the file is
        /// missing, it shows an error dialog owned by the main window.
        /// </summary>
        private static void OnExplanationButtonClicked(MouseArgs args)
        {
            IPdfHandlingService pdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();

            // BaseDirectory ends with a separator, so appending the relative path gives a full
            // file path.
            StringBuilder sb = new StringBuilder(AppDomain.CurrentDomain.BaseDirectory);
            sb.Append(AbwhvMerkblattPdfFilePath);
            FileInfo fi = new FileInfo(sb.ToString());

            // Checks that the file exists before opening it, so a missing file produces a message
            // instead of a failed viewer call.
            if (fi.Exists)
            {
                pdfHandlingService.ShowPDFInAnyViewer(fi.FullName, false);
            }
            else
            {
                ServiceManager.GetService<IMessageDialogService>().OkError(
                    SR.Caption_Error,
                    SR.VhkValrodexPluginSet_Error_HowToPdfDoesNotExists,
                    AppRuntime.MainWindow);
            }
        }

        #region OnFormLoaded

        /// <summary>
        /// Enables the manual segment when its checkbox is checked at load. Otherwise it disables
        /// and clears the segment, so stale values cannot survive in a disabled field.
        /// </summary>
        private static void EnableTherapyCareManualIfNeccessary(FormEventArgs args)
        {
            if (IsTherapyCareManualCheckBoxSelected(args))
            {
                EnableElements(args, TherapyCareManualSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, TherapyCareManualSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Same pattern for blood glucose. The load path never prefills periods; only the
        /// state-change handlers call AssignTimePeriod.
        /// </summary>
        private static void EnableBloodGlucoseMeasurementElementsIfNeccessary(FormEventArgs args)
        {
            if (IsBloodGlucoseCheckBoxSelected(args))
            {
                EnableElements(args, BloodGlucoseSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, BloodGlucoseSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Enables or disables and clears all fourteen decubitus elements together.
        /// </summary>
        private static void EnableDecubitusElementsIfNeccessary(FormEventArgs args)
        {
            if (IsDecubitusCheckBoxSelected(args))
            {
                EnableElements(args, DecubitusSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, DecubitusSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Enables injection elements and the galenicals box when checked. When unchecked, it
        /// clears the galenicals box only if medicament is also unchecked, so text belonging to
        /// medicament is kept.
        /// </summary>
        private static void EnableInjectionElementsIfNeccessary(FormEventArgs args)
        {
            if (IsInjectionCheckBoxSelected(args))
            {
                EnableElements(args, InjectionSegmentElementsIdentifier);
                EnableElement(args, GalenicalsTextboxIdentifier);
            }
            else
            {
                DisableAndClearElements(args, InjectionSegmentElementsIdentifier);
                if (!IsMedicamentCheckBoxSelected(args))
                {
                    DisableAndClearElement(args, GalenicalsTextboxIdentifier);
                }
            }
        }
        
        /// <summary>
        /// When unchecked, only the segment elements are cleared. The shared galenicals box was
        /// already handled by the injection step, which checks medicament too.
        /// </summary>
        private static void EnableMedicamentElementsIfNeccessary(FormEventArgs args)
        {
            if (IsMedicamentCheckBoxSelected(args))
            {
                EnableElements(args, MedicamentSegmentElementsIdentifier);
                EnableElement(args, GalenicalsTextboxIdentifier);
            }
            else
            {
                DisableAndClearElements(args, MedicamentSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Each of the three Verbaende steps enables the wound finding box if its own checkbox is
        /// checked. It clears that box only when none of the three is checked.
        /// </summary>
        private static void EnableStabVerbaendeElementsIfNeccessary(FormEventArgs args)
        {
            if (IsStabVerbaendeCheckBoxSelected(args))
            {
                EnableElements(args, StabVerbaendeSegmentElementsIdentifier);
                EnableElement(args, WundbefundTextboxIdentifer);
            }
            else
            {
                DisableAndClearElements(args, StabVerbaendeSegmentElementsIdentifier);
                if (!IsOneOfTheVerbaendeCheckBoxesSelected(args))
                {
                    DisableAndClearElement(args, WundbefundTextboxIdentifer);
                }
            }
        }

        private static void EnableKompVerbaendeElementsIfNeccessary(FormEventArgs args)
        {
            if (IsKompVerbaendeCheckBoxSelected(args))
            {
                EnableElements(args, KompVerbaendeSegmentElementsIdentifier);
                EnableElement(args, WundbefundTextboxIdentifer);
            }
            else
            {
                DisableAndClearElements(args, KompVerbaendeSegmentElementsIdentifier);
                if (!IsOneOfTheVerbaendeCheckBoxesSelected(args))
                {
                    DisableAndClearElement(args, WundbefundTextboxIdentifer);
                }
            }
        }

        private static void EnableWundVerbaendeElementsIfNeccessary(FormEventArgs args)
        {
            if (IsWundVerbaendeCheckBoxSelected(args))
            {
                EnableElements(args, WundVerbaendeSegmentElementsIdentifier);
                EnableElement(args, WundbefundTextboxIdentifer);
            }
            else
            {
                DisableAndClearElements(args, WundVerbaendeSegmentElementsIdentifier);
                if (!IsOneOfTheVerbaendeCheckBoxesSelected(args))
                {
                    DisableAndClearElement(args, WundbefundTextboxIdentifer);
                }
            }
        }

        /// <summary>
        /// Toggles all three free text boxes of the other arrangements segment.
        /// </summary>
        private static void EnableOtherArrangmentsElementsIfNeccessary(FormEventArgs args)
        {
            if (IsOtherArrangmentsCheckBoxSelected(args))
            {
                EnableElements(args, OtherArrangmentsSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, OtherArrangmentsSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Has no enable branch: if the radio button is selected, the base care elements keep their
        /// designed state, and the following steps adjust each group.
        /// </summary>
        private static void DisableBaseCareElementsIfNeccessary(FormEventArgs args)
        {
            if (!IsInsteadHospitalCareRadioButtonSelected(args))
            {
                DisableAndClearElements(args, BaseCareSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Toggles the base care instruction boxes by their checkbox, after the block-wide step
        /// above.
        /// </summary>
        private static void EnableBaseCareInstructionsElementsIfNeccessary(FormEventArgs args)
        {
            if (IsBaseCareInstructionsCheckBoxSelected(args))
            {
                EnableElements(args, BaseCareInstructionsSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, BaseCareInstructionsSegmentElementsIdentifier);
            }
        }

        private static void EnableExcretionElementsIfNeccessary(FormEventArgs args)
        {
            if (IsExcretionCheckBoxSelected(args))
            {
                EnableElements(args, ExcretionSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, ExcretionSegmentElementsIdentifier);
            }
        }


        private static void EnableDietElementsIfNeccessary(FormEventArgs args)
        {
            if (IsDietCheckBoxSelected(args))
            {
                EnableElements(args, DietSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, DietSegmentElementsIdentifier);
            }
        }

        private static void EnablePersonalHygieneElementsIfNeccessary(FormEventArgs args)
        {
            if (IsPersonalHygieneCheckBoxSelected(args))
            {
                EnableElements(args, PersonalHygieneSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, PersonalHygieneSegmentElementsIdentifier);
            }
        }
        
        /// <summary>
        /// Only disables the period when both frequency boxes are empty. With any frequency text,
        /// the period keeps its designed enabled state.
        /// </summary>
        private static void EnableHomeEconomicsSupplyTimePeriodElementsIfNeccessary(FormEventArgs args)
        {
            var haeufigkeitWoche = FindByIdAndCast<TextBox>(args, HomeEconomicsSupplyFrequencyElementsIdentifier[0]);
            var haeufigkeitWtl = FindByIdAndCast<TextBox>(args, HomeEconomicsSupplyFrequencyElementsIdentifier[1]);

            if (!StringHasValue(haeufigkeitWoche.Text) && !StringHasValue(haeufigkeitWtl.Text))
            {
                DisableAndClearElements(args, HomeEconomicsSupplyTimePeriodElementsIdentifier);
            }
        }

        /// <summary>
        /// Diagnosis selector was changed: New diagnosis will be added to free text box.
        /// </summary>
        /// <param name="args">
        /// The event arguments.
        /// </param>
        private static void OnDiagnosisSelectorChange(ValueUpdateArgs<Diagnosis> args)
        {
            // A null diagnosis or Diagnosis.Empty yields an empty string, so clearing a selector
            // also clears its text box.
            var diagnosis = args.NewValue;
            var diagnosisSelector = args.Source;
            var txt = diagnosis.IsNotNull() && diagnosis != Diagnosis.Empty ? diagnosis.DiagnosisText : string.Empty;

            // The ids are distinct, so at most one of the two branches runs. An unrelated source
            // id changes nothing.
            if (diagnosisSelector.Id.EqualsOrdinal(FirstDiagnosisSelectorIdentifier))
            {
                var freeText = FindByIdAndCast<TextBox>(args, FirstDiagnosisFreeTextIdentifier);
                freeText.Text = txt;
            }

            if (diagnosisSelector.Id.EqualsOrdinal(SecondDiagnosisSelectorIdentifier))
            {
                var freeText = FindByIdAndCast<TextBox>(args, SecondDiagnosisFreeTextIdentifier);
                freeText.Text = txt;
            }
        }

        #endregion

        #region OnFormValidating

        /// <summary>
        /// Skips read-only forms. Otherwise it removes earlier notifications first, so errors fixed
        /// since the last run do not linger, then runs the period, diagnosis and segment checks in
        /// order.
        /// </summary>
        private static void OnValidatingPlugin(FormValidatingEventArgs args)
        {
            if (!FormPluginSet.IsFormReadonly(args))
            {
                ClearAllNotifications(args);

                // Runs before the segment checks, whose period validation reads both date pickers'
                // SelectedDate values.
                ValidateTimePeriod(args);

                ValdiateDiagnoses(args);

                ValidateCareSegments(args);
            }
        }

        /// <summary>
        /// Requires at least one diagnosis. A pair counts as empty when its selector has no
        /// diagnosis or Diagnosis.Empty and its text box is empty or holds one of the two
        /// placeholder texts.
        /// </summary>
        private static void ValdiateDiagnoses(FormValidatingEventArgs args)
        {
            var diagnosisSelector1 = FindByIdAndCast<DiagnosesSelector>(args, FirstDiagnosisSelectorIdentifier);
            var freeText1 = FindByIdAndCast<TextBox>(args, FirstDiagnosisFreeTextIdentifier);
            var diagnosisSelector2 = FindByIdAndCast<DiagnosesSelector>(args, SecondDiagnosisSelectorIdentifier);
            var freeText2 = FindByIdAndCast<TextBox>(args, SecondDiagnosisFreeTextIdentifier);

            // The nested conditions mean that a value in any of the four places is enough. The
            // error appears only when all four are empty.
            if (diagnosisSelector1.SelectedDiagnosis == null || diagnosisSelector1.SelectedDiagnosis == Diagnosis.Empty)
            {
                if (string.IsNullOrEmpty(freeText1.Text) || freeText1.Text == "<No diagnosis selected>" || freeText1.Text == "<Keine Diagnose ausgewählt>")
                {
                    if (diagnosisSelector2.SelectedDiagnosis == null || diagnosisSelector2.SelectedDiagnosis == Diagnosis.Empty)
                    {
                        if (string.IsNullOrEmpty(freeText2.Text) || freeText2.Text == "<No diagnosis selected>" || freeText2.Text == "<Keine Diagnose ausgewählt>")
                        {
                            // The same message goes on all four elements, so the user sees each
                            // place where a diagnosis may be entered.
                            AddError(args, diagnosisSelector1, SR.VhkValrodexPluginSet_Error_OneDiagnosisMustBePresent, SR.VhkValrodexPluginSet_Diagnoes_Alias);
                            AddError(args, diagnosisSelector2, SR.VhkValrodexPluginSet_Error_OneDiagnosisMustBePresent, SR.VhkValrodexPluginSet_Diagnoes_Alias);
                            AddError(args, freeText1, SR.VhkValrodexPluginSet_Error_OneDiagnosisMustBePresent, SR.VhkValrodexPluginSet_Diagnoes_Alias);
                            AddError(args, freeText2, SR.VhkValrodexPluginSet_Error_OneDiagnosisMustBePresent, SR.VhkValrodexPluginSet_Diagnoes_Alias);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the overall period. Both dates must be set, the start must not be after the end,
        /// and periods of 14 days or more need a reason.
        /// </summary>
        private static void ValidateTimePeriod(FormValidatingEventArgs args)
        {
            DateTimePicker fromDateTimePicker = FindByIdAndCast<DateTimePicker>(args, FromDateTimePickerIdentifier);
            DateTimePicker untilDateTimePicker = FindByIdAndCast<DateTimePicker>(args, UntilDateTimePickerIdentifier);
            TextBox erstVerordnungTextbox = FindByIdAndCast<TextBox>(args, ReasonTextBoxIdentifier);

            DateTime? fromSelectedDate = fromDateTimePicker.SelectedDate;

            // When only the end is missing, the error goes on the end picker. In every other
            // missing case it goes on the start picker. The early return keeps the later .Value
            // reads from running on a missing date.
            if (!fromSelectedDate.HasValue || !untilDateTimePicker.SelectedDate.HasValue)
            {
                AddError(args, fromSelectedDate.HasValue ? untilDateTimePicker : fromDateTimePicker, SR.VhkValrodexPluginSet_Error_TimePeriodEmpty, SR.VhkValrodexPluginSet_Date_Alias);
                return;
            }

            // Adds an error but does not return, so the reason rule below still applies.
            if (fromDateTimePicker.SelectedDate > untilDateTimePicker.SelectedDate)
            {
                AddError(args, fromDateTimePicker, SR.VhkValrodexPluginSet_Error_FromDateGreaterThanUntil, SR.VhkValrodexPluginSet_Date_Alias);
            }

            // Compares dates without time. With a start on day 1, the result is start plus 14
            // equals day 15. An end on day 15 is not earlier than that, so a reason is required,
            // while an end on day 14 needs none.
            DateTime? curDate = fromSelectedDate.Value.Date;
            if (!(curDate.Value.AddDays(14) > untilDateTimePicker.SelectedDate.Value.Date))
            {
                if (string.IsNullOrEmpty(erstVerordnungTextbox.Text))
                {
                    AddError(args, erstVerordnungTextbox, SR.VhkValrodexPluginSet_Error_ReasonMustBePresent, SR.VhkValrodexPluginSet_Reason_Alias);
                }
            }
        }

        /// <summary>
        /// Validates the manual and base care segments on their checkboxes alone. The eight therapy
        /// segments are checked only when one of them is selected. Otherwise a single error is
        /// spread over all eight checkboxes.
        /// </summary>
        private static void ValidateCareSegments(FormValidatingEventArgs args)
        {
            ValidateTherapyCareManualSegment(args);

            ValidateBaseCareInstructionsSegment(args);
            ValidateExcretionSegment(args);
            ValidateDietSegment(args);
            ValidatePersonalHygieneSegment(args);
            ValidateHomeEconomicsSupplySegment(args);

            if (IsOneTherapyCareSegmentSelected(args))
            {
                ValidateBloodGlucoseSegment(args);
                ValidateDecubitusSegment(args);
                ValidateInjectionSegment(args);
                ValidateMedicamentSegment(args);
                ValidateStabVerbaendeSegment(args);
                ValidateKompVerbaendeSegment(args);
                ValidateWundVerbaendeSegment(args);
                ValidateWundbefund(args);
                ValidateOtherArrangmentsSegment(args);
            }
            else
            {
                // TherapyCareManualCheckBoxIdentifier is not in this list, so checking only the
                // manual segment still triggers this error.
                AddError(args, TherapyCareSegmentsCheckBoxIdentifier, SR.VhkValrodexPluginSet_Error_NoActiveTherapyCareActiveSegment, SR.VhkValrodexPluginSet_TherapyCare_Alias);
            }
        }

        /// <summary>
        /// Requires both the service and count boxes when the manual checkbox is checked. Each box
        /// gets its own message.
        /// </summary>
        private static void ValidateTherapyCareManualSegment(FormValidatingEventArgs args)
        {
            if (IsTherapyCareManualCheckBoxSelected(args))
            {
                var leistung = FindByIdAndCast<TextBox>(args, TherapyCareManualSegmentElementsIdentifier[0]);
                var anzahl = FindByIdAndCast<TextBox>(args, TherapyCareManualSegmentElementsIdentifier[1]);

                ValidateRequiredTextbox(args, leistung, SR.VhkValrodexPluginSet_Manual_ValueRequired, SR.VhkValrodexPluginSet_Manual_Alias);
                ValidateRequiredTextbox(args, anzahl, SR.VhkValrodexPluginSet_Manual_AmountRequired, SR.VhkValrodexPluginSet_Manual_Alias);
            }
        }

        /// <summary>
        /// For a checked segment, the period text must be valid and inside the overall period, and
        /// both frequency boxes must hold digits only.
        /// </summary>
        private static void ValidateBloodGlucoseSegment(FormValidatingEventArgs args)
        {
            if (IsBloodGlucoseCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(
                        args, BloodGlucoseTimePeriodElementsIdentifier),
                    SR.VhkValrodexPluginSet_BloodGlucose_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, BloodGlucoseFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_BloodGlucose_Alias);
            }
        }

        /// <summary>
        /// Adds the detail row checks to the usual period and frequency checks. At least one
        /// complete decubitus row is required.
        /// </summary>
        private static void ValidateDecubitusSegment(FormValidatingEventArgs args)
        {
            if (IsDecubitusCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(
                        args, DecubitusTimePeriodElementsIdentifier),
                    SR.VhkValrodexPluginSet_Decubitus_Alias);
                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, DecubitusFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_Decubitus_Alias);
                ValidateDecubitusDetails(args, SR.VhkValrodexPluginSet_Decubitus_Alias);
            }
        }

        /// <summary>
        /// Besides period and frequency, an injection needs galenicals text and at least one of the
        /// "im" and "sc" checkboxes.
        /// </summary>
        private static void ValidateInjectionSegment(FormValidatingEventArgs args)
        {
            if (IsInjectionCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(
                        args, InjectionTimePeriodElementsIdentifier),
                    SR.VhkValrodexPluginSet_Injection_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, InjectionFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_Injection_Alias);

                // Both the injection and medicament checks validate the shared galenicals box.
                // With both segments checked and the box empty, it receives two errors, one per
                // segment alias.
                var galenicals = FindByIdAndCast<TextBox>(args, GalenicalsTextboxIdentifier);
                ValidateGalenicals(args, galenicals, SR.VhkValrodexPluginSet_Injection_Alias);

                var cbCollection = FindByIdAndCast<CheckBox, CheckBoxCollection>(args, IntramuskulaerSubkutanElementsIdentifier);
                ValidateIntramuskulaerSubkutan(args, cbCollection, SR.VhkValrodexPluginSet_Injection_Alias);
            }
        }

        /// <summary>
        /// A medicament entry needs period, frequency and galenicals, and one of the two radio
        /// buttons checked.
        /// </summary>
        private static void ValidateMedicamentSegment(FormValidatingEventArgs args)
        {
            if (IsMedicamentCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, MedicamentTimePeriodElementsIdentifier), 
                    SR.VhkValrodexPluginSet_Medicament_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, MedicamentFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_Medicament_Alias);


                var galenicals = FindByIdAndCast<TextBox>(args, GalenicalsTextboxIdentifier);
                ValidateGalenicals(args, galenicals, SR.VhkValrodexPluginSet_Medicament_Alias);

                var rbs = FindByIdAndCast<RadioButton, RadioButtonCollection>(args, PrepareRadioButtonIdentifier, PrescribeRadioButtonIdentifier);
                ValidateRadioButtons(args, rbs, SR.VhkValrodexPluginSet_Error_MedicationTypeNotSpecified, SR.VhkValrodexPluginSet_Medicament_Alias);
            }
        }

        /// <summary>
        /// Period and frequency checks only. The shared wound finding box is checked once, in
        /// ValidateWundbefund.
        /// </summary>
        private static void ValidateStabVerbaendeSegment(FormValidatingEventArgs args)
        {
            if (IsStabVerbaendeCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, StabVerbaendeTimePeriodElementsIdentifier),
                    SR.VhkValrodexPluginSet_StabVerbaende_Alias);
                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, StabVerbaendeFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_StabVerbaende_Alias);
            }
        }

        private static void ValidateKompVerbaendeSegment(FormValidatingEventArgs args)
        {
            if (IsKompVerbaendeCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, KompVerbaendeTimePeriodElementsIdentifier),
                    SR.VhkValrodexPluginSet_KompVerbaende_Alias);
                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, KompVerbaendeFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_KompVerbaende_Alias);
            }
        }

        private static void ValidateWundVerbaendeSegment(FormValidatingEventArgs args)
        {
            if (IsWundVerbaendeCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, WundVerbaendeTimePeriodElementsIdentifier),
                    SR.VhkValrodexPluginSet_WundVerbaende_Alias);
                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, WundVerbaendeFrequencyElementsIdentifier),
                    SR.VhkValrodexPluginSet_WundVerbaende_Alias);
            }
        }

        /// <summary>
        /// Runs once for the three Verbaende segments and requires the wound finding text if any of
        /// them is checked.
        /// </summary>
        private static void ValidateWundbefund(FormValidatingEventArgs args)
        {
            if (IsOneOfTheVerbaendeCheckBoxesSelected(args))
            {
                var wundbefund =
                FindByIdAndCast<TextBox>(args, WundbefundTextboxIdentifer);
                ValidateRequiredTextbox(args, wundbefund, SR.VhkValrodexPluginSet_WundVerbaende_LocalisationRequired, SR.VhkValrodexPluginSet_WundVerbaende_Alias);
            }
        }

        /// <summary>
        /// Only the first of the three free text boxes is passed in, so a single line of text meets
        /// the requirement.
        /// </summary>
        private static void ValidateOtherArrangmentsSegment(FormValidatingEventArgs args)
        {
            if (IsOtherArrangmentsCheckBoxSelected(args))
            {
                ValidateRequiredTextboxes(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, OtherArrangmentsSegmentElementsIdentifier[0]),
                    SR.VhkValrodexPluginSet_OtherArrangments_ValuesRequired, SR.VhkValrodexPluginSet_OtherArrangments_Alias);
            }
        }

        /// <summary>
        /// Requires both instruction boxes while the base care instructions checkbox is checked.
        /// </summary>
        private static void ValidateBaseCareInstructionsSegment(FormValidatingEventArgs args)
        {
            if (IsBaseCareInstructionsCheckBoxSelected(args))
            {
                var leistungen = FindByIdAndCast<TextBox>(args, BaseCareInstructionsSegmentElementsIdentifier[0]);
                var anzahl1 = FindByIdAndCast<TextBox>(args, BaseCareInstructionsSegmentElementsIdentifier[1]);

                ValidateRequiredTextbox(args, leistungen, SR.VhkValrodexPluginSet_BaseCareInstructionsAccomplishments_ValuesRequired, SR.VhkValrodexPluginSet_BaseCareInstructions_Alias);
                ValidateRequiredTextbox(args, anzahl1, SR.VhkValrodexPluginSet_BaseCareInstructionsCount_ValuesRequired, SR.VhkValrodexPluginSet_BaseCareInstructions_Alias);
            }
        }

        /// <summary>
        /// Excretion, diet and personal hygiene follow the same checkbox-gated period and frequency
        /// pattern.
        /// </summary>
        private static void ValidateExcretionSegment(FormValidatingEventArgs args)
        {
            if (IsExcretionCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, ExcretionTimePeriodElementsIdentifier), 
                    SR.VhkValrodexPluginSet_Excretion_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, ExcretionFrequencyElementsIdentifier), 
                    SR.VhkValrodexPluginSet_Excretion_Alias);
            }
        }

        private static void ValidateDietSegment(FormValidatingEventArgs args)
        {
            if (IsDietCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, DietTimePeriodElementsIdentifier), 
                    SR.VhkValrodexPluginSet_Diet_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, DietFrequencyElementsIdentifier), 
                    SR.VhkValrodexPluginSet_Diet_Alias);
            }
        }

        private static void ValidatePersonalHygieneSegment(FormValidatingEventArgs args)
        {
            if (IsPersonalHygieneCheckBoxSelected(args))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, PersonalHygieneTimePeriodElementsIdentifier), 
                    SR.VhkValrodexPluginSet_PersonalHygiene_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, PersonalHygieneFrequencyElementsIdentifier), 
                    SR.VhkValrodexPluginSet_PersonalHygiene_Alias);
            }
        }

        /// <summary>
        /// No checkbox governs this segment. Text in either frequency box triggers both the period
        /// and the frequency checks, which matches the enabling rule used at load and in the
        /// state-change handler.
        /// </summary>
        private static void ValidateHomeEconomicsSupplySegment(FormValidatingEventArgs args)
        {
            var haeufigkeitWoche = FindByIdAndCast<TextBox>(args, HomeEconomicsSupplyFrequencyElementsIdentifier[0]);
            var haeufigkeitWtl = FindByIdAndCast<TextBox>(args, HomeEconomicsSupplyFrequencyElementsIdentifier[1]);

            if (StringHasValue(haeufigkeitWoche.Text) || StringHasValue(haeufigkeitWtl.Text))
            {
                ValidateTimePeriod(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, HomeEconomicsSupplyTimePeriodElementsIdentifier), 
                    SR.VhkValrodexPluginSet_HomeEconomicsSupply_Alias);

                ValidateFrequencies(
                    args,
                    FindByIdAndCast<TextBox, TextBoxCollection>(args, HomeEconomicsSupplyFrequencyElementsIdentifier), 
                    SR.VhkValrodexPluginSet_HomeEconomicsSupply_Alias);
            }
        }

        #endregion

        #region OnEnabledDisable on Radiochange

        /// <summary>
        /// Selecting the radio button enables the base care checkboxes and the frequency pair.
        /// Deselecting it disables and clears the whole base care block. Old notifications on that
        /// block are removed first in both cases.
        /// </summary>
        private static void OnSickNursingOccursRadioButtonStateChange(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, BaseCareSegmentElementsIdentifier);

            if (args.NewValue)
            {
                EnableElements(args, InsteadHospitalCareElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, BaseCareSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Every therapy segment handler clears the notifications of all nine segment checkboxes,
        /// which removes the "no active segment" error placed on them once any box changes.
        /// </summary>
        private static void OnTherapyCareManualCheckBoxStateChange(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, TherapyCareManualSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, TherapyCareManualSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Checking the box enables the segment and fills an empty period with the overall dates.
        /// Unchecking it disables and clears the segment.
        /// </summary>
        private static void OnBloodGlucoseMeasurementCheckBoxStateChange(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, BloodGlucoseSegmentElementsIdentifier);
                // Prefills only when both period boxes are empty, so values the user typed earlier
                // are kept.
                AssignTimePeriod(args, BloodGlucoseTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, BloodGlucoseSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Unchecking explicitly clears the length, width and depth boxes and the combo box
        /// selections, then disables and clears the whole segment.
        /// </summary>
        private static void OnDecubitusCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, DecubitusSegmentElementsIdentifier);
                AssignTimePeriod(args, DecubitusTimePeriodElementsIdentifier);
            }
            else
            {
                ClearTextBoxes(args, DecubitusOneLbtIdentifier);
                ClearTextBoxes(args, DecubitusTwoLbtIdentifier);
                ClearComboBoxSelections(args, DecubitusComboBoxesIdentifier);

                DisableAndClearElements(args, DecubitusSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Enabling always turns on the galenicals box. Disabling empties it only when medicament
        /// is unchecked, so the text stays for the other segment.
        /// </summary>
        private static void OnInjektionCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, InjectionSegmentElementsIdentifier);
                EnableElement(args, GalenicalsTextboxIdentifier);
                AssignTimePeriod(args, InjectionTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, InjectionSegmentElementsIdentifier);
                if (!IsMedicamentCheckBoxSelected(args))
                {
                    FindByIdAndCast<TextBox>(args, GalenicalsTextboxIdentifier).Text = string.Empty;
                    DisableAndClearElement(args, GalenicalsTextboxIdentifier);
                }
            }
        }

        /// <summary>
        /// Mirror of the injection handler. It checks the injection box before clearing the shared
        /// galenicals text.
        /// </summary>
        private static void OnMedicamentCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, MedicamentSegmentElementsIdentifier);
                EnableElement(args, GalenicalsTextboxIdentifier);
                AssignTimePeriod(args, MedicamentTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, MedicamentSegmentElementsIdentifier);
                if (!IsInjectionCheckBoxSelected(args))
                {
                    FindByIdAndCast<TextBox>(args, GalenicalsTextboxIdentifier).Text = string.Empty;
                    DisableAndClearElement(args, GalenicalsTextboxIdentifier);
                }
            }
        }

        /// <summary>
        /// The wound finding box is shared. It is enabled with any Verbaende segment and cleared
        /// only after the last of the three is unchecked.
        /// </summary>
        private static void OnStabVerbaendeCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, StabVerbaendeSegmentElementsIdentifier);
                EnableElement(args, WundbefundTextboxIdentifer);
                AssignTimePeriod(args, StabVerbaendeTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, StabVerbaendeSegmentElementsIdentifier);
                if (!IsOneOfTheVerbaendeCheckBoxesSelected(args))
                {
                    DisableAndClearElement(args, WundbefundTextboxIdentifer);
                }
            }
        }

        private static void OnKompVerbaendeCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, KompVerbaendeSegmentElementsIdentifier);
                EnableElement(args, WundbefundTextboxIdentifer);
                AssignTimePeriod(args, KompVerbaendeTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, KompVerbaendeSegmentElementsIdentifier);
                if (!IsOneOfTheVerbaendeCheckBoxesSelected(args))
                {
                    DisableAndClearElement(args, WundbefundTextboxIdentifer);
                }
            }
        }

        private static void OnWundVerbaendeCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, WundVerbaendeSegmentElementsIdentifier);
                EnableElement(args, WundbefundTextboxIdentifer);
                AssignTimePeriod(args, WundVerbaendeTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, WundVerbaendeSegmentElementsIdentifier);
                if (!IsOneOfTheVerbaendeCheckBoxesSelected(args))
                {
                    DisableAndClearElement(args, WundbefundTextboxIdentifer);
                }
            }
        }

        /// <summary>
        /// Toggles the three free text boxes. It fills no period because this segment has none.
        /// </summary>
        private static void OnOtherArrangmentsCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, SegmentCheckboxesIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, OtherArrangmentsSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, OtherArrangmentsSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Base care handlers clear notifications only on their own segment's elements, unlike the
        /// therapy handlers.
        /// </summary>
        private static void OnBaseCareInstructionsCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, BaseCareInstructionsSegmentElementsIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, BaseCareInstructionsSegmentElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, BaseCareInstructionsSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Checking prefills an empty excretion period from the overall date pickers.
        /// </summary>
        private static void OnExcretionCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, ExcretionSegmentElementsIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, ExcretionSegmentElementsIdentifier);
                AssignTimePeriod(args, ExcretionTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, ExcretionSegmentElementsIdentifier);
            }
        }

        private static void OnDietCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, DietSegmentElementsIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, DietSegmentElementsIdentifier);
                AssignTimePeriod(args, DietTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, DietSegmentElementsIdentifier);
            }
        }

        private static void OnPersonalHygieneCheckBoxStateChangePlugin(ValueUpdateArgs<bool> args)
        {
            ClearNotifications(args, PersonalHygieneSegmentElementsIdentifier);
            if (args.NewValue)
            {
                EnableElements(args, PersonalHygieneSegmentElementsIdentifier);
                AssignTimePeriod(args, PersonalHygieneTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, PersonalHygieneSegmentElementsIdentifier);
            }
        }

        /// <summary>
        /// Fires for either frequency box and reads both, so clearing one box while the other still
        /// has text keeps the period enabled. It is disabled and cleared only when both are empty.
        /// </summary>
        private static void HomeEconomicsSupplyFrequencyStateChangePlugin(ValueUpdateArgs<string> args)
        {
            var haeufigkeitWoche = FindByIdAndCast<TextBox>(args, HomeEconomicsSupplyFrequencyElementsIdentifier[0]);
            var haeufigkeitWtl = FindByIdAndCast<TextBox>(args, HomeEconomicsSupplyFrequencyElementsIdentifier[1]);

            if (StringHasValue(haeufigkeitWoche.Text) || StringHasValue(haeufigkeitWtl.Text))
            {
                EnableElements(args, HomeEconomicsSupplyTimePeriodElementsIdentifier);
                AssignTimePeriod(args, HomeEconomicsSupplyTimePeriodElementsIdentifier);
            }
            else
            {
                DisableAndClearElements(args, HomeEconomicsSupplyTimePeriodElementsIdentifier);
            }
        }

        #endregion

        /// <summary>
        /// Adds the error to the whole collection when none of its radio buttons is checked.
        /// </summary>
        private static void ValidateRadioButtons(FormValidatingEventArgs args, RadioButtonCollection collection, string message, string alias)
        {
            if (!collection.IsOneChecked)
            {
                AddError(args, collection, message, alias);
            }
        }

        /// <summary>
        /// Returns at the first checked box. The error is added to the collection only when none is
        /// checked, including for an empty collection.
        /// </summary>
        private static void ValidateIntramuskulaerSubkutan(FormValidatingEventArgs args, CheckBoxCollection collection, string segmentAlias)
        {
            foreach (CheckBox checkBox in collection)
            {
                if (checkBox.Checked)
                {
                    return;
                }
            }
            
            AddError(args, collection, SR.VhkValrodexPluginSet_Error_EitherIntramuskulaerOrSubkutanMustBeChecked, segmentAlias);
        }

        /// <summary>
        /// Null or empty text fails. Whitespace-only text counts as present here. The error is
        /// keyed by the box id.
        /// </summary>
        private static void ValidateRequiredTextbox(FormValidatingEventArgs args, TextBox textbox, string message, string segmentAlias)
        {
            if (string.IsNullOrEmpty(textbox.Text))
            {
                AddError(args, textbox.Id, message, segmentAlias);
            }
        }

        /// <summary>
        /// Applies the single-box rule to each box in turn, so every empty box gets its own error
        /// with the same message.
        /// </summary>
        private static void ValidateRequiredTextboxes(FormValidatingEventArgs args, TextBoxCollection textboxes, string message, string segmentAlias)
        {
            foreach (TextBox textbox in textboxes)
            {
                ValidateRequiredTextbox(args, textbox, message, segmentAlias);
            }
        }

        /// <summary>
        /// Same empty rule as ValidateRequiredTextbox but with a fixed message. The segment alias
        /// tells apart errors from injection and medicament on the shared box.
        /// </summary>
        private static void ValidateGalenicals(FormValidatingEventArgs args, TextBox textbox, string alias)
        {
            if (string.IsNullOrEmpty(textbox.Text))
            {
                AddError(args, textbox.Id, SR.VhkValrodexPluginSet_Error_GalenicalsAreRequired, alias);
            }
        }

        /// <summary>
        /// Missing text in either box gives a "required" error. Only when both have text are they
        /// checked against the digits-only pattern. Either way the error goes on [1].
        /// </summary>
        private static void ValidateFrequencies(FormValidatingEventArgs args, TextBoxCollection textBoxCollection, string segmentId)
        {
            if (!textBoxCollection.AllHaveText)
            {
                AddError(args, textBoxCollection[1], SR.VhkValrodexPluginSet_Error_FrequenciesAreRerquired, segmentId);
            }
            else
            {
                // Both values must be digits only: "2" and "14" pass, "2,5" fails.
                if (!_FrequencyValueRegex.Match(textBoxCollection[0].Text).Success ||
                    !_FrequencyValueRegex.Match(textBoxCollection[1].Text).Success)
                {
                    AddError(args, textBoxCollection[1], SR.VhkValrodexPluginSet_Error_FrequenciesValuesInvalid, segmentId);
                }
            }
        }

        /// <summary>
        /// Decides which decubitus rows are in use: a row counts if any of its five values is set.
        /// With no row in use, both localisation boxes get an error. Each row in use is then
        /// checked in full on its own.
        /// </summary>
        private static void ValidateDecubitusDetails(FormValidatingEventArgs args, string alias)
        {
            var localizationOne = args.FindByIdAndCast<ComboBox>(DecubitusOneLocalisationIdentifer);
            var degreeOne = args.FindByIdAndCast<ComboBox>(DecubitusOneDegreeIdentifer);
            var lbtOne = FindByIdAndCast<TextBox, TextBoxCollection>(args, DecubitusOneLbtIdentifier);

            var localizationTwo = args.FindByIdAndCast<ComboBox>(DecubitusTwoLocalisationIdentifer);
            var degreeTwo = args.FindByIdAndCast<ComboBox>(DecubitusTwoDegreeIdentifer);
            var lbtTwo = FindByIdAndCast<TextBox, TextBoxCollection>(args, DecubitusTwoLbtIdentifier);

            // One value in a row is enough to make the whole row required. A lone depth value
            // marks row one as in use, and its missing fields are then reported.
            var containsOne = OneStringHasValue(localizationOne.SelectedItem, degreeOne.SelectedItem, lbtOne[0].Text, lbtOne[1].Text, lbtOne[2].Text);
            var containsTwo = OneStringHasValue(localizationTwo.SelectedItem, degreeTwo.SelectedItem, lbtTwo[0].Text, lbtTwo[1].Text, lbtTwo[2].Text);

            if (!containsOne && !containsTwo)
            {
                AddError(args, localizationOne, SR.VhkValrodexPluginSet_Error_OneDecubitusIsRequired, alias);
                AddError(args, localizationTwo, SR.VhkValrodexPluginSet_Error_OneDecubitusIsRequired, alias);
            }

            if (containsOne)
            {
                ValidateDecubitusDetails(args, localizationOne, degreeOne, lbtOne);
            }

            if (containsTwo)
            {
                ValidateDecubitusDetails(args, localizationTwo, degreeTwo, lbtTwo);
            }
        }

        /// <summary>
        /// A complete row must have numeric length, width and depth values. An incomplete row gets
        /// an error on each missing combo box and one error on the depth box if any of the three
        /// sizes is missing.
        /// </summary>
        private static void ValidateDecubitusDetails(FormValidatingEventArgs args, ComboBox localization, ComboBox degree, TextBoxCollection lbt)
        {
            var allStringsHaveValue = AllStringHasValue(localization.SelectedItem, degree.SelectedItem, lbt[0].Text, lbt[1].Text, lbt[2].Text);

            if (allStringsHaveValue) 
            {
                // Any of the three sizes failing the decimal check puts a single error on the
                // depth box.
                if (!StringsIsDecimalValue(lbt[0].Text) || !StringsIsDecimalValue(lbt[1].Text) || !StringsIsDecimalValue(lbt[2].Text))
                {
                    AddError(args, lbt[2], SR.VhkValrodexPluginSet_Error_LbtAreNotValid, SR.VhkValrodexPluginSet_Decubitus_Alias);
                }
            }
            else
            {
                // These checks are independent, so a row missing both combo boxes gets two errors.
                if (!StringHasValue(localization.SelectedItem))
                {
                    AddError(args, localization, SR.VhkValrodexPluginSet_Error_DecubitusDetailsNotCompleted, SR.VhkValrodexPluginSet_Decubitus_Alias);
                }

                if (!StringHasValue(degree.SelectedItem))
                {
                    AddError(args, degree, SR.VhkValrodexPluginSet_Error_DecubitusDetailsNotCompleted, SR.VhkValrodexPluginSet_Decubitus_Alias);
                }

                if (!StringHasValue(lbt[0].Text) || !StringHasValue(lbt[1].Text) || !StringHasValue(lbt[2].Text))
                {
                    AddError(args, lbt[2], SR.VhkValrodexPluginSet_Error_DecubitusDetailsNotCompleted, SR.VhkValrodexPluginSet_Decubitus_Alias);
                }
            }
        }

        /// <summary>
        /// Expects four-digit day-month text in both boxes, adds the year of the matching date
        /// picker, parses the result, and requires both dates to lie inside the overall period.
        /// Empty, malformed and out-of-range values each give an error on the end box.
        /// </summary>
        private static void ValidateTimePeriod(FormValidatingEventArgs args, TextBoxCollection collection, string segmentId)
        {
            // Both boxes must have text. Otherwise the empty-period message is used.
            if (collection.AllHaveText)
            {
                var von = collection[0].Text;
                var bis = collection[1].Text;

                if (_SegmentTimePeriodRegex.Match(von).Success &&
                    _SegmentTimePeriodRegex.Match(bis).Success)
                {
                    var vonDTP = FindByIdAndCast<DateTimePicker>(args, FromDateTimePickerIdentifier);
                    var bisDTP = FindByIdAndCast<DateTimePicker>(args, UntilDateTimePickerIdentifier);

                    // Day and month get dots, and the picker year is appended at index 6, the end
                    // of the string. "0312" becomes "03.12." and then "03.12" followed by the
                    // year. The start takes the start picker's year and the end the end picker's,
                    // so a period can cross a year boundary.
                    von = von.Insert(2, ".").Insert(5, ".").Insert(6, vonDTP.SelectedDate.Value.Year.ToString());
                    bis = bis.Insert(2, ".").Insert(5, ".").Insert(6, bisDTP.SelectedDate.Value.Year.ToString());

                    // Values that match the pattern can still fail to parse, such as "3102" (day
                    // 31 of month 2) or "12345", which becomes "12.34." followed by the year and
                    // "5".
                    try
                    {
                        var vonDate = DateTime.ParseExact(von, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                        var bisDate = DateTime.ParseExact(bis, "dd.MM.yyyy", CultureInfo.InvariantCulture);
                        // Each date must lie between the two picker dates, inclusive. A start
                        // before the overall start or an end after the overall end is reported as
                        // out of range.
                        if (vonDate < vonDTP.SelectedDate ||
                            vonDate > bisDTP.SelectedDate ||
                            bisDate > bisDTP.SelectedDate ||
                            bisDate < vonDTP.SelectedDate)
                        {
                            AddError(args, collection[1], SR.VhkValrodexPluginSet_Error_ValuesNotWithinTimePeriod, segmentId);
                        }
                    }
                    catch (FormatException)
                    {
                        AddError(args, collection[1], SR.VhkValrodexPluginSet_Error_TimePeriodValuesInvalid, segmentId);
                    }
                }
                else
                {
                    // Text without four consecutive digits gets the same invalid-values message as
                    // an unparsable date.
                    AddError(args, collection[1], SR.VhkValrodexPluginSet_Error_TimePeriodValuesInvalid, segmentId);
                }
            }
            else
            {
                AddError(args, collection[1], SR.VhkValrodexPluginSet_Error_TimePeriodEmpty, segmentId);
            }
        }

        /// <summary>
        /// True if any of the three Verbaende checkboxes is checked. It decides whether the shared
        /// wound finding box stays enabled and whether it is required.
        /// </summary>
        private static bool IsOneOfTheVerbaendeCheckBoxesSelected(IComponentQueryable queryable)
        {
            var stabVerband = FindByIdAndCast<CheckBox>(queryable, StabVerbaendeCheckBoxIdentifier);
            var kompVerband = FindByIdAndCast<CheckBox>(queryable, KompVerbaendeCheckBoxIdentifier);
            var wundVerband = FindByIdAndCast<CheckBox>(queryable, WundVerbaendeCheckBoxIdentifier);

            return stabVerband.Checked ||
                   kompVerband.Checked ||
                   wundVerband.Checked;
        }

        /// <summary>
        /// Uses the collection's IsOneChecked over the eight therapy checkboxes. The manual segment
        /// does not count.
        /// </summary>
        private static bool IsOneTherapyCareSegmentSelected(FormValidatingEventArgs args)
        {
            return FindByIdAndCast<CheckBox, CheckBoxCollection>(args, TherapyCareSegmentsCheckBoxIdentifier).IsOneChecked;
        }

        /// <summary>
        /// State of the radio button that gates the base care block at load.
        /// </summary>
        private static bool IsInsteadHospitalCareRadioButtonSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<RadioButton>(queryable, InsteadHospitalCareRadioButtonIdentifier).Checked;
        }

        /// <summary>
        /// Callers with plain IComponentQueryable, such as state-change arguments, use this
        /// overload. Validation arguments bind to the more specific FormValidatingEventArgs
        /// overload further down, which gives the same result.
        /// </summary>
        private static bool IsExcretionCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, ExcretionCheckBoxIdentifier).Checked;
        }

        private static bool IsDietCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, DietCheckBoxIdentifier).Checked;
        }

        private static bool IsPersonalHygieneCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, PersonalHygieneCheckBoxIdentifier).Checked;
        }

        #region Individual care checkboxes selected
        /// <summary>
        /// Each helper below reads one checkbox by its id constant. They take IComponentQueryable
        /// so load, state-change and validation code can share them.
        /// </summary>
        private static bool IsTherapyCareManualCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, TherapyCareManualCheckBoxIdentifier).Checked;
        }
        
        private static bool IsBloodGlucoseCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, BloodGlucoseMeasurementCheckBoxIdentifier).Checked;
        }

        private static bool IsDecubitusCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, DecubitusCheckBoxIdentifier).Checked;
        }

        private static bool IsInjectionCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, InjektionCheckBoxIdentifier).Checked;
        }
        
        private static bool IsMedicamentCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, MedicamentCheckBoxIdentifier).Checked;
        }

        private static bool IsStabVerbaendeCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, StabVerbaendeCheckBoxIdentifier).Checked;
        }

        private static bool IsKompVerbaendeCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, KompVerbaendeCheckBoxIdentifier).Checked;
        }

        private static bool IsWundVerbaendeCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, WundVerbaendeCheckBoxIdentifier).Checked;
        }

        private static bool IsOtherArrangmentsCheckBoxSelected(IComponentQueryable queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, OtherArrangmentsCheckBoxIdentifier).Checked;
        }

        /// <summary>
        /// Takes FormEventArgs, so validation arguments also bind here. It is used for the base
        /// care instructions checkbox during load and validation.
        /// </summary>
        private static bool IsBaseCareInstructionsCheckBoxSelected(FormEventArgs queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, BaseCareInstrcutionsCheckBoxIdentifier).Checked;
        }

        /// <summary>
        /// Overload for validation arguments. It reads the same checkbox as the IComponentQueryable
        /// version.
        /// </summary>
        private static bool IsExcretionCheckBoxSelected(FormValidatingEventArgs queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, ExcretionCheckBoxIdentifier).Checked;
        }

        private static bool IsDietCheckBoxSelected(FormValidatingEventArgs queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, DietCheckBoxIdentifier).Checked;
        }

        private static bool IsPersonalHygieneCheckBoxSelected(FormValidatingEventArgs queryable)
        {
            return FindByIdAndCast<CheckBox>(queryable, PersonalHygieneCheckBoxIdentifier).Checked;
        }
        #endregion

        /// <summary>
        /// Assigns the period of the medication plan to the provided identifier if no present value
        /// </summary>
        /// <param name="queryable">
        /// The <see cref="IComponentQueryable"/>.
        /// </param>
        /// <param name="identifier">
        /// The identifier from the checkbox getting checked.
        /// </param>
        private static void AssignTimePeriod(IComponentQueryable queryable, string[] identifier)
        {
            // identifier must hold the start id at [0] and the end id at [1], as the
            // TimePeriodElementsIdentifier arrays do.
            var von = FindByIdAndCast<TextBox>(queryable, identifier[0]);
            var bis = FindByIdAndCast<TextBox>(queryable, identifier[1]);

            var vonDtp = FindByIdAndCast<DateTimePicker>(queryable, FromDateTimePickerIdentifier);
            var bisDtp = FindByIdAndCast<DateTimePicker>(queryable, UntilDateTimePickerIdentifier);

            // Writes nothing if either box already has text, so a half-filled period is left for
            // the user to complete.
            if (!StringHasValue(von.Text) && !StringHasValue(bis.Text))
            {
                // Writes day and month as four digits, the shape that _SegmentTimePeriodRegex
                // expects. A start picker on the 5th of March gives "0503", so prefilled periods
                // pass the later validation format.
                von.Text = vonDtp.SelectedDate.Value.ToString("ddMM");
                bis.Text = bisDtp.SelectedDate.Value.ToString("ddMM");
            }
        }
        #endregion

    }
}
