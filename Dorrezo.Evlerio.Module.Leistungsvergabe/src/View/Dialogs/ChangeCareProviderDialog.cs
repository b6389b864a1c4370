/*
 * Lets the user reassign the care provider, and the cost center or annex when the user has more
 * than one, for a list of Leistung items shown as grid rows, then saves them through
 * LeistungsvergabeManager. ShowDialog builds one row per item in list order, fills each row's
 * care-provider combo from the cost center chosen in that row, and after OK writes the picks back
 * into the items by row index. A clone of the list taken before the dialog opens holds the
 * original values for restoring on abort and for resetting CareProviderId after the update.
 * Editing a cost-center cell refills that row's care-provider combo through CellEndEdit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View;

using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.Util;

using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Win.Tools;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using Dorrezo.Evlerio.Client.UI;
	public partial class ChangeCareProviderDialog : Dorrezo.Evlerio.Client.Dialogs.DialogBase
	{
		/// <summary>
		/// True when the current user has more than one cost center, counting annexes; when false,
		/// cost-center cells are read-only and ShowDialog writes no cost-center data back.
		/// </summary>
		private bool supportsBSNRChange = false;

		public ChangeCareProviderDialog()
		{
			InitializeComponent();

			((Button)AcceptButton).Text = SR.ButtonSave;

			User user = World.Instance.CurrentUser;

			// Example: one cost center with two annexes counts 1 + 2 = 3, so the flag is set; one
			// cost center without annexes counts 1, so it stays false.
			int kstCount = user.CostCenters.Length;

			foreach (CostCenter kst in user.CostCenters)
			{
				if (kst.HasAnnexes())
					kstCount += kst.CostCenterAnnexes.Count;
			}

			this.supportsBSNRChange = (kstCount > 1);
		}

		/// <summary>
		/// Rows are read back by index i, so row order must match leistungList order, which
		/// InitializeGrid guarantees by adding rows in list order.
		/// </summary>
		internal DialogResult ShowDialog(IWin32Window owner, List<Leistung> leistungList, LeistungContext context)
		{
			this.InitializeGrid(leistungList);

			foreach (DataGridViewRow row in this.dgvChangeCareProvider.Rows)
			{
				// Must run after InitializeGrid, since it reads the cost-center value each row was
				// given there.
				RefreshCareProviderCombo(row.Index);
			}
			
			var result = DialogResult.None;
			// Taken before any item is changed, because the loop below writes into the list items
			// in place; RestoreLeistungen and the finally block read the original values from it.
			var currentLeistungen = SerializationUtil.Clone(leistungList);

			using (new PinFlyoutWindow())
			{
				result = base.ShowDialog(owner);

				if (result == DialogResult.OK)
				{
					for (int i = 0; i < leistungList.Count; ++i)
					{
						CareProviderInfo info = GetCPInfoFromCPCell(i);
						
						// One row with no physician aborts the whole save with Cancel. Rows
						// processed before it are put back to their values from the snapshot.
						if( info == null )
						{
							RestoreLeistungen(leistungList, currentLeistungen);
							MessageBox.Show("Änderung abgebrochen, da kein Behandler gewählt wurde", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Information);
							result = DialogResult.Cancel;
							return result ;
						}

						// The chosen entry supplies id and LANR; ASVNr is set only when an ASV
						// entry was picked and cleared otherwise.
						leistungList[i].CareProviderId = info.CareProviderId;
						leistungList[i].Lanr = info.CareProviderNumber;
							
						if (!string.IsNullOrEmpty(info.CareProviderASVNumber)) 
						{ 
							leistungList[i].ASVNr = info.CareProviderASVNumber; 
						}
						else 
						{
							leistungList[i].ASVNr = null; 
						}

						if (this.supportsBSNRChange)
						{
							object comboValue = (dgvChangeCareProvider.Rows[i].Cells["ColCostCenter"] as DataGridViewComboBoxCell).Value;

							// A main cost center was picked: NBSNR is cleared so no annex applies,
							// and new AdditionalInfos carry the LANR and the chosen BSNR.
							if (comboValue is CostCenter)
							{
								LeistungAdditionalInfos additionalInfos = new LeistungAdditionalInfos();
								var costCenter = comboValue as CostCenter;

								additionalInfos.Lanr = leistungList[i].Lanr;
								additionalInfos.Bsnr = costCenter.BSNR;

								leistungList[i].NBSNR = null;

								if (leistungList[i].AdditionalInfos != null)
								{
									// IsNewFromGUI stays false only when it was explicitly false
									// before; null or true both give true. The new info replaces
									// the old one in either case.
									if (leistungList[i].AdditionalInfos.IsNewFromGUI.HasValue &&
										!leistungList[i].AdditionalInfos.IsNewFromGUI.Value)
										additionalInfos.IsNewFromGUI = false;
									else
										additionalInfos.IsNewFromGUI = true;

									leistungList[i].AdditionalInfos = additionalInfos;
								}
								else
								{
									// Without existing info, new info is written only when the
									// chosen BSNR differs from the BSNR of the surgery cost center
									// of the item's Schein; if they are equal the item is left
									// without AdditionalInfos.
									bool schreibeNeueBsnrInfo = false;
									try
									{
										//check ob Bsnr von Leistung abweicht, nur dann müssen Infos geschrieben werden
										IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
										schreibeNeueBsnrInfo = (CostCenter.FindByID(scheinService.GetScheinByID(leistungList[i].ScheinId).SurgeryId).BSNR !=
											   additionalInfos.Bsnr);
									}
									catch (Exception exc)
									{
										LeistungsvergabeManager.ShowLeistungsexception(this, exc);
										// A failed Schein lookup ends the dialog with Cancel before
										// UpdateLeistungen runs, so no changes are saved.
										RestoreLeistungen(leistungList, currentLeistungen);
										result = DialogResult.Cancel;
										return result;
									}
									if (schreibeNeueBsnrInfo)
									{
										additionalInfos.IsNewFromGUI = true;
										leistungList[i].AdditionalInfos = additionalInfos; ;
									}
								}
							}
							else if (comboValue is CostCenterAnnex)
							{
								// An annex was picked: only NBSNR is set and AdditionalInfos stay
								// as they are.
								var costCenterAnnex = comboValue as CostCenterAnnex;

								leistungList[i].NBSNR = costCenterAnnex.BSNR;
							}
						}
					}

					LeistungsvergabeManager _dataSource = new LeistungsvergabeManager(context);
					List<Leistung> newLeistungen = null;
					bool succeed = false;

					try
					{
						// newLeistungen is an out value; a non-empty result marks success.
						_dataSource.UpdateLeistungen(leistungList, out newLeistungen);

						succeed = newLeistungen.Count > 0;
					}
					catch (Exception exc)
					{
						// On an exception succeed is set to true, so the finally block still runs
						// the restore; the dialog then returns Cancel after the error is shown.
						succeed = true;
						LeistungsvergabeManager.ShowLeistungsexception(this, exc);
						result = DialogResult.Cancel;
					}
					finally
					{
						// With an empty newLeistungen the original items get their CareProviderId
						// back from the snapshot; otherwise each returned item takes the
						// CareProviderId of the snapshot item with the same LeistungId. If
						// newLeistungen is null nothing is changed here.
						if (succeed)
						{
							if (newLeistungen != null && newLeistungen.Count == 0)
							{
								for (int i = 0; i < leistungList.Count; ++i)
								{
									leistungList[i].CareProviderId = currentLeistungen[i].CareProviderId;
								}
							}
							else if (newLeistungen != null)
							{
								foreach (Leistung newLeistung in newLeistungen)
								{
									Leistung oldLeistung = LeistungHelper.GetLeistungById(currentLeistungen, newLeistung.LeistungId);
									newLeistung.CareProviderId = oldLeistung.CareProviderId;
								}
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Reverts by index the five fields the save loop writes; snapshot must be at least as long
		/// as leistungList and in the same order.
		/// </summary>
		private static void RestoreLeistungen(List<Leistung> leistungList, List<Leistung> snapshot)
		{
			for (int i = 0; i < leistungList.Count; ++i)
			{
				leistungList[i].CareProviderId = snapshot[i].CareProviderId;
				leistungList[i].Lanr = snapshot[i].Lanr;
				leistungList[i].ASVNr = snapshot[i].ASVNr;
				leistungList[i].NBSNR = snapshot[i].NBSNR;
				leistungList[i].AdditionalInfos = snapshot[i].AdditionalInfos;
			}
		}

		/// <summary>
		/// Cells are added in column order code, description, cost center, care provider; the
		/// Leistung goes into the code cell's Tag, where RefreshCareProviderCombo finds it. The
		/// care-provider cell is left empty here.
		/// </summary>
		private void InitializeGrid(List<Leistung> leistungen)
		{
			DataGridViewTextBoxCell codeCell;
			DataGridViewTextBoxCell descCell;
			DataGridViewComboBoxCell costCenterCell;
			DataGridViewComboBoxCell careProviderCell;

			LeistungsvergabeHelper.GetAbrechnungsInfos(ServiceManager.GetService<IScheinManagementService>().CurrentSchein);

			foreach (Leistung leistung in leistungen)
			{
				DataGridViewRow row = new DataGridViewRow();

				codeCell = new DataGridViewTextBoxCell();
				codeCell.Value = leistung.FK5001;
				codeCell.Tag = leistung;

				descCell = new DataGridViewTextBoxCell();
				descCell.Value = leistung.Leistungstext;

				costCenterCell = new DataGridViewComboBoxCell();
				costCenterCell.DisplayMember = "Text";
				costCenterCell.ValueMember = "Tag";

				careProviderCell = new DataGridViewComboBoxCell();
				careProviderCell.DisplayMember = "Text";
				careProviderCell.ValueMember = "Tag";

				this.AddCostCentersToComboBox(costCenterCell);

				// With -1 the cost-center cell stays empty, so RefreshCareProviderCombo later
				// finds no center and leaves that row's care-provider list empty.
				int bsnrIndex = this.FindCurrentBSNRIndex(costCenterCell, leistung);

				if (bsnrIndex >= 0)
					costCenterCell.Value = costCenterCell.Items[bsnrIndex];

				row.Cells.Add(codeCell);
				row.Cells.Add(descCell);
				row.Cells.Add(costCenterCell);
				row.Cells.Add(careProviderCell);

				if (!supportsBSNRChange)
					costCenterCell.ReadOnly = true;

				dgvChangeCareProvider.Rows.Add(row);
			}
		}

		/// <summary>
		/// An annex NBSNR on the item takes precedence over the main BSNR; the main BSNR comes from
		/// AdditionalInfos if present, else from the surgery cost center of the item's Schein.
		/// Returns the index of the first matching combo item, or -1 when there is no BSNR or no
		/// match.
		/// </summary>
		private int FindCurrentBSNRIndex(DataGridViewComboBoxCell costCenterCell, Leistung leistung)
		{
			int result = -1;
			string bsnr = null;
			if (leistung.AdditionalInfos != null)
				bsnr = leistung.AdditionalInfos.Bsnr;
			else
			{
				IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
				if (scheinService != null)
				{
					CostCenter surgeryCostCenter = CostCenter.FindByID(scheinService.GetScheinByID(leistung.ScheinId).SurgeryId);

					if (surgeryCostCenter != null)
					{
						bsnr = surgeryCostCenter.BSNR;
					}
				}
			}

			string annexBsnr = leistung.NBSNR;

			if (!String.IsNullOrEmpty(annexBsnr))
			{
				foreach (object item in costCenterCell.Items)
				{
					// Annex search looks only at annex items and main search only at cost-center
					// items, so an annex and a main center sharing a BSNR are not confused.
					var pair = item as TextObjectPair<CostCenterAnnex>;

					if (pair != null)
					{
						CostCenterAnnex current = pair.Tag;

						if (current != null && current.BSNR == annexBsnr)
						{
							result = costCenterCell.Items.IndexOf(item);
							break;
						}
					}
				}
			}
			else if(!String.IsNullOrEmpty(bsnr))
			{
				foreach (object item in costCenterCell.Items)
				{
					var pair = item as TextObjectPair<CostCenter>;

					if (pair != null)
					{
						CostCenter current = pair.Tag;

						if (current != null && current.BSNR == bsnr)
						{
							result = costCenterCell.Items.IndexOf(item);
							break;
						}
					}
				}
			}
			else
			{
				return -1;
			}

			return result;
		}

		/// <summary>
		/// Adds one entry per LANR, each directly followed by one ASV entry per ASV number under
		/// it, and returns their item indices. Example: a LANR with two ASV numbers adds three
		/// items, with the plain LANR entry first.
		/// </summary>
		private List<int> AddCareProviderToComboBox(DataGridViewComboBoxCell cell, CareProvider careProvider)
		{
			List<int> indices = new List<int>();
			foreach (KeyValuePair<string, List<string>> lanr in careProvider.CareProviderNumbers.ItemsWithASV)
			{
				int index = cell.Items.Add(new TextObjectPair<CareProviderInfo>(
					LeistungsvergabeHelper.GetCareProviderSelectionText(careProvider, lanr.Key),
					new CareProviderInfo(careProvider.ID, lanr.Key)));
				indices.Add(index);

				if (lanr.Value != null)
				{
					foreach (string asv in lanr.Value)
					{
						int asvIndex = cell.Items.Add(
							new TextObjectPair<CareProviderInfo>("ASV: " +
							LeistungsvergabeHelper.GetCareProviderSelectionText(careProvider, asv),
							new CareProviderInfo(careProvider.ID, lanr.Key, asv)));
						indices.Add(asvIndex);
					}
				}
			}

			return indices;
		}

		/// <summary>
		/// Each cost center is followed by its annexes, which are labelled with the NBS marker so
		/// the user can tell them apart.
		/// </summary>
		private void AddCostCentersToComboBox(DataGridViewComboBoxCell cell)
		{
			User user = World.Instance.CurrentUser;

			foreach (CostCenter bsnrInfo in user.CostCenters)
			{
				cell.Items.Add(new TextObjectPair<CostCenter>(bsnrInfo.BSNR + " (" + bsnrInfo.Name + ")", bsnrInfo));

				if (bsnrInfo.HasAnnexes())
				{
					foreach (CostCenterAnnex currenCostCenterAnnex in bsnrInfo.CostCenterAnnexes)
					{
						cell.Items.Add(new TextObjectPair<CostCenterAnnex>(currenCostCenterAnnex.BSNR + " (" + currenCostCenterAnnex.Name + "  -- NBS)", currenCostCenterAnnex));
					}
				}
			}
		}

		/// <summary>
		/// Column 2 is the cost center and column 3 the care provider, matching the order the cells
		/// are added in InitializeGrid.
		/// </summary>
		private void dgvChangeCareProvider_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvChangeCareProvider.Rows.Count > 0)
			{
				if (e.ColumnIndex == 2 && dgvChangeCareProvider.Rows.Count > 0)
				{
					//Cost Center
					this.RefreshCareProviderCombo(e.RowIndex);
				}
				else if (e.ColumnIndex == 3)
				{
					//Care Provider
					if (this.GetCPInfoFromCPCell(e.RowIndex) == null)
					{
						// Also shown when the cell still holds the "Bitte wählen" placeholder,
						// since that string maps to no CareProviderInfo.
						MessageBox.Show("Bitte wählen Sie einen gültigen Behandler!", "Kein Behandler gewählt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
		}

		private CareProviderInfo GetCPInfoFromCPCell(int rowIndex)
		{
			CareProviderInfo info = null;

			// The value is either the whole pair, as set by code, or its Tag, as the grid stores
			// it through ValueMember after a user pick; both forms are handled, and anything else,
			// such as the placeholder string, yields null.
			object comboValue = (dgvChangeCareProvider.Rows[rowIndex].Cells["ColCareProvider"] as DataGridViewComboBoxCell).Value;

			if (comboValue is TextObjectPair<CareProviderInfo>)
			{
				info = (comboValue as TextObjectPair<CareProviderInfo>).Tag;
			}
			else
			{
				info = comboValue as CareProviderInfo;
			}

			return info;
		}

		/// <summary>
		/// Clears and refills the row's care-provider combo from the providers of the selected cost
		/// center or annex, then chooses a value: the entry matching the item's current provider,
		/// else the only entry, else the placeholder text that blocks saving until the user picks.
		/// </summary>
		private void RefreshCareProviderCombo(int rowIndex)
		{
			DataGridViewComboBoxCell cell = (dgvChangeCareProvider.Rows[rowIndex].Cells["ColCareProvider"] as DataGridViewComboBoxCell);
			cell.Items.Clear();

			Leistung leistung = dgvChangeCareProvider.Rows[rowIndex].Cells["ColCode"].Tag as Leistung;

			int selectedIndex = -1;

			//Das in der CostCenterComboBox gewählte Cost-Center holen, um die casProvider dazu anzuzeigen,
			//aus denen z.B. der behandler gewählt werden kann.
			object comboValue = (dgvChangeCareProvider.Rows[rowIndex].Cells["ColCostCenter"] as DataGridViewComboBoxCell).Value;

			if (comboValue is CostCenter || comboValue is TextObjectPair<CostCenter>)
			{
				CostCenter selectedCostCenter = comboValue as CostCenter;

				if (selectedCostCenter == null)
					selectedCostCenter = (comboValue as TextObjectPair<CostCenter>).Tag;

				if (selectedCostCenter != null)
				{
					foreach (CareProvider careProvider in selectedCostCenter.CareProviders)
					{
						List<int> indices = this.AddCareProviderToComboBox(cell, careProvider);

						// Only the item's current provider is searched for a preselection; if it
						// is found, its matching entry wins.
						if (leistung.CareProviderId == careProvider.ID)
						{
							int? index = this.FindSelectedCareProviderIndex(leistung, indices, rowIndex);

							if (index.HasValue)
							{
								selectedIndex = index.Value;
							}
						}
					}
				}
			}
			else if (comboValue is CostCenterAnnex || comboValue is TextObjectPair<CostCenterAnnex>)
			{
				CostCenterAnnex selectedAnnex = comboValue as CostCenterAnnex;

				if (selectedAnnex == null)
					selectedAnnex = (comboValue as TextObjectPair<CostCenterAnnex>).Tag;

				if (selectedAnnex != null)
				{
					foreach (CareProvider careProvider in selectedAnnex.CareProviders)
					{
						List<int> indices = this.AddCareProviderToComboBox(cell, careProvider);

						if (leistung.CareProviderId == careProvider.ID)
						{
							int? index = this.FindSelectedCareProviderIndex(leistung, indices, rowIndex);

							if (index.HasValue)
							{
								selectedIndex = index.Value;
							}
						}
					}
				}
			}

			if (selectedIndex >= 0)
			{
				//bevorzugten Behandler setzen
				cell.Value = cell.Items[selectedIndex];
			}
			else
			{
				//nur ein Eintrag (meist der Hauptbehandler in dieser BSNR)
				if (cell.Items.Count == 1)
					cell.Value = cell.Items[0];
				else if (cell.Items.Count > 1)
					cell.Value = "Bitte wählen";
			}
		}

		/// <summary>
		/// With an ASV number on the item, only ASV entries are compared; otherwise entries are
		/// compared by LANR, and since a plain LANR entry precedes its ASV entries the plain one is
		/// found first. Comparison ignores case under the invariant culture; returns null when both
		/// values are empty or nothing matches.
		/// </summary>
		private int? FindSelectedCareProviderIndex(Leistung leistung, List<int> tmpIndices, int rowIndex)
		{
			int? result = null;

			string lanr = leistung.Lanr;
			string asv = leistung.ASVNr;

			if (String.IsNullOrEmpty(lanr) && String.IsNullOrEmpty(asv))
				return null;

			foreach (int i in tmpIndices)
			{
				CareProviderInfo info = ((dgvChangeCareProvider.Rows[rowIndex].Cells[3] as DataGridViewComboBoxCell).Items[i] as TextObjectPair<CareProviderInfo>).Tag;
				if (info != null)
				{
					if (!String.IsNullOrEmpty(asv))
					{
						if (String.IsNullOrEmpty(info.CareProviderASVNumber))
							continue;

						if (String.Compare(asv, info.CareProviderASVNumber, true, CultureInfo.InvariantCulture) == 0)
						{
							result = i;
							break;
						}
					}
					else
					{
						if (String.Compare(lanr, info.CareProviderNumber, true, CultureInfo.InvariantCulture) == 0)
						{
							result = i;
							break;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Having a handler attached keeps the grid from showing its default error dialog; grid
		/// data errors are ignored.
		/// </summary>
		private void dgvChangeCareProvider_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}
	}
}
