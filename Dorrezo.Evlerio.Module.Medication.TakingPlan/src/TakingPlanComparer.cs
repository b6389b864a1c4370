/*
 * Compares the packages of an existing taking plan with those of a scanned-in plan and builds a
 * DataTable with one row per pair, so that either side can be chosen. The constructor only stores
 * both plans. ComparePlans pairs each existing package with a scanned one, matching first by PCN
 * and then by display text, and removes each paired scanned package so it is used once. Scanned
 * packages left over are added as rows with no old entry. GetStringFromPackage renders a package
 * as the text that is both shown and compared, and the out flag reports whether any pair differs
 * or any scanned package went unmatched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan
{
    internal class TakingPlanComparer
    {
        /// <summary>
        /// ComparePlans copies the package lists of both plans before matching, so removing matched
        /// packages never touches the plans themselves.
        /// </summary>
        private Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan _existingTakingPlan;
        private Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan _scannedInPlan;

        /// <summary>
        /// Neither plan is checked here; a null plan is only rejected when ComparePlans runs.
        /// </summary>
        public TakingPlanComparer(Plan existingTakingPlan, Plan scannedInPlan)
        {
            _existingTakingPlan = existingTakingPlan;
            _scannedInPlan = scannedInPlan;
        }

        public DataTable ComparePlans(out bool hasDifferences)
        {
            // Both plans must be set before any column is built or the out flag is assigned.
            if (_existingTakingPlan == null || _scannedInPlan == null)
            {
                throw new ArgumentNullException("Bitte zwei Pläne zum Vergleichen bereit stellen");
            }
            hasDifferences = false;

            // These are copies so that matched scanned packages can be removed from the candidate
            // list as the loop goes on.
            List<Package> existingPlanPackages = new List<Package>(_existingTakingPlan.Packages);
            List<Package> scannedInPlanPackages = new List<Package>(_scannedInPlan.Packages);

            DataTable result = new DataTable();

            // Columns come in an old triple and a new triple: rendered text, the Package object
            // itself, and a checkbox. Only the two checkbox columns are writable, and both default
            // to false.
            DataColumn lOldPlanPackContentsCol = new DataColumn();
            lOldPlanPackContentsCol.Caption = "Eintrag bisheriger Plan";
            lOldPlanPackContentsCol.DataType = typeof(string);
            lOldPlanPackContentsCol.ColumnName = "contentOld";
            lOldPlanPackContentsCol.ReadOnly = true;
            result.Columns.Add(lOldPlanPackContentsCol);

            DataColumn lOldPlanPackTagCol = new DataColumn();
            lOldPlanPackTagCol.Caption = "Package old";
            lOldPlanPackTagCol.DataType = typeof(Package);
            lOldPlanPackTagCol.ColumnName = "tagOld";
            lOldPlanPackTagCol.ReadOnly = true;
            result.Columns.Add(lOldPlanPackTagCol);

            DataColumn lOldPlanPackCheckBoxCol = new DataColumn();
            lOldPlanPackCheckBoxCol.Caption = "bestehenden Eintrag auswählen";
            lOldPlanPackCheckBoxCol.DataType = typeof(bool);
            lOldPlanPackCheckBoxCol.ColumnName = "checkOld";
            lOldPlanPackCheckBoxCol.ReadOnly = false;
            lOldPlanPackCheckBoxCol.DefaultValue = false;
            result.Columns.Add(lOldPlanPackCheckBoxCol);


            DataColumn lNewPlanPackContentsCol = new DataColumn();
            lNewPlanPackContentsCol.Caption = "Eintrag neuer Plan";
            lNewPlanPackContentsCol.DataType = typeof(string);
            lNewPlanPackContentsCol.ColumnName = "contentNew";
            lNewPlanPackContentsCol.ReadOnly = true;
            result.Columns.Add(lNewPlanPackContentsCol);

            DataColumn lNewPlanPackTagCol = new DataColumn();
            lNewPlanPackTagCol.Caption = "Package new";
            lNewPlanPackTagCol.DataType = typeof(Package);
            lNewPlanPackTagCol.ColumnName = "tagNew";
            lNewPlanPackTagCol.ReadOnly = true;
            result.Columns.Add(lNewPlanPackTagCol);

            DataColumn lNewPlanPackCheckBoxCol = new DataColumn();
            lNewPlanPackCheckBoxCol.Caption = "neuen Eintrag auswählen";
            lNewPlanPackCheckBoxCol.DataType = typeof(bool);
            lNewPlanPackCheckBoxCol.ColumnName = "checkNew";
            lNewPlanPackCheckBoxCol.ReadOnly = false;
            lNewPlanPackCheckBoxCol.DefaultValue = false;
            result.Columns.Add(lNewPlanPackCheckBoxCol);


            DataColumn hasDifferencesCol = new DataColumn();
            hasDifferencesCol.Caption = "Einträge sind unterschiedlich";
            hasDifferencesCol.DataType = typeof(bool);
            hasDifferencesCol.ColumnName = "hasDifferences";
            hasDifferencesCol.ReadOnly = true;
            // A computed column, so each row reports its own difference. A DataTable compares
            // strings case-insensitively by default, which agrees with the ignore-case check that
            // sets the out flag. Leftover rows always differ, because their old text is the
            // placeholder.
            hasDifferencesCol.Expression = "contentOld <> contentNew";
            result.Columns.Add(hasDifferencesCol);


            foreach (Package oldPack in existingPlanPackages)
            {
                Package newPack = null;

                // A PCN match is tried only when the existing package has a non-blank PCN. Scanned
                // packages with a blank PCN are never matched this way.
                if (!string.IsNullOrWhiteSpace(oldPack.PCN))
                {
                    newPack = scannedInPlanPackages.Find(
                     delegate (Package pck)
                     {
                         // string.Compare without options is case-sensitive and culture-aware.
                         // Find returns the first scanned package that satisfies it.
                         return ((!string.IsNullOrWhiteSpace(pck.PCN)) && (string.Compare(pck.PCN, oldPack.PCN) == 0));
                     }
                    );
                }

                // Falls back to display text, ignoring case. This also runs when the PCN was set
                // but found no partner. Two null display texts compare as equal and therefore
                // match.
                if (newPack == null)
                {
                    newPack = scannedInPlanPackages.Find(
                     delegate (Package pck)
                     {
                         return (string.Compare(pck.DisplayText, oldPack.DisplayText,StringComparison.InvariantCultureIgnoreCase) == 0);

                     }
                    );
                }

                //Create new row
                DataRow newRow = result.NewRow();

                // newPack can still be null here, and then the new side gets the placeholder text
                // meaning no counterpart.
                string oldPackString = GetStringFromPackage(oldPack);
                string newPackString = GetStringFromPackage(newPack);

                newRow["contentOld"] = oldPackString;
                newRow["tagOld"] = oldPack;
                newRow["contentNew"] = newPackString; ;
                newRow["tagNew"] = newPack;

                result.Rows.Add(newRow);

                // Differences are judged on the rendered text, so a PCN match with a changed dose
                // still counts. For example, a morning dose of 1 against 2 gives "Dosierung:
                // 1|0|0|0" against "Dosierung: 2|0|0|0".
                if (string.Compare(oldPackString, newPackString, StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    hasDifferences = true;
                }

                if (newPack != null)
                {
                    // Removing the match pairs each scanned package at most once. If two existing
                    // packages share a PCN, the second one falls back to a name match or to no
                    // partner.
                    scannedInPlanPackages.Remove(newPack);
                }
            }

            //Alle ehemals neu bekommenen Packs, die ds nicht in MedPlan vorhanden waren

            if (scannedInPlanPackages.Count > 0)
            {
                // Any scanned package that no existing package claimed is a difference by itself.
                hasDifferences = true;

                foreach (Package newPack in scannedInPlanPackages)
                {
                    //Create new row
                    DataRow newRow = result.NewRow();

                    // Passing null yields the placeholder text, so these rows show only the new
                    // entry.
                    string oldPackString = GetStringFromPackage(null);
                    string newPackString = GetStringFromPackage(newPack);

                    newRow["contentOld"] = oldPackString;
                    newRow["tagOld"] = null;
                    newRow["contentNew"] = newPackString; ;
                    newRow["tagNew"] = newPack;

                    result.Rows.Add(newRow);

                }
            }

            return result;
        }

        /// <summary>
        /// Builds a first line of the name, with " [PCN]" appended when the name lacks it. A second
        /// line follows as "Dosierung: " with four slots for morning, noon, evening and night
        /// joined by "|", then an optional unit and meal note. Further lines are added only for
        /// non-empty notes, reason and comment. A null package returns only the placeholder.
        /// </summary>
        private string GetStringFromPackage(Package packToUse)
        {
            StringBuilder result = new StringBuilder();

            if (packToUse == null)
            {
                // Because this text is compared too, a missing partner always differs from a real
                // package.
                result.Append("Keine Entsprechung vorhanden (Auswahl = Eintrag löschen)");
                return result.ToString();
            }

            if (!string.IsNullOrWhiteSpace(packToUse.DisplayText))
            {
                result.Append(packToUse.DisplayText);
            }
            else
            {
                // A blank name still renders as a fixed marker, so two nameless packages do not
                // differ on the name alone.
                result.Append("(kein Name)");
            }

            if (!string.IsNullOrWhiteSpace(packToUse.PCN))
            {
                string pcn = " [" + packToUse.PCN + "]";

                // Keeps the PCN from appearing twice when the display text already ends with the
                // same bracketed number.
                if (packToUse.DisplayText == null || !packToUse.DisplayText.Contains(pcn))
                {
                    result.Append(pcn);
                }
            }

            result.AppendLine();
            result.Append("Dosierung: ");

            // For each slot, display text wins over Value. A slot that is null, or has Value ≤ 0
            // and empty text, prints "0". For example, morning Value 1 and evening text "½" render
            // as "1|0|½|0".
            if (packToUse.MorningAdvice != null &&
              (packToUse.MorningAdvice.Value > 0 || !string.IsNullOrEmpty(packToUse.MorningAdvice.DisplayText)))
            {
                if (!string.IsNullOrEmpty(packToUse.MorningAdvice.DisplayText))
                {
                    result.Append(packToUse.MorningAdvice.DisplayText);
                }
                else
                {
                    result.Append(packToUse.MorningAdvice.Value);
                }
                result.Append("|");
            }
            else
            {
                result.Append("0|");
            }

            if (packToUse.NoonAdvice != null &&
                (packToUse.NoonAdvice.Value > 0 || !string.IsNullOrEmpty(packToUse.NoonAdvice.DisplayText)))
            {
                if (!string.IsNullOrEmpty(packToUse.NoonAdvice.DisplayText))
                {
                    result.Append(packToUse.NoonAdvice.DisplayText);
                }
                else
                {
                    result.Append(packToUse.NoonAdvice.Value);
                }
                result.Append("|");

            }
            else
            {
                result.Append("0|");
            }

            if (packToUse.EveningAdvice != null &&
               (packToUse.EveningAdvice.Value > 0 || !string.IsNullOrEmpty(packToUse.EveningAdvice.DisplayText)))
            {
                if (!string.IsNullOrEmpty(packToUse.EveningAdvice.DisplayText))
                {
                    result.Append(packToUse.EveningAdvice.DisplayText);
                }
                else
                {
                    result.Append(packToUse.EveningAdvice.Value);
                }
                result.Append("|");
            }
            else
            {
                result.Append("0|");
            }

            // The night slot has no trailing "|", so the four slots are joined by exactly three
            // separators.
            if (packToUse.NightAdvice != null &&
              (packToUse.NightAdvice.Value > 0 || !string.IsNullOrEmpty(packToUse.NightAdvice.DisplayText)))
            {
                if (!string.IsNullOrEmpty(packToUse.NightAdvice.DisplayText))
                {
                    result.Append(packToUse.NightAdvice.DisplayText);
                }
                else
                {
                    result.Append(packToUse.NightAdvice.Value);
                }
            }
            else
            {
                result.Append("0");
            }

            // The unit is omitted when it is Unit.None; otherwise its localized name follows the
            // dose after a space.
            if (packToUse.Unit != Unit.None)
            {
                result.Append(" ");
                result.Append(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.UnitHelper.Localize(packToUse.Unit));
            }

            if (!string.IsNullOrEmpty(packToUse.MealAdvice))
            {
                result.Append(" (Essen: ");
                result.Append(packToUse.MealAdvice);
                result.Append(")");
            }

            // Each optional section starts on its own line, and only when its text is non-empty,
            // so empty notes add nothing to the comparison.
            if (!string.IsNullOrEmpty(packToUse.RepetitionAdviceLocalized))
            {
                result.AppendLine();
                result.Append("Hinweise: ");
                result.Append(packToUse.RepetitionAdviceLocalized);
            }

            if (!string.IsNullOrEmpty(packToUse.ReasonForIntake))
            {
                result.AppendLine();
                result.Append("Einnahmegrund: ");
                result.Append(packToUse.ReasonForIntake);
            }

            if (!string.IsNullOrEmpty(packToUse.Comment))
            {
                result.AppendLine();
                result.Append("Sonstiges: ");
                result.Append(packToUse.Comment);
            }

            return result.ToString();
        }



    }
}
