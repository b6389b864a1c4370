/*
 * Runs when one of many listed forms loads and does several things. First, if the form's data
 * names a Schein that differs from the bound one, it fetches that Schein and puts it in the
 * binding context. Second, for new forms only, it reacts to the form's unique name: it disables a
 * prefilled diagnosis and shows contract notices on certain forms, and it maps many prescription
 * and referral forms to a "Muster" indicator. Third, when an indicator was set and the Schein is
 * of a suitable kind, it builds an S3C request for the selected care provider and cost center,
 * checks the form's rules and shows any coding results.
 */
using Dsl = Dorrezo.Fxr.Extensibility.Dsl;
using System;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    public class FormularLoadPluginSet : FormPluginSet
    {
        /// <summary>
        /// The load hook is cached under each of these keys. The switch below matches on the form's
        /// unique name, so keys whose names no case handles only get the Schein replacement.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]
        {
            FormularDefinitions.BKKIxdalinSchnellInfoPatient,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev1,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev2,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev3,
            FormularDefinitions.BKKIxdalinSchnellInfoPatientRev4,
            FormularDefinitions.AOKHHUeberleitungsbogenRev1,
            FormularDefinitions.AOKSHUeberleitungsbogen,
            FormularDefinitions.AOKSHUeberleitungsbogenRev1,
            FormularDefinitions.BKKBYSchnellInfoPatient,
            FormularDefinitions.BKKBYSchnellInfoPatientRev1,
            FormularDefinitions.BKKBYSchnellInfoPatientRev2,
            FormularDefinitions.BKKBYSchnellInfoPatientRev3,
            FormularDefinitions.BKKBYSchnellInfoPatientRev4,
            FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen,
            FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1,
            FormularDefinitions.BKKBYUeberleitungsbogen,
            FormularDefinitions.BKK_EK_NO_WL_HZV_Überleitungsbogen,
            FormularDefinitions.EKBYUeberleitungsbogen,
            FormularDefinitions.NOUeberleitungsbogen,
            FormularDefinitions.NOUeberleitungsbogenRev1,
            FormularDefinitions.NOUeberleitungsbogenRev2,
            FormularDefinitions.RVKBSSNUeberleitungsbogen,
            FormularDefinitions.RVKBSSNUeberleitungsbogenRev1,
            FormularDefinitions.WLUeberleitungsbogen,
            FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen_Voll,
            FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_Voll,
            FormularDefinitions.AOKHHUeberleitungsbogenRev1_Voll,
            FormularDefinitions.AOKSHUeberleitungsbogen_Voll,
            FormularDefinitions.AOKSHUeberleitungsbogen_VollRev1,
            FormularDefinitions.BKKBYUeberleitungsbogen_Voll,
            FormularDefinitions.BKK_EK_NO_WL_HZV_Überleitungsbogen_voll,
            FormularDefinitions.EKBYUeberleitungsbogen_Voll,
            FormularDefinitions.NOUeberleitungsbogen_Voll,
            FormularDefinitions.NOUeberleitungsbogenRev1_Voll,
            FormularDefinitions.NOUeberleitungsbogenRev2_Voll,
            FormularDefinitions.WLUeberleitungsbogen_Voll,
            FormularDefinitions.MusterKVRezept,
            FormularDefinitions.MusterKVRezept_Rev1,
            FormularDefinitions.MusterKVRezept_Rev2,
            FormularDefinitions.Muster01Rev3,
            FormularDefinitions.Muster02Rev1,
            FormularDefinitions.Muster04Rev4,
            FormularDefinitions.Muster0502Rev1,
            FormularDefinitions.Muster06Rev1,
            FormularDefinitions.Muster07,
            FormularDefinitions.Muster08,
            FormularDefinitions.Muster08A,
            FormularDefinitions.Muster09Rev3,
            FormularDefinitions.Muster10Rev2,
            FormularDefinitions.Muster10Rev3,
            FormularDefinitions.Muster10aRev1,
            FormularDefinitions.Muster11,
            FormularDefinitions.Muster12Rev3,
            FormularDefinitions.Muster13Neu,
            FormularDefinitions.Muster15,
            FormularDefinitions.Muster19Rev1,
            FormularDefinitions.Muster20Rev2,
            FormularDefinitions.Muster21Rev2,
            FormularDefinitions.Muster22,
            FormularDefinitions.Muster26Rev1,
            FormularDefinitions.Muster27,
            FormularDefinitions.Muster28Rev1,
            FormularDefinitions.Muster30,
            FormularDefinitions.Muster36,
            FormularDefinitions.Muster39Rev5,
            FormularDefinitions.Muster40Rev1,
            FormularDefinitions.Muster52,
            FormularDefinitions.Muster52Rev1,
            FormularDefinitions.Muster55Rev1,
            FormularDefinitions.Muster56Rev1,
            FormularDefinitions.Muster60Rev4,
            FormularDefinitions.Muster61Rev4,
            FormularDefinitions.Muster63,
            FormularDefinitions.Muster64,
            FormularDefinitions.Muster65,
            FormularDefinitions.Muster80,
            FormularDefinitions.Muster81Rev1,
            FormularDefinitions.Muster_eRezept,
            FormularDefinitions.MusterBTMRezept_Rev1
        };

        /// <summary>
        /// This plugin set registers only the form-loaded hook.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterLoadPlugin(formService);
        }

        #region Register the Forms for the Plugin
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            // One plugin object bound to this instance is shared by all keys.
            var plugin = Dsl.At.FormLoadedPluginPoint()
                .Plugin((Action<FormEventArgs>)OnFormularLoaded);

            foreach (var fk in _FormResolutionKeys)
            {
                formService.CachePlugin(fk, plugin);
            }
        }
        #endregion

        /// <summary>
        /// Precheck the prefilled forms for coding. Same as done on 'Neuen Schein anlegen'. 
        /// This was done, because the values are prefilled on form load.
        /// </summary>
        private void OnFormularLoaded(FormEventArgs args)
        {
            // Each of these lookups can return null. Most later uses check for that, but the
            // coding-check block further down does not check hausarztService or
            // userManagementService itself.
            IHausarztPlusService hausarztService = args.BindingContext.Get<IHausarztPlusService>();
            IUserManagementService userManagementService = args.BindingContext.Get<IUserManagementService>();
            IScheinManagementService scheinManagementService = args.BindingContext.Get<IScheinManagementService>();
            Patient pat = args.BindingContext.Get<Patient>();
            Schein schein = args.BindingContext.Get<Schein>();
            // The indicator stays empty unless a new form matches one of the indicator cases, and
            // while it is empty the coding check at the end is skipped.
            string indicator = string.Empty;

            // A "ScheinId" entry in the form's data context can point the form at a Schein other
            // than the one bound in the binding context.
            if (args.DataContext != null && !string.IsNullOrEmpty(args.DataContext.GetData("ScheinId")))
            {
                Int64 scheinId = 0;
                // A value that cannot be parsed leaves the bound Schein unchanged.
                if (Int64.TryParse(args.DataContext.GetData("ScheinId"), out scheinId))
                {
                    // The Schein is replaced only if the parsed ID is positive, a Schein is
                    // already bound and the IDs differ. For example, with a bound Schein 12 and
                    // data "15", Schein 15 is fetched, while with data "12" nothing changes. If no
                    // Schein is bound, nothing is fetched.
                    if (scheinId > 0 && schein != null && scheinId != schein.ScheinId)
                    {
                        if (scheinManagementService != null)
                        {
                            // The local variable is overwritten before the null check, so a failed
                            // lookup leaves schein null for the rest of the method even though the
                            // binding context keeps the old Schein.
                            schein = scheinManagementService.GetScheinByID(scheinId);

                            if (schein != null)
                            {
                                // The old entry is removed by the Schein type's full name and the
                                // fetched Schein is added by type, so the binding context and the
                                // local variable now hold the same object.
                                args.BindingContext.Remove("Dorrezo.Evlerio.Beo.ScheinManagement.Schein");
                                args.BindingContext.Add<Schein>(schein);
                            }
                        }
                    }
                }
            }

            // Only new forms take part in the switch, so an existing form being reopened never
            // gets an indicator or a contract notice.
            if (args.IsNew)
            {
                // Unique names that no case lists fall to the default and leave the indicator
                // empty.
                switch (args.Form.UniqueName)
                {
                    case "ElvoDor_BBW_IXDALIN_Schnellinformation_zur_Patientenbegleitung":
                    case "CO_DE_BKK_BY_HZV_SchnellinfoPatientenbegleitung":
                        // The diagnosis is disabled only on the revision whose ValidFrom equals
                        // exactly this date. Other revisions of the same two forms skip this block
                        // but still get the contract check below.
                        if (args.Form.ValidFrom.Equals(new DateTime(2021, 4, 1)))
                        {
                            // If the first diagnosis selector already holds a value when the form
                            // loads, it is locked, so the prefilled diagnosis cannot be changed.
                            var bgNumber = FormPluginSet.GetValueOfDiagnosisSelector(args, "diagnose1");

                            if (bgNumber != null)
                            {
                                // Disable first diagnosis, diagnosis 2 and 3 will still work
                                FormPluginSet.DisableElement(args, "diagnose1");
                            }
                            
                        }

                        // Unlike the close plugin, this check also tests the selected cost center
                        // for null before it reads the ID. The notice appears only when the
                        // patient's contract enables the named function today.
                        if (hausarztService != null && userManagementService != null && pat != null &&
                            userManagementService.GetSelectedCostCenter() != null &&
                            hausarztService.CheckPatientContractSoftwareFunction(pat, userManagementService.GetSelectedCostCenter().ID, DateTime.Today, "FORM938"))
                        {
                            Client.UI.MessageDialog.ShowInformation(SR.FormularLoadPluginSet_Form938_Message);
                        }
                        break;
                    // The four transition-form names share one contract check with its own
                    // function code and notice text.
                    case "CO_DE_VALRODEX_HH_Überleitungsmanagement":
                    case "CO_DE_VALRODEX_SH_Überleitungsmanagement":
                    case "CO_DE_VALRODEX_RV_KBS_NO_WL_HZV_Überleitungsbogen":
                    case "CO_DE_RV_KBS_SN_HZV_Überleitungsbogen":
                        if (hausarztService != null && userManagementService != null && pat != null &&
                            userManagementService.GetSelectedCostCenter() != null &&
                            hausarztService.CheckPatientContractSoftwareFunction(pat, userManagementService.GetSelectedCostCenter().ID, DateTime.Today, "FORM1479"))
                        {
                            Client.UI.MessageDialog.ShowInformation(SR.FormularLoadPluginSet_Form1479_Message);
                        }
                        break;
                    case "BG_Formulare":
                        PreFillBGFormulare(args);
                        break;
                    // The cases from here on only assign an indicator label, which is used later
                    // in the S3C rule check. For example, the unique name "DORREZO_DE_AU" becomes
                    // "Muster 1".
                    case "DORREZO_DE_AU":
                        indicator = "Muster 1";
                        break;
                    case "DORREZO_DE_VerordnungKrankenhausbehandlung":
                        indicator = "Muster 2";
                        break;
                    case "Krankenbefoerderung":
                        indicator = "Muster 4";
                        break;
                    case "DORREZO_DE_Abrechnungsschein":
                        indicator = "Muster 5";
                        break;
                    case "DORREZO_DE_Ueberweisungsschein":
                        indicator = "Muster 6";
                        break;
                    case "CO_DE_Ueberweisung_PT":
                        indicator = "Muster 7";
                        break;
                    case "CO_DE_Sehhilfeverordnung":
                        indicator = "Muster 8";
                        break;
                    case "CO_DE_Sehhilfeverordnung_V":
                        indicator = "Muster 8a";
                        break;
                    case "CO_DE_Mutterschaftsgeld":
                        indicator = "Muster 9";
                        break;
                    case "DORREZO_DE_UeberweisungLabor":
                        indicator = "Muster 10";
                        break;
                    case "CO_DE_AnforderungsscheinLabor":
                        indicator = "Muster 10a";
                        break;
                    case "CO_DE_Medizinischer_Dienst":
                        indicator = "Muster 11";
                        break;
                    case "DORREZO_DE_haeuslicheKrankenpflege":
                        indicator = "Muster 12";
                        break;
                    case "CO_DE_Muster13_Heilmittelverordnung":
                        indicator = "Muster 13";
                        break;
                    case "CO_DE_OhrenarztVerordnung":
                        indicator = "Muster 15";
                        break;
                    case "DORREZO_DE_NotfallVertretung":
                        indicator = "Muster 19";
                        break;
                    case "CO_DE_Wiedereingliederungsplan":
                        indicator = "Muster 20";
                        break;
                    case "CO_DE_Bezug_Krankengeld_AU_Kind":
                        indicator = "Muster 21";
                        break;
                    case "CO_DE_Konsiliarbericht":
                        indicator = "Muster 22";
                        break;
                    case "CO_DE_Soziotherapie":
                        indicator = "Muster 26";
                        break;
                    case "CO_DE_SozialtherapeutischeBetreuungsplan":
                        indicator = "Muster 27";
                        break;
                    case "CO_DE_VerordnungSoziotherapie":
                        indicator = "Muster 28";
                        break;
                    case "GesundheitsUntersuchung":
                        indicator = "Muster 30";
                        break;
                    case "CO_DE_Empfehlung_Muster_36":
                        indicator = "Muster 36";
                        break;
                    case "CO_DE_Muster39_KrebsfrueherkennungZervixKarzinom":
                        indicator = "Muster 39";
                        break;
                    case "DORREZO_DE_KrebsfrueherkennungMaenner":
                        indicator = "Muster 40";
                        break;
                    case "CO_DE_Fortbestehen_AU":
                        indicator = "Muster 52";
                        break;
                    case "CO_DE_BS_Chronische_Erkrankung":
                        indicator = "Muster 55";
                        break;
                    case "CO_DE_Antrag_auf_Kostenuebernahme_Reha":
                        indicator = "Muster 56";
                        break;
                    case "DORREZO_Muster60_Antrag_zur_Einleitung_Rehamassnahmen":
                        indicator = "Muster 60";
                        break;
                    case "DORREZO_Muster61_Verordnung_medizinische_Reha":
                        indicator = "Muster 61";
                        break;
                    case "CO_DE_Palliativversorgung":
                        indicator = "Muster 63";
                        break;
                    case "CO_DE_Muster64_VerordnungVorsorgeMuetterVaeter":
                        indicator = "Muster 64";
                        break;
                    case "CO_DE_AerztlesAttestKind":
                        indicator = "Muster 65";
                        break;
                    case "CO_DE_Behandlungsanspruch_Auslandversicherte":
                        indicator = "Muster 80";
                        break;
                    case "CO_DE_PEB_en":
                        indicator = "Muster 81";
                        break;
                    case "DORREZO_DE_RezeptBTM":
                        indicator = "Muster BTM";
                        break;
                    case "CO_DE_Muster16A_eRP":
                        indicator = "Muster 16a";
                        break;
                    default:
                        //Do nothing
                        break;
                }
            }
           
            // Only forms that were given an indicator above go on to the coding check.
            if (!string.IsNullOrEmpty(indicator))
            {
                // The `as` casts make a null Schein, or one of any other type, fail all three
                // tests, so the check runs only for these three kinds of Schein.
                if (schein as AmbulanteBehandlung != null
                    || schein as NotfallSchein != null
                    || schein as BelegaerztlicheBehandlung != null
                    )
                {
                    // Both the care provider and the cost center must be selected, because their
                    // IDs go into the request parameters.
                    if (userManagementService.SelectedCareProvider != null && userManagementService.GetSelectedCostCenter() != null)
                    {
                        // These parameters ask for diagnoses and codes to be filled into the
                        // request, scoped to the form context, the fixed function code, the
                        // selected cost center and care provider, the current Schein and today's
                        // date.
                        S3CPrefillParameters preFillParams = new S3CPrefillParameters();
                        preFillParams.Context = S3CContext.Formular;
                        preFillParams.Function = "F-BQ-4";
                        preFillParams.CostCenterId = userManagementService.GetSelectedCostCenter().ID;
                        preFillParams.CareProviderId = userManagementService.SelectedCareProvider.ID;
                        // This may be the Schein fetched by the data-context ID above rather than
                        // the one originally bound.
                        preFillParams.ScheinId = schein.ScheinId;
                        preFillParams.Date = DateTime.Today;
                        preFillParams.FillDiagnoses = true;
                        preFillParams.FillCyphers = true;

                        // The request is built from the patient and the parameters. A null result
                        // skips the rule check quietly.
                        S3CRequest s3cRequest = hausarztService.PreFillS3CRequestObject(pat, preFillParams);

                        if (s3cRequest != null)
                        {
                            // The indicator tells the contract's rule check which form is being
                            // checked. For example, "Muster 13" is set for the name
                            // "CO_DE_Muster13_Heilmittelverordnung".
                            s3cRequest.Indicator = indicator;
                            S3CResults results = s3cRequest.Contract.CheckRuleForFormular(s3cRequest);

                            // Results are shown only when at least one rule result came back, so a
                            // clean check produces no dialog.
                            if (results != null && results.Results != null && results.Results.Count > 0)
                            {
                                hausarztService.ShowInformationCodingResult(results);
                            }
                        }
                    }

                }
            }  
        }

        private void PreFillBGFormulare(FormEventArgs args)
        {
        }
    }
}
