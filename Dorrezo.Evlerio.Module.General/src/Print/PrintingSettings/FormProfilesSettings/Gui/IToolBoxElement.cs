/*
 * Generic view element that shows TItem items in groups taken from DataSource, tracks
 * SelectedItem, and reports selection changes and double clicks.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui
{
	public interface IToolBoxElement<TItem> : IViewElement where TItem : class
	{
		void Select();

		TItem SelectedItem { get; set; }
		IList<ToolBoxGroup<TItem>> DataSource { get; set; }

		event EventHandler SelectionChanged;
		event EventHandler ItemDoubleClicked;
	}
}
