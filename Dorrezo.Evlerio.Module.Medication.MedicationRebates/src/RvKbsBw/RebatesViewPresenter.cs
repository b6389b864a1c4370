/*
 * RvKbsBw presenter that sets the view title and, after the base load, shows the
 * fixed-prescribable notices of the substitutions. This runs only for packages whose drug category
 * is exactly "Orange", "Rot" or "Keine", and only when the first substitution group has data.
 */
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.RvKbsBw
{
    /// <summary>
    /// This class presents the data associated with a specific medication rebates view.
    /// </summary>
    public class RebatesViewPresenter : AbstractRebatesViewPresenter
    {
        /// <summary>
        /// Constructs medication rebates view and it's components.
        /// </summary>
        /// <param name="rebatesView"></param>
        /// <param name="catalogService"></param>
        public RebatesViewPresenter(IRebatesView rebatesView, ICatalogsService catalogService)
            : base(rebatesView, catalogService)
        {
        }

        protected override string GetRebatesViewTitle()
        {
            return "rationale Pharmakotherapie";
        }

        protected override bool PostLoad()
        {
            bool ret = base.PostLoad();

            // The category match is exact and case-sensitive; a first group without data skips all
            // groups, even later ones that have data.
            if (_Substitutions != null && (_InitialPackage.DrugCategory == "Orange" || _InitialPackage.DrugCategory == "Rot" || _InitialPackage.DrugCategory == "Keine") && _Substitutions.Count > 0 && _Substitutions[0].HasData)
            {
                foreach (var substitution in _Substitutions)
                {
                    if (substitution.HasData)
                    {
                        foreach (var sub in substitution.Data)
                        {
                            // Only notices with logic FixedPrexribable are shown; types other than
                            // Information and Question are ignored.
                            if (sub.TextReport != null && sub.TextReport.Logic == UserNoticeLogic.FixedPrexribable)
                            {
                                switch (sub.TextReport.Type)
                                {
                                    case UserNoticeType.Information:
                                        MessageDialog.ShowInformation(AppRuntime.MainWindow, sub.TextReport.Content);
                                        break;

                                    case UserNoticeType.Question:
                                        var result = MessageDialog.YesNo(AppRuntime.MainWindow, sub.TextReport.Content);
                                        if (result == DialogResult.Yes)
                                        {
                                            // A Yes returns false at once in place of the base
                                            // result, and notices not yet shown are skipped; for
                                            // example, with an Orange package and two questions,
                                            // Yes on the first hides the second.
                                            return false;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
    }
}
