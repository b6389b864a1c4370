/*
 * Shows search results from a DataTable in the inherited Infragistics tree, adding sort comparers
 * for date, value, code and Pruefzeit columns. GenerateResultsTree rebinds the tree to the table,
 * ties nodes to objects by their first-column text and applies an initial sort. It then selects
 * the first node and reports the row count. The four comparers are created once in the
 * constructor. Each call hands all four one new dictionary from generated node keys to objects.
 * After each sort change, the first and the selected node are scrolled back into view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
	/// <summary>
	///		Inherit SearchResultsControl, preset any module-specific columns and operations
	/// </summary>
	[ToolboxItem(false)]
	public class LeistungSearchResultsControl : Dorrezo.Evlerio.Win.SearchResultsControl
	{
		/// <summary>
		/// Sorts the nodes in the customized columns.
		/// </summary>
		private Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.DateComparer _DateComparer;

		/// <summary>
		/// Attached to the ColValue column by AddSpecialSortComparer.
		/// </summary>
		private Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.ValueComparer _ValueComparer;

		/// <summary>
		/// Attached to the ColPruefzeit column by AddSpecialSortComparer.
		/// </summary>
		private Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.PruefzeitComparer _PruefzeitComparer;

		/// <summary>
		/// Attached to the ColCode column by AddSpecialSortComparer.
		/// </summary>
		private Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.CypherComparer _CypherComparer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initialize start sort columns.
		/// </summary>
		public SortCharacteristic InitialSortCharacteristic { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="LeistungSearchResultsControl" /> class.
		/// </summary>
		public LeistungSearchResultsControl()
		{
			// The comparers are built once here and reused by every GenerateResultsTree call; only
			// their ObjectToNodeMapping is replaced per call.
			InitializeComponent();

			_DateComparer = new Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.DateComparer();
			_ValueComparer = new Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.ValueComparer();
			_PruefzeitComparer = new Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.PruefzeitComparer();
			_CypherComparer = new Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer.CypherComparer();
		}

		/// <summary>
		/// Generates the results tree.
		/// </summary>
		/// <param name="table">The table.</param>
		/// <param name="objectToRowMapping">table rows consisting of object and optional node.</param>
		protected void GenerateResultsTree(DataTable table, Dictionary<string, object> objectToRowMapping)
		{
			int resultCount = table.Rows.Count;

			// Drops the previous binding and column sets before rebinding, so the columns are
			// resolved from the new table.
			ultraTreeResults.SetDataBinding(null, null);
			ultraTreeResults.ColumnSettings.ColumnSets.Clear();

			// A DataTable can belong to only one DataSet, so a table that is already in another
			// DataSet makes Tables.Add throw.
			searchDataSet = new DataSet();
			searchDataSet.Tables.Add(table);

			ultraTreeResults.SetDataBinding(searchDataSet, table.TableName);
			ultraTreeResults.Override.SelectionType = SelectType.Single;

			// apply customized columns maybe needed for search results
			if (ultraTreeResults.Nodes.Count > 0)
			{
				// The comparers are reached through Nodes[0], which is why this runs only when at
				// least one node exists.
				AddSpecialSortComparer();

				// Auto adjust width to content width.
				foreach (var column in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
				{
					// Only these five columns are auto-sized, but every column gets a left-aligned
					// header.
					if (column.Key.Equals(Leistungsvergabe.SR.ColDate) || column.Key.Equals(Leistungsvergabe.SR.ColCode) || column.Key.Equals(Leistungsvergabe.SR.ColValue) || column.Key.Equals(Leistungsvergabe.SR.ColSum) || column.Key.Equals(Leistungsvergabe.SR.ColCareProvider))
					{
						column.PerformAutoResize();
					}

					// header left alignment
					column.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
				}

				// handle object nodes
				var nodeMapping = new Dictionary<string, object>();
				// The lookup uses node.Text, the first column's value; a node whose text is not a
				// key gets no Tag, no new key and no mapping entry.
				if (objectToRowMapping != null)
				{
					foreach (var node in ultraTreeResults.Nodes)
					{
						// use first result column to find mapping
						if (objectToRowMapping.ContainsKey(node.Text))
						{
							// set mapping in both directions and create generated key for hashtable in the comparer,
							// all items are not necessary, because the count of the parent nodes as from searching a compedium
							// equates the currently shown active assignments.
							node.Tag = objectToRowMapping[node.Text];
							node.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;

							// A fresh GUID gives each matched node a unique key, so two nodes with
							// the same text "A" become two entries that point to the same object,
							// and nodeMapping.Add does not throw on a duplicate.
							node.Key = Guid.NewGuid().ToString();
							nodeMapping.Add(node.Key, objectToRowMapping[node.Text]);
						}
					}
				}

				// All four comparers share this one dictionary instance, and it is set before
				// RefreshSort so that the re-sort uses the new mapping.
				_DateComparer.ObjectToNodeMapping = nodeMapping;
				_ValueComparer.ObjectToNodeMapping = nodeMapping;
				_PruefzeitComparer.ObjectToNodeMapping = nodeMapping;
				_CypherComparer.ObjectToNodeMapping = nodeMapping;

				ultraTreeResults.RefreshSort();

				// hide ID column
				if (ultraTreeResults.Nodes.ColumnSetResolved.Columns.Exists(Leistungsvergabe.SR.ColId))
				{
					// The ID column is only hidden, so its data stays in the bound table.
					ultraTreeResults.Nodes.ColumnSetResolved.Columns[Leistungsvergabe.SR.ColId].Visible = false;
				}

				StyleUltraTreeResults(SearchUltraTreeStyle.Table);
				StyleUltraTreeNodes(null);

				// Setting the opposite sort first means the last assignment always changes the
				// column's value. For example, a requested Ascending goes Descending, then
				// Ascending, even if the column was already Ascending.
				if (InitialSortCharacteristic != null)
				{
					if (InitialSortCharacteristic.SortType == SortType.Descending)
					{
						ultraTreeResults.Nodes[0].Cells[InitialSortCharacteristic.SortColumnName].Column.SortType = SortType.Ascending;
					}
					else
					{
						ultraTreeResults.Nodes[0].Cells[InitialSortCharacteristic.SortColumnName].Column.SortType = SortType.Descending;
					}

					ultraTreeResults.Nodes[0].Cells[InitialSortCharacteristic.SortColumnName].Column.SortType = InitialSortCharacteristic.SortType;
				}

				ultraTreeResults.Nodes[0].Selected = true;
				ultraTreeResults.Nodes[0].BringIntoView();
			}

			// show results count
			if (resultCount == 1)
			{
				// On an empty table the tree setup above is skipped and only a message such as "0
				// " plus the plural text is shown; the singular text is used only for exactly one
				// row.
				ShowStatusMessage(table.Rows.Count + " " + Leistungsvergabe.SR.SearchResultFound, true);
			}
			else
			{
				ShowStatusMessage(table.Rows.Count + " " + Leistungsvergabe.SR.SearchResultsFound, true);
			}
		}

		private void AddSpecialSortComparer()
		{
			// The date comparer goes to ColDate when it exists and otherwise to
			// ColLastAssignmentDate, never to both.
			if (ultraTreeResults.Nodes.ColumnSetResolved.Columns.Exists(Leistungsvergabe.SR.ColDate))
			{
				ultraTreeResults.Nodes[0].Cells[Leistungsvergabe.SR.ColDate].Column.SortComparer = _DateComparer;
			}
			else
				if (ultraTreeResults.Nodes.ColumnSetResolved.Columns.Exists(Leistungsvergabe.SR.ColLastAssignmentDate))
				{
					ultraTreeResults.Nodes[0].Cells[Leistungsvergabe.SR.ColLastAssignmentDate].Column.SortComparer = _DateComparer;
				}

			if (ultraTreeResults.Nodes.ColumnSetResolved.Columns.Exists(Leistungsvergabe.SR.ColValue))
			{
				ultraTreeResults.Nodes[0].Cells[Leistungsvergabe.SR.ColValue].Column.SortComparer = _ValueComparer;
			}

			if (ultraTreeResults.Nodes.ColumnSetResolved.Columns.Exists(Leistungsvergabe.SR.ColCode))
			{
				ultraTreeResults.Nodes[0].Cells[Leistungsvergabe.SR.ColCode].Column.SortComparer = _CypherComparer;
			}

			if (ultraTreeResults.Nodes.ColumnSetResolved.Columns.Exists(Leistungsvergabe.SR.ColPruefzeit))
			{
				ultraTreeResults.Nodes[0].Cells[Leistungsvergabe.SR.ColPruefzeit].Column.SortComparer = _PruefzeitComparer;
			}
		}

		private void UltraTreeResultsAfterSortChange(object sender, AfterSortChangeEventArgs e)
		{
			// The base handler runs first; this handler then only adjusts scrolling.
			base.UltraTreeResults_AfterSortChange(sender, e);

			if (ultraTreeResults == null)
			{
				return;
			}

			// The selected and first nodes are captured before BeginUpdate. The first node is
			// brought into view before the selected one, so the selection ends up visible when
			// there is one and the top is visible otherwise.
			UltraTreeNode selected = ((ultraTreeResults.SelectedNodes != null && ultraTreeResults.SelectedNodes.Count > 0) ? ultraTreeResults.SelectedNodes[0] : null);

			UltraTreeNode first = ((ultraTreeResults.Nodes != null && ultraTreeResults.Nodes.Count > 0) ? ultraTreeResults.Nodes[0] : null);

			ultraTreeResults.BeginUpdate();

			if (first != null)
			{
				first.BringIntoView(true);
			}

			if (selected != null)
			{
				selected.BringIntoView(true);
			}

			ultraTreeResults.EndUpdate(true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchResultsControl));
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTreeResults
			// 
			this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.HeadersOnly;
			this.ultraTreeResults.AfterSortChange += new Infragistics.Win.UltraWinTree.AfterSortChangeEventHandler(this.UltraTreeResultsAfterSortChange);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			// 
			// LeistungSearchResultsControl
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "LeistungSearchResultsControl";
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
