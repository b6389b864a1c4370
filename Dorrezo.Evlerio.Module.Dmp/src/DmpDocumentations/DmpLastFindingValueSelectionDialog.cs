using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
	/// <summary>
	/// Lists the values of a finding from earlier documentations and lets the user
	/// select the value to apply.
	/// </summary>
	public partial class DmpLastFindingValueSelectionDialog : Form
	{
		#region Private_Fields

		/// <summary>
		/// Flags for the findings values anamn
		/// </summary>
		private bool IsSerumCreatinine, IsHbA1c, IsGFR, IsLDL;

		#region List private fields

		/// <summary>
		/// List with all values for the finding SerumCreatinine
		/// </summary>
		private List<LastDMPSerumCreatinine> _SerumCreatinineList;

		/// <summary>
		/// List with all values for the finding HBA1
		/// </summary>
		private List<LastDMPHBA1> _HBA1List;

		/// <summary>
		/// List with all values for the finding GFR
		/// </summary>
		private List<LastDMPGFR> _GFRList;

		/// <summary>
		/// List with all values for the finding LDL
		/// </summary>
		private List<LastDMPLDL> _LDLList;

		#endregion

		#region Selected private fields

		/// <summary>
		/// Selected SerumCreatinine finding value
		/// </summary>
		private LastDMPSerumCreatinine _SelectedSerumCreatinine;

		/// <summary>
		/// Selected HBA1 finding value
		/// </summary>
		private LastDMPHBA1 _SelectedHBA1;

		/// <summary>
		/// Selected GFR finding value
		/// </summary>
		private LastDMPGFR _SelectedGFR;

		/// <summary>
		/// Selected LDL finding value
		/// </summary>
		private LastDMPLDL _SelectedLDL;

		#endregion


		#endregion

		#region Constructor

		/// <summary>
		/// Basic constructor
		/// </summary>
		private DmpLastFindingValueSelectionDialog()
		{
			InitializeComponent();

			//setup icons
			this._IconPictureBox.Image = SystemIcons.Question.ToBitmap();
		}

		/// <summary>
		/// Constructor that accepts a list of values from the SerumCreatinine finding.
		/// </summary>
		/// <param name="SerumCreatinineList">List of SerumCreatinine finding values.</param>
		public DmpLastFindingValueSelectionDialog(List<LastDMPSerumCreatinine> SerumCreatinineList)
			: this()
		{
			this._FindingLabel.Text = "Serum-Kreatinin";

			this._SerumCreatinineList = SerumCreatinineList;
			IsSerumCreatinine = true;

			this._dgvValues.DataSource = GetSerumCreatinineTable();
			this._dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// The column names used here must match the ones added in GetSerumCreatinineTable, or
			// the indexer finds no column.
			this._dgvValues.Columns["Datum"].DefaultCellStyle.Format = "dd/MM/yyyy";
			// The hidden obj column carries the source object so FormClosing can hand back the
			// exact item of the chosen row.
			this._dgvValues.Columns["obj"].Visible = false;
		}

		/// <summary>
		/// Constructor that accepts a list of values from the HBA1 finding.
		/// </summary>
		/// <param name="HBA1List">List of HBA1 finding values.</param>
		public DmpLastFindingValueSelectionDialog(List<LastDMPHBA1> HBA1List)
			: this()
		{
			this._FindingLabel.Text = "HbA1c";

			this._HBA1List = HBA1List;
			IsHbA1c = true;

			this._dgvValues.DataSource = GetHBA1Table();
			this._dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this._dgvValues.Columns["Datum"].DefaultCellStyle.Format = "dd/MM/yyyy";
			this._dgvValues.Columns["obj"].Visible = false;
		}

		/// <summary>
		/// Constructor that accepts a list of values from the GFR finding.
		/// </summary>
		/// <param name="GFRList">List of GFR finding values.</param>
		public DmpLastFindingValueSelectionDialog(List<LastDMPGFR> GFRList)
			: this()
		{
			this._FindingLabel.Text = "GFR";

			this._GFRList = GFRList;
			IsGFR = true;

			this._dgvValues.DataSource = GetGFRTable();
			this._dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this._dgvValues.Columns["Datum"].DefaultCellStyle.Format = "dd/MM/yyyy";
			this._dgvValues.Columns["obj"].Visible = false;
		}

		/// <summary>
		/// Constructor that accepts a list of values from the LDL finding.
		/// </summary>
		/// <param name="LDLList">List of LDL finding values.</param>
		public DmpLastFindingValueSelectionDialog(List<LastDMPLDL> LDLList)
			: this()
		{
			this._FindingLabel.Text = "LDL-Cholesterin";

			this._LDLList = LDLList;
			IsLDL = true;

			this._dgvValues.DataSource = GetLDLTable();
			this._dgvValues.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this._dgvValues.Columns["Datum"].DefaultCellStyle.Format = "dd/MM/yyyy";
			this._dgvValues.Columns["obj"].Visible = false;
		}

		#endregion

		#region Public_members

		/// <summary>
		/// SerumCreatinine finding that was selected in the dialog.
		/// </summary>
		public LastDMPSerumCreatinine SelectedSerumCreatinine
		{
			get { return _SelectedSerumCreatinine; }
		}

		/// <summary>
		/// HBA1 finding that was selected in the dialog.
		/// </summary>
		public LastDMPHBA1 SelectedHBA1
		{
			get { return _SelectedHBA1; }
		}

		/// <summary>
		/// GFR finding that was selected in the dialog.
		/// </summary>
		public LastDMPGFR SelectedGFR
		{
			get { return _SelectedGFR; }
		}

		/// <summary>
		/// LDL finding that was selected in the dialog.
		/// </summary>
		public LastDMPLDL SelectedLDL
		{
			get { return _SelectedLDL; }
		}

		#endregion

		#region Private members

		/// <summary>
		/// Creates the table with the data of the Performed-SerumCreatinine findings.
		/// </summary>
		/// <returns>DataTable with the findings data and associated references to the original objects.</returns>
		private System.Data.DataTable GetSerumCreatinineTable()
		{
			// Create the table for the SerumCreatinine syptoms
			System.Data.DataTable table = new System.Data.DataTable("SerumCreatinine");

			// Columns
			table.Columns.Add("Wert", typeof(double));
			table.Columns.Add("Einheit", typeof(string));
			table.Columns.Add("Datum", typeof(DateTime));
			table.Columns.Add("Parameter", typeof(string));
			table.Columns.Add("obj", typeof(LastDMPSerumCreatinine));

			// A null list gives an empty table with all columns, so the constructor can still
			// format and hide columns.
			if (this._SerumCreatinineList == null)
			{
				return table;
			}

			foreach (LastDMPSerumCreatinine item in this._SerumCreatinineList)
			{
				var newRow = table.NewRow();
				newRow["Wert"] = item.LastDMPSerumCreatinineLevel;
				newRow["Datum"] = item.LastDMPSerumCreatinineLevelDate;
				newRow["Parameter"] = item.TestIdent;
				newRow["obj"] = item;

				// Only unit values that print as 0 or 1 get a label; any other value leaves
				// Einheit empty rather than failing.
				if (item.LastDMPSerumCreatinineLevelUnit.ToString() == "0")
				{
					newRow["Einheit"] = "mg/dl";
				}
				else if (item.LastDMPSerumCreatinineLevelUnit.ToString() == "1")
				{
					newRow["Einheit"] = "µmol/l";
				}
				table.Rows.Add(newRow);
			}
			return table;
		}

		/// <summary>
		/// Creates the table with the data of the Performed-HBA1 findings.
		/// </summary>
		/// <returns>DataTable with the findings data and associated references to the original objects.</returns>
		private System.Data.DataTable GetHBA1Table()
		{
			// Create the table for the HBA1 syptoms
			System.Data.DataTable table = new System.Data.DataTable("HbA1c");

			// Columns
			table.Columns.Add("Wert", typeof(double));
			table.Columns.Add("Datum", typeof(DateTime));
			table.Columns.Add("Parameter", typeof(string));
			table.Columns.Add("obj", typeof(LastDMPHBA1));

			if (this._HBA1List == null)
			{
				return table;
			}

			foreach (LastDMPHBA1 item in this._HBA1List)
			{
				var newRow = table.NewRow();
				newRow["Wert"] = item.LastDMPHBA1Level;
				newRow["Datum"] = item.LastDMPHBA1LevelDate;
				newRow["Parameter"] = item.TestIdent;
				newRow["obj"] = item;

				table.Rows.Add(newRow);
			}
			return table;
		}

		/// <summary>
		/// Creates the table with the data of the Performed-GFR findings.
		/// </summary>
		/// <returns>DataTable with the findings data and associated references to the original objects.</returns>
		private System.Data.DataTable GetGFRTable()
		{
			// Create the table for the GFR syptoms
			System.Data.DataTable table = new System.Data.DataTable("GFR");

			// Columns
			table.Columns.Add("Wert", typeof(double));
			table.Columns.Add("Datum", typeof(DateTime));
			table.Columns.Add("Parameter", typeof(string));
			table.Columns.Add("obj", typeof(LastDMPGFR));

			if (this._GFRList == null)
			{
				return table;
			}

			foreach (LastDMPGFR item in this._GFRList)
			{
				var newRow = table.NewRow();
				newRow["Wert"] = item.LastDMPGFRLevel;
				newRow["Datum"] = item.LastDMPGFRLevelDate;
				newRow["Parameter"] = item.TestIdent;
				newRow["obj"] = item;

				table.Rows.Add(newRow);
			}
			return table;
		}

		/// <summary>
		/// Creates the table with the data of the Performed-LDL findings.
		/// </summary>
		/// <returns>DataTable with the findings data and associated references to the original objects.</returns>
		private System.Data.DataTable GetLDLTable()
		{
			// Create the table for the LDL syptoms
			System.Data.DataTable table = new System.Data.DataTable("LDL");

			// Columns
			table.Columns.Add("Wert", typeof(double));
			table.Columns.Add("Einheit", typeof(string));
			table.Columns.Add("Datum", typeof(DateTime));
			table.Columns.Add("Parameter", typeof(string));
			table.Columns.Add("obj", typeof(LastDMPLDL));

			if (this._LDLList == null)
			{
				return table;
			}

			foreach (LastDMPLDL item in this._LDLList)
			{
				var newRow = table.NewRow();
				newRow["Wert"] = item.LastDMPLDLLevel;
				newRow["Datum"] = item.LastDMPLDLLevelDate;
				newRow["Parameter"] = item.TestIdent;
				newRow["obj"] = item;

				// Same unit mapping as for creatinine, except value 1 is shown as mmol/l here
				// instead of µmol/l.
				if (item.LastDMPLDLLevelUnit.ToString() == "0")
				{
					newRow["Einheit"] = "mg/dl";
				}
				else if (item.LastDMPLDLLevelUnit.ToString() == "1")
				{
					newRow["Einheit"] = "mmol/l";
				}
				table.Rows.Add(newRow);
			}
			return table;
		}

		#endregion

		#region Windows Events

		/// <summary>
		/// Stores the finding value of the selected row when the dialog is confirmed.
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">form closing event parameters.</param>
		private void DmpCopyOldValuesConfirmationDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a Yes result with a selected row stores anything; on cancel, or with nothing
			// selected, every Selected property stays null.
			if (DialogResult == System.Windows.Forms.DialogResult.Yes && this._dgvValues.SelectedRows.Count > 0)
			{
				// Exactly one flag is set, by the constructor that was used, so only the matching
				// Selected property is ever filled.
				if (IsSerumCreatinine)
				{
					// The as cast gives null instead of an exception if the cell holds another
					// type.
					this._SelectedSerumCreatinine = this._dgvValues.SelectedRows[0].Cells["obj"].Value as LastDMPSerumCreatinine;
				}
				else if (IsHbA1c)
				{
					this._SelectedHBA1 = this._dgvValues.SelectedRows[0].Cells["obj"].Value as LastDMPHBA1;
				}
				else if (IsGFR)
				{
					this._SelectedGFR = this._dgvValues.SelectedRows[0].Cells["obj"].Value as LastDMPGFR;
				}
				else if (IsLDL)
				{
					this._SelectedLDL = this._dgvValues.SelectedRows[0].Cells["obj"].Value as LastDMPLDL;
				}
			}
		}	

		/// <summary>
		/// Event is fired when the user changes the selection. 
		/// </summary>
		private void _dgvValues_SelectionChanged(object sender, EventArgs e)
		{
			// Yes is enabled only with exactly one row selected; MultiSelect is off, so this means
			// any selection, and an empty list keeps it disabled.
			if (this._dgvValues.SelectedRows.Count == 1)
			{
				this._YesButton.Enabled = true;
			}
			else
			{
				this._YesButton.Enabled = false;
			}
		}
		#endregion
	}
}
