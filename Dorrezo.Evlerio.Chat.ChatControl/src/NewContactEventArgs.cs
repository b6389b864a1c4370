/*
 * Event data holding one contact name, fixed by the constructor and exposed read-only.
 */
using System;

namespace Dorrezo.Evlerio.Chat.ChatControl
{


    public class NewContactEventArgs : System.EventArgs
	{
		private string _ContactName;

		public NewContactEventArgs(string contactName) 
		{
			_ContactName = contactName;
		}

		public string ContactName 
		{
			get 
			{
				return _ContactName;
			}
		}

	}
}
