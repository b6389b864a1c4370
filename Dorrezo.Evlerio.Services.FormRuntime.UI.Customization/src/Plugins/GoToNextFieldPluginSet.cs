/*
 * Makes chosen single-line text boxes on a fixed set of forms react when they fill up: once a
 * box's text reaches its character limit, the box is briefly disabled and enabled again. During
 * initialization, each form key in _Keys is looked up by UniqueName in the static _Fields table,
 * and a state-changed plugin is cached for every listed text box id. All these plugins share one
 * handler. At runtime the handler checks the form's UniqueName and the box's id against the same
 * table, so registration and handling depend on _Fields being keyed by the same names that forms
 * report.
 */
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Holds two lookup tables and one shared handler; the only entry point is OnInitialize, which
    /// caches plugins with the form factory service given to it.
    /// </summary>
    public class GoToNextFieldPluginSet : FormPluginSet
    {
        /// <summary>
        /// Caches plugins for every configured form key with formService; beyond this one
        /// registration pass it does no other setup.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterTextBoxStateChangePlugin(formService);
        }

        /// <summary>
        /// Walks _Keys in declaration order and caches one installer per (form key, field id) pair,
        /// so the number of CachePlugin calls equals the sum of the field-list lengths over all
        /// keys whose UniqueName appears in _Fields. For example, Muster08 contributes one call for
        /// "txtDiagnose", while Muster22 contributes fifteen. Keys whose UniqueName has no entry in
        /// _Fields are passed over without any call.
        /// </summary>
        private void RegisterTextBoxStateChangePlugin(IFormFactoryService formService)
        {
            // If two keys in _Keys resolve to the same UniqueName, each of them gets its own full
            // set of plugins for that name's field list, because CachePlugin is called per key
            // rather than per name.
            foreach (FormResolutionKey key in _Keys)
            {
                // This guard is the only thing that limits registration to forms with a field
                // list; without it the indexer on the next line would throw KeyNotFoundException
                // for any unlisted name.
                if (_Fields.ContainsKey(key.UniqueName))
                {
                    // The field strings must match the text box ids exactly, because the handler
                    // later compares them with textBox.Id using List.Contains, which uses
                    // case-sensitive ordinal string equality.
                    foreach (string field in _Fields[key.UniqueName])
                    {
                        // Builds an installer that attaches OnTextBoxStateChange to state-changed
                        // notifications of the text box with this id. A new delegate is created on
                        // each pass, but every one points to the same instance method, so all
                        // registered boxes across all forms share one handler.
                        IPluginContextInstaller plugin = At.StateChangedPluginPoint().OnTextBox(field).Plugin(new Action<ValueUpdateArgs<string>>(OnTextBoxStateChange));
                        // The installer is stored under the specific form key, not only its
                        // UniqueName, so the same field id on two different form keys produces two
                        // separate cached installers.
                        formService.CachePlugin(key, plugin);
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every state change on any registered text box, not only when its length
        /// changes. It re-checks the form and field against _Fields because one handler serves all
        /// registrations and has no other record of which box it was attached to.
        /// </summary>
        private void OnTextBoxStateChange(ValueUpdateArgs<string> args)
        {
            // Sources that are not a TextBox, including a null source, are ignored, so no Enabled
            // toggle happens for them.
            if (args.Source is TextBox textBox)
            {
                // Stays null when the form's UniqueName has no entry, and the null test below then
                // skips all further work for that form.
                List<string> list = null;
                // The lookup uses the runtime form's UniqueName, so a box triggers only if the
                // name the form reports equals one of the _Fields keys; a key registered in _Keys
                // under a name that is not in _Fields never gets this far.
                if (_Fields.ContainsKey(args.Form.UniqueName))
                {
                    list = _Fields[args.Form.UniqueName];
                }
                // All three conditions must hold, and they are evaluated left to right with
                // short-circuiting, so Text.Length is read only for listed boxes. The comparison
                // is >=, not ==. With MaxChars 40, typing the 40th character gives 40 >= 40 and
                // triggers; any later change while the text is still 40 or more long triggers
                // again. If MaxChars were 0, even an empty box would satisfy 0 >= 0.
                if (list != null && list.Contains(textBox.Id) && textBox.Text.Length >= textBox.MaxChars)
                {
                    // The text is left as it is; the only visible change this handler makes is to
                    // the box's Enabled state.
                    textBox.Enabled = false;
                    // Blocks the thread that raised the state change for 20 milliseconds between
                    // the two Enabled assignments, so the box stays disabled for at least that
                    // long. Any other work on that thread waits for the same time, once per
                    // triggering change.
                    System.Threading.Thread.Sleep(20);
                    // Re-enabling restores the box's prior usable state, so after the handler
                    // returns the box is enabled again whatever its Enabled value was before.
                    textBox.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Lists the form keys that take part in registration. This field is per instance and
        /// readonly, and it is read only in RegisterTextBoxStateChangePlugin. Several entries, such
        /// as revision keys, have no _Fields entry under their own names; they take part only if
        /// their UniqueName equals a name that is there. The two keys built from a literal name and
        /// date pair with the two literal-string entries in _Fields, which use the same names.
        /// </summary>
        private readonly FormResolutionKey[] _Keys = new FormResolutionKey[]
        {
            FormularDefinitions.Muster02,
            FormularDefinitions.Muster02Rev1,
            FormularDefinitions.Muster06,
            FormularDefinitions.Muster06Rev1,
            FormularDefinitions.Muster07,
            FormularDefinitions.Muster08,
            FormularDefinitions.Muster08A,
            FormularDefinitions.Muster10,
            FormularDefinitions.Muster10Rev1,
            FormularDefinitions.Muster11,
            FormularDefinitions.Muster13,
            FormularDefinitions.Muster13Rev1,
            FormularDefinitions.Muster13Rev2,
            FormularDefinitions.Muster13Rev3,
            FormularDefinitions.Muster13Rev4,
            FormularDefinitions.Muster14,
            FormularDefinitions.Muster14Rev1,
            FormularDefinitions.Muster14Rev2,
            FormularDefinitions.Muster14Rev3,
            FormularDefinitions.Muster14Rev4,
            FormularDefinitions.Muster15,
            FormularDefinitions.Muster18,
            FormularDefinitions.Muster18Rev1,
            FormularDefinitions.Muster18Rev2,
            FormularDefinitions.Muster18Rev3,
            FormularDefinitions.Muster18Rev4,
            FormularDefinitions.Muster13Phys,
            FormularDefinitions.Muster13Podo,
            FormularDefinitions.Muster14Logo,
            FormularDefinitions.Muster18Ergo,
            FormularDefinitions.Muster19,
            FormularDefinitions.Muster19Rev1,
            FormularDefinitions.Muster22,
            FormularDefinitions.Muster26,
            FormularDefinitions.Muster26Rev1,
            FormularDefinitions.Muster27,
            FormularDefinitions.Muster28,
            FormularDefinitions.Muster28Rev1,
            FormularDefinitions.Muster63,
            FormularDefinitions.BKKIxdalinSchnellInfoPatient,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev1,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev2,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev3,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4,
            FormularDefinitions.BKKBYSchnellInfoPatient,
            FormularDefinitions.BKKBYSchnellInfoPatientRev1,
            FormularDefinitions.BKKBYSchnellInfoPatientRev2,
            FormularDefinitions.BKKBYSchnellInfoPatientRev3,
            FormularDefinitions.BKKBYSchnellInfoPatientRev4,
            FormularDefinitions.Begleitschreiben_FaV,
            new FormResolutionKey("CO_DE_Befundbericht_FaV_PNP", new DateTime(2012, 7, 1)),
            new FormResolutionKey("CO_DE_VerordnungdesKurarztes", new DateTime(2009, 1, 1)),
            FormularDefinitions.BG_F1050_A13Rev2,
            FormularDefinitions.BG_F1050_A13_Voll_Rev2,
            FormularDefinitions.AOKFAOCBefundBogen_Arthrose,
            FormularDefinitions.AOKFAOCBefundBogen_Gelenk,
            FormularDefinitions.AOKFAOCBefundBogen_GrundVersorgung,
            FormularDefinitions.AOKFAOCBefundBogen_Osteoporose,
            FormularDefinitions.AOKFAOCBefundBogen_Ruecken,
            FormularDefinitions.BKKIxdalinVAGPreventionPrescriptionFormular,
            FormularDefinitions.FoerderUndBehandlungsplan
        };

        /// <summary>
        /// Maps a form UniqueName to the text box ids that trigger the handler; registration and
        /// handling both read it, so an id missing here is neither registered nor acted on. It is
        /// static, so every instance shares the same table. The collection initializer calls Add
        /// for each entry, so two entries resolving to the same UniqueName would throw during type
        /// initialization and make the class unusable; names must stay distinct. Ids containing
        /// characters such as ö, ü or ß must match the runtime ids exactly, since the comparison is
        /// ordinal.
        /// </summary>
        private static Dictionary<string, List<string>> _Fields = new Dictionary<string, List<string>>
        {
            {
                FormularDefinitions.Muster02.UniqueName,
                new List<string>
                {
                    "untersuchungsergebnisse1",
                    "untersuchungsergebnisse2",
                    "bishMassnahmen1",
                    "bishMassnahmen2",
                    "hinweis1",
                    "mitgegBefunde1"
                }
            },
            {
                FormularDefinitions.Muster06.UniqueName,
                new List<string>
                {
                    "teilnahme",
                    "Auftrag",
                    "Auftrag2",
                    "Auftrag3"
                }
            },
            {
                FormularDefinitions.Muster07.UniqueName,
                new List<string>
                {
                    "txtDiagnose",
                    "txtInfo",
                    "txtInfo02",
                    "txtInfo03",
                    "txtInfo04"
                }
            },
            {
                FormularDefinitions.Muster08.UniqueName,
                new List<string>
                {
                    "txtDiagnose"
                }
            },
            {
                FormularDefinitions.Muster08A.UniqueName,
                new List<string>
                {
                    "txtDiagnose"
                }
            },
            {
                FormularDefinitions.Muster10.UniqueName,
                new List<string>
                {
                    "befund1",
                    "auftrag1",
                    "auftrag2"
                }
            },
            {
                FormularDefinitions.Muster11.UniqueName,
                new List<string>
                {
                    "txtDiagnose",
                    "txtBefund01",
                    "txtBefund02",
                    "txtBefund03",
                    "txtHinweise01",
                    "txtKeinBesuch",
                    "txtKeinBesuch02"
                }
            },
            {
                FormularDefinitions.Muster13.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "TherapieZ1",
                    "TherapieZ2",
                    "Begruendung1",
                    "Begruendung2",
                    "Begruendung3",
                    "Begruendung4"
                }
            },
            {
                FormularDefinitions.Muster14.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "diagnose4",
                    "trommelfellbefundRechts1",
                    "trommelfellbefundLinks1",
                    "lupenlaryngoskopie1"
                }
            },
            {
                FormularDefinitions.Muster15.UniqueName,
                new List<string>
                {
                    "txtAnforderung",
                    "txtDiagnose"
                }
            },
            {
                FormularDefinitions.Muster18.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "TheraZiel1",
                    "Bes1a",
                    "Bes1b",
                    "MedBegr1",
                    "MedBegr2"
                }
            },
            {
                FormularDefinitions.Muster13Phys.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "TherapieZ1",
                    "TherapieZ2",
                    "Begruendung1",
                    "Begruendung2",
                    "Begruendung3",
                    "Begruendung4"
                }
            },
            {
                FormularDefinitions.Muster13Podo.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "TherapieZ1",
                    "TherapieZ2",
                    "Begruendung1",
                    "Begruendung2",
                    "Begruendung3",
                    "Begruendung4"
                }
            },
            {
                FormularDefinitions.Muster14Logo.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "diagnose4",
                    "trommelfellbefundRechts1",
                    "trommelfellbefundLinks1",
                    "lupenlaryngoskopie1"
                }
            },
            {
                FormularDefinitions.Muster18Ergo.UniqueName,
                new List<string>
                {
                    "diagnose1",
                    "diagnose2",
                    "TheraZiel1",
                    "Bes1a",
                    "Bes1b",
                    "MedBegr1",
                    "MedBegr2"
                }
            },
            {
                FormularDefinitions.Muster19.UniqueName,
                new List<string>
                {
                    "Befunde1",
                    "Befunde2"
                }
            },
            {
                FormularDefinitions.Muster22.UniqueName,
                new List<string>
                {
                    "txtBefund01",
                    "txtBefund02",
                    "txtBefund03",
                    "txtBefund04",
                    "txtBefund05",
                    "txtBefund06",
                    "txtBefund07",
                    "txtBefund08",
                    "txtBefund09",
                    "txtBefund10",
                    "txtBefund11",
                    "txtBefund12",
                    "txtBefund13",
                    "txtUntersuchung",
                    "txtMitbehandlung"
                }
            },
            {
                FormularDefinitions.Muster26Rev1.UniqueName,
                new List<string>
                {
                    "txtFunktionsstörung",
                    "txtFunkionsstörung02",
                    "txtArt",
                    "txtArt02",
                    "txtAngelegenheit",
                    "txtPrognose",
                    "txtPrognose02",
                    "txtBegründung",
                    "txtBegründung02"
                }
            },
            {
                FormularDefinitions.Muster27.UniqueName,
                new List<string>
                {
                    "txtTherapie",
                    "txtTherapie02",
                    "txtTherapie03",
                    "txtMaßnahmen",
                    "txtMaßnahmen02",
                    "txtMaßnahmen03",
                    "txtMaßnahmen04",
                    "txtMaßnahmen05",
                    "txtMaßnahmen06",
                    "txtMaßnahmen07",
                    "txtMaßnahmen08"
                }
            },
            {
                FormularDefinitions.Muster28Rev1.UniqueName,
                new List<string>
                {
                    "txtAnschrift",
                    "txtAnschrift02"
                }
            },
            {
                FormularDefinitions.Muster63.UniqueName,
                new List<string>
                {
                    "txtDiagnose",
                    "txtBeschreibung",
                    "txtMedikation",
                    "txtMedikation02",
                    "txtMedikation03",
                    "txtMedikation04",
                    "txtAusrichtung",
                    "txtAusrichtung02",
                    "txtSAPV",
                    "txtSAPV02",
                    "txtSAPV03",
                    "txtSAPV04"
                }
            },
            {
                FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4.UniqueName,
                new List<string>
                {
                    "hinweistext1",
                    "hinweistext2",
                    "hinweistext3",
                    "hinweistext4",
                    "hinweistext5",
                    "hinweistext6"
                }
            },
            {
                FormularDefinitions.BKKBYSchnellInfoPatientRev4.UniqueName,
                new List<string>
                {
                    "hinweistext1",
                    "hinweistext2",
                    "hinweistext3",
                    "hinweistext4",
                    "hinweistext5",
                    "hinweistext6"
                }
            },
            {
                FormularDefinitions.Begleitschreiben_FaV.UniqueName,
                new List<string>
                {
                    "txtfrage01",
                    "txtfrage02",
                    "txtmekation01",
                    "txtmedikation02",
                    "txtallergie01",
                    "txtallergie02",
                    "txtsonstiges01",
                    "txtsonstiges02",
                    "txtsonstiges03",
                    "txtsonstiges04",
                    "txtsonstiges05"
                }
            },
            {
                "CO_DE_Befundbericht_FaV_PNP",
                new List<string>
                {
                    "txtDiagnose1",
                    "txtAnamnese1",
                    "txtAnamnese2",
                    "txtMediaktion1",
                    "txtMedikation2",
                    "txtBefund1",
                    "txtBefund2",
                    "txtPT1",
                    "txtPT2",
                    "txtPT3",
                    "txtBeurteilung1",
                    "txtBeurteilung2",
                    "txtBeurteilung3",
                    "txtBeurteilung4",
                    "txtTherapie1",
                    "txtTherapie2",
                    "txtSozdienst1",
                    "txtSozdienst2",
                    "txtUnerst1",
                    "txtUnerst2",
                    "txtGesundheit1",
                    "txtGesundheit2"
                }
            },
            {
                "CO_DE_VerordnungdesKurarztes",
                new List<string>
                {
                    "diagnose1",
                    "therapie1"
                }
            },
            {
                FormularDefinitions.BG_F1050_A13Rev2.UniqueName,
                new List<string>
                {
                    "txtAngaben01",
                    "txtAngaben02",
                    "txtBeschwerde01",
                    "txtBeschwerde02",
                    "txtBefund01",
                    "txtBefund02",
                    "txtDiagnose03",
                    "txtDiagnose04",
                    "txtArtDerEV01",
                    "txtArtDerEV02"
                }
            },
            {
                FormularDefinitions.BG_F1050_A13_Voll_Rev2.UniqueName,
                new List<string>
                {
                    "txtAngaben01",
                    "txtAngaben02",
                    "txtBeschwerde01",
                    "txtBeschwerde02",
                    "txtBefund01",
                    "txtBefund02",
                    "txtDiagnose03",
                    "txtDiagnose04",
                    "txtArtDerEV01",
                    "txtArtDerEV02"
                }
            },
            {
                FormularDefinitions.AOKFAOCBefundBogen_Arthrose.UniqueName,
                new List<string>
                {
                    "txtBeschwerden01",
                    "txtTaumata01",
                    "txtBeweglichkeit01",
                    "txtRoentgen01",
                    "txtInformation01",
                    "txtTherapie01",
                    "txtMedikamente01",
                    "txtVerlauf01",
                    "txtVerlauf02",
                    "txtVerlauf03"
                }
            },
            {
                FormularDefinitions.AOKFAOCBefundBogen_Gelenk.UniqueName,
                new List<string>
                {
                    "txtBeschwerden01",
                    "txtBegleiterkrankung01",
                    "txtBeruf01",
                    "txtBefund01",
                    "txtBefund02",
                    "txtBefund03",
                    "txtRoentgen01",
                    "txtArthrosono01",
                    "txtLabor01",
                    "txtInformation01",
                    "txtTherapie01",
                    "txtHilfsmittel01",
                    "txtMedikamente01",
                    "txtReha01",
                    "txtVerlauf01",
                    "txtVerlauf02",
                    "txtVerlauf03",
                    "txtVerlauf04"
                }
            },
            {
                FormularDefinitions.AOKFAOCBefundBogen_GrundVersorgung.UniqueName,
                new List<string>
                {
                    "txtBefund01",
                    "txtBefund02",
                    "txtVerlauf01",
                    "txtVerlauf02",
                    "txtVerlauf03"
                }
            },
            {
                FormularDefinitions.AOKFAOCBefundBogen_Osteoporose.UniqueName,
                new List<string>
                {
                    "txtBeschwerden01",
                    "txtVorerkankung01",
                    "txtBefund01",
                    "txtBefund02",
                    "txtBefund03",
                    "txtRoentgen01",
                    "txtLabor01",
                    "txtInformation01",
                    "txtTherapie01",
                    "txtMedikamente01",
                    "txtVerlauf01",
                    "txtVerlauf02",
                    "txtVerlauf03",
                    "txtVerlauf04",
                    "txtVerlauf05",
                    "txtVerlauf06"
                }
            },
            {
                FormularDefinitions.AOKFAOCBefundBogen_Ruecken.UniqueName,
                new List<string>
                {
                    "txtBeschwerden01",
                    "txtVorerkankung01",
                    "txtBeruf01",
                    "txtOrthopädisch01",
                    "txtNeurologisch01",
                    "txtNeurologisch02",
                    "txtRoentgen01",
                    "txtMRT01",
                    "txtInformation01",
                    "txtTherapie01",
                    "txtHilfsmittel01",
                    "txtMedikamente01",
                    "txtVerlauf01",
                    "txtVerlauf02",
                    "txtVerlauf03",
                    "txtVerlauf04",
                    "txtVerlauf05"
                }
            },
            {
                FormularDefinitions.BKKIxdalinVAGPreventionPrescriptionFormular.UniqueName,
                new List<string>
                {
                    "txtHinweise"
                }
            },
            {
                FormularDefinitions.FoerderUndBehandlungsplan.UniqueName,
                new List<string>
                {
                    "txtBefund",
                    "txtDiagnose",
                    "txtBemerkungen"
                }
            }
        };
    }
}
