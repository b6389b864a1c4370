/*
 * Checks remedy prescription forms (Heilmittelverordnungen) and gathers the data those checks
 * need, as a set of static helpers. ValidateHeilmittelQuantities is the central entry point. It
 * counts the priority (VHM) and additional (EHM) remedies with GetListAndVOCountsFromHMListe,
 * applies the form-type rules, and then compares quantities against the diagnosis group's limits.
 * It also asks HasLHMBVB whether a long-term or special-need approval lifts those limits, and adds
 * quantities from the patient's earlier forms found by GetPreviousRemedies and
 * GetHMCountFromSameVerordnungsfall. The remaining helpers map lead-symptom markers, parse therapy
 * frequencies and evaluate acute-event periods stored per patient in the property service. The
 * helpers keep no state between calls, except a compiled regex held in a static field.
 */
using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.RemedyData;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Text;
using System.Text.RegularExpressions;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers
{
    /// <summary>
    /// Stateless helper: every member is static, and each call fetches the services it needs from
    /// ServiceManager.
    /// </summary>
    internal class HMVHelper
    {
        /// <summary>
        /// Pattern with one required group of dots, word characters and whitespace, optionally
        /// followed by a parenthesised group that may hold further such runs separated by
        /// semicolons. It is compiled once and shared by all calls.
        /// </summary>
        static Regex SHMKRegex = new Regex(@"([\.\w\s]+)(\(([\.\w\s]+[;\.\w\s]*)\))?", RegexOptions.Compiled);

        #region Methods
        /// <summary>
        /// Gibt alle Leitsymptomatiken zurück, die der Diagnose des übergebenen Parameters zugeordnet sind und anhand des Indexes des übergebenen Arrays selektiert wurden.
        /// </summary>
        /// <param name="dg">Diagnosegruppe aus der SDHMA-Stammdatei</param>
        /// <param name="leitSymps">Selektierte Werte für die Leitsymptomatik</param>
        /// <returns>Die Leitsymptomatiken</returns>
        internal static List<Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik> GetLeitsymptomatiken(Dorrezo.Evlerio.Beo.Remedy.diagnosegruppe dg, string[] leitSymps)
        {
            // Stays null when the diagnosis group has no lead symptoms or no markers were passed
            // in, so callers must tell null ("nothing to check") apart from an empty list
            // ("nothing matched").
            List<Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik> lLSTemp = null;
            if ((dg != null) && (dg.leitsymptomatik_liste != null) && (dg.leitsymptomatik_liste.leitsymptomatik != null) && (dg.leitsymptomatik_liste.leitsymptomatik.Length > 0)
                && (leitSymps != null) && (leitSymps.Length > 0))
            {
                // Entries are added once per marker, so the markers "1" and "a" both add the same
                // entries and the result can hold duplicates.
                lLSTemp = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik>();
                foreach (string tempLeitSymp in leitSymps)
                {
                    string lsMarker =  String.Empty;
                    // Only markers of exactly one non-whitespace character are processed. Empty
                    // markers and markers with several characters are skipped without any message.
                    if (!String.IsNullOrWhiteSpace(tempLeitSymp) && tempLeitSymp.Length <= 1)
                    {
                        // A digit marks the old numeric format. Only "1" to "3" convert; any other
                        // digit gives an empty marker and the loop moves to the next value.
                        if (Char.IsNumber(tempLeitSymp[0]))
                        {
                            //Alter FXR 2.05 Leitsymptome (Integer-Wert)
                            lsMarker = convertOldLeitSymptomValueToNewLeitSymptomValue(tempLeitSymp);
                            if (String.IsNullOrWhiteSpace(lsMarker))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            //Neue FXR 3.xx Leitsymptome (Character-Wert)
                            lsMarker = tempLeitSymp;
                        }

                        // Case-insensitive match on the symptom's V value, so "A" finds the
                        // entries stored as "a".
                        Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik[] queryResult
                            = Array.FindAll(dg.leitsymptomatik_liste.leitsymptomatik, p => string.Compare(p.V, lsMarker, true) == 0);

                        // Array.FindAll returns an empty array when nothing matches, so in
                        // practice only the length test decides here.
                        if ((queryResult != null) && (queryResult.Length > 0))
                        {
                            lLSTemp.AddRange(queryResult);
                        }
                    }
                }
            }

            return lLSTemp;
        }


	/// <summary>
	/// Überprüft, ob die aktuell markierten (neuen) Leitsymptome denen im Form (= alte Leitsymptome) entsprechen.
	/// </summary>
    internal static bool newFormLSContainsOldFormLS(List<Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik> lLSNewForm, List<Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik> lsOldForm, bool matchAll)
    {
		// With an empty old list the loop never runs and false is returned, even when matchAll is
		// true.
		bool found = false;
		foreach (Dorrezo.Evlerio.Beo.Remedy.leitsymptomatik leitsymptom in lsOldForm)
		{
			// Case-insensitive comparison of the V markers. Each old symptom is searched in the
			// whole new list.
			found = lLSNewForm.Any(ls => (String.Compare(ls.V, leitsymptom.V, true) == 0));
			// matchAll false stops at the first hit (any-match). matchAll true stops at the first
			// miss (all-match). Otherwise the last iteration's result is returned.
			if (found && !matchAll) return true;
			else if (!found && matchAll) return false;
		}
		return found;
    }

	/// <summary>
	/// Converts the old leit symptom values (1,2,3) to the new ones used in FXR 3.5 (a,b,c).
	/// </summary>
	internal static String convertOldLeitSymptomValueToNewLeitSymptomValue(String leitSymptom)
	{
		// New-format letters map to themselves, so the method can also normalise values that are
		// already converted. Upper-case letters and any other input fall to the default case.
		switch (leitSymptom)
		{
            case "1":
            case "a":
				return "a";
            case "2":
			case "b":
				return "b";
            case "3":
			case "c":
				return "c";
			default:
				// An empty result tells GetLeitsymptomatiken to skip this marker.
				return string.Empty;
		}
    }

        /// <summary>
        /// Validiert die Mengen des Heilmittel-Formulars.
        /// Wurden keine Probleme gefunden, dann wird ein leerer String zurückgegeben.
        /// </summary>
        /// <param name="heilmittelListe">Die ausgewählten Heilmittel</param>
        /// <param name="DG">Die zuvor ausgewählte Diagnosegruppe</param>
        /// <param name="ValidateVerordnungsmengen">Überprüfung der Verordnungsmenge durchführen?</param>
        /// <param name="ValidateOrientBehMengen">Überprüfung der Orientierenden Behandlungsmenge durchführen?</param>
        /// <param name="hasCriticalErrors">Enthält der ValidationMessageString kritische Fehler</param>
        /// <param name="ChangeEHMVOCountTo">Lässt sich die Verordnungsmenge der Additional-HMS reduzieren, soll diese hier gesetzt werden</param>
        /// <param name="changeVHMCountTo">Lässt sich die Verordnungsmenge der VHM reduzieren, soll diese hier gesetzt werden</param>
        /// <param name="ShowOBMWarning">Soll die Warnung für überschreiten der Orientierenden Behandlungsmenge angezeigt werden</param>
        /// <returns>Die Validierungsmeldung</returns>
        internal static string ValidateHeilmittelQuantities(
            DateTime ausstellungsDatum, List<Dorrezo.Evlerio.Beo.Remedy.RemedyBaseInfo> heilmittelListe,
            Dorrezo.Evlerio.Beo.Remedy.diagnosegruppe DG, FormularType _FormularType, long FormID, long CareProviderId,
            List<string> selectedICDCodes, bool ValidateVerordnungsmengen, bool ValidateOrientBehMengen,
            Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient, string TherapieFrequenz,
            out bool hasCriticalErrors, out int ChangeEHMVOCountTo, out bool ShowOBMWarning, out int changeVHMCountTo)
        {
            // All out values get defaults first, so every early return below leaves them at false
            // and zero.
            hasCriticalErrors = false;
            ChangeEHMVOCountTo = 0;
            changeVHMCountTo = 0;
            ShowOBMWarning = false;

            // The service is required up front even though it is only used later, when the
            // quantity checks read the selected cost center.
            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            if (userManagementService == null)
            {
                // A missing service aborts the whole validation with an exception instead of
                // returning a message.
                throw new Exception("UserManagement-Service konnte nicht initialisiert werden.");
            }

            bool shmkMode = false;

            // Blanko status drives two later rules: units may not be entered, and earlier forms
            // only count when their blanko status matches.
            var isBlanko = RemedyHelper.ParseBlanko(heilmittelListe);

            // Messages are collected line by line, and an empty string at the end means no problem
            // was found.
            var sb = new StringBuilder();

            // An empty or null list returns only the form-type-specific "please select" message.
            // Types not listed return an empty string.
            if (heilmittelListe.IsNullOrEmpty())
            {
                switch (_FormularType)
                {
                    case FormularType.PHYS:
                        sb.AppendLine("Bitte wählen Sie mindestens ein (maximal drei) vorrangiges und/oder ein ergänzendes Heilmittel oder eine standardisierte Heilmittelkombination.");
                        break;
                    case FormularType.LOGO:
                        sb.AppendLine("Bitte wählen Sie mindestens ein (maximal drei) vorrangiges Heilmittel.");
                        break;
                    case FormularType.ERGO:
                        sb.AppendLine("Bitte wählen Sie mindestens ein (maximal drei) vorrangiges und/oder ein ergänzendes Heilmittel.");
                        break;
                    case FormularType.PODO:
                    case FormularType.ERNA:
                        sb.AppendLine("Bitte wählen Sie ein (vorrangiges) Heilmittel.");
                        break;
                    default:
                        break;
                }
                return sb.ToString();
            }

            var vhmListCount = 0;
            var vhmVOCount = 0;
            var ehmListCount = 0;
            var ehmVOCount = 0;

            // ReSharper disable once RedundantAssignment
            shmkMode = GetListAndVOCountsFromHMListe(heilmittelListe, out vhmListCount, out vhmVOCount, out ehmListCount, out ehmVOCount);
            // Same filter as the EHM count, so where ehmListCount is 1 this list holds exactly
            // that one remedy.
            var additionalHMS = heilmittelListe.FindAll(he => he.Additional);

            // Reached when the list has entries but none is flagged as priority or additional. The
            // same messages as for an empty list are returned.
            if ((vhmListCount == 0) && (ehmListCount == 0))
            {
                switch (_FormularType)
                {
                    case FormularType.PHYS:
                        sb.AppendLine("Bitte wählen Sie mindestens ein (maximal drei) vorrangiges und/oder ein ergänzendes Heilmittel oder eine standardisierte Heilmittelkombination.");
                        break;
                    case FormularType.LOGO:
                        sb.AppendLine("Bitte wählen Sie mindestens ein (maximal drei) vorrangiges Heilmittel.");
                        break;
                    case FormularType.ERGO:
                        sb.AppendLine("Bitte wählen Sie mindestens ein (maximal drei) vorrangiges und/oder ein ergänzendes Heilmittel.");
                        break;
                    case FormularType.PODO:
                    case FormularType.ERNA:
                        sb.AppendLine("Bitte wählen Sie ein (vorrangiges) Heilmittel.");
                        break;
                    default:
                        break;
                }
                return sb.ToString();
            }
            else if (vhmListCount == 0 && ehmListCount > 0)
            {
                // Only physiotherapy accepts a standalone additional remedy, and then only one of
                // three named remedies. The name comparison ignores case.
                if (_FormularType == FormularType.PHYS)
                {
                    if (ehmListCount == 1)
                    {
                        if (string.Compare(additionalHMS[0].Remedy, "Elektrotherapie", true) != 0 &&
                            string.Compare(additionalHMS[0].Remedy, "Elektrostimulation", true) != 0 &&
                            string.Compare(additionalHMS[0].Remedy, "Wärmetherapie mittels Ultraschall", true) != 0)
                        {
                            sb.AppendLine("Als eigenständige ergänzende Heilmittel sind nur 'Elektrotherapie', 'Elektrostimulation' oder 'Wärmetherapie mittels Ultraschall' verordnungsfähig.");
                        }
                    }
                    else
                    {
                        sb.AppendLine("Es darf maximal ein ergänzendes Heilmittel gewählt werden.");
                    }
                }
                else
                {
                    sb.AppendLine("Nur beim Heilmittelbereich 'Physiotherapie' darf ein eigenständiges ergänzendes Heilmittel (ohne zusätzliche vorrangige Heilmittel) verordnet werden.");
                }
            }
            else
            {
                // Upper limits: podiatry and nutrition forms allow one priority remedy, all other
                // types three.
                if (vhmListCount > 1)
                {
                    if (_FormularType == FormularType.PODO || _FormularType == FormularType.ERNA)
                    {
                        sb.AppendLine("Es darf maximal ein (vorrangiges) Heilmittel ausgewählt werden.");

                    }
                    else
                    {
                        if (vhmListCount > 3)
                        {
                            sb.AppendLine("Bitte wählen Sie maximal drei vorrangige Heilmittel.");
                        }
                    }
                }

                // Additional remedies together with priority ones are accepted only on PHYS and
                // ERGO forms, with at most one.
                if (ehmListCount > 0)
                {
                    switch (_FormularType)
                    {
                        case FormularType.PHYS:
                        case FormularType.ERGO:
                            if (ehmListCount > 1)
                            {
                                sb.AppendLine("Es darf maximal ein ergänzendes Heilmittel gewählt werden.");
                            }
                            break;
                        default:
                            sb.AppendLine("Ergänzende Heilmittel dürfen nur bei Physio- oder Ergotherapie gewählt werden.");
                            break;
                    }
                }

                // In SHMK mode, one or two combination remedies are rejected. Zero remedies and
                // three or more pass.
                if (shmkMode)
                {
                    int hmListFromSHMK = GetHeilmittelListCountFromSHMK(heilmittelListe);
                    if (hmListFromSHMK > 0 && hmListFromSHMK < 3)
                    {
                        sb.Append("Wenn bei einer standardisierten Heilmittelkombination Heilmittel angegeben werden, müssen mindestens drei Heilmittel angegeben werden. Sie haben nur ");
                        sb.Append(hmListFromSHMK.ToString());
                        sb.AppendLine(" Heilmittel angegeben.");
                    }
                }
            }


            // The structural messages above never set hasCriticalErrors. Only the quantity checks
            // below mark errors as critical.
            if (ValidateVerordnungsmengen || ValidateOrientBehMengen)
            {
                var cc = userManagementService.GetSelectedCostCenter();
                // True when any patient-specific approval or master-data BVB/LHM entry applies to
                // this diagnosis group, ICD codes and remedies. The KV region is ignored here.
                // HasLHMBVB throws when the patient is null, so quantity validation needs a
                // patient.
                var hasLHMBVB = (HasLHMBVB(ausstellungsDatum, _Patient, cc, new List<Dorrezo.Evlerio.Beo.Remedy.diagnosegruppe>() { DG }, selectedICDCodes, heilmittelListe, true).Count > 0);
                // Quantity checked against the limits: the sum of VHM units, or the units of a
                // single standalone EHM. Example: VHM units 6 and 4 give 10; no VHM and one EHM
                // with 6 units give 6.
                var therapieFreqQuantity = vhmVOCount;
                if ((vhmListCount == 0) && (ehmListCount == 1))
                {
                    therapieFreqQuantity = ehmVOCount;
                }
                if (ValidateVerordnungsmengen)
                {
                    var removeEHMVO = false;
                    // A blanko prescription must carry no units at all. Any positive VHM or EHM
                    // quantity is a critical error.
                    if (isBlanko)
                    {
                        if (vhmVOCount > 0 || ehmVOCount > 0)
                        {
                            sb.AppendLine("Bei einer Blankoverordnung dürfen keine Behandlungseinheiten angegeben werden.");
                            hasCriticalErrors = true;
                        }
                    }

                    //Prüfen, ob die Verordnungsmenge der eigenständigen ergänzenden Heilmittel (EHM) nicht die Behandlungseinheiten der vorrangigen Heilmittel (VHM) übersteigt.
                    if ((ehmVOCount > vhmVOCount))
                    {
                        //Bei 1x EHM muss dieses Akzeptiert werden, wenn keine VHM verschrieben werden.
                        if (!(vhmListCount == 0 && ehmListCount == 1 && _FormularType == FormularType.PHYS))
                        {
                            // Also marks the EHM units for reduction to the VHM total. That
                            // suggestion is only written out inside the maximum-quantity block
                            // below.
                            sb.AppendLine("Die Behandlungseinheiten des ergänzenden Heilmittels dürfen die Summe der Behandlungseinheiten der vorrangigen Heilmittel nicht überschreiten");
                            removeEHMVO = true;
                            hasCriticalErrors = true;
                        }
                    }

                    //Prüfen, ob die Verordnungsmenge der ersten VHM (PHYS, LOGO) die der DG hinterlegte Verordnungsmenge übersteigt.
                    var DiagnosegrupperHoechstmengeVO = 0;
                    // DG and DG.heilmittelverordnung must be non-null here. Only the quantity node
                    // is checked for null.
                    if (DG.heilmittelverordnung.verordnungsmenge != null &&
                        DG.heilmittelverordnung.verordnungsmenge.hoechstmenge_verordnung != null)
                    {
                        DiagnosegrupperHoechstmengeVO = DG.heilmittelverordnung.verordnungsmenge.hoechstmenge_verordnung.V;
                    }

                    //Nur, wenn die DK eine HMV hinterlegt hat, dann wird geprüft, ob die Summe der Behandlungseinheiten nicht die Verordnungsmenge übersteigt...
                    if (DiagnosegrupperHoechstmengeVO > 0) 
                    {
                        // Example: maximum 6 and 10 units entered give the formatted message and a
                        // critical error, unless an LHM/BVB approval applies. The suggested
                        // reduction to 6 is set either way, but only when exactly one quantity
                        // source exists.
                        if (therapieFreqQuantity > DiagnosegrupperHoechstmengeVO)
                        {
                            if (!hasLHMBVB)
                            {
                                sb.AppendFormat(SR.HeilmittelNewPluginSet_CheckQuantity, therapieFreqQuantity.ToString(), DiagnosegrupperHoechstmengeVO.ToString());
                                hasCriticalErrors = true;
                            }
                            if (vhmListCount == 1 || (vhmListCount == 0 && ehmListCount == 1))
                            {
                                changeVHMCountTo = DiagnosegrupperHoechstmengeVO;
                            }
                        }

                        if (removeEHMVO)
                        {
                            // The suggested EHM count equals the current VHM total, so the EHM no
                            // longer exceeds it.
                            ChangeEHMVOCountTo = vhmVOCount;
                        }

                    }

                    //Soll bei einer Verordnung mit LHM bzw. BVB eine Warnung angezeigt werden, dass die Verordnungsmenge überschritten wurde
                    if (hasLHMBVB && !String.IsNullOrEmpty(TherapieFrequenz))
                    {
                        // A null result means the frequency text did not match the expected
                        // pattern, and the 12-week check is skipped.
                        var tf = ParseTPValue(TherapieFrequenz);
                        // Diagnosis groups in this list skip the 12-week duration rule.
                        var notUsingTPList = new List<string>() { "ST3", "DF", "NF", "QF", "SAS", "CF" };
                        if (tf != null && !notUsingTPList.Contains(DG.V))
                        {
                            // Float division gives the treatment duration in weeks. Example: 40
                            // units at 3 per week is about 13.3 weeks, which is over 12 and so a
                            // critical error. 36 units at 3 per week is exactly 12 and passes.
                            if (therapieFreqQuantity > 0 && therapieFreqQuantity / tf.Value > 12)
                            {
                                sb.AppendLine("Die Verordnungsmenge ist in Abhängigkeit von der Therapiefrequenz so zu bemessen, dass die Behandlungsdauer höchstens 12 Wochen umfasst.");
                                hasCriticalErrors = true;
                            }
                            else
                            {
                                // Within 12 weeks under an approval, the reduction suggested by
                                // the maximum check above is cancelled.
                                changeVHMCountTo = 0;
                            }
                        }
                    }
                }
                // The guideline-quantity checks do not apply to podiatry or nutrition forms.
                if (ValidateOrientBehMengen && _FormularType != FormularType.PODO && _FormularType != FormularType.ERNA)
                {
                    // Starts as the diagnosis group's base guideline quantity. The items below may
                    // replace it by a more specific value.
                    var tiersByMaxAge = 0;
                    var massageVO = 0;
                    var standardisiert = 0;

                    //Maximaler Wert bei Orientierender Behandlungsmenge wird aus der Diagnosegruppe als maximaler Wert ermittelt.
                    if (DG.heilmittelverordnung.verordnungsmenge != null && DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge != null)
                    {
                        tiersByMaxAge = DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge.V;

                        if (DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge.Items != null)
                        {
                            var byFunctionTierCount = 0;
                            // Items are read in order, and later items overwrite
                            // byFunctionTierCount. The order in the master data therefore decides
                            // which specific value survives.
                            foreach (var item in DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge.Items)
                            {
                                if (item is Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_hoechstalter)
                                {
                                    byFunctionTierCount = (item as Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_hoechstalter).V;
                                }
                                if(item is Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeHoechstalter_jahre)
                                {
                                    int patientAge = _Patient.GetAgeAtSpecificDate(ausstellungsDatum);
                                    String highestAgeText = (item as Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeHoechstalter_jahre).V;
                                    int highestAge = -1;                                    
                                    // A negative age means it could not be worked out. In that
                                    // case the specific value is only capped at the base value.
                                    if (patientAge >= 0)
                                    {
                                        if (int.TryParse(highestAgeText, out highestAge))
                                        {
                                            // A patient older than the stored maximum age falls
                                            // back to the base quantity. A highest-age text that
                                            // does not parse leaves the value unchanged.
                                            if (highestAge < patientAge)
                                            {
                                                byFunctionTierCount = tiersByMaxAge;
                                            }
                                        }
                                    } else
                                    {
                                        if (byFunctionTierCount > tiersByMaxAge)
                                        {
                                            byFunctionTierCount = tiersByMaxAge;
                                        }
                                    }
                                }
                                if (item is Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_icd_code)
                                {
                                    byFunctionTierCount = (item as Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeOrientierende_behandlungsmenge_icd_code).V;
                                }
                                if (item is Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeIcd_code_liste)
                                {
                                    // selectedICDCodes must be non-null here. When none of the
                                    // selected codes is in the list, the value falls back to the
                                    // base quantity.
                                    var icdCodeQuery = ((item as Dorrezo.Evlerio.Beo.Remedy.verordnungsmengeOrientierende_behandlungsmengeIcd_code_liste).icd_code).Where(icd => selectedICDCodes.Contains((icd as Dorrezo.Evlerio.Beo.Remedy.icd_code_typ).V));

                                    if ((icdCodeQuery == null) || (icdCodeQuery.Count() == 0))
                                    {
                                        byFunctionTierCount = tiersByMaxAge;
                                    }
                                }
                            }

                            // The specific value replaces the base value only when it is positive.
                            // Values of zero or below keep the base.
                            if (byFunctionTierCount > 0 && byFunctionTierCount != tiersByMaxAge)
                            {
                                tiersByMaxAge = byFunctionTierCount;
                            }

                        }
                    }


                    if (DG.heilmittelverordnung.verordnungsmenge != null && DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge_massage != null)
                    {
                        massageVO = DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge_massage.V;
                    }

                    if (DG.heilmittelverordnung.verordnungsmenge != null && DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge_standardisiert != null)
                    {
                        standardisiert = DG.heilmittelverordnung.verordnungsmenge.orientierende_behandlungsmenge_standardisiert.V;
                    }

                    //Vorhandene Formulare nach HMs in diesem Verordnungsfall prüfen.
                    var massageVOCount = 0;
                    var seqHMCount = 0;
                    // Sums units from earlier forms of the same prescription case (same care
                    // provider, diagnosis group, three-character ICD prefix and blanko status).
                    // The form being edited is excluded. The out values give the earlier massage
                    // and SHMK units.
                    var hmFromSameVOs = GetHMCountFromSameVerordnungsfall(_Patient, DG, selectedICDCodes, cc.ID, CareProviderId, FormID, isBlanko, out massageVOCount, out seqHMCount);

                    //Prüfen, ob die Orientierende Behandlungsmenge für den VF überschritten wird.
                    if (!hasLHMBVB && tiersByMaxAge > 0 && therapieFreqQuantity + hmFromSameVOs > tiersByMaxAge)
                    {
                        ShowOBMWarning = true;
                    }

                    if (shmkMode)
                    {
                        int slotCount = 0;
                        // Only combination members with a positive quantity add to the sum.
                        int hmVOCountFromSHMK = GetHeilmittelVOCountFromSHMK(heilmittelListe, out slotCount);

                        //Prüfung: Wenn mindestens ein Heilmittel aus der Heilmittelliste der SHMK angehört, dann Prüfung: Ist die VO-Menge pro Verordnungsfall <= der in der DK hinterlegten Orientierungshöchstmenge.
                        if ((standardisiert > 0) && (hmVOCountFromSHMK + seqHMCount > standardisiert))
                        {
                            sb.AppendLine("Die Verordnungsmenge für Massagetechniken/Standardisierte Heilmittelkombination ist für die gewählte Diagnosegruppe auf max. 12 Einheiten je Verordnungsfall begrenzt.");
                            hasCriticalErrors = true;
                        }
                    }
                    else
                    {

                        // Without combination remedies, massage units are limited instead, and the
                        // check runs only when the current form contains massage units.
                        var massageHMVOCount = GetMassageVOCountFromCurrentVO(heilmittelListe);
                        //Prüfung ob die Massageverordnungen für den Verordnungsfall überschritten werden.
                        if (massageHMVOCount > 0 && massageVO > 0 && massageHMVOCount + massageVOCount > massageVO)
                        {
                            sb.AppendLine("Die Verordnungsmenge für Massagetechniken/Standardisierte Heilmittelkombination ist für die gewählte Diagnosegruppe auf max. 12 Einheiten je Verordnungsfall begrenzt.");
                            hasCriticalErrors = true;
                        }
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ermittelt aus der Heilmittelliste die Anzahl der vorrangigen und ergänzenden Heilmittel und die Anzahl der Verordnungsmengen für vorrangige (vhm) und ergänzende (ehm) Heilmittel.
        /// </summary>
        /// <param name="heilmittelListe">Liste mit den ausgewählten Heilmitteln</param>
        /// <param name="vhmListCount">Anzahl VHM-Heilmittel in der Heilmittelliste</param>
        /// <param name="vhmVOCount">Verordnungsmenge aller VHM-Heilmittel in der Heilmittelliste</param>
        /// <param name="ehmListCount">Anzahl EHM-Heilmittel in der Heilmittelliste</param>
        /// <param name="ehmVOCount">Verordnungsmenge aller EHM-Heilmittel in der Heilmittelliste</param>
        /// <returns>true, wenn die Heilmittelliste standardisierte Kombinationsheilmittel enthält, ansonsten false.</returns>
        internal static bool GetListAndVOCountsFromHMListe(List<Dorrezo.Evlerio.Beo.Remedy.RemedyBaseInfo> heilmittelListe, out int vhmListCount, out int vhmVOCount, out int ehmListCount, out int ehmVOCount)
        {
            // An item flagged both priority and additional is counted in both groups. An item with
            // neither flag is not counted at all.
            var shmk = false;
            vhmListCount = 0;
            vhmVOCount = 0;
            ehmListCount = 0;
            ehmVOCount = 0;

            // Null or empty input returns false with all counts at zero.
            if (heilmittelListe.IsNullOrEmpty()) return shmk;

            var vhmListe = heilmittelListe.FindAll(hv => hv.Priority);
            if (vhmListe != null)
            {
                vhmListCount = vhmListe.Count;
                foreach (var remedy in vhmListe)
                {
                    if (remedy.IsPartOfStandardizedRemedyCombination) shmk = true;
                    // Zero or negative quantities add nothing to the sums but still count as list
                    // entries. Example: VHM quantities 6, 0 and 4 give a list count of 3 and 10
                    // units.
                    if (remedy.Quantity > 0) vhmVOCount = vhmVOCount + remedy.Quantity;
                }
            }

            var ehmListe = heilmittelListe.FindAll(he => he.Additional);
            if (ehmListe != null)
            {
                ehmListCount = ehmListe.Count;
                foreach (var remedy in ehmListe)
                {
                    if (remedy.IsPartOfStandardizedRemedyCombination) shmk = true;
                    if (remedy.Quantity > 0) ehmVOCount = ehmVOCount + remedy.Quantity;
                }
            }
            return shmk;
        }

        /// <summary>
        /// Wandelt die Therapiefrequenz im Format "x-y x wöch." in seinen Zahlen-Wert um. Sollte das Muster nicht erkannt werden, dann tausschlägt die Umwandlung fehl und null wird zurückgegeben.
        /// </summary>
        /// <param name="therapieFrequenz">Zeitraum im Format "x-y x wöch." Zuläsiges Format auch nur "x x wöch.", dann x geparsed</param>
        /// <returns>Der Zahlen-Wert des Timeframe; null im Fehlerfall</returns>
        private static float? ParseTPValue(string therapieFrequenz)
        {
            // The suffix must match exactly, including the umlaut and the period, or null is
            // returned.
            if (!therapieFrequenz.EndsWith("x wöch.")) { return null; }
            // Example: "1-3 x wöch." becomes "1-3 ", and "2 x wöch." becomes "2 ".
            var s = therapieFrequenz.Replace("x wöch.", string.Empty);
            if (string.IsNullOrEmpty(s)) return null;
            if (s.Contains("-"))
            {
                // Only one hyphen is accepted. "1-2-3" gives three parts and returns null.
                var parts = s.Split('-');

                if (parts.Length == 2)
                {
                    if (!String.IsNullOrWhiteSpace(parts[1]))
                    {
                        //"x-y x wöch." --> Ermitteln des Wertes "y"
                        int yValue = 0;

                        // The upper bound is used, so "1-3 x wöch." gives 3 sessions per week, the
                        // shortest possible duration.
                        if (int.TryParse(parts[1].Trim(), out yValue))
                        {
                            return (float)yValue;
                        }
                    }
                    else if (!string.IsNullOrWhiteSpace(parts[0]))
                    {
                        //"x- x wöch." --> Ermitteln des Wertes "x"
                        int xValue = 0;

                        // With an empty upper bound, as in "2- x wöch.", the lower bound 2 is
                        // used.
                        if (int.TryParse(parts[0].Trim(), out xValue))
                        {
                            return (float)xValue;
                        }
                    }
                }
            }
            else
            {
                //"x x wöch." --> Ermitteln des Wertes "x"
                int xValue = 0;

                // A single number, as in "2 x wöch.", gives 2. Any non-numeric text falls through
                // to null.
                if (int.TryParse(s.Trim(), out xValue))
                {
                    return (float)xValue;
                }
            }
            return null;
        }

	#region Orienterende Behandlungsmenge

	/// <summary>
	///- Jeder Fall, in dem mindestens ein Heilmittel aus der Heilmittelliste der SHMK angehört, soll wie ein funktionelles Heilmittel gezählt werden.
	///– Ausnahme: Elektrotherapie, Elektrostimulation, Stoßwellentherapie, physikalische Entstauungstherapie ohne Massage, Unterwasserdruckstrahlmassage, Fango/Heiße Rolle
	/// </summary>
	private static int GetHMCountFromSameVerordnungsfall(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.Remedy.diagnosegruppe DG, List<string> icdCodes, long costCenterId, long CareProviderId, long FormId, bool isBlanko, out int massageVOCount, out int shkVOCount)
	{
		// The return value counts the units that the caller adds to the current quantity.
		var hmCount = 0;
		massageVOCount = 0;
		shkVOCount = 0;

		// The service reads the stored form data of earlier forms. Without it the method throws
		// rather than undercounting.
		var p4sHZVService = ServiceManager.GetService<IHausarztPlusService>();
		if (p4sHZVService == null)
        {
            throw new System.InvalidOperationException("P4M HZV service not found.");
        }

        var resultList = GetPreviousRemedies(patient, costCenterId, FormId);

        if (resultList != null && resultList.Length > 0)
        {
            foreach (var result in resultList)
            {
                // Only forms by the same care provider belong to the same prescription case.
                if (result.CareProviderId == CareProviderId)
                {
                    var fs = p4sHZVService.GetFormData(result.EntryDetail.IdDetail);
                    var tmpDG = GetFormDataValue(fs, "Diagnosegruppe");
                    // The stored diagnosis group is tab-separated with the short code first. A
                    // form without a diagnosis group matches any group.
                    var tmpDGShort = String.IsNullOrEmpty(tmpDG) ? null : tmpDG.Split('\t')[0];
                    if (String.IsNullOrWhiteSpace(tmpDGShort) || tmpDGShort.Equals(DG.V, StringComparison.InvariantCultureIgnoreCase))
                    {
                        var icd1 = GetFormDataValue(fs, "diagnoseICD");
                        var icd2 = GetFormDataValue(fs, "diagnoseICD2");

                        var idcCodeList = new List<string>();
                        // Stored ICD codes are cut to their three-character category. They must
                        // therefore be at least three characters long, or Substring throws.
                        if (!String.IsNullOrEmpty(icd1)) idcCodeList.Add(icd1.Substring(0, 3));
                        if (!String.IsNullOrEmpty(icd2)) idcCodeList.Add(icd2.Substring(0, 3));

                        //prüfen, ob ausgewählte ICD-Code(s) mit den > übereinstimmen
                        var icdMatch = false;
                        // Two cases count as a match. In the first, neither side has ICD codes. In
                        // the second, any selected code's three-character prefix appears among the
                        // form's prefixes, for example "M54.5" matching a stored "M54.1". Selected
                        // codes with an empty form side do not match.
                        if (icdCodes.IsNullOrEmpty() && idcCodeList.Count() == 0)
                        {
                            icdMatch = true;
                        }
                        else if (icdCodes != null)
                        {
                            foreach (string icd in icdCodes)
                            {
                                var tst = icd.Substring(0, 3);
                                if (idcCodeList.Contains(tst))
                                {
                                    icdMatch = true;
                                }
                            }
                        }

                        if (icdMatch)
                        {
                            // The remedy list is rebuilt from the hidden field of the stored form.
                            var hmListForVerordnung = RemedyHelper.ParseRemedies(GetFormDataValue(fs, "HiddenInfo"));
                            // Blanko and regular prescriptions are counted separately.
                            if (RemedyHelper.ParseBlanko(hmListForVerordnung) == isBlanko)
                            {
                                var vhmListCount = 0;
                                var vhmVOCount = 0;
                                var ehmListCount = 0;
                                var ehmVOCount = 0;

                                GetListAndVOCountsFromHMListe(hmListForVerordnung, out vhmListCount, out vhmVOCount, out ehmListCount, out ehmVOCount);

                                // Same quantity rule as in ValidateHeilmittelQuantities: VHM
                                // units, or a single standalone EHM's units.
                                var hmCountFromForm = vhmVOCount;
                                if ((vhmListCount == 0) && (ehmListCount == 1))
                                {
                                    hmCountFromForm = ehmVOCount;
                                }

                                hmCount += hmCountFromForm;

                                foreach (var remedyListItem in hmListForVerordnung)
                                {
                                    if (remedyListItem.IsMassagetechnik)
                                    {
                                        massageVOCount = massageVOCount + remedyListItem.Quantity;
                                    }
                                    if (remedyListItem.IsPartOfStandardizedRemedyCombination)
                                    {
                                        shkVOCount = shkVOCount + remedyListItem.Quantity;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        return hmCount;
	}

        /// <summary>
        /// Liest die letzen HMV und SHMK der letzten 6 Monate aus.
        /// </summary>
        private static PatientRecordEntry[] GetPreviousRemedies(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long costCenterId, long FormId)
        {
            // Stays null when the service or patient is missing or no other entries exist. The
            // caller checks for null before looping.
            PatientRecordEntry[] foundEntries = null;
            var patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            if (patientRecordService != null && patient != null)
            {
                var request = new PatientRecordEntryRequest();
                request.ClientType = FeatureProvider.ClientType;
                request.CostCenterId = costCenterId;
                request.PatientId = patient.PatientID;
                // The query runs for the logged-in user and the given cost center.
                request.UserId = World.Instance.CurrentUser.ID;
                request.LastXMonth = 6; //der letzten 6 Monate
                // Only physiotherapy form entries are requested, whatever the form type being
                // validated.
                request.IncludeTypes.Add(SystemEntryType.PhysiotherapieFormular);

                //Get Phr entries
                DataSet entries = patientRecordService.FilterAllEntries(request);

                var ids = new List<long>();
                // FilterAllEntries must return a data set with at least one table holding an
                // IDEntry column.
                foreach (DataRow drPRE in entries.Tables[0].Rows)
                {
                    // FormId 0 (an unsaved form) keeps every entry. Otherwise the form's own entry
                    // is left out so it is not counted against itself.
                    if (FormId == 0 || FormId != Convert.ToInt64(drPRE["IDEntry"]))
                    {
                        ids.Add(Convert.ToInt64(drPRE["IDEntry"]));
                    }
                }

                if (ids.Count > 0)
                {
                    // Full entries are loaded in one batch call for all collected IDs.
                    foundEntries = patientRecordService.GetPatientRecordEntriesByIDs(ids.ToArray());
                }
            }
            return foundEntries;
        }

        /// <summary>
        /// Gibt den gesuchten Wert des übergebenen FormSet zurück, wenn nicht vorhanden einen leeren String
        /// </summary>
        /// <param name="fs">FormSet</param>
        /// <param name="key">Name des gesuchten Wertes im FormSet</param>
        /// <returns>Wert des gesuchten Feldes aus dem FormSet bzw. einen leeren String</returns>
        private static String GetFormDataValue(FormSet fs, String key)
        {
            String value = String.Empty;
            // A null form set or an empty key returns the empty string without searching.
            if (fs != null && key.Length > 0)
            {
                foreach (DataRow dr in fs.FormData)
                {
                    // The name comparison is exact and case-sensitive, and the first matching row
                    // wins.
                    if (dr[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        value = dr[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }
            return value;
        }

        #endregion // Orienterende Behandlungsmenge

        #region BVB LHM
        /// <summary>
        /// Ermittelt ob für diese Diagnosegruppe, Heilmittelkombination und ICD-Code eine LHM oder BVB-Vereinbarung existiert.
        /// </summary>
        /// <param name="cc">Aktuell ausgewählte Kostenstelle</param>
        /// <param name="DGs">Die Liste der Diagnosegruppen</param>
        /// <param name="selectedICDCodes">Die ausgewählten ICD Codes</param>
        /// <param name="heilmittelListe">Liste der Heilmittel</param>
        /// <param name="ignoreKVRegion">Wenn true wird KV-Region ignoriert</param>
        /// <returns>Liste mit Ergebnissen für LHM/BVB</returns>
        internal static List<BVBLHMInfo> HasLHMBVB(System.DateTime ausstellungsDatum, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, CostCenterBase cc, List<Dorrezo.Evlerio.Beo.Remedy.diagnosegruppe> DGs, List<string> selectedICDCodes, List<Dorrezo.Evlerio.Beo.Remedy.RemedyBaseInfo> heilmittelListe, bool ignoreKVRegion)
        {
            // Collects results from two sources in order: patient-specific approvals first, then
            // master-data BVB/LHM entries. An empty list means no approval applies.
            var ret = new List<BVBLHMInfo>();
            sdhma_stammdaten sdhma = null;

            var hmService = ServiceManager.GetService<IHeilmittelService>();
            if (hmService != null)
            {
                // The master data is loaded for today's date, not for the issue date passed in.
                sdhma = hmService.GetRemedyFormularData(DateTime.Today);
            }
            else
            {
                throw new Exception("HeilmittelClientService konnte nicht erstellt werden.");
            }

            //Ist die SDHMA-Stammdatei vorhanden?
            if (sdhma == null)
            {
                throw new Exception("SDHMA-Stammdatei konnte nicht abgerufen werden.");
            }

            //Benötigten Service laden
            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            if (userManagementService == null)
            {
                throw new Exception("UserManagement-Service konnte nicht initialisiert werden.");
            }

            if (patient == null)
            {
                throw new Exception("Der Patient ist nicht verfügbar.");
            }

            // BVB-Service
            var bSNR = cc.BSNR;
            var plr = new BVBLHMPrescriptionRequest();
            plr.CostCenterId = cc.ID;
            plr.From = ausstellungsDatum;
            plr.PatientId = patient.PatientID;
            BVBLHMPrescriptionResponse result = null;
            // The service is disposed straight after the single list call.
            using (var patMgtService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>())
            {
                result = patMgtService.BVBLHMPrescriptionGetList(plr);
            }
            if (result != null && result.Count > 0)
            {
                foreach (var pr in result.Data)
                {
                    // Deleted approvals are skipped, and so are those that expired before the
                    // issue date.
                    if (pr.Deleted) continue;

                    //Prüfen ob die Gültigkeit noch gegeben ist.
                    if (pr.ValidUntil < ausstellungsDatum) continue;

                    //Only if referenced DG was selected
                    if (!DGs.Exists(dgr => dgr.V.Equals(pr.DiagnosisGroup, StringComparison.CurrentCultureIgnoreCase))) continue;

                    //default ist nach ICD der Primärdiagnose, eventuell auch Sekundär--> kann aber auch null sein: prüfen ob die Primary der PrimaryICD des BVBLHM gleich ist, außerdem die Secondary der Primären muss NULL sein oder gleich der Secondary des BVBLHMs
                    if (!string.IsNullOrEmpty(pr.ICDCode))
                    {
                        // A stored primary ICD must be among the selected codes, and a stored
                        // secondary ICD must be selected as well. Approvals without an ICD apply
                        // to any codes.
                        if (selectedICDCodes.IsNullOrEmpty() || !selectedICDCodes.Contains(pr.ICDCode) || ((!string.IsNullOrEmpty(pr.SecondaryICDCode)) && (!selectedICDCodes.Contains(pr.SecondaryICDCode))))
                            continue;
                    }
                    // An approval that lists remedies needs at least one selected remedy by exact
                    // name. An approval with an empty remedy list accepts any remedies.
                    if (!pr.Remedies.IsNullOrEmpty() && !heilmittelListe.Exists(p => pr.Remedies.Contains(p.Remedy))) continue;

                    var valInfo = new BVBLHMInfo();
                    valInfo.BVBLHM = BVBLHMFlags.PatientSpecificGForLHM;
                    // The validity end is shown as day.month.year together with the stored
                    // comment.
                    valInfo.InfoStringForPSGFLHM = string.Format("patientenspezifische Genehmigung gültig bis: {0}; Anmerkungen: {1}", pr.ValidUntil.ToString("dd.MM.yyyy"), pr.Comment);
                    // Like the Exists check above, this lookup ignores case.
                    var DiagnoseGruppe = DGs.Find(dgr => dgr.V.Equals(pr.DiagnosisGroup, StringComparison.CurrentCultureIgnoreCase));
                    // Found by the same case-insensitive comparison as the Exists check, so it is
                    // never null here.
                    valInfo.DiagnoseGruppe = DiagnoseGruppe;
                    //nicht aus SDHMA-Stammdatei sondern manuell gepflegt?
                    valInfo.MaxTimeFrameAkutEvent = null;

                    ret.Add(valInfo);
                }
            }

            // SDHMA-Stammdatei
            foreach (var verbed_liste in sdhma.verordnungsbedarf_liste)
            {
                // Master-data entries tied to an ICD code need that code among the selected ones,
                // so selectedICDCodes must be non-null when such entries exist.
                if ((verbed_liste.icd_code != null) && (!selectedICDCodes.Contains(verbed_liste.icd_code.V))) continue;

                // The region check compares the region taken from the practice number with the
                // entry's scope. Entries without a scope apply everywhere.
                if ((ignoreKVRegion) || (verbed_liste.geltungsbereich_kv == null) || (BSNRValidator.GetKVRegionFromBSNR(bSNR).Equals(verbed_liste.geltungsbereich_kv.V)))
                {
                    foreach (var heilmittel_liste in verbed_liste.heilmittel_liste.heilmittel)
                    {
                        // A remedy entry with a secondary code needs that code among the selected
                        // ones as well.
                        if ((heilmittel_liste.sekundaercode != null) && (!(string.IsNullOrEmpty(heilmittel_liste.sekundaercode.V))) && (!selectedICDCodes.Contains(heilmittel_liste.sekundaercode.V))) continue;

                        //Prüfung, ob das BVB noch nicht aufgelaufen oder nicht abgelaufen ist.
                        var ageAtAusstellungsdatum = patient.GetAgeAtSpecificDate(ausstellungsDatum);
                        // Age limits are applied only when the age is known and the limit is given
                        // in years. Limits that do not parse are ignored.
                        if (ageAtAusstellungsdatum >= 0)
                        {
                            if ((heilmittel_liste.untere_altersgrenze != null) && (heilmittel_liste.untere_altersgrenze.U == heilmittelUntere_altersgrenzeU.Jahre))
                            {
                                int tlMin;
                                // Lower bound inclusive: with a limit of 18, a patient aged 18
                                // qualifies and one aged 17 is skipped.
                                if ((int.TryParse(heilmittel_liste.untere_altersgrenze.V, out tlMin)) && (tlMin > ageAtAusstellungsdatum))
                                {
                                    continue;
                                }
                            }
                            if ((heilmittel_liste.obere_altersgrenze != null) && (heilmittel_liste.obere_altersgrenze.U == heilmittelObere_altersgrenzeU.Jahre))
                            {
                                int tlMax;
                                // Upper bound inclusive: with a limit of 65, a patient aged 65
                                // qualifies and one aged 66 is skipped.
                                if ((int.TryParse(heilmittel_liste.obere_altersgrenze.V, out tlMax)) && (tlMax < ageAtAusstellungsdatum))
                                {
                                    continue;
                                }
                            }
                        }

                        if (!DGs.IsNullOrEmpty())
                        {
                            foreach (var kapitel in heilmittel_liste.kapitel_liste.kapitel)
                            {
                                foreach (var dg in DGs)
                                {
                                    // One result is added for every chapter and diagnosis group
                                    // pair that matches, so the list can hold several entries for
                                    // the same group.
                                    if (!kapitel.diagnosegruppe_liste.Where(dglItem => dglItem.V.Equals(dg.V, StringComparison.InvariantCultureIgnoreCase)).IsNullOrEmpty())
                                    {
                                        var valInfo = new BVBLHMInfo();
                                        // The annex value "BVB" (ignoring case) marks special
                                        // prescription need. Every other value is treated as
                                        // long-term need.
                                        valInfo.BVBLHM = (heilmittel_liste.anlage_heilmittelvereinbarung.V.Equals("BVB", StringComparison.InvariantCultureIgnoreCase)) ? BVBLHMFlags.BVB : BVBLHMFlags.LangfristigeHeilmittelbedarf;
                                        valInfo.InfoStringForPSGFLHM = string.Empty;
                                        valInfo.DiagnoseGruppe = dg;
                                        valInfo.MaxTimeFrameAkutEvent = heilmittel_liste.zeitraum_akutereignis;
                                        valInfo.AkutEreignisHinweistext = (heilmittel_liste.hinweistext != null) ? heilmittel_liste.hinweistext.V : null;
                                        ret.Add(valInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Gibt eine Liste von ICD-Codes aus der SDHMA-Stammdatei zurück, die derzeit mit aktuell ausgewählten ICD-Code(s) eine Vereinbarung auf BVB bilden, welche die Aktivität von rot nach schwarz verändern kann.
        /// </summary>
        /// <param name="cc">Aktuell ausgewählte Kostenstelle</param>
        /// <param name="selectedICDCode">Der ausgewählte, einzelne ICD Code</param>
        /// <param name="ignoreKVRegion">Wenn true wird bei Abfrage die KV-Region ignoriert</param>
        /// <returns>Liste der BVB-Infos bzgl. der gegebenen ICD-Codes</returns>
        internal static List<string> GetBVB_VorrangigeICDs(CostCenterBase cc, string selectedICDCode, bool ignoreKVRegion)
        {
            // Holds ICD codes that pair with the selected code in master-data BVB entries, each
            // added only once.
            var ret = new List<string>();
            sdhma_stammdaten sdhma = null;

            var hmService = ServiceManager.GetService<IHeilmittelService>();
            if (hmService != null)
            {
                sdhma = hmService.GetRemedyFormularData(DateTime.Today);
            }
            else
            {
                throw new Exception("HeilmittelClientService konnte nicht erstellt werden.");
            }

            //Ist die SDHMA-Stammdatei vorhanden?
            if (sdhma == null)
            {
                throw new Exception("SDHMA-Stammdatei konnte nicht abgerufen werden.");
            }

            //Benötigten Service laden
            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            if (userManagementService == null)
            {
                throw new Exception("UserManagement-Service konnte nicht initialisiert werden.");
            }

            // The practice number is used only when the KV region is not ignored.
            var bSNR = cc.BSNR;

            foreach (var verbed_liste in sdhma.verordnungsbedarf_liste)
            {
                // Only entries with a primary ICD code and remedies carrying a secondary code form
                // a pair.
                if ((verbed_liste.icd_code != null) && (!(string.IsNullOrEmpty(verbed_liste.icd_code.V))))
                {
                    if ((ignoreKVRegion) || (verbed_liste.geltungsbereich_kv == null) || (BSNRValidator.GetKVRegionFromBSNR(bSNR).Equals(verbed_liste.geltungsbereich_kv.V)))
                    {
                        foreach (var heilmittel_liste in verbed_liste.heilmittel_liste.heilmittel)
                        {
                            if (heilmittel_liste.anlage_heilmittelvereinbarung.V.Equals("BVB", StringComparison.InvariantCultureIgnoreCase)
                                && (heilmittel_liste.sekundaercode != null) && (!(string.IsNullOrEmpty(heilmittel_liste.sekundaercode.V))))
                            {
                                //auf beiden seiten prüfen ob ohne - und . eine match ist
                                var icdClean = selectedICDCode.Replace("-", string.Empty);
                                var icdNoDot = selectedICDCode.Contains(".") ? selectedICDCode.Substring(0, selectedICDCode.IndexOf(".")) : selectedICDCode;
                                // When the selected code matches the pair's secondary code, the
                                // primary code is returned. Otherwise, when it matches the primary
                                // code, the secondary code is returned, so the partner code is
                                // found from either side.
                                if ((heilmittel_liste.sekundaercode.V.CompareTo(icdClean) == 0) || (heilmittel_liste.sekundaercode.V.CompareTo(icdNoDot) == 0))
                                {
                                    if (!ret.Contains(verbed_liste.icd_code.V))
                                    {
                                        ret.Add(verbed_liste.icd_code.V);
                                    }
                                }
                                else if (verbed_liste.icd_code.V.CompareTo(icdClean) == 0 || verbed_liste.icd_code.V.CompareTo(icdNoDot) == 0)
                                {
                                    if (!ret.Contains(heilmittel_liste.sekundaercode.V))
                                    {
                                        ret.Add(heilmittel_liste.sekundaercode.V);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Ermittelt, ob der gegebene "BVBLHMInfo" ein Akutereignis benötigt. Zusätlich wird der für das BVB notwendige Zeitraum (in Monaten) zurück gegeben
        /// </summary>
        internal static bool NeedsAkutEreignis(BVBLHMInfo blInfo, out int zeitraumInMonths)
        {
            // The event period is needed whenever a value is present, even when it fails to parse.
            // In that case the months stay 0.
            var akutEreigniVorhanden = false;
            var zeitraum = 0;
            if (blInfo.MaxTimeFrameAkutEvent != null && !(String.IsNullOrEmpty(blInfo.MaxTimeFrameAkutEvent.V)))
            {
                akutEreigniVorhanden = true;
                // A period in years is turned into months. Example: 2 years gives 24. Other units
                // are returned unchanged.
                if (int.TryParse(blInfo.MaxTimeFrameAkutEvent.V, out zeitraum) && blInfo.MaxTimeFrameAkutEvent.U == heilmittelZeitraum_akutereignisU.Jahre)
                {
                    zeitraum *= 12;
                }
            }
            zeitraumInMonths = zeitraum;
            return akutEreigniVorhanden;
        }

        /// <summary>
        /// Prüft ob ein BVB LHM noch gültig ist, und gibt einen Bool-Wert der valide anzeigt und ein Out-Parameter of invalid gesigned ist zurück
        /// </summary>
        /// <param name="blInfo">Das Vertrags-Model</param>
        /// <param name="patientID">Aktueller Patient</param>
        /// <param name="CostCenterID">Aktuelle Kostenstelle</param>
        /// <param name="hasInvalidAkutEreignis">Out-Parameter</param>
        internal static bool HasValidAkutereignis(BVBLHMInfo blInfo, string diagnosegruppe, List<string> selectedICDCodes,
            System.DateTime ausstellungsDatum, long patientID, long CostCenterID, out bool hasInvalidAkutEreignis)
        {
            var zeitraum = 0;
            // Only events with a positive period are checked. Without one, the method reports
            // valid at the end.
            var akutEreigniVorhanden = NeedsAkutEreignis(blInfo, out zeitraum);
            var icdPrimary = String.Empty;
            var icdSecondary = String.Empty;
            if (!selectedICDCodes.IsNullOrEmpty())
            {
                icdPrimary = selectedICDCodes[0];
                if (selectedICDCodes.Count > 1) icdSecondary = selectedICDCodes[1];
            }

            // Storage key: patient ID, primary and secondary ICD (empty if not selected) and the
            // diagnosis group, joined by underscores. The first two selected codes count as
            // primary and secondary.
            var keyBase = patientID + "_" + icdPrimary + "_" + icdSecondary + "_";
            if (akutEreigniVorhanden && zeitraum > 0)
            {
                //Hol das aus dem property service, weil ich ja nicht so super privilegiert bin dass ich das aus der PHR bekommen kann
                IPropertyContainer psCostCenter = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(CostCenterID, UncPathHelper.BuildDbsUncPath("/BVBLHM/Patient/"), false);
                if (psCostCenter != null)
                {
                    var tempProperty = psCostCenter.GetString(keyBase + diagnosegruppe, string.Empty);
                    System.DateTime aufgelaufenDatum = System.DateTime.MinValue;
                    // A missing or unparsable value leaves DateTime.MinValue, which is treated as
                    // "no acute event recorded".
                    System.DateTime.TryParse(tempProperty, out aufgelaufenDatum);

                    if (aufgelaufenDatum != System.DateTime.MinValue)
                    {
                        //Liegt das Auflaufdatum innerhalb derzeit geltender Genehmigung--> abhacken
                        if (ausstellungsDatum.Month - aufgelaufenDatum.Month + 12 * (ausstellungsDatum.Year - aufgelaufenDatum.Year) > zeitraum)
                        {
                            hasInvalidAkutEreignis = true;
                            return false;
                        }
                        else
                        {
                            hasInvalidAkutEreignis = false;
                            return true;
                        }
                    }
                    else
                    {
                        //Wenn noch kein Schlüssel da ist, dann gibts noch kein Akutereignis aufgelaufen und damit auch keins dass ABLÄUFT
                        hasInvalidAkutEreignis = false;
                        // No recorded event counts as not valid but also not expired, so callers
                        // can tell "missing" from "expired" through the out flag.
                        return false;
                    }
                }
                else
                {
                    // Without a property container the result is the same as with no recorded
                    // event.
                    hasInvalidAkutEreignis = false;
                    return false;
                }
            }
            else
            {
                // Approvals with no event period need no event and are always valid.
                hasInvalidAkutEreignis = false;
                return true;
            }
        }
        #endregion
        #endregion // Helper

        /// <summary>
        /// Gets the sum of all massages from the current Verordnung.
        /// </summary>
        private static int GetMassageVOCountFromCurrentVO(List<Dorrezo.Evlerio.Beo.Remedy.RemedyBaseInfo> heilmittelListe)
        {
            var massageVOCount = 0;
            // A null or empty list gives 0.
            if (!heilmittelListe.IsNullOrEmpty())
            {
                foreach (var remedyListItem in heilmittelListe)
                {
                    if (remedyListItem.IsMassagetechnik)
                    {
                        // Only positive quantities are added. Example: massage entries with 6 and
                        // 0 units give 6.
                        if (remedyListItem.Quantity > 0)
                        {
                            massageVOCount += remedyListItem.Quantity;
                        }
                    }
                }
            }
            return massageVOCount;
        }

        /// <summary>
        /// Gets the sum of all combination quantities from the current Verordnung and the number of combination remedies having a quantity.
        /// </summary>
        private static int GetHeilmittelVOCountFromSHMK(List<Dorrezo.Evlerio.Beo.Remedy.RemedyBaseInfo> heilmittelListe, out int slotCount)
        {
            var shkCount = 0;
            slotCount = 0;
            // A null or empty list gives a sum of 0 and a slot count of 0.
            if (!heilmittelListe.IsNullOrEmpty())
            {
                foreach (var remedyListItem in heilmittelListe)
                {
                    // Counts only combination members with a positive quantity.
                    // slotCount is calculated but not used by the caller in this file.
                    if (remedyListItem.IsPartOfStandardizedRemedyCombination && remedyListItem.Quantity > 0)
                    {
                        shkCount += remedyListItem.Quantity;
                        slotCount = slotCount + 1;
                    }
                }
            }
            return shkCount;
        }

        /// <summary>
        /// Gibt die Anzahl der Heilmittel einer SHMK zurück.
        /// </summary>
        private static int GetHeilmittelListCountFromSHMK(List<Dorrezo.Evlerio.Beo.Remedy.RemedyBaseInfo> heilmittelListe)
        {
            // The number of remedies belonging to the combination. The validation rejects values
            // of 1 or 2.
            return Dorrezo.Evlerio.Beo.Remedy.RemedyHelper.GetHeimittelListFromSHMK(heilmittelListe).Count;
        }

    }
}
