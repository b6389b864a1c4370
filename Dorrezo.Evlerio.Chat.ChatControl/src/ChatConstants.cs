namespace Dorrezo.Evlerio.Chat.ChatControl
{
    /// <summary>
    /// Constants used by the Evlerio chat control for querying data from the properties file
    /// </summary>
    public sealed class ChatConstants
    {
        /// <summary>
        /// Generic path to the chat properties
        /// </summary>
        public const string PropertyPath = "/System/Chat/";

        /// <summary>
        /// Path to the IP address value in the properties file
        /// </summary>
        public const string PropertyIpAddress = "IpAddress";

        /// <summary>
        /// Path to the port number value in the properties file
        /// </summary>
        public const string PropertyPortNumber = "PortNumber";

        /// <summary>
        /// Path to the User value in the properties file
        /// </summary>
        public const string PropertyUser = "User";

        /// <summary>
        /// Path to the AutoStart value in the properties file
        /// </summary>
        public const string PropertyAutoStart = "AutoStart";

        /// <summary>
        /// Path to the Maximized value in the properties file
        /// </summary>
        public const string PropertyMaximized = "Maximized";

        /// <summary>
        /// Path to the Left value in the properties file
        /// </summary>
        public const string PropertyLeft = "Left";

        /// <summary>
        /// Path to the Top value in the properties file
        /// </summary>
        public const string PropertyTop = "Top";

        /// <summary>
        /// Path to the Width value in the properties file
        /// </summary>
        public const string PropertyWidth = "Width";

        /// <summary>
        /// Path to the Height value in the properties file
        /// </summary>
        public const string PropertyHeight = "Height";

        /// <summary>
        /// Path to the flash window config option
        /// </summary>
        public const string PropertyFlashWindow = "FlashWindow";

        /// <summary>
        /// Path to the show dialog config option
        /// </summary>
        public const string PropertyShowDialog = "ShowDialog";

        /// <summary>
        /// Path to the show notify icon config option
        /// </summary>
        public const string PropertyNotifyIcon = "NotifyIcon";
    }
}
