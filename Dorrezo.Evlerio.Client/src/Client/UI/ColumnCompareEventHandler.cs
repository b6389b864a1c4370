/*
 * Delegate for handlers that compare column values through ColumnCompareEventArgs.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void ColumnCompareEventHandler(	System.Object sender, 
																	ColumnCompareEventArgs e);
}
