/*
 * View element with a checked state that raises CheckedChanged when the state changes.
 */
using System;
using Dorrezo.Evlerio.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
	public interface ICheckedButtonViewElement : IViewElement
	{
		bool Checked { get; set; }

		event EventHandler CheckedChanged;
	}
}
