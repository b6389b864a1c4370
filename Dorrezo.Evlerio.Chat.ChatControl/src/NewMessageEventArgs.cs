/*
 * Immutable event data for one incoming message: sender, text, and three flags named like the
 * FlashWindow, NotifyIcon and ShowDialog settings in ChatOptions.
 */
using System;

namespace Dorrezo.Evlerio.Chat.ChatControl
{


    public class NewMessageEventArgs : System.EventArgs
	{
		private string _Sender;
        private string _Message;
		private bool _FlashWindow;
		private bool _ShowIcon;
		private bool _ShowDialog;

        /// <summary>
        /// Stores the arguments in order without checks, so a null sender or message passes through
        /// unchanged.
        /// </summary>
        public NewMessageEventArgs(string sender, string message, bool flashwindow, bool showicon, bool showdialog) 
		{
			_Sender = sender;
			_Message = message;
			_FlashWindow = flashwindow;
			_ShowIcon = showicon;
			_ShowDialog = showdialog;
		}

        public string Sender 
		{
			get 
			{
				return _Sender;
			}
		}


        public string Message
        {
            get 
            {
                return _Message;
            }
        }
        public bool FlashWindow 
		{
			get 
			{
				return _FlashWindow;
			}
		}

		public bool ShowIcon 
		{
			get 
			{
				return _ShowIcon;
			}
		}

		public bool ShowDialog 
		{
			get 
			{
				return _ShowDialog;
			}
		}
	}
}
