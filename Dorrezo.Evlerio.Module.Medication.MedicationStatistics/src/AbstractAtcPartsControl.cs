/*
 * Base WinForms control that turns a tree of ATC parts into a DataSet of per-level tables and
 * binds it to an UltraGrid. Load runs the BeforeAddAtcParts hook, then AddAtcParts at level 0,
 * which creates or reuses the level's table and hands filling to the AfterAddAtcParts override,
 * whose base does nothing. AddAtcPartsToTable is a helper that flattens a subtree into one table.
 * StyleGridDefault sets grid options, installs SummaryCreationFilter to draw a footer row under
 * the data area, and hooks column striping. GetCosts sums prescription part costs over a subtree.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
	[ToolboxItem(false)]
	public class AbstractAtcPartsControl : UserControl, IAtcPartsControl
	{
		/// <summary>
		/// Created in InitializeComponent and docked to fill the control; Load binds the built
		/// DataSet to it.
		/// </summary>
		protected UltraGrid ultraGrid;

		private System.ComponentModel.IContainer components;

		public AbstractAtcPartsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ensures a table named "level{currentLevel}" exists in ds, then calls AfterAddAtcParts
		/// with it; an empty or null items returns before any table is made.
		/// </summary>
		protected void AddAtcParts(DataSet ds, AtcPartCollection items, DataTable parentTable, AtcPart parentItem, int currentLevel)
		{
			if (ds == null)
				throw new ArgumentNullException("ds");

			if (items == null || items.Items == null || items.Items.Length < 1)
				return;

			// Only levels 0 to 5 are accepted, so at most six level tables can exist.
			if (currentLevel < 0 || currentLevel > 5)
				throw new ArgumentOutOfRangeException("currentLevel");

			String tableName = String.Format("level{0}", currentLevel);
			DataTable t;
			if (!ds.Tables.Contains(tableName))
			{
				t = new DataTable(tableName);
				AddColumnsToTable(t);
				ds.Tables.Add(t);
				// The relation is added only when the table is first created and a parent item is
				// given; for level 2 it is named "level1tolevel2" and joins the parent table's atc
				// column to this table's parentatc column.
				if (currentLevel > 0 && parentItem != null)
					ds.Relations.Add(new DataRelation(String.Format("level{0}tolevel{1}", currentLevel - 1, currentLevel), parentTable.Columns["atc"], t.Columns["parentatc"]));
			}
			else
				t = ds.Tables[tableName];

			// Runs for a reused table too, so an override may add rows to an existing level.
			AfterAddAtcParts(ds, t, parentItem, items, currentLevel);
		}

		/// <summary>
		/// Adds one row per item depth first, each row holding its parent's code; for A with child
		/// A01 under parent code X, rows (A, X) then (A01, A) are added. An item with a null or
		/// empty Code is skipped together with its children.
		/// </summary>
		protected void AddAtcPartsToTable(DataTable t, AtcPartCollection items, String parentATC)
		{
			if (t == null)
				throw new ArgumentNullException("t");

			if (items == null || items.Items == null)
				return;

			for (int i = 0; i < items.Items.Length; i++)
			{
				if (items.Items[i] != null && !String.IsNullOrEmpty(items.Items[i].Code))
				{
					DataRow row = t.NewRow();
					row["atc"] = items.Items[i].Code;
					row["parentatc"] = parentATC;
					t.Rows.Add(row);
					AddAtcPartsToTable(t, items.Items[i].Items, items.Items[i].Code);
				}
			}
		}

		/// <summary>
		/// Virtual so subclasses can add columns; each text column here is followed by a float
		/// "value" column.
		/// </summary>
		protected virtual void AddColumnsToTable(DataTable t)
		{
			t.Columns.Add("atc", typeof(String));
			t.Columns.Add("parentatc", typeof(String));
			t.Columns.Add("atctext", typeof(String));
			t.Columns.Add("relativered", typeof(String));
			t.Columns.Add("relativeredvalue", typeof(float));
			t.Columns.Add("relativeneutral", typeof(String));
			t.Columns.Add("relativeneutralvalue", typeof(float));
			t.Columns.Add("absolutered", typeof(String));
			t.Columns.Add("absoluteredvalue", typeof(float));
			t.Columns.Add("absoluteneutral", typeof(String));
			t.Columns.Add("absoluteneutralvalue", typeof(float));
			t.Columns.Add("absolutefull", typeof(String));
			t.Columns.Add("absolutefullvalue", typeof(float));
		}

		protected virtual void AfterAddAtcParts(DataSet ds, DataTable t, AtcPart parentItem, AtcPartCollection items, int currentLevel) { }

		protected virtual void BeforeAddAtcParts(AtcPartCollection items) { }

		/// <summary>
		/// Must be called by a subclass after construction; each call adds another InitializeLayout
		/// handler.
		/// </summary>
		protected void StyleGridDefault()
		{
			ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ultraGrid.DisplayLayout.Appearance.BackColor = Color.White;
			ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGrid.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
			ultraGrid.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGrid.CreationFilter = new SummaryCreationFilter();
			ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

			ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UltraGrid_InitializeLayout);
		}

		/// <summary>
		/// Counts only visible columns per band, so hidden ones do not shift the striping; with
		/// columns a (hidden), b, c, d, only c is shaded.
		/// </summary>
		protected virtual void UltraGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			for (int j = 0; j < e.Layout.Bands.Count; j++)
			{
				int visibleCnt = 0;
				for (int i = 0; i < e.Layout.Bands[j].Columns.Count; i++)
				{
					if (e.Layout.Bands[j].Columns[i].Hidden == false)
					{
						if (visibleCnt % 2 > 0)
							e.Layout.Bands[j].Columns[i].CellAppearance.BackColor = Color.LightGray;
						visibleCnt++;
					}
				}
			}
		}

		/// <summary>
		/// A null category matches every part; absolute selects AbsoluteCosts, otherwise
		/// PercentageCosts converted to float.
		/// </summary>
		private float GetCosts(AtcPartCollection items, bool absolute, String category)
		{
			if (items == null || items.Items == null)
				return 0f;

			float costs = 0f;
			for (int i = 0; i < items.Items.Length; i++)
			{
				if (items.Items[i] != null && items.Items[i].PrescriptionParts != null && items.Items[i].PrescriptionParts.Items != null)
				{
					for (int j = 0; j < items.Items[i].PrescriptionParts.Items.Length; j++)
					{
						PrescriptionPart part = items.Items[i].PrescriptionParts.Items[j];
						if (part != null && (category == null || part.Category == category))
							costs += absolute ? part.AbsoluteCosts : (float)part.PercentageCosts;
					}
					// Children are summed only for items whose PrescriptionParts and its Items are
					// both non-null.
					costs += GetCosts(items.Items[i].Items, absolute, category);
				}
			}
			return costs;
		}

		#region IAtcPartsControl Members

		void IAtcPartsControl.Load(AtcPartCollection items)
		{
			if (items == null)
				throw new ArgumentNullException("items");

			// The wait cursor is reset in finally, so it is cleared even when building or binding
			// throws.
			Cursor = Cursors.WaitCursor;
			try
			{
				DataSet ds = new DataSet();
				// The hook sees the full collection before any table exists.
				BeforeAddAtcParts(items);
				AddAtcParts(ds, // dataset for grid
							items, // recursive tree
							null, // parent table
							null, // parent item
							0); // current level
				// The grid is bound only after all level tables and relations are in place.
				ultraGrid.DataSource = ds;
			}
			catch (Exception exception)
			{
				throw exception;
			}
			finally
			{
				Cursor = this.DefaultCursor;
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGrid
			// 
			this.ultraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid.Location = new System.Drawing.Point(0, 0);
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.Size = new System.Drawing.Size(562, 431);
			this.ultraGrid.TabIndex = 1;
			// 
			// AbstractAtcPartsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGrid);
			this.Name = "AbstractAtcPartsControl";
			this.Size = new System.Drawing.Size(562, 431);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region SummaryCreationFilter

		/// <summary>
		/// Eine Klasse fuer die Erzeugung von SummaryBars
		/// </summary>
		protected class SummaryCreationFilter : IUIElementCreationFilter
		{
			/// <summary>
			/// Height in pixels of the footer strip placed under the data area.
			/// </summary>
			private int _FooterHeight;

			#region IUIElementCreationFilter Members

			/// <summary>
			/// Initialisiert eine neue Instanz von <see cref="SummaryCreationFilter" />.
			/// </summary>
			internal SummaryCreationFilter()
			{
				this._FooterHeight = 25;
			}

			/// <summary>
			/// Wird nach der Erzeugung von Child-Elementen aufgerufen.
			/// </summary>
			/// <param name="parent">Referenz auf das Eltern-Element.</param>
			public void AfterCreateChildElements(UIElement parent)
			{
				UltraGrid grid;

				// At the grid element, the data area is shortened by the footer height plus
				// another 25 pixels, and a SummaryFooterUIElement for grid.Rows is placed right
				// under it; a 400-pixel data area becomes 350 with the footer at Y + 350.
				UltraGridUIElement gridElement = parent as UltraGridUIElement;
				if (gridElement != null)
				{
					grid = parent.Control as UltraGrid;
					if (grid != null)
					{
						DataAreaUIElement dataElement = gridElement.GetDescendant(typeof(DataAreaUIElement)) as DataAreaUIElement;
						if (dataElement != null)
						{
							RowColRegionIntersectionUIElement rowColElement = gridElement.GetDescendant(typeof(RowColRegionIntersectionUIElement)) as RowColRegionIntersectionUIElement;
							//grand total summary
							if (rowColElement != null)
							{
								dataElement.Rect = new Rectangle(dataElement.Rect.X, dataElement.Rect.Y, dataElement.Rect.Width, dataElement.Rect.Height - this._FooterHeight - 25);
								SummaryFooterUIElement footerElement = new SummaryFooterUIElement(rowColElement, grid.Rows);
								footerElement.Rect = new Rectangle(dataElement.Rect.X, dataElement.Rect.Y + dataElement.Rect.Height, dataElement.Rect.Width, this._FooterHeight);
								parent.ChildElements.Add(footerElement);
							}
						}
					}
				}

				// At the row/column region, the first PreRowAreaUIElement, the first
				// SummaryFooterUIElement and the lowest SiblingRowConnectorUIElement are found.
				RowColRegionIntersectionUIElement rowColElement2 = parent as RowColRegionIntersectionUIElement;
				if (rowColElement2 != null)
				{
					grid = (parent.Control as UltraGrid);
					if (grid != null)
					{
						SiblingRowConnectorUIElement siblingRowConnectorElement = null;
						PreRowAreaUIElement preRowElement = null;
						SummaryFooterUIElement footerElement2 = null;
						for (int i = 0; i < parent.ChildElements.Count; i++)
						{
							if (preRowElement == null)
								preRowElement = (parent.ChildElements[i] as PreRowAreaUIElement);
							if (footerElement2 == null)
								footerElement2 = (parent.ChildElements[i] as SummaryFooterUIElement);
							SiblingRowConnectorUIElement current = parent.ChildElements[i] as SiblingRowConnectorUIElement;
							if (current != null && (siblingRowConnectorElement == null || siblingRowConnectorElement.Rect.Y < current.Rect.Y))
								siblingRowConnectorElement = current;
						}
						// All three are removed only when all three are present; otherwise the
						// children are left unchanged.
						if (siblingRowConnectorElement != null && preRowElement != null && footerElement2 != null)
						{
							parent.ChildElements.Remove(siblingRowConnectorElement);
							parent.ChildElements.Remove(preRowElement);
							parent.ChildElements.Remove(footerElement2);
						}
					}
				}
			}

			/// <summary>
			/// Wird vor der Erzeugung von Child-Elementen aufgerufen.
			/// </summary>
			/// <param name="parent">Referenz auf das Eltern-Element.</param>
			public bool BeforeCreateChildElements(UIElement parent)
			{
				// Returning false lets the grid create its child elements normally before
				// AfterCreateChildElements adjusts them.
				return false;
			}

			#endregion
		}
		#endregion
	}
}
