/*
 * Lets the user edit the supplementary entries of several services, one at a time, with a combo
 * box choosing the service. Each input control and its label are tied to an entry kind through the
 * last four characters of the control's name. Switching services writes the controls into the
 * shared _ZusatzManager, checks mandatory and verifier rules, and only then loads the new
 * service's entries; on failure the previous selection, kept in cb5001.Tag, is restored.
 * Validating events re-save the changed control, re-run the checks, colour failing labels red and
 * remember a control to focus. On OK every service is checked with a separate manager, and closing
 * is cancelled at the first failure.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.DataContainer;
using Infragistics.Win.UltraWinSchedule;
using Action = System.Action;

#endregion

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier;
	/// <summary>
	/// Represents the dialog to manage the additional information linked to one or more leistung all givien.
	/// </summary>
	public class ZusatzangabenDialogWELDELOR : DialogBase
	{
		#region Designer generated code

		private IContainer components;

		/// <summary>
		/// Each item is a TextObjectPair&lt;Leistung&gt;. Tag holds the last committed item so a
		/// rejected switch can return to it.
		/// </summary>
		private ComboBox cb5001;
		private Label label1;

		private TextBox tb5009;
		private Label lb5006;
		private Label lb5009;
		private MaskedTextBox mtb5006;
		private GroupBox groupBox4;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private ListView lv5011;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Label lb5011;

		private Button _AddButton;
		private Button _RemoveButton;
		private DataGridView dgv5035;
		private DataGridViewTextBoxColumn ColOpsKey;
		private DataGridViewComboBoxColumn ColSite;
		private Button _RemoveOpsButton;
		private Button btSearchOps;
		private Label lb5035;
		#endregion

		private IZusatzInfo _ZusatzInfo;
		private LeistungContext _Context;
		private Control _ErrorControl;
		/// <summary>
		/// Entry kinds every service must carry, built by RegisterRequiredZusaetze. It must exist
		/// before any CheckRequiredZusaetze call, because both overloads enumerate it without a
		/// null check.
		/// </summary>
		private List<GnrZusatzangabe> _RequiredZusaetze;
		/// <summary>
		/// Services passed to ShowDialog for the time-of-day check; CheckUmuIsValid re-sorts this
		/// list in place.
		/// </summary>
		private List<Leistung> _TTLeistungen;
		/// <summary>
		/// The 5006 text loaded for the current service, so CheckUmuIsValid can tell when a time
		/// that existed has been cleared.
		/// </summary>
		private string _PriorUmuValue;
		/// <summary>
		/// Services taken out of cb5001 while OK handling jumps to a failing service.
		/// </summary>
		private List<Leistung> _SavedLeistungen;
		/// <summary>
		/// Passed to the OPS search window. It is rebuilt only when the contract has the matching
		/// software function; otherwise it keeps its previous value, null at first.
		/// </summary>
		private List<OPSAssignment> _AllowedOPS;

		/// <summary>
		/// Bound to the selected service through ManagedLeistung; all display, save and verify
		/// calls go through it.
		/// </summary>
		private readonly LeistungsZusatzManager _ZusatzManager = new LeistungsZusatzManager();
		private readonly Color _ErrorColor = Color.Red;
		/// <summary>
		/// Entry kind to editing control. It is filled from control names, and InitDialog adds the
		/// Kosten and OpsSeitenlokalisation entries.
		/// </summary>
		private readonly Dictionary<GnrZusatzangabe, Control> _InputControls = new Dictionary<GnrZusatzangabe, Control>();
		/// <summary>
		/// Entry kind to the label coloured by SetError and ResetError. A kind with no label here
		/// makes those methods throw.
		/// </summary>
		private readonly Dictionary<GnrZusatzangabe, Control> _ZusatzLabels = new Dictionary<GnrZusatzangabe, Control>();
		private readonly ToolTip _ToolTips = new ToolTip();

		public ZusatzangabenDialogWELDELOR()
		{
			// AcceptButton must be a Button here, or the cast throws.
			InitializeComponent();
			((Button)AcceptButton).Text = SR.ButtonSave;
		}

		public List<Leistung> SavedLeistungen
		{
			get { return _SavedLeistungen; }
		}

		/// <summary>
		/// Looks up the contract for the selected cost centre, the context name and the placing
		/// date. If the contract carries the software function, it replaces the allowed OPS list
		/// with the assignments for the selected service's code and date. With no selection or a
		/// null service the list is left empty.
		/// </summary>
		private void LoadAllowedOPS()
		{
			IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
			if (userManagement == null)
			{
				return;
			}

			IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
				userManagement.GetSelectedCostCenter(), _Context.IdentifyingName, _Context.DateOfPlacing);
			if (contract != null && contract.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD1416"))
			{
				_AllowedOPS = new List<OPSAssignment>();
				if (cb5001.SelectedItem != null)
				{
					Leistung leistung = ((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag;
					if (leistung != null)
					{
						_AllowedOPS = contract.OPSAssignments.FindBy(leistung.FK5001, leistung.Date);
					}
				}
			}
		}

		/// <summary>
		/// Also called directly from InitDialog and OnOkButtonClick, because
		/// SelectionChangeCommitted fires only on user action and not on programmatic changes. The
		/// checks run only once a service is already managed, so the first call simply loads.
		/// </summary>
		private void Fk5001ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
		{
			Leistung selected = ((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag;
			if (_ZusatzManager.ManagedLeistung != null)
			{
				// The UI must be saved into the manager first, because the checks below read the
				// manager, not the controls.
				SaveCurrentUIItems();
				if (!CheckPflichtZusatzItems())
				{
					MessageDialog.ShowError(this, SR.ZusatzLannetorMissingPflichtZusatz);
					// Rolls the visible selection back. The controls still hold the old service's
					// values, so they stay consistent with the managed service.
					cb5001.SelectedItem = cb5001.Tag;
					return;
				}
				if (!_ZusatzManager.VerifyZusatzItems())
				{
					MarkVerifyErrors();
					MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
					cb5001.SelectedItem = cb5001.Tag;
					return;
				}
				if (!CheckMengenangabe() || !CheckUmU())
				{
					MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
					cb5001.SelectedItem = cb5001.Tag;
					return;
				}
			}

			// ManagedLeistung and CatalogInfo must be set before DisplayZusatz, which reads the
			// entries through the manager. Tag is updated only after every check has passed.
			_ZusatzManager.ManagedLeistung = selected;
			_ZusatzManager.CatalogInfo = _ZusatzInfo.GetGnrInfo(selected.FK5001);
			cb5001.Tag = cb5001.SelectedItem;
			IterateControls(DisplayZusatz);
			// A null sender only re-runs the checks and colouring without saving any control.
			ValidateInput(null);
			LoadAllowedOPS();
		}

		/// <summary>
		/// Uses a separate checkManager so _ZusatzManager stays bound to the visible service while
		/// every item is checked. Failure codes: 1 = mandatory entry missing, 2 = verifier
		/// rejected, 3 to 5 = checks on the selected item.
		/// </summary>
		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			// Writes the visible controls into the selected service first, so the loop sees the
			// edits not yet committed by a switch.
			SaveCurrentUIItems();
			LeistungsZusatzManager checkManager = new LeistungsZusatzManager();
			object failedItem = null;
			int failure = 0;
			foreach (object item in cb5001.Items)
			{
				Leistung leistung = ((TextObjectPair<Leistung>)item).Tag;
				checkManager.ManagedLeistung = leistung;
				checkManager.CatalogInfo = _ZusatzInfo.GetGnrInfo(leistung.FK5001);
				if (!CheckPflichtZusatzItems(checkManager))
				{
					failedItem = item;
					failure = 1;
					break;
				}
				if (!checkManager.VerifyZusatzItems())
				{
					failedItem = item;
					failure = 2;
					break;
				}
				if (!CheckMengenangabe())
				{
					failedItem = cb5001.SelectedItem;
					failure = 3;
					break;
				}
				else if (!CheckUmU())
				{
					failedItem = cb5001.SelectedItem;
					failure = 4;
					break;
				}
				else if (!CheckAllowedOPS())
				{
					failedItem = cb5001.SelectedItem;
					failure = 5;
					break;
				}
			}

			if (failedItem != null)
			{
				e.Cancel = true;
				// When another service failed, it is selected and loaded. The previously selected
				// item is moved into _SavedLeistungen and removed from the combo, unless it is the
				// last item. The selection handler then shows its own checks.
				if (cb5001.SelectedItem != failedItem)
				{
					if (cb5001.Items.Count > 1)
					{
						if (SavedLeistungen == null)
						{
							_SavedLeistungen = new List<Leistung>();
						}
						_SavedLeistungen.Add(((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag);
						cb5001.Items.Remove(cb5001.SelectedItem);
					}
					cb5001.SelectedItem = failedItem;
					// The handler is called explicitly because setting SelectedItem does not raise
					// SelectionChangeCommitted.
					Fk5001ComboBoxSelectionChangeCommitted(this, new EventArgs());
				}
				else
				{
					if (failure == 1)
					{
						// Re-runs the checks on the UI-bound manager so labels are coloured and
						// _ErrorControl is set before FocusOnError.
						CheckPflichtZusatzItems();
						_ZusatzManager.VerifyZusatzItems();
						MarkVerifyErrors();
						MessageDialog.ShowError(this, SR.ZusatzLannetorMissingPflichtZusatz);
					}
					if (failure == 2)
					{
						_ZusatzManager.VerifyZusatzItems();
						MarkVerifyErrors();
						MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
					}
					if (failure == 3)
					{
						MessageDialog.ShowError(this, SR.ZusatzMengenangabePairMissing);
					}
					if (failure == 4)
					{
						MessageDialog.ShowError(this, SR.ZusatzLannetorVerifyFailed);
					}
					if (failure == 5)
					{
						MessageDialog.ShowError(this, "OPS für diese Ziffer nicht gültig");
					}
					FocusOnError();
				}
			}
			// Runs with e.Cancel already true after a failure, so the dialog stays open.
			base.OnOkButtonClick(e);
		}

		/// <summary>
		/// Entry point that sets up all state before display. The OPS grid is enabled by one
		/// software function, or by a second one when at least one service's code and date form an
		/// OPS assignment. Without a context or user management service, the controls keep their
		/// designer state.
		/// </summary>
		internal DialogResult ShowDialog(IWin32Window owner, IZusatzInfo zusatzInfo, LeistungContext context, List<Leistung> tagtrennungsLeistungen)
		{
			_Context = context;
			_ZusatzInfo = zusatzInfo;
			_TTLeistungen = tagtrennungsLeistungen;
			if (_Context != null)
			{
				IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
				if (userManagement != null)
				{
					IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
						userManagement.GetSelectedCostCenter(), _Context.IdentifyingName, _Context.DateOfPlacing);

					bool enabled = contract != null && contract.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD991");
					if (!enabled && contract != null && contract.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD1416"))
					{
						bool hasOpsCypher = false;
						foreach (Leistung leistung in zusatzInfo.Leistungen)
						{
							if (contract.IsOPSAssignmentCypher(leistung.FK5001, leistung.Date))
							{
								hasOpsCypher = true;
								break;
							}
						}
						enabled = hasOpsCypher;
					}
					dgv5035.Enabled = enabled;
					btSearchOps.Enabled = enabled;
					_RemoveOpsButton.Enabled = enabled;

					enabled = contract != null && contract.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD994");
					lv5011.Enabled = enabled;
					_AddButton.Enabled = enabled;
					_RemoveButton.Enabled = enabled;

					enabled = contract != null && contract.hasSoftwareFunction(userManagement.GetSelectedCostCenter(), "ABRD995");
					tb5009.Enabled = enabled;
				}
			}
			// Must run before InitDialog, which triggers the selection handler and with it
			// CheckRequiredZusaetze.
			RegisterRequiredZusaetze();
			InitDialog(zusatzInfo);
			return ShowDialog(owner);
		}

		/// <summary>
		/// Shared Validating handler for tb5009, mtb5006, lv5011 and the form. It is also called by
		/// hand after list and grid edits that do not raise Validating themselves.
		/// </summary>
		private void ZusatzangabenDialogWELDELORValidating(object sender, CancelEventArgs e)
		{
			ValidateInput(sender as Control);
		}

		private void AddButtonClick(object sender, EventArgs e)
		{
			SachkostenDialog dialog = new SachkostenDialog();
			if (((Form)dialog).ShowDialog() == DialogResult.OK)
			{
				// Columns are designation then cost, matching the SubItems read in SaveZusatz and
				// Fk5011ListViewDoubleClick.
				ListViewItem item = new ListViewItem(new[] { dialog.Bezeichner, dialog.Kosten });
				lv5011.Items.Add(item);
				ZusatzangabenDialogWELDELORValidating(lv5011, new CancelEventArgs());
			}
			((Form)dialog).Dispose();
		}

		private void RemoveButtonClick(object sender, EventArgs e)
		{
			if (lv5011.SelectedItems.Count > 0)
			{
				// The list allows a single selection, so index 0 is the only selected item.
				lv5011.Items.Remove(lv5011.SelectedItems[0]);
				ZusatzangabenDialogWELDELORValidating(lv5011, new CancelEventArgs());
			}
		}

		private void Fk5011ListViewSelectedIndexChanged(object sender, EventArgs e)
		{
			// Remove is available only while a row is selected.
			_RemoveButton.Enabled = lv5011.SelectedItems.Count > 0;
			if (!_RemoveButton.Enabled)
			{
				lv5011.Focus();
			}
		}

		private void Fk5011ListViewDoubleClick(object sender, EventArgs e)
		{
			if (lv5011.SelectedItems.Count == 0)
			{
				return;
			}

			ListViewItem item = lv5011.SelectedItems[0];
			SachkostenDialog dialog = new SachkostenDialog();
			// Opens the editor pre-filled with the row's designation and cost, and writes both
			// back only on OK.
			if (dialog.ShowDialog(item.SubItems[0].Text, item.SubItems[1].Text) == DialogResult.OK)
			{
				item.SubItems[0].Text = dialog.Bezeichner;
				item.SubItems[1].Text = dialog.Kosten;
				ZusatzangabenDialogWELDELORValidating(sender, new CancelEventArgs());
			}
			((Form)dialog).Dispose();
		}

		private void ZusatzangabenDialogWELDELORLoad(object sender, EventArgs e)
		{
			// Stays disabled until Fk5035DataGridViewCellEnter finds a real row.
			_RemoveOpsButton.Enabled = false;
		}

		/// <summary>
		/// Requires a managed service. Copies the grid's rows into BegruendungOps objects, skipping
		/// rows without a key and keeping only the first character of the site. A justification OPS
		/// is demanded from the search window only when the mandatory checks pass and no row key
		/// already matches a catalog justification. Cancelling the window leaves the grid
		/// unchanged.
		/// </summary>
		private void SearchButtonClick(object sender, EventArgs e)
		{
			IList<BegruendungOps> begruendungOps = _ZusatzInfo.GetGnrInfo(_ZusatzManager.ManagedLeistung.FK5001).BegruendungOpsList;
			IList<BegruendungOps> selectedOps = new List<BegruendungOps>();

			foreach (DataGridViewRow row in dgv5035.Rows)
			{
				if (row.Cells[0].Value == null)
				{
					continue;
				}
				BegruendungOps ops = new BegruendungOps();
				ops.Key = row.Cells[0].Value.ToString();
				if (row.Cells[1].Value != null && row.Cells[1].Value.ToString() != string.Empty)
				{
					ops.AddExpectedLocalization(row.Cells[1].Value.ToString()[0]);
				}
				selectedOps.Add(ops);
			}

			bool begruendungFound = false;
			if (begruendungOps.Count > 0)
			{
				foreach (DataGridViewRow row in dgv5035.Rows)
				{
					if (row.Cells[0].Value == null)
					{
						continue;
					}
					foreach (BegruendungOps ops in begruendungOps)
					{
						if (ops.Key.Equals(row.Cells[0].Value.ToString()))
						{
							begruendungFound = true;
							break;
						}
					}
					if (begruendungFound)
					{
						break;
					}
				}
			}

			// CheckPflichtZusatzItems also colours the labels as a side effect.
			bool requireBegruendung = CheckPflichtZusatzItems() && !begruendungFound;
			if (!ServiceManager.GetService<IDiagnosisService>().GetOpsListFromOpsSearchWindow(this, ref selectedOps, begruendungOps, requireBegruendung, _AllowedOPS))
			{
				return;
			}

			dgv5035.Rows.Clear();
			foreach (BegruendungOps ops in selectedOps)
			{
				// Only the first expected localization is shown. A null list or None gives an
				// empty site cell.
				if (ops.ExpectedLocalizations == null || ops.ExpectedLocalizations[0] == SideLocalization.None)
				{
					dgv5035.Rows.Add(new object[] { ops.Key, string.Empty });
				}
				else
				{
					dgv5035.Rows.Add(new object[] { ops.Key, ops.GetSideLocationAsChar(0).ToString() });
				}
			}
			// The grid has no Validating hook, so the revalidation is raised by hand.
			ZusatzangabenDialogWELDELORValidating(dgv5035, new CancelEventArgs());
		}

		private void RemoveOpsButtonClick(object sender, EventArgs e)
		{
			if (dgv5035.SelectedCells.Count > 0)
			{
				// Removes the row of the first selected cell; MultiSelect is off.
				dgv5035.Rows.RemoveAt(dgv5035.SelectedCells[0].RowIndex);
				ZusatzangabenDialogWELDELORValidating(dgv5035, new CancelEventArgs());
			}
		}

		private void Fk5035DataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// The placeholder new row cannot be removed, so the button is disabled on it.
			_RemoveOpsButton.Enabled = dgv5035.SelectedCells.Count > 0 && !dgv5035.Rows[e.RowIndex].IsNewRow;
			if (!_RemoveOpsButton.Enabled)
			{
				dgv5035.Focus();
			}
		}

		private void Fk5035DataGridViewLeave(object sender, EventArgs e)
		{
			ZusatzangabenDialogWELDELORValidating(sender, new CancelEventArgs());
		}

		/// <summary>
		/// Pairs the i-th designation with the i-th Kosten entry by index, so the manager must hold
		/// at least as many Kosten entries as designations.
		/// </summary>
		private void DisplayZusatzSachkosten(ListView ctrl, List<LeistungsZusatz> items)
		{
			ctrl.Items.Clear();
			_RemoveButton.Enabled = false;
			List<LeistungsZusatz> kosten = _ZusatzManager.FindAllItems(GnrZusatzangabe.Kosten);
			for (int i = 0; i < items.Count; i++)
			{
				string[] texts = { items[i].Zusatztext, kosten[i].Zusatztext };
				ctrl.Items.Add(new ListViewItem(texts));
			}
		}

		/// <summary>
		/// Each OPS entry takes the localization that shares its GroupPosition. For example, OPS at
		/// position 2 and localization "L" at position 2 give the row (key, "L"); without a match
		/// the site cell is empty.
		/// </summary>
		private void DisplayZusatzOps(DataGridView ctrl, List<LeistungsZusatz> items)
		{
			ctrl.Rows.Clear();
			List<LeistungsZusatz> localizations = _ZusatzManager.FindAllItems(GnrZusatzangabe.OpsSeitenlokalisation);
			foreach (LeistungsZusatz item in items)
			{
				string localization = null;
				foreach (LeistungsZusatz candidate in localizations)
				{
					if (candidate.GroupPosition == item.GroupPosition)
					{
						localization = candidate.Zusatztext;
						break;
					}
				}

				if (localization == null)
				{
					ctrl.Rows.Add(new object[] { item.Zusatztext, string.Empty });
				}
				else
				{
					ctrl.Rows.Add(new object[] { item.Zusatztext, localization });
				}
			}
		}

		private void DisplayListbox(ListBox ctrl, List<LeistungsZusatz> items)
		{
			ctrl.Items.Clear();
			foreach (LeistungsZusatz item in items)
			{
				ctrl.Items.Add(item.Zusatztext);
			}
		}

		/// <summary>
		/// Index 0 counts as "nothing chosen" (see IsControlFilled). No entries, or text not found
		/// in the list, select it.
		/// </summary>
		private void DisplayZusatzSelection(ComboBox ctrl, List<LeistungsZusatz> items)
		{
			if (items.Count == 0)
			{
				ctrl.SelectedIndex = 0;
				return;
			}
			int index = ctrl.FindStringExact(items[0].Zusatztext);
			ctrl.SelectedIndex = Math.Max(index, 0);
		}

		/// <summary>
		/// Entries use two-digit day, two-digit month, four-digit year. Text that ConvertToDate
		/// rejects clears the calendar to DBNull.
		/// </summary>
		private void DisplayZusatzDate(UltraCalendarCombo ctrl, List<LeistungsZusatz> items)
		{
			if (items.Count == 0)
			{
				ctrl.Value = DBNull.Value;
				return;
			}
			ctrl.Value = ConvertToDate(items[0].Zusatztext);
			if (ctrl.Value == null)
			{
				ctrl.Value = DBNull.Value;
			}
		}

		/// <summary>
		/// One line per entry, already sorted by GroupPosition in DisplayZusatz.
		/// </summary>
		private void DisplayZusatzText(TextBox ctrl, List<LeistungsZusatz> items)
		{
			if (items.Count == 0)
			{
				ctrl.Text = "";
				return;
			}
			string[] lines = new string[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				lines[i] = items[i].Zusatztext;
			}
			ctrl.Lines = lines;
		}

		/// <summary>
		/// OK stays disabled during setup. With no services the method returns early, leaving OK
		/// disabled and no controls registered.
		/// </summary>
		private void InitDialog(IZusatzInfo zusatzInfo)
		{
			_ZusatzInfo = zusatzInfo;
			OkButtonEnabled = false;
			cb5001.Items.Clear();
			if (zusatzInfo.Leistungen.Count == 0)
			{
				return;
			}

			foreach (Leistung leistung in zusatzInfo.Leistungen)
			{
				cb5001.Items.Add(new TextObjectPair<Leistung>(leistung.FK5001, leistung));
			}
			cb5001.SelectedIndex = 0;

			IterateControls(RegisterCtrls);
			// These two kinds get explicit entries so errors reported for them find a control and
			// a label.
			_InputControls[GnrZusatzangabe.Kosten] = lv5011;
			_ZusatzLabels[GnrZusatzangabe.Kosten] = lb5011;
			_InputControls[GnrZusatzangabe.OpsSeitenlokalisation] = dgv5035;
			_ZusatzLabels[GnrZusatzangabe.OpsSeitenlokalisation] = lb5035;

			Fk5001ComboBoxSelectionChangeCommitted(this, new EventArgs());
			OkButtonEnabled = true;
		}

		/// <summary>
		/// Collects justification codes from every service whose reason is mandatory into one
		/// dialog-wide list, which is then required for all services. Each code is added only
		/// once.
		/// </summary>
		private void RegisterRequiredZusaetze()
		{
			// Created once and then only extended, so the list accumulates across calls.
			if (_RequiredZusaetze == null)
			{
				_RequiredZusaetze = new List<GnrZusatzangabe>();
			}
			foreach (Leistung leistung in _ZusatzInfo.Leistungen)
			{
				if (!leistung.ReasonIsDuty)
				{
					continue;
				}
				CatalogGnrInfo gnrInfo = _ZusatzInfo.GetGnrInfo(leistung.FK5001) as CatalogGnrInfo;
				foreach (PflichtZusatzangabe pflichtZusatz in gnrInfo.GetBegruendungZusatzangaben())
				{
					if (!_RequiredZusaetze.Contains(pflichtZusatz.Code))
					{
						_RequiredZusaetze.Add(pflichtZusatz.Code);
					}
				}
			}
		}

		/// <summary>
		/// Orders entries by ascending GroupPosition; a null argument throws.
		/// </summary>
		private static int CompareZusatzByPos(LeistungsZusatz x, LeistungsZusatz y)
		{
			if (x == null)
			{
				throw new ArgumentNullException("x");
			}
			if (y == null)
			{
				throw new ArgumentNullException("y");
			}
			if (x.GroupPosition < y.GroupPosition)
			{
				return -1;
			}
			return x.GroupPosition == y.GroupPosition ? 0 : 1;
		}

		/// <summary>
		/// Visits only the direct children of ContentPanel controls whose names start with
		/// "groupBox", and skips buttons. Controls nested deeper are not visited.
		/// </summary>
		private void IterateControls(Action<Control> action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}
			foreach (Control group in ContentPanel.Controls)
			{
				if (!group.Name.StartsWith("groupBox"))
				{
					continue;
				}
				foreach (Control child in group.Controls)
				{
					if (!(child is Button))
					{
						action(child);
					}
				}
			}
		}

		/// <summary>
		/// Labels go to _ZusatzLabels and everything else to _InputControls. A later control with
		/// the same kind overwrites an earlier one.
		/// </summary>
		private void RegisterCtrls(Control ctrl)
		{
			GnrZusatzangabe zusatzangabe = GetZusatzangabeFromCtrl(ctrl);
			if (zusatzangabe == GnrZusatzangabe.Undefined)
			{
				return;
			}
			if (ctrl is Label)
			{
				_ZusatzLabels[zusatzangabe] = ctrl;
				return;
			}
			_InputControls[zusatzangabe] = ctrl;
		}

		/// <summary>
		/// Takes the last four characters of the name and parses them with Enum.Parse, which
		/// accepts member names and numeric strings. Names of five characters or fewer, and
		/// anything Enum.Parse rejects (for example the "bel1" of label1), give Undefined.
		/// </summary>
		private GnrZusatzangabe GetZusatzangabeFromCtrl(Control ctrl)
		{
			string name = ctrl.Name;
			if (name.Length <= 5)
			{
				return GnrZusatzangabe.Undefined;
			}
			string code = name.Substring(name.Length - 4, 4);
			try
			{
				return (GnrZusatzangabe)Enum.Parse(typeof(GnrZusatzangabe), code);
			}
			catch (Exception)
			{
				return GnrZusatzangabe.Undefined;
			}
		}

		/// <summary>
		/// UI variant. It first checks the dialog-wide required kinds, which colours their labels.
		/// The catalog's mandatory kinds are alternatives: one filled control satisfies all of
		/// them. For example, with mandatory 5006 and 5009 and only tb5009 filled, the result is
		/// true and both labels are reset. Each mandatory kind must have a control in
		/// _InputControls.
		/// </summary>
		private bool CheckPflichtZusatzItems()
		{
			bool anyFilled = false;
			bool requiredOk = CheckRequiredZusaetze();
			ICatalogGnrInfo gnrInfo = _ZusatzInfo.GetGnrInfo(_ZusatzManager.ManagedLeistung.FK5001);
			if (!gnrInfo.ExistsPflichtZusatzangabe)
			{
				return requiredOk;
			}

			List<PflichtZusatzangabe> pflichtZusaetze = new List<PflichtZusatzangabe>(gnrInfo.GetPflichtZusatzangaben());
			foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
			{
				if (IsControlFilled(_InputControls[pflichtZusatz.Code]))
				{
					anyFilled = true;
					break;
				}
			}
			foreach (PflichtZusatzangabe pflichtZusatz in pflichtZusaetze)
			{
				if (!anyFilled)
				{
					SetError(pflichtZusatz.Code, null);
				}
				else
				{
					ResetError(pflichtZusatz.Code);
				}
			}
			return anyFilled & requiredOk;
		}

		/// <summary>
		/// Manager variant used on OK. It reads stored entries instead of controls and colours
		/// nothing. A service with no entries fails whenever its catalog has mandatory kinds.
		/// </summary>
		private bool CheckPflichtZusatzItems(LeistungsZusatzManager zusatzManager)
		{
			bool anyFound = false;
			bool requiredOk = CheckRequiredZusaetze(zusatzManager);
			ICatalogGnrInfo gnrInfo = _ZusatzInfo.GetGnrInfo(zusatzManager.ManagedLeistung.FK5001);
			if (!gnrInfo.ExistsPflichtZusatzangabe)
			{
				return requiredOk;
			}
			if (zusatzManager.ManagedLeistung.Zusatzangaben.Count == 0)
			{
				return false;
			}
			foreach (PflichtZusatzangabe pflichtZusatz in new List<PflichtZusatzangabe>(gnrInfo.GetPflichtZusatzangaben()))
			{
				if (zusatzManager.FindFirstItem(pflichtZusatz.Code) != null)
				{
					anyFound = true;
					break;
				}
			}
			return anyFound & requiredOk;
		}

		/// <summary>
		/// Unlike the mandatory alternatives, every required kind must be filled, and each label is
		/// marked on its own.
		/// </summary>
		private bool CheckRequiredZusaetze()
		{
			bool allFilled = true;
			foreach (GnrZusatzangabe zusatzangabe in _RequiredZusaetze)
			{
				if (IsControlFilled(_InputControls[zusatzangabe]))
				{
					ResetError(zusatzangabe);
				}
				else
				{
					SetError(zusatzangabe, null);
					allFilled = false;
				}
			}
			return allFilled;
		}

		private bool CheckRequiredZusaetze(LeistungsZusatzManager zusatzManager)
		{
			// A service with fewer entries than required kinds cannot hold one of each. For
			// example, 2 required kinds and 1 entry returns false without searching.
			if (zusatzManager.ManagedLeistung.Zusatzangaben.Count < _RequiredZusaetze.Count)
			{
				return false;
			}
			foreach (GnrZusatzangabe zusatzangabe in _RequiredZusaetze)
			{
				if (zusatzManager.FindFirstItem(zusatzangabe) == null)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// ComboBox index 0 is the empty choice. A DataGridView always carries the placeholder new
		/// row, so more than one row means real data. Other controls count as filled when their
		/// text is non-empty.
		/// </summary>
		private bool IsControlFilled(Control ctrl)
		{
			if (ctrl is ListView)
			{
				return ((ListView)ctrl).Items.Count > 0;
			}
			if (ctrl is ComboBox)
			{
				return ((ComboBox)ctrl).SelectedIndex > 0;
			}
			if (ctrl is UltraCalendarCombo)
			{
				return ((UltraCalendarCombo)ctrl).Value != (object)DBNull.Value;
			}
			if (ctrl is ListBox)
			{
				return ((ListBox)ctrl).Items.Count > 0;
			}
			if (ctrl is DataGridView)
			{
				return ((DataGridView)ctrl).Rows.Count > 1;
			}
			return ctrl.Text.Length > 0;
		}

		/// <summary>
		/// Labels only get their error state cleared. mtb5006 also records its loaded value in
		/// _PriorUmuValue, reset to null first so a service without a time does not inherit the
		/// previous one.
		/// </summary>
		private void DisplayZusatz(Control ctrl)
		{
			GnrZusatzangabe zusatzangabe = GetZusatzangabeFromCtrl(ctrl);
			if (zusatzangabe == GnrZusatzangabe.Undefined)
			{
				return;
			}
			if (ctrl is Label)
			{
				ResetError(zusatzangabe);
				return;
			}

			List<LeistungsZusatz> items = _ZusatzManager.FindAllItems(zusatzangabe);
			if (items.Count > 0)
			{
				items.Sort(CompareZusatzByPos);
			}

			if (ctrl is TextBox)
			{
				DisplayZusatzText((TextBox)ctrl, items);
			}
			else if (ctrl is UltraCalendarCombo)
			{
				DisplayZusatzDate((UltraCalendarCombo)ctrl, items);
			}
			else if (ctrl is ComboBox && ctrl != cb5001)
			{
				DisplayZusatzSelection((ComboBox)ctrl, items);
			}
			else
			{
				// MaskedTextBox does not derive from TextBox, so it reaches this branch rather
				// than the first one.
				MaskedTextBox maskedTextBox = ctrl as MaskedTextBox;
				if (maskedTextBox != null)
				{
					maskedTextBox.Clear();
					if (ctrl == mtb5006)
					{
						_PriorUmuValue = null;
					}
					if (items.Count > 0)
					{
						maskedTextBox.Text = items[0].Zusatztext;
						if (ctrl == mtb5006)
						{
							_PriorUmuValue = items[0].Zusatztext;
						}
					}
				}
				if (ctrl is ListView)
				{
					DisplayZusatzSachkosten((ListView)ctrl, items);
				}
				if (ctrl is ListBox)
				{
					DisplayListbox((ListBox)ctrl, items);
				}
				if (ctrl is DataGridView)
				{
					DisplayZusatzOps((DataGridView)ctrl, items);
				}
			}
		}

		/// <summary>
		/// Adds the control's value to the manager without clearing it first; callers delete the
		/// old entries beforehand. Empty text and combo index 0 add nothing.
		/// </summary>
		private void SaveZusatz(Control ctrl)
		{
			if (ctrl is Label)
			{
				return;
			}
			GnrZusatzangabe zusatzangabe = GetZusatzangabeFromCtrl(ctrl);
			if (zusatzangabe == GnrZusatzangabe.Undefined)
			{
				return;
			}

			if (ctrl is TextBox)
			{
				string text = ((TextBox)ctrl).Text;
				if (text.Length > 0)
				{
					_ZusatzManager.AddItem(zusatzangabe, text);
				}
			}
			else if (ctrl is UltraCalendarCombo)
			{
				UltraCalendarCombo calendar = (UltraCalendarCombo)ctrl;
				if (calendar.Value is DateTime)
				{
					// Stored as day, month and year digits via ConvertToText, the format
					// ConvertToDate reads back.
					_ZusatzManager.AddOrReplaceItem(zusatzangabe, ConvertToText((DateTime)calendar.Value));
				}
			}
			else if (ctrl is ComboBox && ctrl != cb5001)
			{
				ComboBox comboBox = (ComboBox)ctrl;
				if (comboBox.SelectedIndex > 0)
				{
					_ZusatzManager.AddOrReplaceItem(zusatzangabe, comboBox.Items[comboBox.SelectedIndex].ToString());
				}
			}
			else
			{
				MaskedTextBox maskedTextBox = ctrl as MaskedTextBox;
				if (maskedTextBox != null && maskedTextBox.Text.Length > 0)
				{
					_ZusatzManager.AddOrReplaceItem(zusatzangabe, maskedTextBox.Text);
				}

				ListView listView = ctrl as ListView;
				if (listView != null)
				{
					foreach (ListViewItem item in listView.Items)
					{
						// Each row adds both a designation and a cost, which is why ValidateInput
						// also deletes Kosten entries.
						_ZusatzManager.AddSachMaterialKosten(item.SubItems[0].Text, item.SubItems[1].Text);
					}
				}

				if (ctrl is DataGridView)
				{
					foreach (DataGridViewRow row in dgv5035.Rows)
					{
						if (row.Cells[0].Value == null)
						{
							continue;
						}
						string opsKey = row.Cells[0].Value.ToString();
						string site = row.Cells[1].Value == null ? string.Empty : row.Cells[1].Value.ToString();
						// Only an L, R, B or P first character counts as a side localization. Any
						// other site value stores the OPS key alone.
						if (site == string.Empty || (site[0] != 'L' && site[0] != 'R' && site[0] != 'B' && site[0] != 'P'))
						{
							_ZusatzManager.AddItem(zusatzangabe, opsKey);
						}
						else
						{
							_ZusatzManager.AddOpsAndSidelocalization(opsKey, site[0]);
						}
					}
				}

				ListBox listBox = ctrl as ListBox;
				if (listBox != null)
				{
					foreach (object item in listBox.Items)
					{
						_ZusatzManager.AddItem(zusatzangabe, item.ToString());
					}
				}
			}
		}

		private void SaveCurrentUIItems()
		{
			// Clearing first makes entries removed in the UI disappear from the manager.
			_ZusatzManager.ClearAllItems();
			IterateControls(SaveZusatz);
		}

		private void MarkVerifyErrors()
		{
			// Only results tied to an entry kind are marked, with the verifier hint shown as the
			// label tooltip.
			foreach (VerifierResult result in _ZusatzManager.GetResultsFromLastVerifyCall())
			{
				if (result.Zusatzangabe != GnrZusatzangabe.Undefined)
				{
					SetError(result.Zusatzangabe, result.VerifyHint);
				}
			}
		}

		/// <summary>
		/// All labels are reset first, so only current failures remain coloured. For a sender, only
		/// its kind is deleted and re-saved. The time check runs only after the verifier passes.
		/// </summary>
		private void ValidateInput(Control sender)
		{
			foreach (KeyValuePair<GnrZusatzangabe, Control> label in _ZusatzLabels)
			{
				ResetError(label.Key);
			}
			CheckMengenangabe();
			if (sender != null)
			{
				GnrZusatzangabe zusatzangabe = GetZusatzangabeFromCtrl(sender);
				_ZusatzManager.DeleteItemsWith(zusatzangabe);
				if (zusatzangabe == GnrZusatzangabe.Sachkostenbezeichnung)
				{
					_ZusatzManager.DeleteItemsWith(GnrZusatzangabe.Kosten);
				}
				SaveZusatz(sender);
			}
			CheckPflichtZusatzItems();
			if (!_ZusatzManager.VerifyZusatzItems())
			{
				MarkVerifyErrors();
				return;
			}
			CheckUmU();
		}

		/// <summary>
		/// Expects exactly 8 characters: day at 0, month at 2, year at 4. Wrong length, non-digits
		/// or an impossible day or month return null.
		/// </summary>
		private DateTime? ConvertToDate(string text)
		{
			if (text.Length != 8)
			{
				return null;
			}
			try
			{
				return new DateTime(
					Convert.ToInt32(text.Substring(4, 4)),
					Convert.ToInt32(text.Substring(2, 2)),
					Convert.ToInt32(text.Substring(0, 2)));
			}
			catch (Exception)
			{
				return null;
			}
		}

		private string ConvertToText(DateTime dt)
		{
			// Day and month are zero-padded to two digits, then the year follows. For example, day
			// 5 and month 3 give "0503" followed by the year.
			return dt.Day.ToString().PadLeft(2, '0') + dt.Month.ToString().PadLeft(2, '0') + dt.Year;
		}

		private bool CheckMengenangabe()
		{
			return true;
		}

		/// <summary>
		/// Applies only to services found in _TTLeistungen. The masked box excludes prompt and
		/// literals, so the text holds digits only.
		/// </summary>
		private bool CheckUmU()
		{
			Leistung leistung = ((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag;
			if (leistung == null || !LeistungHelper.ContainsLeistungId(_TTLeistungen, leistung.LeistungId))
			{
				return true;
			}
			string errMsg;
			if (CheckUmuIsValid(leistung, mtb5006.Text, out errMsg))
			{
				ResetError(GnrZusatzangabe.Uhrzeit);
				return true;
			}
			SetError(GnrZusatzangabe.Uhrzeit, errMsg);
			return false;
		}

		/// <summary>
		/// Sorts the services by patient visit id and takes the current service's neighbours. A
		/// day-separation service needs a time strictly between the neighbours' times. For example,
		/// previous 10:00 and next 12:00 allow 10:01 to 11:59, the range shown in the message.
		/// Another service fails only if a loaded time was cleared, or if its time is not before
		/// the next one.
		/// </summary>
		private bool CheckUmuIsValid(Leistung currentLeistung, string umuText, out string errMsg)
		{
			errMsg = string.Empty;
			_TTLeistungen.Sort(LeistungHelper.CompareLeistungByPatientVisitId);
			int index = LeistungHelper.GetIndexOfLeistung(_TTLeistungen, currentLeistung.LeistungId);
			Leistung previous = null;
			Leistung next = null;
			if (index > 0)
			{
				previous = _TTLeistungen[index - 1];
			}
			if (_TTLeistungen.Count > index + 1)
			{
				next = _TTLeistungen[index + 1];
			}
			DateTime? previousUmu = TagtrennungHelper.GetUmUAsDateTimeFromZusatz(previous);
			DateTime? nextUmu = TagtrennungHelper.GetUmUAsDateTimeFromZusatz(next);

			if (currentLeistung.IsTagtrennungsLeistung)
			{
				if (string.IsNullOrEmpty(umuText))
				{
					errMsg = SR.ZusatzTTUmUMissing;
					return false;
				}
				DateTime umu = TagtrennungHelper.CreateDateTimeFromTimeString(umuText);
				if ((previousUmu.HasValue && umu <= previousUmu.Value) || (nextUmu.HasValue && umu >= nextUmu.Value))
				{
					if (previousUmu.HasValue && !nextUmu.HasValue)
					{
						errMsg = string.Format(SR.ZusatzTTEndTimeError, previousUmu.Value.AddMinutes(1d).ToString("t"));
					}
					else if (!previousUmu.HasValue && nextUmu.HasValue)
					{
						errMsg = string.Format(SR.ZusatzTTStartTimeError, nextUmu.Value.AddMinutes(-1d).ToString("t"));
					}
					else
					{
						errMsg = string.Format(SR.ZusatzTTTimeError,
							previousUmu.Value.AddMinutes(1d).ToString("t"),
							nextUmu.Value.AddMinutes(-1d).ToString("t"));
					}
					return false;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(_PriorUmuValue) && string.IsNullOrEmpty(umuText))
				{
					errMsg = SR.ZusatzTTUmUMissing;
					return false;
				}
				if (!string.IsNullOrEmpty(umuText) && nextUmu.HasValue
					&& TagtrennungHelper.CreateDateTimeFromTimeString(umuText) >= nextUmu.Value)
				{
					errMsg = string.Format(SR.ZusatzTTStartTimeError, nextUmu.Value.AddMinutes(-1d).ToString("t"));
					return false;
				}
			}
			return true;
		}

		private bool CheckAllowedOPS()
		{
			Leistung leistung = ((TextObjectPair<Leistung>)cb5001.SelectedItem).Tag;
			if (leistung == null || !LeistungHelper.ContainsLeistungId(_TTLeistungen, leistung.LeistungId))
			{
				return true;
			}
			string errMsg;
			if (CheckUmuIsValid(leistung, mtb5006.Text, out errMsg))
			{
				ResetError(GnrZusatzangabe.Uhrzeit);
				return true;
			}
			SetError(GnrZusatzangabe.Uhrzeit, errMsg);
			return false;
		}

		/// <summary>
		/// Colours the label, adds a tooltip only when text is given, and remembers the kind's
		/// control for FocusOnError; the last call wins.
		/// </summary>
		private void SetError(GnrZusatzangabe gnrZusatzangabe, string toolTipText)
		{
			Control label = _ZusatzLabels[gnrZusatzangabe];
			label.ForeColor = _ErrorColor;
			if (toolTipText != null)
			{
				_ToolTips.SetToolTip(label, toolTipText);
			}
			_ErrorControl = _InputControls[gnrZusatzangabe];
		}

		/// <summary>
		/// Forgets the remembered control only if it belongs to this kind, so clearing one label
		/// keeps another kind's focus target.
		/// </summary>
		private void ResetError(GnrZusatzangabe gnrZusatzangabe)
		{
			Control label = _ZusatzLabels[gnrZusatzangabe];
			label.ForeColor = ForeColor;
			_ToolTips.SetToolTip(label, string.Empty);
			if (_ErrorControl == _InputControls[gnrZusatzangabe])
			{
				_ErrorControl = null;
			}
		}

		private void FocusOnError()
		{
			if (_ErrorControl != null)
			{
				_ErrorControl.Focus();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only when called from Dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and texts come from resources. The grid revalidates on Leave, while tb5009,
		/// mtb5006, lv5011 and the form use Validating. The site column offers "", L, R and B.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ZusatzangabenDialogWELDELOR));
			this.label1 = new Label();
			this.tb5009 = new TextBox();
			this.lb5006 = new Label();
			this.lb5009 = new Label();
			this.mtb5006 = new MaskedTextBox();
			this.cb5001 = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.groupBox4 = new GroupBox();
			this.dgv5035 = new DataGridView();
			this.ColOpsKey = new DataGridViewTextBoxColumn();
			this.ColSite = new DataGridViewComboBoxColumn();
			this._RemoveOpsButton = new Button();
			this.btSearchOps = new Button();
			this.lb5035 = new Label();
			this._RemoveButton = new Button();
			this._AddButton = new Button();
			this.lv5011 = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.lb5011 = new Label();
			this.ContentPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((ISupportInitialize)this.dgv5035).BeginInit();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.groupBox4);
			this.ContentPanel.Controls.Add(this.groupBox2);
			this.ContentPanel.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// CancelBtn
			// 
			resources.ApplyResources(this.CancelBtn, "CancelBtn");
			// 
			// OkBtn
			// 
			resources.ApplyResources(this.OkBtn, "OkBtn");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tb5009
			// 
			this.tb5009.AcceptsReturn = true;
			resources.ApplyResources(this.tb5009, "tb5009");
			this.tb5009.Name = "tb5009";
			this.tb5009.Validating += new CancelEventHandler(this.ZusatzangabenDialogWELDELORValidating);
			// 
			// lb5006
			// 
			resources.ApplyResources(this.lb5006, "lb5006");
			this.lb5006.Name = "lb5006";
			// 
			// lb5009
			// 
			resources.ApplyResources(this.lb5009, "lb5009");
			this.lb5009.Name = "lb5009";
			// 
			// mtb5006
			// 
			resources.ApplyResources(this.mtb5006, "mtb5006");
			this.mtb5006.Name = "mtb5006";
			this.mtb5006.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
			this.mtb5006.Validating += new CancelEventHandler(this.ZusatzangabenDialogWELDELORValidating);
			// 
			// cb5001
			// 
			this.cb5001.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb5001.FormattingEnabled = true;
			resources.ApplyResources(this.cb5001, "cb5001");
			this.cb5001.Name = "cb5001";
			this.cb5001.SelectionChangeCommitted += new EventHandler(this.Fk5001ComboBoxSelectionChangeCommitted);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cb5001);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lb5006);
			this.groupBox2.Controls.Add(this.mtb5006);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.dgv5035);
			this.groupBox4.Controls.Add(this._RemoveOpsButton);
			this.groupBox4.Controls.Add(this.btSearchOps);
			this.groupBox4.Controls.Add(this.lb5035);
			this.groupBox4.Controls.Add(this._RemoveButton);
			this.groupBox4.Controls.Add(this._AddButton);
			this.groupBox4.Controls.Add(this.lv5011);
			this.groupBox4.Controls.Add(this.lb5011);
			this.groupBox4.Controls.Add(this.lb5009);
			this.groupBox4.Controls.Add(this.tb5009);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// dgv5035
			// 
			this.dgv5035.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv5035.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.dgv5035, "dgv5035");
			this.dgv5035.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv5035.Columns.AddRange(new DataGridViewColumn[] { this.ColOpsKey, this.ColSite });
			this.dgv5035.MultiSelect = false;
			this.dgv5035.Name = "dgv5035";
			this.dgv5035.RowHeadersVisible = false;
			this.dgv5035.RowTemplate.Height = 18;
			this.dgv5035.CellEnter += new DataGridViewCellEventHandler(this.Fk5035DataGridViewCellEnter);
			this.dgv5035.Leave += new EventHandler(this.Fk5035DataGridViewLeave);
			// 
			// ColOpsKey
			// 
			this.ColOpsKey.FillWeight = 70F;
			resources.ApplyResources(this.ColOpsKey, "ColOpsKey");
			this.ColOpsKey.MaxInputLength = 12;
			this.ColOpsKey.Name = "ColOpsKey";
			// 
			// ColSite
			// 
			this.ColSite.FillWeight = 30F;
			resources.ApplyResources(this.ColSite, "ColSite");
			this.ColSite.Items.AddRange(new object[] { "", "L", "R", "B" });
			this.ColSite.MaxDropDownItems = 4;
			this.ColSite.Name = "ColSite";
			this.ColSite.Resizable = DataGridViewTriState.True;
			this.ColSite.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// _RemoveOpsButton
			// 
			resources.ApplyResources(this._RemoveOpsButton, "_RemoveOpsButton");
			this._RemoveOpsButton.Name = "_RemoveOpsButton";
			this._RemoveOpsButton.UseVisualStyleBackColor = true;
			this._RemoveOpsButton.Click += new EventHandler(this.RemoveOpsButtonClick);
			// 
			// btSearchOps
			// 
			resources.ApplyResources(this.btSearchOps, "btSearchOps");
			this.btSearchOps.Name = "btSearchOps";
			this.btSearchOps.UseVisualStyleBackColor = true;
			this.btSearchOps.Click += new EventHandler(this.SearchButtonClick);
			// 
			// lb5035
			// 
			resources.ApplyResources(this.lb5035, "lb5035");
			this.lb5035.Name = "lb5035";
			// 
			// _RemoveButton
			// 
			resources.ApplyResources(this._RemoveButton, "_RemoveButton");
			this._RemoveButton.Name = "_RemoveButton";
			this._RemoveButton.UseVisualStyleBackColor = true;
			this._RemoveButton.Click += new EventHandler(this.RemoveButtonClick);
			// 
			// _AddButton
			// 
			resources.ApplyResources(this._AddButton, "_AddButton");
			this._AddButton.Name = "_AddButton";
			this._AddButton.UseVisualStyleBackColor = true;
			this._AddButton.Click += new EventHandler(this.AddButtonClick);
			// 
			// lv5011
			// 
			this.lv5011.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
			this.lv5011.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lv5011.HideSelection = false;
			resources.ApplyResources(this.lv5011, "lv5011");
			this.lv5011.MultiSelect = false;
			this.lv5011.Name = "lv5011";
			this.lv5011.UseCompatibleStateImageBehavior = false;
			this.lv5011.View = System.Windows.Forms.View.Details;
			this.lv5011.SelectedIndexChanged += new EventHandler(this.Fk5011ListViewSelectedIndexChanged);
			this.lv5011.DoubleClick += new EventHandler(this.Fk5011ListViewDoubleClick);
			this.lv5011.Validating += new CancelEventHandler(this.ZusatzangabenDialogWELDELORValidating);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// lb5011
			// 
			resources.ApplyResources(this.lb5011, "lb5011");
			this.lb5011.Name = "lb5011";
			// 
			// ZusatzangabenDialogWELDELOR
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "ZusatzangabenDialogWELDELOR";
			this.Load += new EventHandler(this.ZusatzangabenDialogWELDELORLoad);
			this.Validating += new CancelEventHandler(this.ZusatzangabenDialogWELDELORValidating);
			this.ContentPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((ISupportInitialize)this.dgv5035).EndInit();
			this.ResumeLayout(false);
		}
	}
}
