namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    using System.Drawing;

    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;

    /// <summary>
    /// The ribbon of the main window as the communication view sees it: commands are enabled,
    /// bound and unbound by key through the client's UI service.
    /// </summary>
    internal class UiEnvironment : IUiEnvironment
    {
        private IUIService UI
        {
            get { return ServiceManager.GetService<IUIService>(); }
        }

        public void Enable(string command)
        {
            SetEnabled(command, true);
        }

        public void Disable(string command)
        {
            SetEnabled(command, false);
        }

        private void SetEnabled(string command, bool enabled)
        {
            IUIService ui = UI;
            if (ui != null)
                ui[command].Enabled = enabled;
        }

        public void Show(string tab)
        {
            IUIService ui = UI;
            if (ui != null)
                ui.ShowTab(tab);
        }

        public void Bind(string button, string command, CommandEventHandler handler)
        {
            IUIService ui = UI;
            if (ui != null)
                ui.BindCommand(button, command, handler).Enabled = true;
        }

        public void Unbind(string command)
        {
            IUIService ui = UI;
            if (ui == null)
                return;
            ApplicationCommand applicationCommand = ui[command];
            applicationCommand.CommandHandler = null;
            applicationCommand.Enabled = false;
        }

        public void AddMenuItem(string group, string menu, string button, string caption, Image image, string command, CommandEventHandler handler)
        {
            IUIService ui = UI;
            if (ui == null)
                return;
            UIPopupMenu popupMenu = ui.GetMenu(menu, group);
            ApplicationCommand applicationCommand = ui[command];
            applicationCommand.CommandHandler = handler;
            UIButton item = popupMenu.AddItem(button, caption);
            item.LinkedCommand = applicationCommand;
            if (image != null)
                item.SmallImage = image;
        }
    }
}
