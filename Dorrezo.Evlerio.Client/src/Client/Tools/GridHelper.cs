/*
 * Helpers for Infragistics grids: finding the row under a point, sizing the first band's columns,
 * and saving and restoring column order through the property service. Columns are sized either as
 * percentages of the grid width or by auto-sizing all but one column and giving that column the
 * remaining width. Only band 0 is sized. Save and restore share one property, ColumnOrder, holding
 * one key|position pair per line.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Client.Tools
{
    public static class GridHelper
    {
        #region GetRowAtPoint
        public static UltraGridRow GetRowAtPoint(UltraGrid ug, Point aPoint)
        {
            // Returns null when no element lies at the point; otherwise the hit element's row
            // context, which GetContext returns as null when there is none.
            UIElement rowElement = ug.DisplayLayout.UIElement.ElementFromPoint(aPoint);
            
            if (rowElement == null) 
            { 
                return null; 
            }
            
            return (UltraGridRow)rowElement.GetContext(typeof(UltraGridRow));
        }
        #endregion

        /// <summary>
        /// Using a percentage width list determine what the initial width of the columns 
        /// should be.
        /// </summary>
        public static void StyleUltraGridLayout(UltraGridLayout ultraGridLayout, SortedList<string, int> widthPercentageList)
        {
            ultraGridLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;

            if (ultraGridLayout.Bands.Count > 0 && ultraGridLayout.Bands[0].Columns.Count > 0)
            {
                // Integer division over all columns, hidden ones included: a 1000-pixel grid with
                // 6 columns gives 166 pixels to each unlisted column.
                var defaultPercentageValue = ultraGridLayout.Grid.Width / ultraGridLayout.Bands[0].Columns.Count;

                foreach (var col in ultraGridLayout.Bands[0].Columns)
                {
                    if (col.Hidden == false)
                    {
                        col.AutoSizeMode = ColumnAutoSizeMode.None;
                        // ResizeAllColumns lets the grid scale the widths set below so that the
                        // columns fill its width.
                        col.Band.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                        if (widthPercentageList.ContainsKey(col.Key))
                        {
                            // Percentages are whole numbers of the grid width: 25 on a 1000-pixel
                            // grid gives 250; multiplying before dividing keeps integer precision.
                            var newWidth = ultraGridLayout.Grid.Width * widthPercentageList[col.Key] / 100;
                            ultraGridLayout.Bands[0].Columns[col.Key].Width = newWidth;
                        }
                        else
                        {
                            ultraGridLayout.Bands[0].Columns[col.Key].Width = defaultPercentageValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Used to style the grid....
        /// </summary>
        /// <param name="variableColumn">
        ///     This lets you specify that other columns go as small as possible
        ///     and that the variable column goes as strong as possible.
        /// </param>
        /// <example>
        ///     StyleUltraGridLayout(ultGridAccountModels.DisplayLayout, "Name");
        /// </example>
        public static void StyleUltraGridLayout(UltraGridLayout ultraGridLayout, string variableColumn)
        {
            // Unlike the percentage overload, this one checks the layout for null, and it returns
            // without sizing when there is no band or no grid.
            if (ultraGridLayout == null)
            {
                throw new ArgumentNullException("ultraGridLayout");
            }
            ultraGridLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;

            if (ultraGridLayout.Bands.Count < 1 ||
                ultraGridLayout.Grid == null)
            {
                return;
            }

            try
            {
                // Layout is suspended while widths change and resumed in the finally block, so it
                // is resumed after the early return or an exception too.
                ultraGridLayout.Grid.SuspendLayout();

                foreach (UltraGridColumn col in ultraGridLayout.Bands[0].Columns)
                {
                    // Key comparison is case-sensitive; every column except the variable one,
                    // hidden ones included, is auto-sized to the contents of its visible rows.
                    if (String.Compare(col.Key, variableColumn) != 0)
                    {
                        col.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                        col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                        col.Band.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                    }
                }

                //If no variable specified then don't bother...
                if (variableColumn == null || !ultraGridLayout.Bands[0].Columns.Exists(variableColumn))
                {
                    return;
                }

                // The variable column gets the grid width less 2 minus the other visible columns:
                // a 600-pixel grid with others of 150 and 200 leaves 598 - 350 = 248.
                int maxSpaceLeft = ultraGridLayout.Grid.Width - 2;
                for (int i = 0; i < ultraGridLayout.Bands[0].Columns.Count; i++)
                {
                    if (ultraGridLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        if (String.Compare(ultraGridLayout.Bands[0].Columns[i].Key, variableColumn) != 0)
                        {
                            maxSpaceLeft = maxSpaceLeft - ultraGridLayout.Bands[0].Columns[i].Width;
                        }
                    }
                }
                // Clamped at zero when the other columns together are wider than the grid.
                if (maxSpaceLeft < 0) maxSpaceLeft = 0;

                ultraGridLayout.Bands[0].Columns[variableColumn].Width = maxSpaceLeft;
            }
            catch (Exception ex)
            {
                // Any failure during sizing is only written to the trace, so callers never see it.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (ultraGridLayout != null && ultraGridLayout.Grid != null)
                {
                    ultraGridLayout.Grid.ResumeLayout(true);
                }
            }
        }

        public static void SaveColumnHeaderOrder(string path, long userId, ColumnsCollection col)
        {
            var pc = AppRuntime.PropertyService.GetPropertyContainer(userId, UncPathHelper.BuildDbsUncPath(path), false);
            // Columns are written in collection order as key|VisiblePosition lines joined by
            // Environment.NewLine, such as Name|0 then Date|1, replacing the whole ColumnOrder
            // value.
            var values = String.Empty;
            foreach (UltraGridColumn c in col)
            {
                if (values.Length > 0)
                {
                    values += Environment.NewLine;
                }
                values += c.Key + "|" + c.Header.VisiblePosition.ToString();
            }
            pc.SetProperty("ColumnOrder", values);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        public static void SetColumnHeaderOrder(string path, long userId, ColumnsCollection col)
        {
            var order = AppRuntime.PropertyService.GetPropertyContainer(userId, UncPathHelper.BuildDbsUncPath(path), false).GetString("ColumnOrder", String.Empty);

            if (!String.IsNullOrEmpty(order))
            {
                var vals = order.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                if (vals.Length > 0)
                {
                    foreach (var v in vals)
                    {
                        var cols = v.Split('|');
                        if (cols.Length > 1)
                        {
                            // int.Parse throws on a non-numeric position and ends the restore
                            // there; stored keys missing from the collection are skipped.
                            var visiblePos = int.Parse(cols[1]);
                            if (col.Exists(cols[0]))
                            {
                                col[cols[0]].Header.VisiblePosition = visiblePos;
                            }
                        }
                    }
                }
            }
        }
    }
}
