/*
 * Adds and looks up columns in an UltraTree column set, returning null instead of throwing when
 * the set, its column collection, the name or the key is missing. Null results can be chained into
 * the null-tolerant NodeColumnExtensions methods.
 */
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Aid.View
{
    internal static class ColumnSetExtensions
    {
        internal static UltraTreeNodeColumn AddNewColumn(this UltraTreeColumnSet columnSet, string newColumnName)
        {
            // The column name doubles as its caption.
            return AddNewColumnWithSpecialCaption(columnSet, newColumnName, newColumnName);
        }

        internal static UltraTreeNodeColumn AddNewColumnWithSpecialCaption(this UltraTreeColumnSet columnSet, string newColumnName, string newColumnCaption)
        {
            if (columnSet == null || columnSet.Columns == null || string.IsNullOrEmpty(newColumnName))
            {
                return null;
            }

            UltraTreeNodeColumn newColumn = columnSet.Columns.Add(newColumnName);
            // Every new column starts hidden, so callers must show it explicitly.
            newColumn.HideColumn();
            newColumn.SetCaption(newColumnCaption);

            return newColumn;
        }

        internal static void SetDefaultColumnWidth(this UltraTreeColumnSet columnSet, string keyOfColumnToSetDefaultWidth, int defaultWidth)
        {
            // When GetColumnByKey returns null, SetDefaultWidth ignores the null column, so an
            // unknown key is a no-op.
            columnSet.GetColumnByKey(keyOfColumnToSetDefaultWidth).SetDefaultWidth(defaultWidth);
        }

        internal static UltraTreeNodeColumn GetColumnByKey(this UltraTreeColumnSet columnSet, string keyOfColumnToGet)
        {
            // Exists is checked before the indexer, so an unknown key yields null.
            if (columnSet == null || string.IsNullOrEmpty(keyOfColumnToGet) || columnSet.Columns == null || !columnSet.Columns.Exists(keyOfColumnToGet))
            {
                return null;
            }

            return columnSet.Columns[keyOfColumnToGet];
        }
    }
}
