/*
 * Base user control for the detail pane. It exposes the WinForms Enabled, Visible and TabStop
 * properties through the IViewElement interface, and gives derived controls empty hooks to show a
 * row or clear the view.
 */
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
   internal class DetailControl : UserControl, IDetailElement
   {
      #region IViewElement Members
      bool Dorrezo.Evlerio.Gui.IViewElement.Enabled
      {
         get { return Enabled; }
         set { Enabled = value; }
      }

      bool Dorrezo.Evlerio.Gui.IViewElement.Visible
      {
         get { return Visible; }
         set { Visible = value; }
      }

      bool Dorrezo.Evlerio.Gui.IViewElement.TabStop
      {
         get { return TabStop; }
         set { TabStop = value; }
      }
      #endregion

      public void SelectElement()
      {
         Focus();
      }

      /// <summary>
      /// Does nothing here; Plugin.SetDetailControlSource passes the chosen row in, so derived
      /// controls override this to fill themselves.
      /// </summary>
      public virtual void SetDataSource(DataRowView row)
      {
      }

      public virtual void EmptyDetail()
      {
      }
   }
}
