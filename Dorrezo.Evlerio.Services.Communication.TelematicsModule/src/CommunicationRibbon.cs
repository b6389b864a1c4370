namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    using Dorrezo.Evlerio.Client.DocumentView;

    /// <summary>
    /// The ribbon entries of the communication view: while the view is shown the health record
    /// menu offers "load from LifeSensor" and "mark as read"; hiding the view unbinds them.
    /// </summary>
    internal class CommunicationRibbon
    {
        internal const string Group = "ribbon.patient.phr";
        internal const string Menu = "ribbon.patient.phr.lifesensor";
        internal const string LoadCommand = "communication.lifesensor.load";
        internal const string SetReadCommand = "communication.entries.setread";

        private readonly IUiEnvironment _Environment;
        private bool _MenuAdded;

        public CommunicationRibbon(IUiEnvironment environment)
        {
            _Environment = environment;
        }

        /// <summary>
        /// Binds the view's commands to the given handlers and enables them.
        /// </summary>
        public void Show(CommandEventHandler onLoad, CommandEventHandler onSetRead)
        {
            if (!_MenuAdded)
            {
                _Environment.AddMenuItem(Group, Menu, "popupentry." + LoadCommand, SR.LoadFromLifeSensorMenuItemCaption, null, LoadCommand, onLoad);
                _Environment.AddMenuItem(Group, Menu, "popupentry." + SetReadCommand, SR.SetIsReaded, null, SetReadCommand, onSetRead);
                _MenuAdded = true;
            }
            _Environment.Bind("popupentry." + LoadCommand, LoadCommand, onLoad);
            _Environment.Bind("popupentry." + SetReadCommand, SetReadCommand, onSetRead);
        }

        /// <summary>
        /// Releases the commands, so they do nothing while another view is shown.
        /// </summary>
        public void Hide()
        {
            _Environment.Unbind(LoadCommand);
            _Environment.Unbind(SetReadCommand);
        }
    }
}
