/*
 * Presenter for this contract whose title comes from the SR resources. After the base load, the
 * local text reports attached to substitutions are shown as information or yes/no dialogs over the
 * main window. A Yes answer stops the scan and makes PostLoad return false; otherwise the base
 * result is kept.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.CalleZo
{
	using System;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.UI;
	using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
	using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
	using SR = Dorrezo.Evlerio.Module.Medication.MedicationRebates.SR;

	/// <summary>
	/// Impolementation of the Rebates View Presenter for VALRODEX Baden-Württemberg
	/// </summary>
	public class RebatesViewPresenter : AbstractRebatesViewPresenter
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RebatesViewPresenter"/> class.
		/// </summary>
		/// <param name="rebatesView">Instance of the View object.</param>
		/// <param name="catalogService">Instance of a Service for Catalogue.</param>
		public RebatesViewPresenter(
			IRebatesView rebatesView,
			ICatalogsService catalogService)
			: base(rebatesView, catalogService)
		{ }

		#region Protected Methods

		protected override string GetRebatesViewTitle()
		{
			return SR.RebatesView_TitleCalleZo;
		}

		protected override bool PostLoad()
		{
			bool result = base.PostLoad();

			// Any other category, including null, skips all dialogs and returns the base result
			// unchanged; an empty list or a first result without data does the same.
			if (_Substitutions != null
				&& (_InitialPackage.DrugCategory == "Orange"
					|| _InitialPackage.DrugCategory == "Rot"
					|| _InitialPackage.DrugCategory == "Keine")
				&& _Substitutions.Count > 0
				&& _Substitutions[0].HasData)
			{
				//Check for TextReports
				foreach (SubstitutionResult substitutionResult in _Substitutions)
				{
					if (substitutionResult.HasData)
					{
						foreach (Substitution sub in substitutionResult.Data)
						{
							if (sub.TextReport != null && sub.TextReport.Logic == TextReport.LogicEnum.Local)
							{
								switch (sub.TextReport.Type)
								{
									// Information dialogs do not affect the result, and the scan
									// continues after each one.
									case TextReport.TypeEnum.Information:
										MessageDialog.ShowInformation(AppRuntime.MainWindow, sub.TextReport.Content);
										break;
									case TextReport.TypeEnum.YesNo:
										DialogResult res = MessageDialog.YesNo(AppRuntime.MainWindow, sub.TextReport.Content);
										// A No answer falls through to the next substitution, so
										// several questions can be asked in one load.
										if (res == DialogResult.Yes)
										{
											return false;
										}
										break;
								}

							}
						}
					}
				}
			}

			return result;
		}

		#endregion
	}
}
