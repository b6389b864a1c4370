/*
 * Lets the user enter a text value for a 4124 specification, in one of two modes. Constructed with
 * initWithOptionalValues, it shows a combo box of AdditionalData4124Spec values that
 * Optional4124Value reads. Assigning Required4124Value switches to label mode and labels the text
 * box with that specification's display text. While a required specification is set,
 * SetErrorIfNecessary marks an empty text box with an error, and the check runs again on every
 * text change. The extender given to RegisterAtMandatoryFieldExtender is kept until unregistering,
 * so later changes of Required4124Value can update its description.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	/// <summary>
	/// Zeigt als Additional Data des 4124 'Behandelnder Arzt' den gültigen Wert im Textfeld an.
	/// </summary>
	[global::System.ComponentModel.ToolboxItem(false)]
	public partial class Additional4124DataControl : UserControl, IMandatoryFieldExtendable
	{
		/// <summary>
		/// Kontruktor.
		/// </summary>
		public Additional4124DataControl()
			: this(false)
		{
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="initWithOptionalValues">Die entwickelten Beschreibungen werden angezeigt.</param>
		public Additional4124DataControl(bool initWithOptionalValues)
		{
			InitializeComponent();
			if (initWithOptionalValues)
			{
				ContainerTools.FillComboBoxEnum(cboOptionalDescriptions, typeof(AdditionalData4124Spec));
				cboOptionalDescriptions.Visible = true;
				labelInputDescription.Visible = false;
			}
		}

		#region public methods

		/// <summary>
		/// Set by RegisterAtMandatoryFieldExtender and reset to null by
		/// UnregisterFromMandatoryFieldExtender.
		/// </summary>
		private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender _MandatoryFieldExtender;
        /// <summary>
		/// Setzt oder holt den gültigen Wert.
		/// </summary>
		public AdditionalData4124Spec Required4124Value
		{
			get { return _Required4124Value; }
			set
			{
				_Required4124Value = value;
				if (cboOptionalDescriptions.Visible)
				{
					cboOptionalDescriptions.Visible = false;
				}

				if (!labelInputDescription.Visible)
				{
					labelInputDescription.Visible = true;
				}
				// For a display text 'X' the label reads 'X:'; the colon is trimmed again when the
				// text is handed to the extender.
				labelInputDescription.Text = string.Format("{0}:", _Required4124Value.GetDisplayText());
				SetErrorIfNecessary();
                if (_MandatoryFieldExtender != null) this._MandatoryFieldExtender.SetDescription(textBoxInput, labelInputDescription.Text.TrimEnd(new[] { ':' }));
            }
		}

		/// <summary>
		/// Gibt den ausgewählten Wert zurück.
		/// </summary>
		public AdditionalData4124Spec Optional4124Value
		{
			get
			{
				// Returns None unless the combo box is visible and has a selection; the selected
				// item is cast to a ComboBoxItem whose Tag holds the enum value.
				if (cboOptionalDescriptions.Visible && cboOptionalDescriptions.SelectedItem != null)
				{
					return (AdditionalData4124Spec)((Dorrezo.Evlerio.Beo.Forms.ComboBoxItem)cboOptionalDescriptions.SelectedItem).Tag;
				}

				return AdditionalData4124Spec.None;
			}
		}

		/// <summary>
		/// Setzt oder holt die Beschreibung des gültigen Wertes.
		/// </summary>
		[Bindable(true, BindingDirection.TwoWay)]
		public string Entered4124Value
		{
			get { return textBoxInput.Text; }
			set { textBoxInput.Text = value; }
		}

		/// <summary>
		/// Gibt die TextBox mit dem gültigen Wert zurück.
		/// </summary>
		public TextBox TextBox4124Value
		{
			get { return textBoxInput; }
		}
		#endregion

		#region Eventhandling
		private void textBoxInput_TextChanged(object sender, System.EventArgs e)
		{
			// Validation runs before hyphens are removed. Assigning Text below raises this handler
			// again, which checks the stripped text and stops because no hyphen is left.
			SetErrorIfNecessary();

			// For LIF_LNR, typing '12-34' leaves '1234' with the caret at position 4, after the
			// last character. A lone '-' becomes empty, and the re-entered handler then sets the
			// error.
			if (textBoxInput.Text.Length > 0 && _Required4124Value == AdditionalData4124Spec.LIF_LNR && textBoxInput.Text.Contains("-"))
			{
				textBoxInput.Text = textBoxInput.Text.Replace("-", "");
				textBoxInput.SelectionStart = textBoxInput.Text.Length;
			}
		}
		#endregion

		#region IMandatoryFieldExtendable Members

		/// <see cref="IMandatoryFieldExtendable.RegisterAtMandatoryFieldExtender(MandatoryFieldExtender)"/>
		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			_MandatoryFieldExtender = extender;
			extender.SetDescription(textBoxInput, labelInputDescription.Text.TrimEnd(new[] { ':' }));
		}

		/// <summary>
		/// Nicht unterstützt.
		/// </summary>
		public void RegisterAtMandatoryFieldExtender(MandatoryFieldExtender extender, int sortIndexOffset)
		{
			throw new System.NotSupportedException();
		}

		/// <see cref="IMandatoryFieldExtendable.UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender)"/>
		public void UnregisterFromMandatoryFieldExtender(MandatoryFieldExtender extender)
		{
			if (extender == null)
			{
				throw new System.ArgumentNullException("extender");
			}

			extender.SetIsMandatoryField(textBoxInput, false);
            _MandatoryFieldExtender = null;
		}
		#endregion

		#region private methods
		private AdditionalData4124Spec _Required4124Value;
		private void SetErrorIfNecessary()
		{
			// An error is set only while a specification other than None is required and the text
			// is null or empty; a text of spaces counts as entered.
			if (_Required4124Value != AdditionalData4124Spec.None && string.IsNullOrEmpty(textBoxInput.Text))
			{
				string displayName = _Required4124Value.GetDisplayText();
				errorProvider1.SetError(textBoxInput, string.Format("Bitte geben Sie einen Wert für '{0}' ein.", displayName));
				return;
			}

			errorProvider1.SetError(textBoxInput, null);
		}
		#endregion
	}
}
