using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
	/// <summary>
	/// Abstract Abstract Statistics Control.
	/// </summary>
	[ToolboxItem(false)]
	public class AbstractStatisticsControl : UserControl
	{
		/// <summary>
		/// The grid
		/// </summary>
		protected Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid;
		/// <summary>
		/// Base for statistics grids with fixed column order and no row deletion. Odd rows get a
		/// light blue tint.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="AbstractStatisticsControl"/> class.
		/// </summary>
		public AbstractStatisticsControl()
		{
			InitializeComponent();
			ultraGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			ultraGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			ultraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			ultraGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
			ultraGrid.DisplayLayout.MaxRowScrollRegions = 1;
			ultraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
			ultraGrid.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
			ultraGrid.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
			ultraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
		}
		#endregion

		#region helpfull methods
		/// <summary>
		/// Ultras the grid_ initialize layout.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs"/> instance containing the event data.</param>
		protected virtual void UltraGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
		}
		/// <summary>
		/// Ultras the grid_ initialize row.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeRowEventArgs"/> instance containing the event data.</param>
		protected virtual void UltraGrid_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Index 1, 3, 5 and so on are tinted and even rows keep the default. StyleRows uses
			// the same colour, so the two must change together.
			if (e != null && e.Row != null && (e.Row.Index % 2) != 0)
				e.Row.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 217, 241, 250);
		}
		/// <summary>
		/// Ultras the grid_ after sort change.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.BandEventArgs"/> instance containing the event data.</param>
		protected virtual void UltraGrid_AfterSortChange(object sender, BandEventArgs e)
		{
			// Sorting moves rows, so the colours are applied again by position.
			if (e == null)
				return;
			StyleRows(e.Band);
		}
		/// <summary>
		/// Styles the rows.
		/// </summary>
		/// <param name="band">The band.</param>
		protected void StyleRows(UltraGridBand band)
		{
			if (band == null || band.Layout == null || band.Layout.Rows == null)
				return;
			for (int i = 0; i < band.Layout.Rows.Count; i++)
			{
				if (band.Layout.Rows[i] != null && band.Layout.Rows[i].Appearance != null)
				{
					if ((i % 2) == 0)
						band.Layout.Rows[i].Appearance.ResetBackColor();
					else
						band.Layout.Rows[i].Appearance.BackColor = System.Drawing.Color.FromArgb(255, 217, 241, 250);
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractStatisticsControl));
			this.ultraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGrid
			// 
			resources.ApplyResources(this.ultraGrid, "ultraGrid");
			this.ultraGrid.Name = "ultraGrid";
			this.ultraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UltraGrid_InitializeLayout);
			this.ultraGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UltraGrid_InitializeRow);
			this.ultraGrid.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.UltraGrid_AfterSortChange);
			// 
			// AbstractStatisticsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGrid);
			this.Name = "AbstractStatisticsControl";
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
