/*
 * Delegate that receives a Windows message by reference, plus a Handled flag the handler can set.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.UI.PropertyTree;

namespace Dorrezo.Evlerio.Client.Common.Win32
{
	public delegate void MessageEventHandler(object Sender, ref Message msg, ref Boolean Handled);
}
