/*
 * Fills Infragistics menus and WinForms combo boxes for the appointment views.
 * BuildUltraContextMenu rebuilds an existing popup menu from a fixed set of button tools. It
 * registers each tool with the toolbar manager once and then places an instance of it in the menu
 * by key. FillComboBoxWithWRooms lists the active, schedulable, non-category waiting rooms from a
 * supplied array in Sorting order and preselects one of them by id.
 */
namespace Dorrezo.Evlerio.Module.Appointment.Library
{
  using System.Windows.Forms;

  using Infragistics.Win;
  using Infragistics.Win.UltraWinToolbars;

  using Dorrezo.Evlerio.Beo.PatientManagement;

  public class ControlManager
  {
    public void BuildUltraContextMenu(UltraToolbarsManager toolbarManager)
    {
      // The popup menu tool must already exist in the manager under ContextMenuToolKey. Clear
      // removes only its menu entries, so calling the method again rebuilds the menu without
      // leftover or doubled items.
      var contextMenu =
        (PopupMenuTool)toolbarManager.Tools[StaticStrings.ContextMenuToolKey];
      contextMenu.Tools.Clear();

      // Appointment - Öffnen
      var btn = new ButtonTool(StaticStrings.ContextMenuAppointmentOpen);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentOpen;
      // A tool is registered only when its key is absent. On a repeated call the tool registered
      // earlier, with its existing caption, is the one placed in the menu, and the new ButtonTool
      // is discarded.
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentOpen);

      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentDelete);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentDelete;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentDelete);

      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentCopy);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentCopy;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentCopy);

      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentPaste);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentPaste;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentPaste);
      
      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentPrintList);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentPrintList;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentPrintList);

      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentToWR);
      btn.SharedProps.Caption = SR.ContextMenu_MovePatientToWR;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentToWR);
      // IsFirstInGroup draws a separator above this entry. The resulting groups are open, delete,
      // copy, paste and print list; then move to waiting room and open patient; then set
      // cancelled; then done.
      contextMenu.Tools[StaticStrings.ContextMenuAppointmentToWR].InstanceProps.IsFirstInGroup =
        true;     // Seperator 
      
      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentOpenPatient);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentOpenPatient;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentOpenPatient);

      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentSetCancelled);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentCancelled;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentSetCancelled);
      contextMenu.Tools[StaticStrings.ContextMenuAppointmentSetCancelled].InstanceProps.IsFirstInGroup =
        true;     // Seperator
      
      btn = new ButtonTool(StaticStrings.ContextMenuAppointmentDone);
      btn.SharedProps.Caption = SR.ContextMenu_AppointmentDone;
      if (!toolbarManager.Tools.Exists(btn.Key))
      {
        toolbarManager.Tools.Add(btn);
      }
      contextMenu.Tools.AddTool(StaticStrings.ContextMenuAppointmentDone);
      contextMenu.Tools[StaticStrings.ContextMenuAppointmentDone].InstanceProps.IsFirstInGroup =
        true;     // Seperator 
    }

    public void FillComboBoxWithWRooms(
      ComboBox cbox,
      WaitingRoom[] waitingRooms,
      long preSelectID,
      bool addAll = false)
    {
      // Clearing first means each call replaces the whole list rather than appending to it.
      cbox.Items.Clear();
      ValueList vList = new ValueList();

      // indexOfPreselecedItem defaults to 0, so when no listed room matches preSelectID the first
      // item is selected, which is the "<Alle>" entry when addAll is true. When no room has a
      // positive Sorting, maxWRSort stays at or below 0 and the ordered loop below does not run.
      int indexOfPreselecedItem = 0, maxWRSort = -1;
      foreach (WaitingRoom wr in waitingRooms)
      {
        if (wr.Sorting > maxWRSort)
        {
          maxWRSort = wr.Sorting;
        }
      }

      if (addAll)
      {
        // The "all" entry carries the value 0 and is added before any room, so it always sits at
        // index 0.
        ValueListItem item = new ValueListItem(0, "<Alle>");
        vList.ValueListItems.Add(item);
        cbox.Items.Add(item);
      }
      
      // Emits rooms by ascending Sorting from 1 up to the highest value; rooms that share a
      // Sorting value keep their array order. Example: rooms with sortings 2, 0 and 1 give the
      // room with 1, then the one with 2, while the room with 0 comes from the pass below.
      for (var i = 1; i <= maxWRSort; i++)
      {
        foreach (WaitingRoom wr in waitingRooms)
        {
          // Only rooms that are active, not a category and schedulable are listed, in this pass
          // and the next.
          if (wr.IsActive && !wr.IsCategory && wr.IsSchedule && (i == wr.Sorting))
          {
            ValueListItem item = new ValueListItem(wr.WaitingRoomID, wr.WaitingRoomName);
            vList.ValueListItems.Add(item);
            cbox.Items.Add(item);

            if (wr.WaitingRoomID == preSelectID)
            {
              indexOfPreselecedItem = cbox.Items.IndexOf(item);
            }
          }
        }
      }

      // Rooms with a Sorting of zero or less are appended after all positively sorted rooms, in
      // array order.
      foreach (WaitingRoom wr in waitingRooms)
      {
        if (!wr.IsCategory && wr.IsActive && wr.IsSchedule && (wr.Sorting <= 0))
        {
          ValueListItem item = new ValueListItem(wr.WaitingRoomID, wr.WaitingRoomName);
          vList.ValueListItems.Add(item);
          cbox.Items.Add(item);

          if (wr.WaitingRoomID == preSelectID)
          {
            indexOfPreselecedItem = cbox.Items.IndexOf(item);
          }
        }
      }

      // Index 0 is out of range on an empty list, so nothing is selected when no room qualified
      // and addAll is false.
      if (cbox.Items.Count > 0)
      {
        cbox.SelectedIndex = indexOfPreselecedItem;
      }
    }
  }
}
