using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.EventHelper;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Service for user specified quickaccess tools (UDTools).
    /// </summary>
    public interface IUIService : IService, Dorrezo.Common.Services.ICommonService
    {
        /// <summary>
        /// Gets the string list of user defined quick access tools.
        /// </summary>
        /// <returns></returns>
        List<string> GetUserDefinedQuickAccessTools();

        /// <summary>
        /// Sets the user defined quick access tools.
        /// </summary>
        /// <param name="UDTools">The string list of quick access tools.</param>
        void SetUserDefinedQuickAccessTools(List<string> UDTools);

        /// <summary>
        /// GetMenu (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIPopupMenu GetMenu(String name);
        /// <summary>
        /// GetMenu (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIPopupMenu GetMenu(String name, String group);
        /// <summary>
        /// Der Parameter subMenu wird hier nicht beachtet
        /// </summary>
        /// <param name="name"></param>
        /// <param name="group"></param>
        /// <param name="subMenu"></param>
        /// <returns></returns>
        UIPopupMenu GetMenu(string name, string group, bool subMenu);
        /// <summary>
        /// GetGallery (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIPopupGallery GetGallery(String name, String group);
        /// <summary>
        /// GetButton (id);
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIButton GetButton(String name);
        /// <summary>
        /// GetButton (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIButton GetButton(String name, String group, bool showInRibbon);
        /// <summary>
        /// GetButton (id, group)
        /// </summary>
        UIButton GetButton(String name, String group);
        /// <summary>
        /// GetStateButton (id);
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIStateButton GetStateButton(String name);
        /// <summary>
        /// GetStateButton (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UIStateButton GetStateButton(String name, String group, bool showInRibbon);
        /// <summary>
        /// GetCommand (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        ApplicationCommand GetCommand(String name, CommandEventHandler e);
        /// <summary>
        /// Removes the handlers that target registered, typically when that object is closed so
        /// commands no longer call into it.
        /// </summary>
        void ResetCommandHandler(Object target);
        /// <summary>
        /// GetTab (id)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        UITab GetTab(String name);
        /// <summary>
        /// GetGroup (groupName, tabname)
        /// </summary>
        /// <param name="name"></param>
        /// <param name="tab"></param>
        /// <returns></returns>
        UIGroup GetGroup(String name, String tab);

        /// <summary>
        /// Looks a control up by name inside the given tab or group, creating it if missing, in the
        /// same way as the other Get methods.
        /// </summary>
        UIComboBox GetComboBox(String name, String tab);
        UITextBox GetTextBox(String name, String group);

        /// <summary>
        /// Status bar controls are held apart from the ribbon tools and are looked up by name.
        /// </summary>
        UIStatusButton GetStatusButton(String name);

        UIStatusControl GetStatusControl(String name, Control control);
        UIStatusControl GetStatusControl(String name);

        UIAppMenuButton GetAppMenuButton(string name);
        /// <summary>
        /// leftMenu chooses the left column of the application menu rather than the right.
        /// </summary>
        UIAppMenuButton GetAppMenuButton(string name, bool leftMenu);


        /// <summary>
        /// Contextual tabs are addressed by context name, so every tab in that context changes
        /// together.
        /// </summary>
        void SetContextualTabCaption(String contextName, String contextCaption);
        void SetContextualTabVisible(String contextName, Boolean visible);


        /// <summary>
        /// Indexer form of looking up a command by its key.
        /// </summary>
        ApplicationCommand this[string name] { get; }

        /// <summary>
        /// Gets  a value indicating whether ribbon minimized.
        /// </summary>
        /// <value> <c>true</c> if ribbon minimized; otherwise, <c>false</c> .</value>
        Boolean IsRibbonMinimized { get; }

        /// <summary>
        /// Shows the tab specified by name
        /// </summary>
        /// <param name="name"></param>
        void ShowTab(String name);

        /// <summary>
        /// Returns the common base of any ribbon element, for code that does not need the concrete
        /// type.
        /// </summary>
        UIBase GetUIBase(String name);
        /// <summary>
        /// Overloads bind a command key to a handler, to a control, or to both at once.
        /// </summary>
        ApplicationCommand BindCommand(String AppCmd, CommandEventHandler ceh);
        ApplicationCommand BindCommand(String UIBaseControl, String AppCmd);
        ApplicationCommand BindCommand(String UIBaseControl, String AppCmd, CommandEventHandler ceh);

        /// <summary>
        /// Let fluently bind commands.
        /// E.g. uiService.BindCommand("commandkey")
        /// .ToUIElement("controlkey")
        /// .WithHandler(OnClick).EnabledWhen(true).VisibleWhen(true).SetEnabled().SetVisible();
        /// </summary>
        /// <param name="commandKey">CmdX item key of the command (choose at designtime or via editor or via codeeditor).</param>
        /// <returns>Expression to continue with.</returns>
        ICommandBindingExpression BindCommand(String commandKey);

        /// <summary>
        /// Modifies a command at runtime.
        /// E.g. uiService.UpdateCommand("commandkey")
        /// .SetVisibleWhen(true).SetEnabledWhen(false);
        /// </summary>
        /// <param name="commandKey">Command key of the command to be changed.</param>
        /// <returns>Expression to continue with.</returns>
        ICommandUpdateExpression UpdateCommand(String commandKey);

        /// <summary>
        /// The return value reports whether the tool was added to the toolbars manager.
        /// </summary>
        Boolean AddToolToManager(ToolBase ToolToAdd);
        /// <summary>
        /// Makes the clicked entry of popupMenu the default command of its split button, so a later
        /// click repeats it.
        /// </summary>
        void SetSplitButtonCommand(String popupMenu, Object sender);
        void SetSplitButtonCommand(String popupMenu, Object sender, UIBase additionalControl);
        /// <summary>
        /// ILM logout
        /// </summary>
        /// <returns></returns>
        Boolean LogOff();
        /// <summary>
        ///  Notification
        /// </summary>
        void UserChanging();

        /// <summary>
        /// Updates the user name shown in the client frame.
        /// </summary>
        void SetUserName(String userName);

        // Add Status Information
        void AddStatusInformation(StatusInformation si);

        /// <summary>
        /// Used before adding so the same status message is not shown twice.
        /// </summary>
        Boolean ExistStatusInformation(StatusInformation si);

        //Remove Status Information
        void RemoveStatusInformation(StatusInformation si);

        // Cleare Status Information
        void ClearStatusInformation();

        // show Status Information Dialog()
        void ShowStatusInformationDialog(StatusInformation si);

        /// <summary>
        /// The Boolean argument carries the new state of the patient context.
        /// </summary>
        event GenericEventHandler<Object, Boolean> PatientContextChanged;

        /// <summary>
        /// Raised when the dialog for a single status message is requested.
        /// </summary>
        event EventHandler<StatusInformationEventArgs> StatusInformationShowDialogEvent;

    }
}
