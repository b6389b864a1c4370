using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	/// <summary>Auswahl des Typs einer zu erstellenden Schein-Zeile.</summary>
	public partial class ScheinTypeSelectionForm : DialogBase
	{
		private List<ScheinType> _AllowedScheinTypes;
		private ScheinType _SelectedScheinType;

		/// <summary>
		/// Wird ausgelöst wenn die Combobox gefüllt wordenm ist und ein neuer Wert für <see cref="SelectedScheinType"/> vorhanden ist.
		/// </summary>
		internal event EventHandler<ScheinTypeChangedEventArgs> SelectedScheinTypeChanged;

		/// <summary>
		/// Liste der erlaubten Schein-Typen
		/// </summary>
		public List<ScheinType> AllowedScheinTypes
		{
			get
            {
                return _AllowedScheinTypes;
            }
			set
            {
                _AllowedScheinTypes = value;
            }
		}

		/// <summary>
		/// Text für Meldung, welcher zum Beispiel anzeigen soll welchen Patienten mit welcher Zahl die neue Zeile hinzugefügt wird. Meldung in mehrere Zeilen mit '\n' trennen.
		/// </summary>
		public string FormMessage
		{
			get 
            {
                return label2.Text;
            }
			set 
            {
                label2.Text = value;
            }
		}

		/// <summary>
		/// Gibt zurück welcher Schein-Typ vom Benutzer ausgewählt worden ist.
		/// </summary>
		public ScheinType SelectedScheinType
        {
            get
            {
                return _SelectedScheinType;
            }
            set
            {
                _SelectedScheinType = value;
            }
        }

		/// <summary>
		/// Initialisiert die ScheinTypeSelectionForm-Instanz.
		/// </summary>
		public ScheinTypeSelectionForm()
		{
			InitializeComponent();
		}
		/// <summary>
		/// OnLoad Überschreibung
		/// </summary>
		/// <param name="e">Argumente des Events</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Without an allowed list, the combo box is filled with every value of the ScheinType
			// enum. Otherwise it holds only the listed types.
			if (_AllowedScheinTypes == null)
            {
				ContainerTools.FillComboBoxEnum(comboBoxScheinType, typeof(ScheinType), null, null);
            }
			else
            {
				ContainerTools.FillComboBoxEnum(comboBoxScheinType, _AllowedScheinTypes);
            }

			// The preselection is applied before the handler is attached, so loading the form
			// never raises SelectedScheinTypeChanged.
			comboBoxScheinType.SelectedValue = SelectedScheinType;
			// With one entry or none there is nothing to choose, so the combo box is disabled and
			// the user cannot open it.
			comboBoxScheinType.Enabled = comboBoxScheinType.Items.Count > 1;
			comboBoxScheinType.SelectedIndexChanged += ComboBoxScheinType_SelectedIndexChanged;
		}

		/// <summary>
		/// Event der ausgelöst wird wenn der Benutzer ein anderen Wert in der Combobox ausgewählt hat.
		/// </summary>
		/// <param name="sender">Event-quelle</param>
		/// <param name="e">EventArgs Parameter</param>
		private void ComboBoxScheinType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Nothing happens when no one listens or nothing is selected. The index is -1 while
			// the list is empty or cleared.
			if (SelectedScheinTypeChanged == null || comboBoxScheinType.SelectedIndex < 0)
            {
                return;
            }

            object selectedValue;

            // SelectedValue can be null when the list is not bound with a value member. In that
            // case the raw item at the selected index is used instead.
            if (comboBoxScheinType.SelectedValue != null)
            {
                selectedValue = comboBoxScheinType.SelectedValue;
            }
            else
            {
                selectedValue = comboBoxScheinType.Items[comboBoxScheinType.SelectedIndex];
            }

            // Items that are not ScheinType values are ignored, so subscribers only ever receive a
            // real ScheinType.
            if (selectedValue == null || !(selectedValue is ScheinType))
            {
                return;
            }

            SelectedScheinTypeChanged(this, new ScheinTypeChangedEventArgs((ScheinType)selectedValue));
		}

		#region DialogBase Overrides

		/// <summary>
		/// Löst das Validate-Event aus und Überprüft den Wert, ob man den Dialog verlassen darf
		/// </summary>
		/// <param name="e">Argumente des Events</param>
		protected override void OnOkButtonClick(CancelEventArgs e)
		{
			// The base handler runs first and may set e.Cancel. The selection is copied afterwards
			// anyway, even if closing is cancelled.
			base.OnOkButtonClick(e);

			// Without a SelectedValue the raw item at the selected index is used. Without any ScheinType,
			// for example when the list is empty, the previous selection is kept.
			object selectedValue = comboBoxScheinType.SelectedValue ?? (comboBoxScheinType.SelectedIndex >= 0 ? comboBoxScheinType.Items[comboBoxScheinType.SelectedIndex] : null);
			if (selectedValue is ScheinType)
			{
				_SelectedScheinType = (ScheinType)selectedValue;
			}
		}

		#endregion
	}
}
