/*
 * Static helpers for the DMP module's WinForms screens. They pair check boxes with radio buttons
 * by control name and choose which validation result dialog to show. They also filter export
 * candidates by checking the XKM and XPM installations through IDmpService, setting a new status
 * on each rejected document. Other helpers count checked grid rows to enable the print commands,
 * and quarter cutoff checks mostly forward to the contract's DmpUtilities. Control pairing relies
 * on the naming scheme "_chk<X>", "_chk<X>ContraIndication", "_opt<X>Yes" and "_opt<X>No". The
 * print helpers call UltraGrid.UpdateData before reading the Checked flags of the bound result
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations;
using Dorrezo.Evlerio.Module.Dmp;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win;
using System.Drawing;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.Dmp
{
    /// <summary>
    /// Provides commonly used methods for this module.
    /// </summary>
    internal class DmpUtilities
    {
        public static Color MANDATORY_COLOR = Color.Red;
        public static Color NON_MANDATORY_COLOR = Color.Black;

        /// <summary>
        /// Finds the radio buttons which are related to the provided checkbox.
        /// </summary>
        /// <param name="ParentControl">The parent control.</param>
        /// <param name="checkBox">The check box.</param>
        /// <returns></returns>
        internal static CorrespondingRadioButtons FindRadioButtons(Control ParentControl, CheckBox checkBox)
        {
            // Strips the four-character "_chk" prefix and then every "ContraIndication"
            // occurrence, so "_chkFooContraIndication" and "_chkFoo" both yield "Foo" and look up
            // "_optFooYes" and "_optFooNo". A name shorter than four characters makes Substring
            // throw, and this method has no catch.
            string controlName = checkBox.Name;
            controlName = controlName.Substring(4);
            controlName = controlName.Replace("ContraIndication", "");

            // Each property stays null when its button is not found, so callers must check Yes and
            // No separately.
            CorrespondingRadioButtons radioButtons = new CorrespondingRadioButtons();

            // Find with searchAllChildren true searches nested containers. Only a single match
            // that is a RadioButton is accepted; zero or several matches leave the property null.
            Control[] yesCandidates = ParentControl.Controls.Find("_opt" + controlName + "Yes", true);
            if (yesCandidates.Length == 1 && yesCandidates[0] is RadioButton)
            {
                radioButtons.RadioButtonYes = (RadioButton)yesCandidates[0];
            }
            Control[] noCandidates = ParentControl.Controls.Find("_opt" + controlName + "No", true);
            if (noCandidates.Length == 1 && noCandidates[0] is RadioButton)
            {
                radioButtons.RadioButtonNo = (RadioButton)noCandidates[0];
            }
            return radioButtons;
        }

        /// <summary>
        /// Finds the check box which is related to the provided radio button.
        /// </summary>
        /// <param name="ParentControl"></param>
        /// <param name="radioButton"></param>
        /// <returns></returns>
        internal static CheckBox FindCheckBox(Control ParentControl, RadioButton radioButton)
        {
            CheckBox correspondingCheckBox = null;
            // The catch swallows any failure, such as Substring running out of range on a short
            // name, so the method then returns null instead of throwing.
            try
            {
                string controlName = radioButton.Name;
                if (controlName.EndsWith("Yes"))
                {
                    // Removes the four-character prefix and the three-character "Yes" suffix:
                    // "_optFooYes" has length 10, so Substring(4, 3) gives "Foo".
                    controlName = controlName.Substring(4, controlName.Length - 7);
                }
                else if (controlName.EndsWith("No"))
                {
                    // Here 6 is the four-character prefix plus "No", so "_optFooNo" (length 9)
                    // gives Substring(4, 3) = "Foo". A name ending in neither suffix is used
                    // whole, giving "_chk_opt…", which normally finds nothing.
                    controlName = controlName.Substring(4, controlName.Length - 6);
                }

                // Returns a check box only when exactly one control of that name exists anywhere
                // below ParentControl and it is a CheckBox.
                Control[] checkBoxCandidates = ParentControl.Controls.Find("_chk" + controlName, true);
                if (checkBoxCandidates.Length == 1 && checkBoxCandidates[0] is CheckBox)
                {
                    correspondingCheckBox = (CheckBox)checkBoxCandidates[0];
                }
            }
            catch
            {
                // Errors happend within finding names 
            }
            return correspondingCheckBox;
        }

        /// <summary>
        /// Finds the matching contra indication check box for a radio button 
        /// </summary>
        /// <param name="ParentControl"></param>
        /// <param name="radioButton"></param>
        /// <returns></returns>
        internal static CheckBox FindContraIndicationCheckBox(Control ParentControl, RadioButton radioButton)
        {
            CheckBox correspondingContraIndicationCheckBox = null;
            try
            {
                // Uses the same suffix stripping as FindCheckBox, including the catch that turns
                // any failure into a null result.
                string controlName = radioButton.Name;
                if (controlName.EndsWith("Yes"))
                {
                    controlName = controlName.Substring(4, controlName.Length - 7);
                }
                else if (controlName.EndsWith("No"))
                {
                    controlName = controlName.Substring(4, controlName.Length - 6);
                }

                // Appending "ContraIndication" is the inverse of the removal in FindRadioButtons,
                // so either check box of a pair leads back to the same radio buttons.
                Control[] contraIndicationCheckBoxCandidates = ParentControl.Controls.Find("_chk" + controlName + "ContraIndication", true);
                if (contraIndicationCheckBoxCandidates.Length == 1 && contraIndicationCheckBoxCandidates[0] is CheckBox)
                {
                    correspondingContraIndicationCheckBox = (CheckBox)contraIndicationCheckBoxCandidates[0];
                }
            }
            catch
            {
                // Errors happend within finding names 
            }
            return correspondingContraIndicationCheckBox;
        }

        /// <summary>
        /// Gets the check state for a possibly empty nullable boolean value. Nullable values are converted to '0' for a
        /// CheckedChange event.
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        internal static bool GetCheckState(bool? check)
        {
            // Null and false both give false; only a stored true returns true.
            if (check.HasValue && check.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shows at most one dialog, and none when nothing was validated. For one document it shows
        /// success (HKS wording for HKS exports) if any was clean, otherwise a failure. For
        /// several, all clean gives success by patient count and export type, and none clean gives
        /// a failure. A partial result gives a mixed error; for example, 5 validated with 3 clean
        /// and 2 faulty gives the plural mixed text formatted with 2 and 5.
        /// </summary>
        internal static void ReportDocumentValidationResults(Control owner, int numberOfValidatedDocs,
            int numberOfCleanDocs, int numberOfFaultyDocs, bool multiplePatients, eMDExportType exportType)
        {
            if (numberOfValidatedDocs != 0)
            {
                if (1 == numberOfValidatedDocs)
                {
                    if (0 < numberOfCleanDocs)
                    {
                        if (exportType == eMDExportType.HKS)
                        {
                            MessageDialog.Show(owner, SR.Msg_SingleValidationSuccessAdviceHks);
                        }
                        else
                        {
                            MessageDialog.Show(owner, SR.Msg_SingleValidationSuccessAdvice);
                        }

                    }
                    else
                    {
                        MessageDialog.ShowError(owner, SR.Msg_SingleValidationErrorFailure);
                    }

                }
                else
                {
                    if (0 < numberOfCleanDocs)
                    {
                        // Success requires every validated document to be clean.
                        // numberOfFaultyDocs is not consulted here, only in the mixed branch.
                        if (numberOfCleanDocs == numberOfValidatedDocs)
                        {
                            if (multiplePatients)
                            {
                                if (exportType == eMDExportType.HKS)
                                {
                                    MessageDialog.Show(owner, SR.Msg_ValidationSuccessAdviceHks);
                                }
                                else
                                {
                                    MessageDialog.Show(owner, SR.Msg_ValidationSuccessAdvice);
                                }

                            }
                            else
                            {
                                if (exportType == eMDExportType.HKS)
                                {
                                    MessageDialog.Show(owner, SR.Msg_ValidationSuccessAdviceOnePatientHks);
                                }
                                else
                                {
                                    MessageDialog.Show(owner, SR.Msg_ValidationSuccessAdviceOnePatient);
                                }

                            }


                        }
                        else
                        {
                            // Exactly one faulty document selects the singular wording; any other
                            // count uses the plural text.
                            bool singleErrorMessge = (1 == numberOfFaultyDocs) ? true : false;
                            string messageText = null;
                            if (multiplePatients)
                            {
                                if (singleErrorMessge)
                                {
                                    messageText = SR.Msg_ValidationSuccessAndSingleErrorMixed;
                                }
                                else
                                {
                                    messageText = SR.Msg_ValidationSuccessAndErrorsMixed;
                                }

                            }
                            else
                            {
                                if (singleErrorMessge)
                                {
                                    messageText = SR.Msg_ValidationSuccessAndSingleErrorOnePatientMixed;
                                }
                                else
                                {
                                    messageText = SR.Msg_ValidationSuccessAndErrorsOnePatientMixed;
                                }

                            }
                            // Placeholder {0} receives the faulty count and {1} the validated
                            // count. The mixed and failure texts have no HKS variants.
                            MessageDialog.ShowError(owner, string.Format(messageText, numberOfFaultyDocs, numberOfValidatedDocs));
                        }

                    }
                    else
                    {
                        MessageDialog.ShowError(owner, SR.Msg_ValidationErrorFailure);
                    }

                }
            }
        }

        /// <summary>
        /// Checks whether the check module (XPM) for the quarter of the given documentation is installed.
        /// </summary>
        /// <param name="dmpDocId"></param>
        /// <param name="dmpQuarterStr"></param>
        /// <param name="dmpService"></param>
        /// <returns>True, if it is a XPM quarter.</returns>
        internal static bool CheckXpmInstallation(long dmpDocId, out string dmpQuarterStr, IDmpService dmpService)
        {
            // The service also returns the documentation's quarter text through the out parameter,
            // which callers use to tell the failure kinds apart.
            bool xpmQuarter = dmpService.IsXpmInstalled(dmpDocId, out dmpQuarterStr);

            // An empty quarter string forces false whatever the service answered. The caller
            // treats that as a signature-date problem. A null string does not match here and falls
            // through to the installation result.
            if (dmpQuarterStr == string.Empty)
            {
                // error occurred within checking an TSVG document. 
                return false;
            }

            if (!xpmQuarter)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks whether the XKM module is installed.
        /// </summary>
        /// <returns>True, if this module is installed.</returns>
        internal static bool CheckXkmInstallation(IDmpService dmpService)
        {
            // Passes the service's answer straight through without extra handling.
            return dmpService.IsXkmInstalled();
        }
        /// <summary>
        /// Checks if exported documentations can be validated (based on the XKM and XPM installations).
        /// Documentations that cannot be checked get their status updated (through service-call)
        /// and are reported to the user.
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="dmpService"></param>
        /// <param name="dmpCandidates">The exported documentations to check.</param>
        /// <param name="exportSearchResults">The search results the candidates belong to.</param>
        /// <param name="showPatientData">Whether patient data is shown in messages.</param>
        /// <returns>The documentations to keep on</returns>
        internal static DmpDocumentationExport[] CheckXpmInstallationsAndFilterValidatables(
            Control owner, IDmpService dmpService, DmpDocumentationExport[] dmpCandidates,
            List<DmpExportSearchResult> exportSearchResults, bool showPatientData)
        {
            List<DmpDocumentationExport> yieldExports = new List<DmpDocumentationExport>();
            List<DmpDocumentationExport> incorrectSignatureDates = new List<DmpDocumentationExport>(); // with error code 8
            List<DmpDocumentationExport> missingXpm = new List<DmpDocumentationExport>(); // with error code 2
            // Without XKM no candidate can be validated: a single error is shown, no status is
            // changed and an empty array is returned.
            if (!DmpUtilities.CheckXkmInstallation(dmpService))
            {
                MessageDialog.ShowError(owner, SR.DMPXKMError);

                return yieldExports.ToArray();
            }

            string dmpQuarterStr = null;

            // Each candidate lands in exactly one of three lists: validatable, bad signature date
            // (empty quarter) or missing XPM (any other quarter text, including null).
            foreach (DmpDocumentationExport dmpDocumentationExport in dmpCandidates)
            {
                if (!DmpUtilities.CheckXpmInstallation(dmpDocumentationExport.DmpDocumentationId, out dmpQuarterStr, dmpService))
                {
                    if (string.Empty.Equals(dmpQuarterStr))                    
                    {
                        // Missing signature date
                        incorrectSignatureDates.Add(dmpDocumentationExport);
                    }
                    else
                    {
                        // Missing XPM
                        missingXpm.Add(dmpDocumentationExport);
                    }
                }
                else
                {
                    yieldExports.Add(dmpDocumentationExport);
                }
            }

            // collect IDs, that are missing a signatureDate
            if (0 < incorrectSignatureDates.Count)
            {
                // Each status is written through the service before the single dialog appears, so
                // the updates happen even if the user dismisses the message.
                StringBuilder missingSigantureDatesStr = new StringBuilder();
                foreach (DmpDocumentationExport dmpDocumentExport in incorrectSignatureDates)
                {
                    // Documents without a usable signature date are set to Incorrect.
                    // Each one is listed on its own line in the
                    // message.
                    dmpService.UpdateDmpDocumentationStatus(dmpDocumentExport.DmpDocumentationId, DmpDocumentStatus.Incorrect);
                    // GetDmpIdString needs the id to be present in exportSearchResults; otherwise
                    // its lookup yields null and building the line throws.
                    missingSigantureDatesStr.Append(GetDmpIdString(dmpDocumentExport.DmpDocumentationId, exportSearchResults, showPatientData)).Append(Environment.NewLine);
                }

                // Picks singular or plural wording. The format argument starts with a newline so
                // the list begins on its own line under the text.
                string message = incorrectSignatureDates.Count == 1 ?
                    string.Format(SR.DMPXPMErrorSingleInvalidSignatureDate, Environment.NewLine + missingSigantureDatesStr.ToString()) :
                    string.Format(SR.DMPXPMErrorInvalidSignatureDate, Environment.NewLine + missingSigantureDatesStr.ToString());

                MessageDialog.ShowError(owner, message);
            }

            // collect quarters
            if (0 < missingXpm.Count)
            {
                // Collects each affected quarter once, in first-seen order, for a single combined
                // message.
                List<string> paraphrasedQuarters = new List<string>();
                DmpExportSearchResult corresponding = null;

                foreach (DmpDocumentationExport dmp in missingXpm)
                {
                    // Documents lacking XPM are given the Exported status rather than Incorrect,
                    // unlike the signature-date group.
                    dmpService.UpdateDmpDocumentationStatus(dmp.DmpDocumentationId, DmpDocumentStatus.Exported);
                    // Find returns null when no search result carries this id, and reading Quarter
                    // would then throw, so every candidate must come from exportSearchResults.
                    corresponding = exportSearchResults.Find(sr => sr.DmpDocumentationId == dmp.DmpDocumentationId);
                    if (!paraphrasedQuarters.Contains(corresponding.Quarter))
                    {
                        paraphrasedQuarters.Add(corresponding.Quarter);
                    }
                }

                // With one quarter it is used as is. Otherwise all but the last are joined by ", "
                // and the last is appended after " und ", so ["Q1","Q2","Q3"] becomes "Q1, Q2 und
                // Q3".
                string missingQuarterList = 1 == paraphrasedQuarters.Count ? paraphrasedQuarters[0] : String.Join(", ", paraphrasedQuarters.ToArray(), 0, paraphrasedQuarters.Count - 1) + " und " + paraphrasedQuarters[paraphrasedQuarters.Count - 1];
                MessageDialog.ShowError(owner, string.Format(SR.DMPXPMError, missingQuarterList));
            }

            // Only documents whose quarter passed the XPM check are returned, in their original
            // order.
            return yieldExports.ToArray();
        }

        /// <summary>
        /// If a Radiobutton gets the  'Checked'-flag set from false to true, and does not
        /// have focus, it will be consumed. Initialisation will not be affected.
        /// </summary>
        /// <returns>True, if the sender got consumed, otherwise false.</returns>
        internal static bool ConsumeIrrelevantRadiobuttonCheck(object sender, bool initializationRunning)
        {
            // Any sender that is not a RadioButton is never consumed.
            if (sender is RadioButton)
            {
                // The non-short-circuit | evaluates both operands; the block runs only when the
                // button lacks focus and no initialization is running.
                if (!(((RadioButton)sender).Focused | initializationRunning))
                {
                    // Unchecking raises CheckedChanged again with Checked false. On that re-entry
                    // this test fails and the method returns false, so the handler does not loop.
                    if (((RadioButton)sender).Checked)
                    {
                        ((RadioButton)sender).Checked = false;
                        return true;
                    }
                }
                else
                {
                    // suppressed consumption through 'in initialization'
                    return false;
                }
            }

            // Also reached when an unfocused button is being unchecked, so only a programmatic
            // check is undone.
            return false;
        }
        /// <summary>
        /// Gets the DMP IDs of the documents that are marked for printing
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="dmpDocumentList"></param>
        /// <returns></returns>
        internal static long[] GetDmpDocumentIdsToPrint(UltraGrid ultraGrid, List<DmpExportSearchResult> dmpDocumentList)
        {
            // UpdateData commits pending grid edits to the bound list, so a check box clicked but
            // not yet committed still counts. A null grid skips the commit and uses the list as it
            // stands.
            if (ultraGrid != null)
            {
                ultraGrid.UpdateData();
            }

            // Only entries whose Checked equals true are taken; ids keep the list order.
            List<DmpExportSearchResult> printCandidates = dmpDocumentList.FindAll(delegate(DmpExportSearchResult searchResult)
            {
                return searchResult.Checked == true;
            });

            List<long> dmpDocumentationIds = new List<long>();
            foreach (DmpExportSearchResult searchResult in printCandidates)
            {
                dmpDocumentationIds.Add(searchResult.DmpDocumentationId);
            }

            return dmpDocumentationIds.ToArray();
        }
        /// <summary>
        /// Gets the documents that are marked for printing
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <param name="documentList"></param>
        /// <returns></returns>
        internal static List<DmpExportSearchResult> GetDocumentsToPrint(UltraGrid ultraGrid, List<DmpExportSearchResult> documentList)
        {
            if (ultraGrid != null)
            {
                ultraGrid.UpdateData();
            }

            // FindAll returns a new list holding the same result objects, so changes to those
            // objects affect the originals.
            return documentList.FindAll(delegate(DmpExportSearchResult searchResult)
            {
                return searchResult.Checked == true;
            });
        }
        /// <summary>
        /// Gets the number of DMP export candidates marked for printing
        /// </summary>
        /// <param name="ultraGrid"></param>
        /// <returns></returns>
        internal static int GetCheckedDocumentsCount(UltraGrid ultraGrid)
        {
            // Counts from the grid's rows rather than the bound list, without UpdateData. The grid
            // must not be null and must have a "Checked" column.
            int numberOfCheckedDocuments = 0;

            foreach (UltraGridRow row in ultraGrid.Rows)
            {
                // A row counts only if its Checked cell uses a CheckEditor, is not hidden and
                // displays exactly the text "True".
                if (row.Cells["Checked"].EditorResolved is CheckEditor && !row.Cells["Checked"].Hidden && row.Cells["Checked"].Text == "True")
                {
                    numberOfCheckedDocuments++;
                }
            }

            return numberOfCheckedDocuments;
        }
        /// <summary>
        /// Synchronizes the print buttons according to the number of checked rows
        /// </summary>
        /// <param name="ultraGrid"></param>
        internal static void SynchronizePrintButtons(UltraGrid ultraGrid, IUIService uiService)
        {
            // The count reflects what the grid currently shows in its Checked cells, as read by
            // GetCheckedDocumentsCount.
            int numberOfCheckedDocuments = GetCheckedDocumentsCount(ultraGrid);
            
            // Both print commands are enabled together when at least one row is checked and
            // disabled when none is. Both keys must exist in the UI service.
            uiService["CPV.Print"].Enabled = (numberOfCheckedDocuments > 0);
            uiService["dmp.centralprint"].Enabled = (numberOfCheckedDocuments > 0);
        }

        #region -------------- phase - pre versions ---------------
        /// <summary>
        /// Returns 'true' if the current date is before 1st of july 2015.
        /// </summary>
        /// <returns></returns>
        internal static bool IsPreQ32015()
        {
            // Compares the local system date with a fixed cutoff; on the cutoff day itself the
            // result is already false.
            DateTime shortTermMindate = new DateTime(2015, 7, 1);
            if (DateTime.Today < shortTermMindate)
            {
                return true;
            }
            return false;
        }

        internal static bool IsPreQ32017()
        {
            // The contract class has the same name as this one, so the fully qualified name is
            // needed. An unqualified call would resolve to this class and recurse. The wrappers
            // below forward the same way.
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ32017();
        }


        /// <summary>
        /// Forwards to a differently named, documentation-based check in the contract class.
        /// </summary>
        internal static bool IsPreQ42024(DmpDocumentation doc)
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42024(doc);
        }

        /// <summary>
        /// How a null date is treated is decided by the contract class, not here.
        /// </summary>
        internal static bool IsPreQ32017(DateTime? checkDate)
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ32017(checkDate);
        }

        internal static bool IsPreQ12018(DateTime? checkDate)
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ12018(checkDate);
        }
        internal static bool IsPreQ12018()
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ12018();
        }
        internal static bool IsPreQ22018(DateTime? checkDate)
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ22018(checkDate);
        }
        internal static bool IsPreQ22018()
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ22018();
        }

        /// <summary>
        /// Like IsPreQ42024, this uses the documentation-based contract method.
        /// </summary>
        internal static bool IsPreQ42026(DmpDocumentation doc)
        {
            return Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42026(doc);
        }

        #endregion

        /// <summary>
        /// Builds one line per document for the signature-date message. Both patterns receive the
        /// same seven arguments in the same order: indication, case number, quarter, created date,
        /// first name, name and birthday.
        /// </summary>
        private static string GetDmpIdString(long dmpDocumentationId, List<DmpExportSearchResult> exportSearchResults, bool showPatientData)
        {
            // Null when the id is absent, which makes the following member accesses throw.
            var searchResult = exportSearchResults.Find(sr => sr.DmpDocumentationId == dmpDocumentationId);
            string idStringPattern = showPatientData ? SR.DMP_IdStringPattern : SR.DMP_IdStringPattern_NoPatientData;
            // Missing dates fall back to the literal "(keine Angabe)"; present ones use
            // day.month.year with the current culture.
            string createdDate = searchResult.CreatedDate.HasValue ? searchResult.CreatedDate.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture) : "(keine Angabe)";
            string birthDay = searchResult.PatientBirthDayAsDateTime.HasValue ? searchResult.PatientBirthDayAsDateTime.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture) : "(keine Angabe)";
            return string.Format(idStringPattern, searchResult.IndicationShort, searchResult.DmpFallNummer, searchResult.Quarter,
                createdDate, searchResult.PatientFirstName, searchResult.PatientName, birthDay);
        }

    }
}
