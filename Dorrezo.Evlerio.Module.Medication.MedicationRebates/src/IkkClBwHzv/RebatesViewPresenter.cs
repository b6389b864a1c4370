/*
 * Presenter for this contract's rebates view, titled from the SR resources. It extends the base
 * load with text report dialogs. These appear only when the initial package's drug category is one
 * of three values and the first substitution result has data. Each report with logic 1 is shown in
 * order. A question answered Yes stops at once and makes PostLoad return false instead of the base
 * result.
 */
using System;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.IkkClBwHzv
{
    /// <summary>
    /// Reads the inherited _Substitutions and _InitialPackage after the base load.
    /// </summary>
    public class RebatesViewPresenter : AbstractRebatesViewPresenter
    {
        public RebatesViewPresenter(IRebatesView rebatesView, ICatalogsService catalogService)
            : base(rebatesView, catalogService)
        {
        }

        /// <summary>
        /// Title is taken from the SR resource class.
        /// </summary>
        protected override string GetRebatesViewTitle()
        {
            return SR.RebatesView_Title;
        }

        /// <summary>
        /// This method handle the text report.
        /// </summary>
        protected override bool PostLoad()
        { 
            // The base load runs first; a Yes to a question overrides its result.
            bool result = base.PostLoad();

            // A null _Substitutions means no dialogs are shown.
            if (_Substitutions != null)
            {
                // Case-sensitive match against three strings; _InitialPackage must be set. Only
                // result 0 is checked: [no data, data] shows no report.
                bool hasSubstitution = (_InitialPackage.DrugCategory == "Orange"
                    || _InitialPackage.DrugCategory == "Rot"
                    || _InitialPackage.DrugCategory == "Keine")
                    && (_Substitutions.Count > 0)
                    && _Substitutions[0].HasData;
                if (hasSubstitution)
                {
                    // Every result with data is then processed in list order.
                    foreach (SubstitutionResult r in _Substitutions)
                    {
                        if (r.HasData)
                        {
                            foreach (Substitution s in r.Data)
                            {
                                if (s.TextReport != null)
                                {
                                    // Reports with other logic values or other types are skipped.
                                    if (s.TextReport.Logic == 1) // text report logic "physician"
                                    {
                                        switch (s.TextReport.Type)
                                        {
                                            case TextReportType.Information:
                                                MessageDialog.ShowInformation(AppRuntime.MainWindow, s.TextReport.Content);
                                                break;
                                            case TextReportType.Question:
                                                // Modal over the main window. No continues the walk;
                                                // Yes returns immediately and skips any remaining
                                                // reports.
                                                if (MessageDialog.YesNo(AppRuntime.MainWindow, s.TextReport.Content) == DialogResult.Yes)
                                                    return false; // text report handled and hide form
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when no question was answered Yes.
            return result;
        }
    }

}
