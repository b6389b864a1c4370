/*
 * Configures an Infragistics grid for record lists bound to a single-band table with the
 * selection, read-state and source columns that PluginDataTable defines. The constructor sets a
 * fixed look and single whole-row selection. When the layout is built, the read-state column is
 * hidden and the selection column becomes a narrow, unsortable, directly editable check box with a
 * header check box supplied by a creation filter. Each initialized row gets a tooltip taken from
 * the Tag of the bitmap in its source cell. Check-box clicks toggle the value, and the row
 * selected at that moment is remembered so it can be reselected when the grid reports no
 * selection.
 */
using System;
using System.Drawing;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal class Grid : UltraGrid
   {
      #region private member
      /// <summary>
      /// Row that was selected when a cell of the check-box column was last activated;
      /// OnAfterSelectChange reselects it whenever the selection becomes empty. Stays null until
      /// such an activation happens.
      /// </summary>
      private UltraGridRow _LastSelectedRow;
      #endregion

      #region construction
      /// <summary>
      /// Applies all appearance and behaviour settings once, at construction. Rows are selected
      /// whole and one at a time; cells and columns cannot be selected. Columns cannot be moved or
      /// swapped, rows cannot be deleted, and header clicks sort, by several columns if needed.
      /// </summary>
      public Grid()
      {
         #region Appearance and Behaviour
         this.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         this.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

         // Group-by box look: a vertical gradient background with grey label and prompt text.
         Appearance appearance = new Appearance();
         appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
         appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
         appearance.BorderColor = System.Drawing.SystemColors.Window;
         this.DisplayLayout.GroupByBox.Appearance = appearance;
         Appearance appearance1 = new Appearance();
         appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
         this.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1;
         this.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
         Appearance appearance2 = new Appearance();
         appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
         appearance2.BackColor2 = System.Drawing.SystemColors.Control;
         appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
         appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
         this.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
         Appearance appearance3 = new Appearance();
         appearance3.BackColor = System.Drawing.SystemColors.Window;
         appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
         // The active cell keeps the normal window colours and the active row gets no appearance
         // of its own, so activation alone does not recolour a row.
         this.DisplayLayout.Override.ActiveCellAppearance = appearance3;
         Appearance appearance4 = new Appearance();
         appearance4.BackColor = System.Drawing.SystemColors.Highlight;
         appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
         this.DisplayLayout.Override.ActiveRowAppearance = null;
         this.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         this.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
         this.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
         this.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
         Appearance appearance5 = new Appearance();
         appearance5.BackColor = System.Drawing.SystemColors.Window;
         this.DisplayLayout.Override.CardAreaAppearance = appearance5;
         // Cells trim overflowing text with an ellipsis and have no padding.
         Appearance appearance6 = new Appearance();
         appearance6.BorderColor = System.Drawing.Color.Silver;
         appearance6.TextTrimming = TextTrimming.EllipsisCharacter;
         this.DisplayLayout.Override.CellAppearance = appearance6;
         this.DisplayLayout.Override.CellPadding = 0;
         Appearance appearance7 = new Appearance();
         appearance7.BackColor = System.Drawing.SystemColors.Control;
         appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
         appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
         appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
         appearance7.BorderColor = System.Drawing.SystemColors.Window;
         this.DisplayLayout.Override.GroupByRowAppearance = appearance7;
         Appearance appearance8 = new Appearance();
         appearance8.TextHAlignAsString = "Left";
         this.DisplayLayout.Override.HeaderAppearance = appearance8;
         Appearance appearance9 = new Appearance();
         appearance9.BackColor = System.Drawing.SystemColors.Window;
         appearance9.BorderColor = System.Drawing.Color.Silver;
         this.DisplayLayout.Override.RowAppearance = appearance9;
         this.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
         this.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
         this.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         Appearance appearance10 = new Appearance();
         appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
         this.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
         // With the single-band view only Bands[0] is shown, which OnInitializeLayout relies on.
         this.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this.Dock = System.Windows.Forms.DockStyle.Fill;
         this.Location = new System.Drawing.Point(0, 0);
         this.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
         this.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
         // Scrolling redraws at once, and allowing only one row and one column scroll region keeps
         // the grid from being split into panes.
         this.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
         this.DisplayLayout.Appearance.BackColor = Color.White;
         this.DisplayLayout.Appearance.BorderColor = The.BorderColor;
         this.DisplayLayout.MaxRowScrollRegions = 1;
         this.DisplayLayout.MaxColScrollRegions = 1;
         this.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
         this.DisplayLayout.Appearance.TextTrimming = TextTrimming.EllipsisCharacter;

         this.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Never;
         this.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
         // A click on a cell selects its whole row, unless a column overrides this, as the
         // check-box column does in OnInitializeLayout. Tab moves focus to the next control
         // instead of stepping through cells.
         this.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
         this.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
         this.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
         this.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
         this.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
         // Alternate rows are tinted light cyan, and ShowEmptyRows draws the area below the last
         // data row as blank rows.
         this.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.LightCyan;
         
         this.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;

         #endregion
      }
      #endregion

      #region overrides
      /// <summary>
      /// After the base handling, every initialized row gets its source-cell tooltip.
      /// </summary>
      protected override void OnInitializeRow(InitializeRowEventArgs e)
      {
         base.OnInitializeRow(e);
         SetTooltipOfFirstGridRowCell(e);
      }

      /// <summary>
      /// Runs whenever the grid builds its layout for a data source. With no bands, for example
      /// before anything is bound, it stops. Otherwise it expects IsReaded and IsSelected columns
      /// in the top band; a missing key would throw on indexing. The selection column is 20 wide,
      /// has an empty caption and no sort indicator, and a click on it edits the check box instead
      /// of selecting the row.
      /// </summary>
      protected override void OnInitializeLayout(InitializeLayoutEventArgs e)
      {
         base.OnInitializeLayout(e);

         if (e.Layout.Bands.Count == 0)
         {
            return;
         }

         UltraGridBand topLevelBand = e.Layout.Bands[0];
         topLevelBand.Columns[SR.IsReaded].Hidden = true;
         topLevelBand.Columns[SR.IsSelected].Width = 20;
         topLevelBand.Columns[SR.IsSelected].SortIndicator = SortIndicator.Disabled;
         topLevelBand.Columns[SR.IsSelected].Header.Caption = string.Empty;
         topLevelBand.Columns[SR.IsSelected].CellClickAction = CellClickAction.Edit;
         topLevelBand.Columns[SR.IsSelected].CellActivation = Activation.AllowEdit;
         topLevelBand.Columns[SR.IsSelected].Style = ColumnStyle.CheckBox;
         topLevelBand.Columns[SR.IsSelected].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
         CreateHeaderCheckbox();
      }
      #endregion

      #region private methods
      /// <summary>
      /// On the first layout, installs the header check-box filter for the IsSelected column. Later
      /// layouts, such as after rebinding, find that filter already set and only call Update on it.
      /// Any other kind of creation filter already set is replaced.
      /// </summary>
      private void CreateHeaderCheckbox()
      {
         if (CreationFilter == null || !(CreationFilter is CheckBoxOnHeaderCreationFilter))
         {
            CheckBoxOnHeaderCreationFilter filter = new CheckBoxOnHeaderCreationFilter(this, new[] { SR.IsSelected });
            CreationFilter = filter;
         }
         else
         {
            (CreationFilter as CheckBoxOnHeaderCreationFilter).Update();
         }
      }

      /// <summary>
      /// Leaves rows without cells untouched. Otherwise the Source cell must exist, and only when
      /// its value is a Bitmap is that bitmap's Tag used as the tooltip; a Tag that is not a string
      /// gives a null tooltip.
      /// </summary>
      private static void SetTooltipOfFirstGridRowCell(InitializeRowEventArgs e)
      {
         if (e.Row == null || e.Row.Cells.Count == 0)
         {
            return;
         }

         UltraGridCell cell = GetBitmapCell(e);

         Bitmap bitmapInFirstCell = GetBitmapIconWhichIsContainedInFirstCell(cell);
         if (bitmapInFirstCell == null)
         {
            return;
         }

         cell.ToolTipText = GetTooltipTextFromIconsTag(bitmapInFirstCell);
      }

      /// <summary>
      /// Reads the Source column by key, wherever it sits in the row.
      /// </summary>
      private static UltraGridCell GetBitmapCell(InitializeRowEventArgs e)
      {
         return e.Row.Cells[SR.Source];
      }

      private static Bitmap GetBitmapIconWhichIsContainedInFirstCell(UltraGridCell cell)
      {
         return cell.Value as Bitmap;
      }

      private static string GetTooltipTextFromIconsTag(Bitmap icon)
      {
         return icon.Tag as string;
      }

      /// <summary>
      /// Activates and selects the layout's first row; does nothing when there are no rows.
      /// </summary>
      protected void SelectFirstRow(UltraGridBand band)
      {
         if (band.Layout.Rows.Count > 0)
         {
            band.Layout.Rows[0].Activate();
            band.Layout.Rows[0].Selected = true;
         }
      }

      /// <summary>
      /// Bolds every row whose IsReaded cell is false and skips rows that lack that column. The
      /// cast expects a bool value, which the PluginDataTable default of true supplies for new
      /// rows.
      /// </summary>
      protected static void SetBoldFontOfGridRows(UltraGridBand band)
      {
         foreach (var row in band.Layout.Rows)
         {
            if (row.Cells.Exists(SR.IsReaded))
            {
               if (!(bool)row.Cells[SR.IsReaded].Value)
               {
                  row.CellAppearance.FontData.Bold = DefaultableBoolean.True;
               }
            }
         }
      }
      #endregion

      #region overrides
      /// <summary>
      /// For the IsSelected column, reads the cell's current value as a boolean, with null counting
      /// as false, and writes back the opposite. Then, if any row is selected, the first selected
      /// row is made active again.
      /// </summary>
      protected override void OnCellChange(CellEventArgs e)
      {
         base.OnCellChange(e);

         if (e.Cell.Column.Key == SR.IsSelected)
         {
            bool wasChecked = Convert.ToBoolean(e.Cell.Value);

            if (wasChecked)
            {
               e.Cell.Value = false;
            }
            else
            {
               e.Cell.Value = true;
            }

            if (Selected.Rows.Count > 0)
            {
               Selected.Rows[0].Activate();
            }
         }
      }

      /// <summary>
      /// Records the selected row only when a cell of the check-box column becomes active, for
      /// OnAfterSelectChange to restore later.
      /// </summary>
      protected override void OnAfterCellActivate()
      {
         base.OnAfterCellActivate();

         if (this.ActiveCell.Column.Key == SR.IsSelected)
         {
            if (Selected.Rows.Count > 0)
            {
               _LastSelectedRow = Selected.Rows[0];
            }
         }
      }

      protected override void OnAfterSelectChange(AfterSelectChangeEventArgs e)
      {
         base.OnAfterSelectChange(e);

         //Prevent from not-selected for the _LastSelectedRow. The Selection is necessary because if a checkbox is check, a new row is selected,
         //but the view is not updated vice versa. Very strange behaviour because after selecting another row, the view is updated and the _LastSelectedRow is shown with correct selection.
         if (Selected.Rows.Count == 0 && _LastSelectedRow != null)
         {
            _LastSelectedRow.Selected = true;
         }
      }
      #endregion
   }
}
