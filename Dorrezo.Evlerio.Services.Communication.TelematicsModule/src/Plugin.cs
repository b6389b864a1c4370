/*
 * Base for a telematics plugin that holds a grid element, a detail element and up to three display
 * categories. The constructor sets the main category from SR resources. The sub categories and
 * both elements are left for derived classes to set.
 */
using System.Data;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal class Plugin
   {
      protected IDetailElement _DetailControl;
      protected IGridElement _GridControl;

      public Plugin()
      {
         InitializeMainCategory();
      }

      public Category MainCategory { get; private set; }

      public Category SubMainCategory { get; protected set; }

      public Category SubCategory { get; protected set; }

      public IDetailElement GetDetailElement()
      {
         return _DetailControl;
      }

      /// <summary>
      /// Forwards the row to the detail element, which must be assigned first; nothing in this
      /// class assigns it.
      /// </summary>
      public void SetDetailControlSource(DataRowView row)
      {
         _DetailControl.SetDataSource(row);
      }

      private void InitializeMainCategory()
      {
         Category mainCategory = new Category();
         mainCategory.Name = SR.LifeSensor;
         mainCategory.Image = SR.pic_lifesensor_16x16;
         MainCategory = mainCategory;
      }
   }
}
