/*
 * Runs a command event's subscribers one at a time until one of them marks the event handled.
 */
using System;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client
{
	internal static class CommandHandlers
	{
		public static void ExecuteCommandHandler(CommandEventHandler handler, object sender, CommandEventArgs e)
		{
			if (e == null)
				throw new System.ArgumentNullException("e");
			
			if (handler != null)
			{
				foreach (CommandEventHandler ceh in handler.GetInvocationList())
				{
					ceh.Invoke(sender, e);
					// Checked after each call, so the first subscriber that sets Handled stops
					// every later one from running.
					if (e.Handled)
						break;
				}
			}
		}
	}
}
