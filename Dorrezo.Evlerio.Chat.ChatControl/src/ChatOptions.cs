/*
 * Keeps the chat client's settings (server address and port, user name, window position, size and
 * state, and notification flags) in a property container under "/System/Chat/", reached through
 * AppRuntime.PropertyService. Each getter fetches the container again, reads its key with a
 * default and stores the result in the matching static field. Each setter writes only when the
 * value differs, then saves the whole container and raises ChatOptionsChanged. Int and string
 * setters compare against the static field, which holds whatever this process last read or wrote,
 * while bool setters compare against a fresh read through their getter.
 */
using System;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;


namespace Dorrezo.Evlerio.Chat.ChatControl{
    
    
    public static  class ChatOptions
    {
        /// <summary>
        /// Every get overwrites these fields, so they serve only as the comparison in the int and
        /// string setters; before the first get or set they hold 0, null or false.
        /// </summary>
        private static string _IpAdress;
        private static int _PortNumber;
        private static string _User;
        private static bool _AutoStart;
        private static int _Left;
        private static int _Top;
        private static int _Width;
        private static int _Height;
        private static bool _Maximized;
        /// <summary>
        /// Backs NotifyIcon, stored under the key "NotifyIcon".
        /// </summary>
        private static bool _ShowIcon;
        private static bool _FlashWindow;
        private static bool _ShowDialog;
        /// <summary>
        /// Raised with a null sender after a changed value has been saved; the EventArgs carry
        /// nothing, so handlers must read the static properties to learn what changed.
        /// </summary>
        public static event EventHandler ChatOptionsChanged;
        
        /// <summary>
        /// Called anew by every getter and setter, so no container is held between calls; each
        /// setter writes into the object it fetched and then hands that same object to
        /// SaveProperties.
        /// </summary>
        private static IPropertyContainer GetSystemPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath("/System/Chat/"), false);
        }
        
        public static string IpAdress
        {
            get{
				// An empty stored address falls back to the server address key
				// "System/Server/Address", which ExtractPath and ExtractKey split into a container
				// path and a key name.
				ChatOptions._IpAdress = GetSystemPropertyContainer().GetString("IpAddress", "");
				if (ChatOptions._IpAdress.Length == 0)
				{
					IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildFisUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath("System/Server/Address")), false);
					if (container != null) 
					{
						ChatOptions._IpAdress = container.GetString(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("System/Server/Address"), "127.0.0.1");
					}
				} 
				return ChatOptions._IpAdress;
            }
            set{
            // Compares with the cached field: if IpAdress was never read in this process the field
            // is null, so any value is written, an empty string included.
            if (ChatOptions._IpAdress != value)
				{
					ChatOptions._IpAdress = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetProperty("IpAddress", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static int PortNumber
        {
            get{
                // 8000 is returned when no PortNumber is stored.
                ChatOptions._PortNumber = GetSystemPropertyContainer().GetInt32("PortNumber", 8000);
				return ChatOptions._PortNumber;
            }
            set{
                // The field starts at 0, so setting 0 before any get or set of PortNumber writes
                // nothing and raises no event; Left, Top, Width and Height behave the same way.
                if (ChatOptions._PortNumber != value)
				{
					ChatOptions._PortNumber = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetInt32("PortNumber", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static int Left
        {
            get{
                // Window geometry defaults are Left 0, Top 0, Width 800 and Height 500.
                ChatOptions._Left = GetSystemPropertyContainer().GetInt32("Left", 0);
				return ChatOptions._Left;
            }
            set{
                if (ChatOptions._Left != value)
				{
					ChatOptions._Left = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetInt32("Left", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static int Top
        {
            get{
                ChatOptions._Top = GetSystemPropertyContainer().GetInt32("Top", 0);
				return ChatOptions._Top;
            }
            set{
                if (ChatOptions._Top != value)
				{
					ChatOptions._Top = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetInt32("Top", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static int Width
        {
            get{
                ChatOptions._Width = GetSystemPropertyContainer().GetInt32("Width", 800);
				return ChatOptions._Width;
            }
            set{
                if (ChatOptions._Width != value)
				{
					ChatOptions._Width = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetInt32("Width", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static int Height
        {
            get{
                ChatOptions._Height = GetSystemPropertyContainer().GetInt32("Height", 500);
				return ChatOptions._Height;
            }
            set{
                if (ChatOptions._Height != value)
				{
					ChatOptions._Height = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetInt32("Height", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static string User
        {
            get{
                ChatOptions._User = GetSystemPropertyContainer().GetString("User", "");
				if (ChatOptions._User.Length == 0)
				{
					// The workstation name is used when no user is stored; like the address
					// fallback, it is not saved.
					ChatOptions._User = AppRuntime.GetWorkStationName();
				} 
				return ChatOptions._User;
            }
            set{
                if (ChatOptions._User != value)
				{
					ChatOptions._User = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetProperty("User", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static bool AutoStart
        {
            get{
                ChatOptions._AutoStart = GetSystemPropertyContainer().GetBoolean("AutoStart", false);
				return ChatOptions._AutoStart;
            }
            set{
                // Comparing through the getter re-reads storage, so the change test sees the
                // stored value rather than the cached field; Maximized, FlashWindow, ShowDialog
                // and NotifyIcon do the same.
                if (ChatOptions.AutoStart != value)
				{
					ChatOptions._AutoStart = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetBoolean("AutoStart", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				}  
            }
        }
        
        public static bool Maximized
        {
            get{
                ChatOptions._Maximized = GetSystemPropertyContainer().GetBoolean("Maximized", false);
				return ChatOptions._Maximized;
            }
            set{
                if (ChatOptions.Maximized != value)
				{
					ChatOptions._Maximized = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetBoolean("Maximized", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static bool FlashWindow
        {
            get{
                // FlashWindow and NotifyIcon default to true; AutoStart, Maximized and ShowDialog
                // default to false.
                ChatOptions._FlashWindow = GetSystemPropertyContainer().GetBoolean("FlashWindow", true);
				return ChatOptions._FlashWindow;
            }
            set{
                if (ChatOptions.FlashWindow != value)
				{
					ChatOptions._FlashWindow = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetBoolean("FlashWindow", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static bool ShowDialog
        {
            get{
                ChatOptions._ShowDialog = GetSystemPropertyContainer().GetBoolean("ShowDialog", false);
				return ChatOptions._ShowDialog;
            }
            set{
                if (ChatOptions.ShowDialog != value)
				{
					ChatOptions._ShowDialog = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetBoolean("ShowDialog", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        public static bool NotifyIcon
        {
            get{
                ChatOptions._ShowIcon = GetSystemPropertyContainer().GetBoolean("NotifyIcon", true);
				return ChatOptions._ShowIcon;
            }
            set{
                if (ChatOptions.NotifyIcon != value)
				{
					ChatOptions._ShowIcon = value;
					IPropertyContainer container = GetSystemPropertyContainer();
					container.SetBoolean("NotifyIcon", value);
					AppRuntime.PropertyService.SaveProperties(container);
					OnChatOptionsChanged(EventArgs.Empty);
				} 
            }
        }
        
        private static void OnChatOptionsChanged(EventArgs e)
        {
            // The null check makes the call do nothing when there are no subscribers; the sender
            // is null because the class has no instance.
            if (ChatOptions.ChatOptionsChanged != null)
			{
				ChatOptions.ChatOptionsChanged(null, e);
			} 
        }
    }
}
