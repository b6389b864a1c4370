/*
 * Offers the PersonenKreis values in a drop-down list and reports the chosen one as a nullable
 * value. The constructor fills the list with the enum values, and Valid4123ValidValues can later
 * refill it with another set. For the mandatory-field extender, registering hands over the combo
 * box's description and unregistering clears its mandatory flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	/// <summary>
	/// Zeigt als Additional Data des 4123 'Zulassung als Personenkreis' an.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class Additional4123DataControl : UserControl, IMandatoryFieldExtendable
	{
		/// <summary>
		/// Kontruktor.
		/// </summary>
		public Additional4123DataControl()
		{
			InitializeComponent();

			// Enum.GetValues returns every declared member; Ungueltig is removed so the initial
			// list does not offer it.
			var known4123EnumValues = new List<PersonenKreis>((PersonenKreis[])System.Enum.GetValues(typeof(PersonenKreis)));
			known4123EnumValues.Remove(PersonenKreis.Ungueltig);
			ContainerTools.FillComboBoxEnum(comboBox4123Values, known4123EnumValues);
			Selected4123Value = PersonenKreis.Ungueltig;
		}

		private List<PersonenKreis> _Valid4123ValidValues;

		/// <summary>
		/// Setzt oder holt die gültigen Auswahlmöglichkeiten.
		/// </summary>
		public List<PersonenKreis> Valid4123ValidValues
		{
			get { return _Valid4123ValidValues; }
			set
			{
				_Valid4123ValidValues = value;
				// Assigning null stores null but leaves the combo box with the items it already
				// had.
				if (_Valid4123ValidValues == null)
				{
					return;
				}

				ContainerTools.FillComboBoxEnum(comboBox4123Values, _Valid4123ValidValues);
			}
		}

		/// <summary>
		/// Setzt oder holt den ausgewählten Wert.
		/// </summary>
		public PersonenKreis? Selected4123Value
		{
			// Returns null when nothing is selected or the selected value is not a PersonenKreis.
			get { return comboBox4123Values != null ? comboBox4123Values.SelectedValue as PersonenKreis? : null; }
			set
			{
				// A null value is ignored, so the selection cannot be cleared through this setter.
				if (comboBox4123Values == null || !value.HasValue)
				{
					return;
				}
				comboBox4123Values.SelectedValue = value.Value;
			}
		}

		#region IMandatoryFieldExtendable Members

		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			// The description is the label text with all trailing colons removed.
			extender.SetDescription(comboBox4123Values, label1.Text.TrimEnd(new[] { ':' }));
		}

		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender, int sortIndexOffset)
		{
			throw new System.NotSupportedException();
		}

		public void UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			extender.SetIsMandatoryField(comboBox4123Values, false);
		}

		#endregion
	}
}
