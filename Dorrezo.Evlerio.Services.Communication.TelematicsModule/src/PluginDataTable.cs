
/*
 * Base table for plugin grids with the three columns Grid reads: a selection flag defaulting to
 * false, a read flag defaulting to true so new rows are not shown bold, and a bitmap for the
 * entry's source icon.
 */
namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   using System.Data;

   public class PluginDataTable : DataTable
   {
      #region construction
      public PluginDataTable()
      {
         Columns.Add(SR.IsSelected, typeof(bool));
         Columns[SR.IsSelected].DefaultValue = false;

         Columns.Add(SR.IsReaded, typeof(bool));
         Columns[SR.IsReaded].DefaultValue = true;

         Columns.Add(SR.Source, typeof(System.Drawing.Bitmap));
      }
      #endregion
   }
}
