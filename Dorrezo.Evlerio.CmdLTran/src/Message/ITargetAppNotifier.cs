using System;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Interface kümmert sich um den Transfer der Datei an das gewünschte Programm
	/// </summary>
	internal interface ITargetAppNotifier
	{
		/// <summary>
		/// appPath is the program to start when no receiver is running.
		/// </summary>
		void NotifyTargetApp(String appPath);
	}
}
