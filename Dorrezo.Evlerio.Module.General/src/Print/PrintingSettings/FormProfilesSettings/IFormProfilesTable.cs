using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings {
    /// <summary>
    /// Table contract for form profiles, built on a data grid of table objects. It supports single
    /// and multiple selection, adding a row for a form identity, removing and refilling rows, and
    /// events for focus and selection changes.
    /// </summary>
    public interface IFormProfilesTable {
        IDataGridElement<FormProfileTableObject> FormProfilesTableAdapter { get; }

		FormProfile GetSelectedItem();
		void AddNewItem(FormIdentity identity);
		void SelectItem(FormProfile selectedProfile);
		void RemoveItem(FormProfile valideFormProfile);

		/// <summary>
		/// Check this before GetSelectedItems or GetSelectedItem when nothing may be selected.
		/// </summary>
		bool HasSelectedItems();
		List<FormProfile> GetSelectedItems();

		void FillTable();

		bool Focus();
		void Select();

		event EventHandler Enter;
		event EventHandler Leave;
    	event EventHandler TableSelectedItemChanged;
    }
}
